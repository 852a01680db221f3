/*
 * Splits one session's recording file into records, one per talker segment. It subscribes to
 * talker-name events, ignores those for other sessions, and opens a segment holding the talker,
 * the direction and the start time. An idle or no-talker status, a change of talker, or Stop
 * closes the segment. On closing, the file's current length is turned into a duration in ticks,
 * and the part added since the previous close is stored as a record whose offset is the sum of the
 * earlier durations. These callbacks and Stop share the state fields, and Stop closes the last
 * segment before unsubscribing.
 */
using System;
using System.IO;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;

namespace BusinessModules.RecordingManagerModule
{
    internal class RecordingHandler
    {
        private readonly IRecordingInfoStorageService _storage;
        private readonly ulong _sessionId;
        private readonly string _filename;
        private readonly SubscriptionToken _token;
        private bool _incoming;
        private string _talker;
        /// <summary>
        /// Running start position, in ticks, of the next record within the file.
        /// </summary>
        private long _fileOffset;
        private readonly IDispatcherInformationService _dispatcherInfo;
        private DateTime _dateTime;
        /// <summary>
        /// File length in ticks as measured at the previous close; each record's duration is the
        /// difference from it.
        /// </summary>
        private long _lastTicks;
        private bool _isRecording;
        private readonly IEventAggregator _eventService;

        public RecordingHandler(IEventAggregator es, IRecordingInfoStorageService storage, ulong sId, string filename, IDispatcherInformationService dis)
        {
            _storage = storage;
            _dispatcherInfo = dis;
            _sessionId = sId;
            _filename = filename;
            _eventService = es;
            _token = _eventService.GetEvent<PTXTalkerNameArrived>().Subscribe(OnCurrentTalkerChanged);
        }

        private void OnCurrentTalkerChanged((PTXTalkerStatus, IContact, ulong, DateTime) obj)
        {
            if (_sessionId != obj.Item3) return;
            if (obj.Item1 == PTXTalkerStatus.None || obj.Item1 == PTXTalkerStatus.Idle)
            {
                MarkRecordingStop();
                return;
            }
            if (_isRecording)
            {
                // The name is derived as in MarkRecordingStart, so a new talker closes the open
                // segment before the call below opens one for them; the same talker leaves the
                // segment open, and the start call returns early.
                if ((obj.Item2?.Name ?? (obj.Item1.ToString().Equals(PTXTalkerStatus.OurTurn.ToString()) ? _dispatcherInfo.DispatcherUserDisplayName : obj.Item1.ToString())) != _talker)
                    MarkRecordingStop();
            }
            MarkRecordingStart(obj.Item1, obj.Item2, obj.Item4);
        }

        private void MarkRecordingStart(PTXTalkerStatus tkr, IContact contact, DateTime time)
        {
            if (_isRecording) return;
            _isRecording = true;
            _incoming = tkr == PTXTalkerStatus.OtherSide;
            // Uses the contact name first, else the dispatcher's display name on our turn, else
            // the status name.
            _talker = contact?.Name ?? (tkr.ToString().Equals(PTXTalkerStatus.OurTurn.ToString()) ? _dispatcherInfo.DispatcherUserDisplayName : tkr.ToString());
            _dateTime = time;
        }

        private long GetTicksFromFile(string path)
        {
            try
            {
                var length = new FileInfo(path).Length;
                // For a length of 16,044 bytes this gives 16,000 / 2 / 8 = 1,000 ms, or 10,000,000
                // ticks; integer division drops any remainder, and -1 below marks a failed read.
                return TimeSpan.FromMilliseconds((length-44)/2/8).Ticks;
            }
            catch (FileNotFoundException e)
            {
                LoggerHelper.Error($"File {path} not found exception when trying achieve file length. {e.Message}", e);
                return -1;
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"Exception when trying achieve file {path} length. {e.Message}", e);
                return -1;
            }
        }

        private void MarkRecordingStop()
        {
            if (!_isRecording) return;
            _isRecording = false;
            // If the read fails, no record is written and a not-recording event is published for
            // this session.
            var fileTicks = GetTicksFromFile(_filename);
            if (fileTicks == -1)
            {
                _eventService.GetEvent<IsRecordingChanged>().Publish((false, _sessionId, string.Empty));
                return;
            }
            var newTicks = fileTicks - _lastTicks;
            _lastTicks = fileTicks;
            _storage.AddRecord(new RecordingInfo {DateTime = _dateTime, Duration = newTicks, Offset = _fileOffset, FileName = _filename, Incoming = _incoming, Talker = _talker,
                RecordingCreatorProfileID = _dispatcherInfo?.StoredDetails?.Id ?? 0});
            // Example: closes at 1 s and at 3 s of file length give a record of 1 s at offset 0,
            // then a record of 2 s at offset 1 s.
            _fileOffset += newTicks;
        }

        public void Stop()
        {
            MarkRecordingStop();
            // Disposing the token ends the subscription, so no further talker events reach this
            // handler.
            _token.Dispose();
        }
    }
}
