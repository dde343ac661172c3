/*
 * Sets each timeline's replica flag from the replica keys in GlobalAppSettings. A timeline is a
 * replica when its key is in that list, and a master otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Oblatix.ManicTime.Shared.AppSettings;
using Shared.Storage.Timelines;

namespace ManicTime.Client.Synchronization
{
    public class TimelineMasterAndReplicaChanger
    {
        [NotNull] private readonly GlobalAppSettings _appSettings;
        [NotNull] [ItemNotNull] private readonly IEnumerable<Timeline> _timelines;

        public TimelineMasterAndReplicaChanger([NotNull] GlobalAppSettings appSettings, [NotNull] [ItemNotNull] IEnumerable<Timeline> timelines)
        {
            _appSettings = appSettings;
            _timelines = timelines;
        }

        public Task CheckTimelinesAsync(CancellationToken cancellationToken)
        {
            foreach (var timeline in _timelines)
            {
                // Cancellation is checked before each timeline, so earlier timelines may already
                // be updated when it throws.
                cancellationToken.ThrowIfCancellationRequested();
                timeline.IsReplica = _appSettings.ReplicaTimelineKeys.Contains(timeline.TimelineKey);
            }

            // All the work is done synchronously, and the returned task is already complete.
            return Task.CompletedTask;
        }
    }
}
