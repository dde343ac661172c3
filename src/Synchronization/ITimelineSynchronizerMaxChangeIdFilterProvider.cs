/*
 * Returns a maximum change id for a batch of changes, and reports through stop whether to halt.
 */
using Shared.Storage;
using Shared.Storage.Timelines.ChangeLogs;

namespace ManicTime.Client.Synchronization
{
    public interface ITimelineSynchronizerMaxChangeIdFilterProvider
    {
        RandomSequence GetMaxChangeId(Change[] changes, out bool stop);
    }
}
