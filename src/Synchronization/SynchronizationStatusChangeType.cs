/*
 * Kinds of synchronization status events: start, completion, progress updates and errors.
 */
namespace ManicTime.Client.Synchronization
{
    public enum SynchronizationStatusChangeType
    {
        Started,
        Completed,
        ProgressChanged,
        ErrorOccured
    }
}
