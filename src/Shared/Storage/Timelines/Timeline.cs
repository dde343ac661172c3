/*
 * A timeline named by its key and marked as either a replica or a master.
 */
namespace Shared.Storage.Timelines
{
    public class Timeline
    {
        public string TimelineKey { get; set; }

        public bool IsReplica { get; set; }
    }
}
