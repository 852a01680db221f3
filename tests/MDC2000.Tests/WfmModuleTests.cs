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

        // Checklists tab: a question taken into a new checklist (as the view's drop adds it to the
        // ordered list) is saved as an ordered question first, and the checklist goes out with its ids.
        [Fact]
        public async Task NewChecklist_IsSavedWithItsOrderedQuestions()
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
                : r.Body.Contains("addQuestionOrderType") ? (200, "{\"data\":{\"addQuestionOrderType\":{\"_id\":\"OQ1\"}}}")
                : r.Body.Contains("addCheckList") ? (200, "{\"data\":{\"addCheckList\":{\"_id\":\"C1\",\"name\":\"Gate round\"}}}")
                : r.Body.Contains("checklist") ? (200, "{\"data\":{\"checklist\":[]}}")
                : r.Body.Contains("question") ? (200, "{\"data\":{\"question\":[{\"_id\":\"Q1\",\"question\":\"Gate closed?\"}]}}")
                : (200, "{\"data\":{}}"));
            es.GetEvent<PtxWfmAddressArrived>().Publish(server.Url);
            es.GetEvent<PTXPrivilegesArrived>().Publish(DispatcherPrivilege.WatchForMe);
            await TestHttpServer.Until(() => proxy.IsLoggedIn);

            var vm = new WfmCheckListsViewModel();
            await TestHttpServer.Until(() => vm.Questions?.Count == 1);
            vm.ShowOrHideAddChecklistCommand.Execute(null);
            vm.NewChecklist.Name = "Gate round";
            var question = vm.NewChecklistAvailableQuestions.Single();
            vm.NewOrderedQuestion.Add(new OrderedQuestionViewModel { SerialNumber = 1, QuestionId = question.Id, QuestionVM = question });
            vm.SaveNewChecklistCommand.Execute();

            await TestHttpServer.Until(() => server.Requests.Any(r => r.Body.Contains("addCheckList")));
            var saved = server.Requests.First(r => r.Body.Contains("addCheckList")).Body;
            Assert.Contains("OQ1", saved);
            Assert.Contains("Q1", saved);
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
