/*
 * Asynchronous, cancellable storage for tag combination lists, keyed by integer id. Saving returns
 * a list rather than nothing, so callers can take the stored result from it.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ManicTime.Client.TagCombinations
{
    public interface ITagCombinationListDatabase
    {
        Task<TagCombinationList[]> GetAllTagCombinationListsAsync(CancellationToken cancellationToken);

        Task<TagCombinationList> GetTagCombinationListAsync(int tagCombinationListId, CancellationToken cancellationToken);

        Task<TagCombinationList> SaveTagCombinationListAsync(TagCombinationList tagCombinationList, CancellationToken cancellationToken);

        Task DeleteTagCombinationListAsync(int tagCombinationListId, CancellationToken cancellationToken);
    }
}
