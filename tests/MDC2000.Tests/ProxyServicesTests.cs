using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Infrastructure.Authentication.Services;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Persistence;
using Infrastructure.Common.Storage;
using IprsHandler;
using Prism.Events;
using Proxies.ProxyServices.Archive;
using Proxies.ProxyServices.IXNENIX;
using Proxies.ProxyServices.PTX;
using Xunit;

namespace MDC2000.Tests
{
    public class ProxyServicesTests
    {
        static (EventAggregator, DispatcherInformationService) Setup()
        {
            var es = new EventAggregator();
            return (es, TestSupport.Dispatcher(es));
        }

        [Fact]
        public async Task Ixnenix_SignsInThenListsWithToken()
        {
            var (es, info) = Setup();
            using var server = new TestHttpServer(r => r.Path switch
            {
                "/api/authenticate" => (200, "{\"Success\":true,\"Token\":\"tok\"}"),
                "/api/subscriber/list" => r.ApiKey == "tok" ? (200, "[{\"_id\":\"7\"}]") : (401, "no"),
                _ => (200, "{}")
            });
            var proxy = new IxnenixProxy(info, es);
            es.GetEvent<SignedInCompleted>().Publish();
            es.GetEvent<PtxIxnenixAddressArrived>().Publish(server.Url);
            await TestHttpServer.Until(() => proxy.IsLoggedIn);

            Assert.Single(await proxy.GetSubscribersAsync());
            Assert.Contains("email=disp", server.Requests.First(r => r.Path == "/api/authenticate").Body);
        }

        [Fact]
        public async Task Archive_LogsInFromAddressEventThenListsMapLayers()
        {
            var (es, info) = Setup();
            using var server = new TestHttpServer(r => r.Path switch
            {
                "/api/login" => (200, "{\"status\":\"ok\",\"token\":\"atok\",\"orgsList\":{\"1\":\"org\"}}"),
                "/api/maplayers" => r.ApiKey == "atok" ? (200, "[{\"id\":\"a.kml\"}]") : (401, "no"),
                _ => (200, "{}")
            });
            var proxy = new ArchiveProxyService(info, es);
            bool? led = null;
            es.GetEvent<ArchiveLoggedInChanged>().Subscribe(b => led = b);
            es.GetEvent<PtxArchiverAddressArrived>().Publish(server.Url);

            Assert.Equal(new[] { "a.kml" }, await proxy.GetMapLayers());
            Assert.True(proxy.IsLoggedIn && led == true);
        }

        // Once signed in, the archive's IM history for a range comes back as its records.
        [Fact(Skip = "IMArchiveRecordResponse holds an ImageSource (PresentationCore), which Mono cannot load")]
        public async Task Archive_ReturnsImHistoryOfRange()
        {
            var (es, info) = Setup();
            using var server = new TestHttpServer(r => r.Path switch
            {
                "/api/login" => (200, "{\"status\":\"ok\",\"token\":\"atok\"}"),
                "/api/im/history" => r.ApiKey == "atok" ? (200, "[{\"sentAt\":\"2024-01-02T10:00:00Z\",\"text\":\"hi\",\"sender_id\":7,\"sender_name\":\"a\",\"recipient_id\":8,\"message_type\":1}]") : (401, "no"),
                _ => (200, "{}")
            });
            var proxy = new ArchiveProxyService(info, es);
            es.GetEvent<PtxArchiverAddressArrived>().Publish(server.Url);

            var records = await proxy.GetIMHistoryAsync(new System.DateTime(2024, 1, 1, 0, 0, 0, System.DateTimeKind.Utc), new System.DateTime(2024, 1, 3, 0, 0, 0, System.DateTimeKind.Utc));

            var record = Assert.Single(records);
            Assert.Equal(("hi", 7UL, "a", 8UL), (record.Text, record.SenderID, record.SenderName, record.RecipientID));
        }

        [Fact]
        public async Task Ptx_SignsInThroughEngine_SendsTextAndSignsOutOnShutdown()
        {
            var (es, info) = Setup();
            var im = new ImStorageService(es);
            IPTXService ptx = new PtxProxyService(es, new IprsRemoteUi(es, info, im), info, im);
            var states = new List<UIOverallState>();
            ulong ownId = 0;
            var sent = new List<uint>();
            es.GetEvent<PTXStateArrived>().Subscribe(s => states.Add(s));
            es.GetEvent<PTXDispatcherOwnIDArrived>().Subscribe(id => ownId = id);
            es.GetEvent<TextChatMessageStateArrived>().Subscribe(m => { if (m.Item1 == PTXChatMessageState.Sent) sent.AddRange(m.Item2); });
            string ixnenix = null;
            es.GetEvent<PtxIxnenixAddressArrived>().Subscribe(a => ixnenix = a);
            System.Environment.SetEnvironmentVariable("IPRS_IXNENIX_ADDRESS", "127.0.0.1");

            info.StoredDetails.Site.PTTServer = "127.0.0.1";
            info.StoredDetails.UserSipName = "4711";
            Assert.True(ptx.SignIn(info.StoredDetails));
            await TestHttpServer.Until(() => ownId == 4711 && states.Count > 0 && ixnenix == "127.0.0.1");
            ptx.SendTextMessage(new PTXChatId(TextDialogType.CONTACT, 77), "hi", 5);
            await TestHttpServer.Until(() => sent.Contains(5));
            // On Shutdown the service signs the engine out under a deferral: once WaitAsync ends the sign-out has come
            // back and no deferral is left held.
            var before = states.Count;
            var shutdown = new DeferralSource();
            es.GetEvent<Shutdown>().Publish(shutdown);
            await shutdown.WaitAsync(System.TimeSpan.FromSeconds(20));
            Assert.False(shutdown.IsDeferred());
            Assert.True(states.Count > before);
        }
    }
}
