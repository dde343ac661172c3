using System;
using System.Reactive.Subjects;
using JetBrains.Annotations;

namespace Oblatix.ManicTime.Shared.AppSettings
{
    public class GlobalAppSettings : IObservable<GlobalAppSettings>
    {
        [NotNull] private readonly BehaviorSubject<GlobalAppSettings> _changes;
        private string[] _replicaTimelineKeys = Array.Empty<string>();

        public GlobalAppSettings()
        {
            _changes = new BehaviorSubject<GlobalAppSettings>(this);
        }

        /// <summary>
        /// Keys of the timelines whose master copy is on the server, so the local copy is a replica.
        /// </summary>
        public string[] ReplicaTimelineKeys
        {
            get { return _replicaTimelineKeys; }
            set
            {
                _replicaTimelineKeys = value;
                _changes.OnNext(this);
            }
        }

        public IDisposable Subscribe(IObserver<GlobalAppSettings> observer)
        {
            return _changes.Subscribe(observer);
        }
    }
}
