using System;
using System.Collections.Generic;
using System.IO;
using BusinessModules.RecordingManagerModule;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;
using Xunit;

namespace MDC2000.Tests
{
    public class ModulesChatContactsRecordingTests
    {
        private class RecordStore : IRecordingInfoStorageService
        {
            public readonly List<RecordingInfo> Added = new List<RecordingInfo>();
            public void AddRecord(RecordingInfo info) => Added.Add(info);
            public void UpdateRecord(RecordingInfo info) { }
            public IEnumerable<RecordingInfo> GetAll() => Added;
        }

        // Once the module activates it, the recording service follows each recorded session: every
        // talker turn becomes one stored segment, its offset and duration taken from the growth of
        // the session's WAV file (44-byte header, 16 bytes per ms); the turn still open when the
        // recording stops is stored too, and talker changes of other sessions are ignored.
        [Fact]
        public void RecordingServiceStoresOneSegmentPerTalkerTurn()
        {
            var file = Path.GetTempFileName();
            try
            {
                var es = new EventAggregator();
                var store = new RecordStore();
                var service = new RecordingService(es, store, null);
                service.Activate();
                var talker = es.GetEvent<PTXTalkerNameArrived>();
                var start = new DateTime(2024, 1, 1, 12, 0, 0);

                es.GetEvent<IsRecordingChanged>().Publish((true, 7UL, file));
                talker.Publish((PTXTalkerStatus.OtherSide, null, 7UL, start));
                File.WriteAllBytes(file, new byte[44 + 16 * 1000]);
                talker.Publish((PTXTalkerStatus.Idle, null, 8UL, start));
                talker.Publish((PTXTalkerStatus.Idle, null, 7UL, start));
                talker.Publish((PTXTalkerStatus.Recording, null, 7UL, start.AddSeconds(5)));
                File.WriteAllBytes(file, new byte[44 + 16 * 3000]);
                es.GetEvent<IsRecordingChanged>().Publish((false, 7UL, string.Empty));
                talker.Publish((PTXTalkerStatus.OtherSide, null, 7UL, start));
                GC.KeepAlive(service);

                Assert.Equal(2, store.Added.Count);
                Assert.True(store.Added[0].Incoming);
                Assert.Equal(0, store.Added[0].Offset);
                Assert.Equal(TimeSpan.FromSeconds(1).Ticks, store.Added[0].Duration);
                Assert.False(store.Added[1].Incoming);
                Assert.Equal(start.AddSeconds(5), store.Added[1].DateTime);
                Assert.Equal(TimeSpan.FromSeconds(1).Ticks, store.Added[1].Offset);
                Assert.Equal(TimeSpan.FromSeconds(2).Ticks, store.Added[1].Duration);
                Assert.Equal(file, store.Added[1].FileName);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
