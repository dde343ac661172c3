/*
 * Runs the timeline master and replica check once a minute after start, and whenever the global
 * app settings publish a value. Each check goes through CheckTimelines, which counts itself in
 * _checkCount, passes the shared cancellation token to the changer, and logs failures other than
 * cancellation. StopAsync stops the timer, drops the settings subscription and cancels the token,
 * then polls every 100 ms until running checks finish.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using JetBrains.Annotations;
using Oblatix.ManicTime.Shared.AppSettings;
using Oblatix.ManicTime.Shared.Logging;
using Oblatix.ManicTime.Shared.StartupServices;
using Timer = System.Timers.Timer;

namespace ManicTime.Client.Synchronization
{
    public class TimelineMasterAndReplicaChangeService : IStartupService
    {
        [NotNull] private readonly GlobalAppSettings _appSettings;
        [NotNull] private readonly TimelineMasterAndReplicaChanger _changer;
        [NotNull] private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private readonly Timer _checkTimer;
        [CanBeNull] private IDisposable _settingsSubscription;
        private int _checkCount;

        public TimelineMasterAndReplicaChangeService([NotNull] GlobalAppSettings appSettings, [NotNull] TimelineMasterAndReplicaChanger changer)
        {
            _appSettings = appSettings;
            _changer = changer;

            // The interval is given in milliseconds, 60000 here, and Elapsed fires on a
            // thread-pool thread, so timer checks and settings-triggered checks can overlap.
            _checkTimer = new Timer(TimeSpan.FromMinutes(1).TotalMilliseconds);
            _checkTimer.Elapsed += (sender, args) => { CheckTimelines(); };
        }

        public Task<StartupServiceStartResult> StartAsync(CancellationToken cancellationToken)
        {
            _settingsSubscription = _appSettings.Subscribe(_ => { CheckTimelines(); });
            _checkTimer.Start();

            return Task.FromResult(StartupServiceStartResult.Succeeded);
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            _checkTimer.Stop();
            _settingsSubscription?.Dispose();
            _cancellationTokenSource.Cancel();

            // The loop ends once every started check has decremented the counter, and throws if
            // the caller's token is cancelled during a delay.
            while (_checkCount > 0)
            {
                await Task.Delay(100, cancellationToken).ConfigureAwait(false);
            }
        }

        private async void CheckTimelines()
        {
            Interlocked.Increment(ref _checkCount);

            try
            {
                await _changer.CheckTimelinesAsync(_cancellationTokenSource.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Ignore.
            }
            catch (Exception exception)
            {
                ApplicationLog.WriteError(exception);
            }
            finally
            {
                Interlocked.Decrement(ref _checkCount);
            }
        }
    }
}
