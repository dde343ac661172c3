/*
 * Status events for server tag combination list sync. Unlike general sync status, these include
 * cancellation but not progress.
 */
namespace ManicTime.Client.TagCombinations.ServerTagCombinations
{
    public enum ServerTagCombinationListSynchronizationStatusChangeType
    {
        Started,
        Completed,
        Canceled,
        ErrorOccured
    }
}
