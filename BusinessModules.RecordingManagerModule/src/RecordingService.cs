/*
 * Keeps one recording handler per active session, keyed by session id. Once Activate subscribes
 * it, each recording-changed event either creates a handler for a session that has none or stops
 * and removes the existing one. Comment-change events go straight to the storage service's update
 * method.
 */
using System.Collections.Generic;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;

namespace BusinessModules.RecordingManagerModule
{
    public class RecordingService
    {
        private readonly IEventAggregator _eventService;
        private readonly Dictionary<ulong, RecordingHandler> _recordingChannels = new Dictionary<ulong, RecordingHandler>();
        private readonly IRecordingInfoStorageService _storage;
        private readonly IDispatcherInformationService _dispatcherInfo;

        public RecordingService(IEventAggregator es, IRecordingInfoStorageService strg,
            IDispatcherInformationService dis)
        {
            _eventService = es;
            _storage = strg;
            _dispatcherInfo = dis;
        }

        public void Activate()
        {
            _eventService.GetEvent<IsRecordingChanged>().Subscribe(OnIsRecordingChanged);
            _eventService.GetEvent<RecordingCommentChanged>().Subscribe(_storage.UpdateRecord);
        }

        private void OnIsRecordingChanged((bool, ulong, string) obj)
        {
            SetRecording(obj.Item2, obj.Item1, obj.Item3);
        }

        private void SetRecording(ulong sessionId, bool value, string filename)
        {
            if (value)
            {
                StartTracking(sessionId, filename);
            }
            else
            {
                StopTracking(sessionId);
            }
        }

        private void StopTracking(ulong sessionId)
        {
            // Stopping an untracked session does nothing; for a tracked one, Stop closes the
            // handler's last segment before the handler is dropped from the map.
            if (!_recordingChannels.ContainsKey(sessionId)) return;
            _recordingChannels[sessionId].Stop();
            _recordingChannels.Remove(sessionId);
        }

        private void StartTracking(ulong sessionId, string filename)
        {
            // A repeated start for a session already tracked is ignored, so the first file name
            // stays in use.
            if (_recordingChannels.ContainsKey(sessionId)) return;
            _recordingChannels[sessionId] = new RecordingHandler(_eventService, _storage, sessionId, filename, _dispatcherInfo);
        }
    }
}
