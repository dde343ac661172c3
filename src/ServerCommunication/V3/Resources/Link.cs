/*
 * A version 3 link. CreateFromV2Link copies Rel and Href from a version 2 link into a new one.
 */
namespace ManicTime.Client.ServerCommunication.V3.Resources
{
    public class Link
    {
        public string Rel { get; set; }

        public string Href { get; set; }

        public static Link CreateFromV2Link(V2.Resources.Link link)
        {
            return new Link { Rel = link.Rel, Href = link.Href };
        }
    }
}
