/*
 * A link of a version 2 resource: its relation name and target.
 */
namespace ManicTime.Client.ServerCommunication.V2.Resources
{
    public class Link
    {
        public string Rel { get; set; }

        public string Href { get; set; }
    }
}
