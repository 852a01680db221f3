using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BusinessModules.LoneWorker.Service;
using BusinessModules.LoneWorker.ViewModels;
using BusinessModules.SosModule.Helpers;
using BusinessModules.SosModule.ViewModels;
using BusinessModules.VideoModule;
using CommonServiceLocator;
using Infrastructure.Authentication.Services;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.LW;
using IprsHandler;
using Newtonsoft.Json;
using Prism.Events;
using Proxies.ProxyServices.LW;
using Proxies.ProxyServices.PTX;
using Proxies.ProxyServices.SOS.Objects;
using Xunit;

namespace MDC2000.Tests
{
    [Collection("ServiceLocator")]
    public class ModulesLwMapSosVideoTests
    {
        static (EventAggregator, DispatcherInformationService) Setup()
        {
            var es = TestSupport.Events();
            var info = TestSupport.Dispatcher(es);
            ServiceLocator.SetLocatorProvider(() => new Locator(es, info, new NoStats()));
            return (es, info);
        }

        // An LW server that answers the version check and the login (the rest through answer), and the proxy logged in
        // to it as the program logs in (address and LW right from PTX), with the shared LW cache over it.
        static async Task<TestHttpServer> LoggedInLw(Func<TestHttpServer.Request, string> answer)
        {
            var (es, info) = Setup();
            var server = new TestHttpServer(r => (200,
                r.Body.Contains("serverVersions") ? "{\"data\":{\"serverVersions\":[{\"serverVersion\":\"v1.0.6\"}]}}"
                : r.Body.Contains("lwUserLogin") ? "{\"data\":{\"lwUserLogin\":{\"token\":\"ltok\"}}}" : answer(r)));
            var proxy = new LwProxyService(es, info);
            LwDataProviderService data = null;
            ServiceLocator.SetLocatorProvider(() => new Locator(es, info, new NoStats(), proxy, data));
            data = new LwDataProviderService(proxy);
            es.GetEvent<PtxLwAddressArrived>().Publish(server.Url);
            es.GetEvent<PTXPrivilegesArrived>().Publish(DispatcherPrivilege.LoneWorker);
            await TestHttpServer.Until(() => proxy.IsLoggedIn);
            return server;
        }

        // Saving a profile assignment: the shared LW cache loads the lone-worker users through the logged-in proxy;
        // the user moved into the selected profile's list is sent to the LW server as the addProfileAssignment
        // mutation with the user's id and the profile's id, under the login's token.
        [Fact]
        public async Task LwProfileAssignment_SaveSendsAddMutation()
        {
            using var server = await LoggedInLw(r =>
                r.Body.Contains("addProfileAssignment") ? "{\"data\":{\"addProfileAssignment\":{\"_id\":\"a1\",\"user_id\":\"42\",\"profile_id\":\"p1\",\"profile\":{\"_id\":\"p1\",\"name\":\"Night\"}}}}"
                : r.Body.Contains("deleteProfileAssignment") ? "{\"data\":{\"deleteProfileAssignment\":[]}}"
                : r.Body.Contains("profileAssignments") ? "{\"data\":{\"profileAssignments\":[{\"_id\":\"a2\",\"user_id\":\"43\",\"profile_id\":\"p2\",\"user\":{\"name\":\"Bob\",\"user_id\":\"43\"}},"
                    + "{\"_id\":\"a3\",\"user_id\":\"44\",\"profile_id\":\"p2\",\"user\":{\"name\":\"Cid\",\"user_id\":\"44\"}}]}}"
                : r.Body.Contains("profiles") ? "{\"data\":{\"profiles\":[{\"_id\":\"p0\",\"name\":\"Day\"},{\"_id\":\"p1\",\"name\":\"Night\"},{\"_id\":\"p2\",\"name\":\"Late\"}]}}"
                : "{\"data\":{\"loneWorkerUsers\":[{\"id\":\"1\",\"name\":\"Ann\",\"user_id\":\"42\"}]}}");

            var vm = new LwProfileAssignmentsViewModel();
            await TestHttpServer.Until(() => vm.FilteredAvailableUsers.Contains("Ann"));
            vm.FilteredAvailableUsers.Remove("Ann");
            vm.SelectedUsers.Add("Ann");
            vm.SaveProfileAssignmentCommand.Execute();

            await TestHttpServer.Until(() => server.Requests.Any(r => r.Body.Contains("addProfileAssignment(user_id: \\\"42\\\", profile_id: \\\"p1\\\")")));
            Assert.Equal("ltok", server.Requests.Last().Authorization);

            // Both users taken out of an existing assignment are deleted, though the server answers each delete with an empty list.
            vm.SelectedProfile = vm.Profiles[2];
            await TestHttpServer.Until(() => vm.SelectedUsers.Count == 2);
            vm.SelectedUsers.Clear();
            vm.SaveProfileAssignmentCommand.Execute();
            await TestHttpServer.Until(() => new[] { "43", "44" }.All(id => server.Requests.Any(r => r.Body.Contains("deleteProfileAssignment") && r.Body.Contains(id))));
        }

        // An LW event action becomes an SOS action: its type number is the SOS action type, "By" the contact id.
        [Fact]
        public void LwActionMapsToSosAction()
        {
            var a = new ActionsType { TypeNum = (int)SosActionType.Approve, Time = "2024-01-02T03:04:05Z", By = "42" }.ActionsTypeToSosAction("x");
            Assert.Equal((SosActionType.Approve, 42ul, "x"), (a.Type, a.By.ID, a.ExtraData));
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime(), a.Timestamp);
        }

        // Saving a new profile and an edited one: the tracking flag ticked in the editor goes to the LW server
        // as is_tracking in the addProfile and updateProfile mutations, each alarm setting an input object written inline.
        [Fact]
        public async Task LwProfiles_SaveSendsIsTracking()
        {
            using var server = await LoggedInLw(r =>
                r.Body.Contains("addProfile") ? "{\"data\":{\"addProfile\":{\"_id\":\"p2\",\"name\":\"Day\"}}}"
                : r.Body.Contains("updateProfile") ? "{\"data\":{\"updateProfile\":{\"_id\":\"p1\",\"name\":\"Night\"}}}"
                : "{\"data\":{\"profiles\":[{\"_id\":\"p1\",\"name\":\"Night\"}]}}");

            var vm = new LwProfilesViewModel();
            await TestHttpServer.Until(() => vm.Profiles?.Count == 1);
            vm.NewProfile.Name = "Day";
            vm.NewProfile.IsTracking = true;
            vm.SaveNewProfileCommand.Execute();
            vm.ShowUpdateProfileCommand.Execute(vm.Profiles[0]);
            vm.UpdateProfile.IsTracking = true;
            vm.UpdateProfile.NoPttImVm.MinPttBurstLength = 2;
            vm.UpdateProfileCommand.Execute();

            await TestHttpServer.Until(() => new[] { "addProfile(", "updateProfile(" }.All(m =>
                server.Requests.Any(r => r.Body.Contains(m) && r.Body.Contains("is_tracking: true"))));
            Assert.Contains("min_ptt_burst_length: 2, ", server.Requests.Last(r => r.Body.Contains("updateProfile(")).Body);
        }

        // The SOS list keeps one record per SOS id: a PTX action for a listed id joins its record, a new id opens one.
        [Fact]
        public void SosList_GroupsPtxActionsBySosId()
        {
            var (es, info) = Setup();
            var list = new SosListViewModel(null, null, info, null, null);
            var who = PTXContact.GetOrCreate(42);
            es.GetEvent<PtxSosActionArrived>().Publish((5ul, new SosAction(SosActionType.New, who), who));
            es.GetEvent<PtxSosActionArrived>().Publish((5ul, new SosAction(SosActionType.Approve, who), who));
            es.GetEvent<PtxSosActionArrived>().Publish((6ul, new SosAction(SosActionType.New, who), who));
            Assert.Equal(new[] { 2, 1 }, list.SosRecords.Select(r => r.Actions.Count));

            // With no alert selected, approve and renounce do nothing.
            list.ApproveCommand.Execute();
            list.RenounceCommand.Execute();
            Assert.Equal(new[] { 2, 1 }, list.SosRecords.Select(r => r.Actions.Count));
        }
    }
}
