namespace Shared.Storage
{
    /// <summary>
    /// A change id in a timeline's change log.
    /// </summary>
    public class RandomSequence
    {
    }
}
