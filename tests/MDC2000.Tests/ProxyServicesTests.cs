/*
 * Drives the Ixnenix, Archive and PTX proxy services end to end through their Prism events. Each
 * test makes a fresh EventAggregator and dispatcher information service, publishes the events that
 * carry a sign-in or a server address, and checks the proxies' requests and results against a
 * TestHttpServer whose handler answers like the remote API. Sign-ins complete in the background,
 * so TestHttpServer.Until polls until the proxy reports being logged in or the awaited state
 * appears before anything is asserted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommonServiceLocator;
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
        /// <summary>
        /// Each test gets its own aggregator, and the dispatcher service built on it carries the
        /// details TestSupport.Dispatcher fills in: user "disp", password "pw" and an empty Site.
        /// </summary>
        static (EventAggregator, DispatcherInformationService) Setup()
        {
            var es = new EventAggregator();
            return (es, TestSupport.Dispatcher(es));
        }

        [Fact]
        public async Task Ixnenix_SignsInThenListsWithToken()
        {
            var (es, info) = Setup();
            // Points the locator at this test's aggregator, dispatcher service and a stats service
            // that returns null, replacing whatever TestSupport set, before the proxy is built.
            ServiceLocator.SetLocatorProvider(() => new Locator(es, info, new NoStats()));
            // Set to true later so that the subscriber list refuses every key, even a freshly
            // issued token.
            var expired = false;
            using var server = new TestHttpServer(r => r.Path switch
            {
                "/api/authenticate" => (200, "{\"Success\":true,\"Token\":\"tok\"}"),
                "/api/subscriber/list" => expired ? (401, "Sign in again") : r.ApiKey == "tok" ? (200, "[{\"_id\":\"7\"}]") : (401, "no"),
                // 20 rows from offset 0, then no rows past them: 422 naming the offset ends the data.
                "/api/subscriber/list/detailed/custom/" => r.Body.Contains("\"offset\":0,") ? (200, "[" + string.Join(",", Enumerable.Repeat("{\"_id\":\"7\"}", 20)) + "]") : (422, "offset out of range"),
                _ => (200, "{}")
            });
            var proxy = new IxnenixProxy(info, es);
            // Both sign-in completion and the server address are published; the proxy is then
            // polled until it reports being logged in.
            es.GetEvent<SignedInCompleted>().Publish();
            es.GetEvent<PtxIxnenixAddressArrived>().Publish(server.Url);
            await TestHttpServer.Until(() => proxy.IsLoggedIn);

            // The list handler answers one row only when api_key carries "tok" from
            // /api/authenticate, so a single subscriber shows the token was sent as api_key.
            Assert.Single(await proxy.GetSubscribersAsync());
            // The authenticate body carries the dispatcher's UserSipName "disp" as the email.
            Assert.Contains("email=disp", server.Requests.First(r => r.Path == "/api/authenticate").Body);
            // Traced: the request at offset 0 yields 20 rows, and the next request, at a later
            // offset, gets 422, which ends the sequence with an empty chunk, so the counts run 20
            // then 0.
            Assert.Equal(new[] { 20, 0 }, proxy.YieldDetailedOrganizationSubscribersChunks(1, false, false, false, false, false, false, default).Select(c => c.Count));

            // The token stays refused after signing in again: the one retry fails and the call ends.
            expired = true;
            // Not awaited directly because the call is expected to fault; polling IsCompleted lets
            // IsFaulted be checked instead of an exception ending the test.
            var list = proxy.GetSubscribersAsync();
            await TestHttpServer.Until(() => list.IsCompleted);
            Assert.True(list.IsFaulted);
            // Two authentications in all: the first sign-in and the single retry after the 401.
            Assert.Equal(2, server.Requests.Count(r => r.Path == "/api/authenticate"));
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
            // Keeps the last logged-in state the proxy publishes, so the final assertion can see
            // that true was raised.
            es.GetEvent<ArchiveLoggedInChanged>().Subscribe(b => led = b);
            // Only the address event is published here, with no SignedInCompleted, and that alone
            // leads to the login.
            es.GetEvent<PtxArchiverAddressArrived>().Publish(server.Url);

            // The map layers handler accepts only api_key "atok" from the login reply, and each
            // layer's id comes back as a string.
            Assert.Equal(new[] { "a.kml" }, await proxy.GetMapLayers());
            Assert.True(proxy.IsLoggedIn && led == true);
        }

        [Fact]
        public async Task Archive_NoAddressFromEngineNorSite_LogsInToNothing()
        {
            // The engine sends an empty address and the site (new Site()) has no ArchiveServer.
            var (es, info) = Setup();
            var proxy = new ArchiveProxyService(info, es);
            bool? led = null;
            es.GetEvent<ArchiveLoggedInChanged>().Subscribe(b => led = b);
            // With an empty address and no ArchiveServer on the site there is nothing to log in
            // to, and the proxy publishes false.
            es.GetEvent<PtxArchiverAddressArrived>().Publish(string.Empty);

            // Until throws TimeoutException after about 20 seconds if false is never published.
            await TestHttpServer.Until(() => led == false);
            Assert.False(proxy.IsLoggedIn);
        }

        [Fact]
        public async Task Ptx_SignsInThroughEngine_SendsTextAndSignsOutOnShutdown()
        {
            var (es, info) = Setup();
            var im = new ImStorageService(es);
            // The PTX service, IprsRemoteUi and ImStorageService all share the one aggregator and
            // dispatcher service.
            IPTXService ptx = new PtxProxyService(es, new IprsRemoteUi(es, info, im), info, im);
            var states = new List<UIOverallState>();
            ulong ownId = 0;
            var sent = new List<uint>();
            es.GetEvent<PTXStateArrived>().Subscribe(s => states.Add(s));
            es.GetEvent<PTXDispatcherOwnIDArrived>().Subscribe(id => ownId = id);
            // Only states reported as Sent are kept, by the message ids they list, so the id 5
            // given to SendTextMessage can be awaited.
            es.GetEvent<TextChatMessageStateArrived>().Subscribe(m => { if (m.Item1 == PTXChatMessageState.Sent) sent.AddRange(m.Item2); });
            string ixnenix = null;
            es.GetEvent<PtxIxnenixAddressArrived>().Subscribe(a => ixnenix = a);
            // The value set here is the address the test then expects to see published on
            // PtxIxnenixAddressArrived.
            System.Environment.SetEnvironmentVariable("IPRS_IXNENIX_ADDRESS", "127.0.0.1");

            info.StoredDetails.Site.PTTServer = "127.0.0.1";
            info.StoredDetails.UserSipName = "4711";
            Assert.True(ptx.SignIn(info.StoredDetails));
            // Waits until the own id equals UserSipName 4711, at least one state has arrived and
            // the Ixnenix address has been published.
            await TestHttpServer.Until(() => ownId == 4711 && states.Count > 0 && ixnenix == "127.0.0.1");
            ptx.SendTextMessage(new PTXChatId(TextDialogType.CONTACT, 77), "hi", 5);
            await TestHttpServer.Until(() => sent.Contains(5));
            // On Shutdown the service signs the engine out under a deferral: once WaitAsync ends the sign-out has come
            // back and no deferral is left held.
            var before = states.Count;
            var shutdown = new DeferralSource();
            es.GetEvent<Shutdown>().Publish(shutdown);
            // WaitAsync is given 20 seconds; the next assertion then checks that no deferral is
            // still held.
            await shutdown.WaitAsync(System.TimeSpan.FromSeconds(20));
            Assert.False(shutdown.IsDeferred());
            Assert.True(states.Count > before);
        }
    }
}
