/*
 * A version 2 list of tag combination strings, with its links.
 */
namespace ManicTime.Client.ServerCommunication.V2.Resources
{
    public class TagCombinationListResource
    {
        public string[] TagCombinations { get; set; }

        public Link[] Links { get; set; }
    }
}
