/*
 * Checks how the session module reacts to PTX events: SessionManagerPrismService publishing
 * SessionArrived for incoming or dialing calls and SessionClosed when a call ends, and
 * RequestToTalkViewModel keeping one request row per target. Each test builds its aggregator with
 * TestSupport.Events, which also points the service locator at it, so services made afterwards
 * work on that aggregator. The private Call and Callable classes are minimal ICall and ICallable
 * implementations the tests publish in place of the program's PTX objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BusinessModules.SessionModule.Services;
using BusinessModules.SessionModule.ViewModels;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using IprsHandler;
using Prism.Events;
using Proxies.ProxyServices.PTX;
using Xunit;

namespace MDC2000.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, and that matters here because each test
    /// replaces the process-wide service locator.
    /// </summary>
    [Collection("ServiceLocator")]
    public class SessionModuleTests
    {
        [Fact]
        public void PtxCallEvents_OpenAndCloseSessions()
        {
            var events = TestSupport.Events();
            // Built with only the aggregator behind the locator and a request-to-talk view model;
            // its other collaborators are null here.
            var sessions = new SessionManagerPrismService(events, null, null, null, new RequestToTalkViewModel(null));
            var arrived = new List<ISessionData>();
            var closed = new List<ISessionData>();
            events.GetEvent<SessionArrived>().Subscribe(arrived.Add);
            events.GetEvent<SessionClosed>().Subscribe(closed.Add);
            Call group = new(7, PTXCallType.eTypeConference), radio = new(8, PTXCallType.eTypeBroadCastGroup);

            events.GetEvent<PTXNewCallArrived>().Publish((group, PTXCallStatus.Connected)); // opens nothing
            // An incoming conference call and a dialing broadcast group call each open a session,
            // in that order.
            events.GetEvent<PTXNewCallArrived>().Publish((group, PTXCallStatus.eIncoming));
            events.GetEvent<PTXNewCallArrived>().Publish((radio, PTXCallStatus.eIsDialing));

            Assert.Equal(new[] { group, radio }, arrived.ConvertAll(d => (Call)d.Call));
            var count = sessions.GetOpenCount();
            // The conference call counts as Other and the broadcast group call as Radio; nothing
            // counts as SOS.
            Assert.Equal((1, 1, 0), (count.Other, count.Radio, count.SOS));

            // Ending session 7 normally closes the group call's session and drops it, while the
            // radio session 8 stays open.
            events.GetEvent<PTXCallEnded>().Publish((PTXCallStatus.SessionEnded, CallEndReason.Normal, 7UL));
            Assert.True(closed[0].Ended);
            Assert.Same(group, closed[0].Call);
            Assert.Null(sessions.GetSessionData(7));
            Assert.NotNull(sessions.GetSessionData(8));
        }

        // A call the dispatcher placed (still Originating) is left in the engine when its session is
        // ended; the engine ends it and the session closes. The engine reports the call it takes
        // (SetOriginatingCall), but the program's PTXCall for it needs WPF: under Mono the test publishes the call.
        [Fact]
        public async Task EndOnOutgoingCall_LeavesItInEngine()
        {
            var events = TestSupport.Events();
            var info = TestSupport.Dispatcher(events);
            // This storage fake answers null to every call, so each call returns its type's
            // default.
            var im = TestSupport.Fake<IImStorage>(_ => null);
            IPTXService ptx = new PtxProxyService(events, new IprsRemoteUi(events, info, im), info, im);
            _ = new SessionManagerPrismService(events, ptx, null, null, new RequestToTalkViewModel(null));
            ISessionData closed = null;
            events.GetEvent<SessionClosed>().Subscribe(d => closed = d);
            // Originating is the status of a call the dispatcher placed, matching the status
            // published for it below.
            var call = new Call(910014, PTXCallType.Private) { CurrentCallStatus = PTXCallStatus.Originating };

            // A FileNotFoundException from placing the call is swallowed so that the test can go
            // on and publish the call itself.
            try { ptx.Call([PTXContact.GetOrCreate(910014)]); } catch (FileNotFoundException) { }
            events.GetEvent<PTXNewCallArrived>().Publish((call, PTXCallStatus.Originating));
            // The fake session container answers only its id and current call; every other member
            // gives null or its type's default.
            var session = TestSupport.Fake<ISessionContainerVM>(c => c.MethodName switch
            {
                "get_SessionID" => 910014UL,
                "get_CurrentCall" => call,
                _ => null
            });
            events.GetEvent<EndSessionRequested>().Publish(session);
            // Until polls every 50 ms for about 20 seconds before it throws TimeoutException.
            await TestHttpServer.Until(() => closed != null);

            Assert.Same(call, closed.Call);
            // The closed session holds the very call object that was published, ended with the
            // EndedNormally reason.
            Assert.Equal(CallEndReason.EndedNormally, closed.EndReason);
        }

        [Fact]
        public void RequestsToTalk_OneRowPerTargetAndFamily_NewestFirst()
        {
            var events = TestSupport.Events();
            // Made after Events, so the locator serves this test's aggregator when the view model
            // is built.
            var rtt = new RequestToTalkViewModel(null);
            Callable a = new(1), b = new(2);
            var arrived = events.GetEvent<PtxRequestToTalkArrived>();

            arrived.Publish((a, CallLogRecordType.MissedCallEvent, 1, null));
            // b is an installation success whose extra data "1.2.37" is reduced to "37", as the
            // last assertion shows.
            arrived.Publish((b, CallLogRecordType.InstallationLogSuccess, 2, "1.2.37"));
            arrived.Publish((a, CallLogRecordType.BusyCallEvent, 1, null)); // replaces a's missed call, goes on top

            // a's newer busy request replaces its missed call and goes above b, so the rows run a,
            // then b.
            Assert.Equal(new ICallable[] { a, b }, rtt.Requests.Select(r => r.CallTarget));
            Assert.Equal(CallLogRecordType.BusyCallEvent, rtt.Requests[0].Type);
            Assert.Equal("37", rtt.Requests[1].ExtraData);
        }

        /// <summary>
        /// A minimal ICall: its identifier uses the id as both session id and phone number, and
        /// IsEqueal compares by reference.
        /// </summary>
        private class Call : ICall
        {
            public Call(ulong id, PTXCallType type) => Identifier = new PTXCallIdentifier { SessionID = id, PhonNumber = id, Type = type };
            public ICallIdentifier Identifier { get; }
            public IContact CurrentTalker { get; set; }
            public bool PTTEnabled { get; set; }
            public bool EndEnabled { get; set; }
            public bool IsRecording { get; set; }
            public bool IsRemoteRecording => false;
            public bool IsInitiator => false;
            public bool IsMicMuted { get; set; }
            public PTXCallStatus CurrentCallStatus { get; set; }
            public PTXTalkerStatus CurrentTalkerStatus { get; set; }
            public string BroadcastStatus => null;
            public bool IsEqueal(ICall call) => call == this;
            public void PTTPressDown() { }
            public void PTTLeaveUp() { }
            public void RemoteRecord(bool open) { }
            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// An ICallable whose CallID is the id it was made with and whose call type is always
        /// eTypeIp.
        /// </summary>
        private class Callable(ulong id) : ICallable
        {
            public ulong CallID() => id;
            public string Name { get; set; }
            public PTXCallType CallType() => PTXCallType.eTypeIp;
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
