using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using BusinessModules.SessionModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using IprsHandler;
using Prism.Events;
using Xunit;

namespace MDC2000.Tests
{
    // UIThread subscribers run inline: the aggregator is made on a thread with no synchronization context.
    [Collection("ServiceLocator")]
    public class SessionModuleTests
    {
        private static async Task<IEventAggregator> Events()
        {
            var events = await Task.Run(() => new EventAggregator());
            ServiceLocator.SetLocatorProvider(() => new Locator(events));
            return events;
        }

        [Fact]
        public async Task RequestsToTalk_OneRowPerTargetAndFamily_NewestFirst()
        {
            var events = await Events();
            var rtt = new RequestToTalkViewModel(null);
            Callable a = new(1), b = new(2);
            var arrived = events.GetEvent<PtxRequestToTalkArrived>();

            arrived.Publish((a, CallLogRecordType.MissedCallEvent, 1, null));
            arrived.Publish((b, CallLogRecordType.InstallationLogSuccess, 2, "1.2.37"));
            arrived.Publish((a, CallLogRecordType.BusyCallEvent, 1, null)); // replaces a's missed call, goes on top

            Assert.Equal(new ICallable[] { a, b }, new[] { rtt.Requests[0].CallTarget, rtt.Requests[1].CallTarget });
            Assert.Equal(CallLogRecordType.BusyCallEvent, rtt.Requests[0].Type);
            Assert.Equal("37", rtt.Requests[1].ExtraData);
        }

        private class Callable(ulong id) : ICallable
        {
            public ulong CallID() => id;
            public string Name { get; set; }
            public PTXCallType CallType() => PTXCallType.eTypeIp;
            public event PropertyChangedEventHandler PropertyChanged;
        }

        private class Locator(IEventAggregator events) : ServiceLocatorImplBase
        {
            protected override object DoGetInstance(Type serviceType, string key) => events;
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => [events];
        }
    }
}
