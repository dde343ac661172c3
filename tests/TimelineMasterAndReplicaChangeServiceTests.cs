/*
 * Checks that TimelineMasterAndReplicaChangeService sets timeline roles from GlobalAppSettings
 * when started. It also checks that the service follows later key changes while running and stops
 * following them once stopped.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ManicTime.Client.Synchronization;
using Oblatix.ManicTime.Shared.AppSettings;
using Shared.Storage.Timelines;
using Xunit;

namespace Client.Tests
{
    public class TimelineMasterAndReplicaChangeServiceTests
    {
        [Fact]
        public async Task RolesFollowSettingsUntilStopped()
        {
            var settings = new GlobalAppSettings { ReplicaTimelineKeys = new[] { "Tags" } };
            var tags = new Timeline { TimelineKey = "Tags" };
            var usage = new Timeline { TimelineKey = "ComputerUsage" };
            var service = new TimelineMasterAndReplicaChangeService(settings, new TimelineMasterAndReplicaChanger(settings, new[] { tags, usage }));

            await service.StartAsync(CancellationToken.None);
            Assert.True(tags.IsReplica);
            Assert.False(usage.IsReplica);

            // There is no await between this change and the asserts, so roles are expected to
            // follow the new keys synchronously.
            settings.ReplicaTimelineKeys = new[] { "ComputerUsage" };
            Assert.False(tags.IsReplica);
            Assert.True(usage.IsReplica);

            settings.ReplicaTimelineKeys = null;
            // The token gives the stop ten seconds before it is cancelled.
            await service.StopAsync(new CancellationTokenSource(TimeSpan.FromSeconds(10)).Token);

            // After StopAsync this change must not reach the timelines, so Tags stays a master.
            settings.ReplicaTimelineKeys = new[] { "Tags" };
            Assert.False(tags.IsReplica);
        }
    }
}
