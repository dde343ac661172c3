namespace ManicTime.Client.TagCombinations
{
    /// <summary>
    /// A stored list of tag combinations.
    /// </summary>
    public class TagCombinationList
    {
    }
}
