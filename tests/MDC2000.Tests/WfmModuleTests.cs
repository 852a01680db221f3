using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Authentication.Services;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Authentication;
using IprsHandler;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.Storage;
using Prism.Events;
using Proxies.ProxyServices.WFM;
using Xunit;

namespace MDC2000.Tests
{
    [Collection("ServiceLocator")]
    public class WfmModuleTests
    {
        // The dispatch window's event details: once the WFM proxy has logged in (address and WFM right
        // from PTX), an event's creator is taken by user id from the WFM users the shared cache loads.
        [Fact]
        public async Task EventCreator_IsTakenFromWfmUsersLoadedThroughProxy()
        {
            var es = new EventAggregator();
            var info = new DispatcherInformationService(es) { StoredDetails = new UserProfileStoredDetails { UserSipName = "disp", Password = "pw", Site = new Site() } };
            var proxy = new WfmProxyService(es, info);
            WfmDataProviderService data = null;
            ServiceLocator.SetLocatorProvider(() => new Locator(es, info, proxy, data));
            data = new WfmDataProviderService(proxy);
            using var server = new TestHttpServer(r =>
                r.Body.Contains("getApiVersion") ? (200, "{\"data\":{\"getApiVersion\":{\"apiVersion\":\"v2.1.4\"}}}")
                : r.Body.Contains("wfmUserLogin") ? (200, "{\"data\":{\"wfmUserLogin\":{\"token\":\"wtok\"}}}")
                : r.Body.Contains("WfmUsers") ? (200, "{\"data\":{\"wfmUsers\":[{\"_id\":\"U1\",\"user_id\":\"41\",\"name\":\"Bob\"},{\"_id\":\"U2\",\"user_id\":\"42\",\"name\":\"Ann\"}]}}")
                : (200, "{\"data\":{}}"));
            es.GetEvent<PtxWfmAddressArrived>().Publish(server.Url);
            es.GetEvent<PTXPrivilegesArrived>().Publish(DispatcherPrivilege.WatchForMe);
            await TestHttpServer.Until(() => proxy.IsLoggedIn);

            var vm = new WfmEventViewModel { CreatedBy = "42" };
            await WfmHelper.SetEventCreatorUser(vm);

            Assert.Equal("Ann", vm.CreatedByUser?.Name);
            var query = server.Requests.First(r => r.Body.Contains("WfmUsers"));
            Assert.Equal("wtok", query.Authorization);
        }

        private class Locator : ServiceLocatorImplBase
        {
            private readonly object[] _services;
            public Locator(params object[] services) => _services = services;
            protected override object DoGetInstance(Type serviceType, string key) => _services.FirstOrDefault(serviceType.IsInstanceOfType);
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => _services.Where(serviceType.IsInstanceOfType);
        }
    }
}
