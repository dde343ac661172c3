/*
 * Converts a V2 tag combination list resource into the V3 shape. The combination strings are
 * carried over as they are, and each link is converted with the V3 link's CreateFromV2Link.
 */
using System.Linq;
using ManicTime.Client.ServerCommunication.V2.Resources;
using ResourceLink = ManicTime.Client.ServerCommunication.V3.Resources.Link;

namespace ManicTime.Client.Storage.ServerCommunication.V3.Resources
{
    public class V3TagCombinationListResource
    {
        public string[] TagCombinations { get; set; }

        public ResourceLink[] Links { get; set; }

        public static V3TagCombinationListResource CreateFromV2TagCombinationResource(TagCombinationListResource tagResource)
        {
            // A null source maps to null rather than to an empty resource, so callers must check
            // the result.
            if (tagResource == null)
            {
                return null;
            }

            return new V3TagCombinationListResource
            {
                TagCombinations = tagResource.TagCombinations,
                Links = tagResource.Links.Select(ResourceLink.CreateFromV2Link).ToArray()
            };
        }
    }
}
