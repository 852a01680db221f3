using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Authentication.Services;
using Infrastructure.Common.Enums;
using IprsHandler;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.WFM;
using Prism.Events;
using Proxies.ProxyServices.WFM;
using Xunit;

namespace MDC2000.Tests
{
    [Collection("ServiceLocator")]
    public class WfmModuleTests
    {
        // A local WFM server: it answers the version and login, then the test's own answer.
        private static TestHttpServer Server(Func<TestHttpServer.Request, string> answer) => new TestHttpServer(r =>
            r.Body.Contains("getApiVersion") ? (200, "{\"data\":{\"getApiVersion\":{\"apiVersion\":\"v2.1.4\"}}}")
            : r.Body.Contains("wfmUserLogin") ? (200, "{\"data\":{\"wfmUserLogin\":{\"token\":\"wtok\"}}}")
            : (200, answer(r) ?? "{\"data\":{}}"));

        // The WFM proxy logs in once its address and the WFM right arrive from PTX, as after sign-in;
        // the locator serves it and the shared WFM cache, as the container does.
        private static async Task<WfmProxyService> LoggedIn(TestHttpServer server)
        {
            var es = new EventAggregator();
            var info = TestSupport.Dispatcher(es);
            var proxy = new WfmProxyService(es, info);
            WfmDataProviderService data = null;
            ServiceLocator.SetLocatorProvider(() => new Locator(es, info, proxy, data));
            data = new WfmDataProviderService(proxy);
            es.GetEvent<PtxWfmAddressArrived>().Publish(server.Url);
            es.GetEvent<PTXPrivilegesArrived>().Publish(DispatcherPrivilege.WatchForMe);
            await TestHttpServer.Until(() => proxy.IsLoggedIn);
            return proxy;
        }

        // After the login, queries and mutations carry its token; the dispatch window's event details
        // take an event's creator by user id from the WFM users the shared cache loads.
        [Fact]
        public async Task Wfm_LogsInThenQueryAndMutationCarryToken_EventCreatorFromUsers()
        {
            using var server = Server(r =>
                r.Body.Contains("softdeleteMission") ? "{\"data\":{\"softdeleteMission\":{\"name\":\"m\"}}}"
                : r.Body.Contains("WfmUsers") ? "{\"data\":{\"wfmUsers\":[{\"_id\":\"U1\",\"user_id\":\"41\",\"name\":\"Bob\"},{\"_id\":\"U2\",\"user_id\":\"42\",\"name\":\"Ann\"}]}}"
                : r.Body.Contains("question") ? "{\"data\":{\"question\":[{\"question\":\"q\"}]}}" : null);
            var proxy = await LoggedIn(server);

            Assert.Equal("q", (await proxy.GetAllQuestionsLight()).Single().Question);
            Assert.Equal("m", (await proxy.DeleteMission(new MissionType { Id = "1" })).Name);
            var vm = new WfmEventViewModel { CreatedBy = "42" };
            await WfmHelper.SetEventCreatorUser(vm);

            Assert.Equal("Ann", vm.CreatedByUser?.Name);
            Assert.All(server.Requests.Skip(2).Where(r => r.Method == "POST"), r => Assert.Equal("wtok", r.Authorization));
        }

        // Checklists tab: a question taken into a new checklist (as the view's drop adds it to the
        // ordered list) is saved as an ordered question first, and the checklist goes out with its ids.
        [Fact]
        public async Task NewChecklist_IsSavedWithItsOrderedQuestions()
        {
            using var server = Server(r =>
                r.Body.Contains("addQuestionOrderType") ? "{\"data\":{\"addQuestionOrderType\":{\"_id\":\"OQ1\"}}}"
                : r.Body.Contains("addCheckList") ? "{\"data\":{\"addCheckList\":{\"_id\":\"C1\",\"name\":\"Gate round\"}}}"
                : r.Body.Contains("checklist") ? "{\"data\":{\"checklist\":[]}}"
                : r.Body.Contains("question") ? "{\"data\":{\"question\":[{\"_id\":\"Q1\",\"question\":\"Gate closed?\"}]}}" : null);
            await LoggedIn(server);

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

            // A question deleted while another checklist's edit panel is open leaves that panel's
            // questions to add (the cache hands the deletion to OnWfmQuestionDelete).
            await TestHttpServer.Until(() => vm.SelectableTagSuggestions != null);
            vm.ShowUpdateChecklistCommand.Execute(new ChecklistViewModel { Name = "Door round" });
            Assert.Same(question, vm.UpdatedChecklistAvailableQuestions.Single());
            vm.OnWfmQuestionDelete(question);
            Assert.Empty(vm.UpdatedChecklistAvailableQuestions);
        }

        // Report headers tab: saving a new default header clears the old default, and no other row
        // (such as the Achievements header) takes the flag in its place.
        [Fact]
        public async Task NewDefaultReportHeader_ClearsTheOldDefaultOnly()
        {
            using var server = Server(r =>
                r.Body.Contains("updateSingleIncidence") ? "{\"data\":{\"updateSingleIncidence\":{\"_id\":\"H2\",\"name\":\"Theft\",\"isDefault\":false}}}"
                : r.Body.Contains("addSingleIncidence") ? "{\"data\":{\"addSingleIncidence\":{\"_id\":\"H3\",\"name\":\"Gate\",\"isDefault\":true}}}"
                : r.Body.Contains("incidences") ? "{\"data\":{\"incidences\":[{\"types\":[{\"_id\":\"H1\",\"name\":\"Log\",\"isDefault\":false},{\"_id\":\"H2\",\"name\":\"Theft\",\"isDefault\":true}]}]}}" : null);
            await LoggedIn(server);

            var vm = new WfmReportHeadersViewModel();
            await TestHttpServer.Until(() => vm.ReportHeaders?.Count == 2 && !vm.IsBusyUserHeadersTab);
            vm.NewReportHeader.Name = "Gate";
            vm.NewReportHeader.IsDefault = true;
            vm.SaveNewReportHeaderCommand.Execute();

            await TestHttpServer.Until(() => server.Requests.Any(r => r.Body.Contains("addSingleIncidence")));
            Assert.DoesNotContain(vm.ReportHeaders, h => h.IsDefault == true);
        }

        // The questions tab's new question goes out as addQuestion, its answer lists as variables the
        // mutation declares, with their values.
        [Fact]
        public async Task AddQuestion_SendsItsAnswerListsAsDeclaredVariables()
        {
            using var server = Server(r => r.Body.Contains("addQuestion") ? "{\"data\":{\"addQuestion\":{\"_id\":\"Q9\"}}}" : null);
            var proxy = await LoggedIn(server);
            var question = new QuestionType { Question = "Door closed?", QuestionsType = QuestionEnum.YesNo, IsRequired = true, Options = ["Yes", "No"], ExpectedAns = ["Yes"], Tags = [] };

            Assert.Equal("Q9", (await proxy.AddQuestion(question)).Id);
            var body = server.Requests.Single(r => r.Body.Contains("addQuestion")).Body;
            Assert.Contains("mutation ($question: [String!] = [\\\"Yes\\\", \\\"No\\\"], $expectedAns: [String!] = [\\\"Yes\\\"], $tags: [String] = [])", body);
            Assert.Contains("options:$question,expectedAns:$expectedAns,tags:$tags)", body);
        }

        // The missions tab and the tasks import hand AddMission a whole mission: every field goes out,
        // and the start time as round-trip text whatever the culture.
        [Fact]
        public async Task AddMission_SendsTheCallersFieldsAndAnInvariantStartTime()
        {
            using var server = Server(r => r.Body.Contains("addMissionWithoutTemplate") ? "{\"data\":{\"addMissionWithoutTemplate\":{\"name\":\"m\"}}}" : null);
            var proxy = await LoggedIn(server);
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                var added = await proxy.AddMission(new MissionType
                {
                    Name = "m", StartTime = new DateTime(2024, 12, 13, 14, 30, 0), Activity = Activity.TakePicture, BreakCategory = TaskCategoryEnum.Rest,
                    SupervisorId = "41", PrQrCodeCollection = ["qr1", "qr2"], NfcCollection = ["nfc1"],
                    LocationCollection = [new LocationType { Id = "L1", Location = [new LocationOutputPair { Latitude = 32.5m, Longitude = 34.75m }] }]
                });
                Assert.Equal("m", added.Name);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }

            var body = server.Requests.Single(r => r.Body.Contains("addMissionWithoutTemplate")).Body;
            Assert.All(new[] { "startTime: \\\"2024-12-13T14:30:00.0000000", "activity: TAKE_PICTURE", "break_category: REST", "SupervisorID", "qr2", "NFCCollection", "nfc1", "L1", "32.5", "34.75" },
                part => Assert.Contains(part, body));
        }

        // The admin tab adds one mission-list assignment and updates another before the schedule first
        // loads them: the schedule then shows each once.
        [Fact]
        public async Task Schedule_AssignmentChangedBeforeTheFirstLoad_ShowsOnce()
        {
            using var server = Server(r =>
                r.Body.Contains("addMissionListAssignment") ? "{\"data\":{\"addMissionListAssignment\":{\"_id\":\"A1\",\"missionList_id\":\"ML1\"}}}"
                : r.Body.Contains("updateMissionListAssignment") ? "{\"data\":{\"updateMissionListAssignment\":{\"_id\":\"A2\",\"missionList_id\":\"ML2\"}}}"
                : r.Body.Contains("missionListAssignments") ? "{\"data\":{\"missionListAssignments\":[{\"_id\":\"A1\",\"missionList_id\":\"ML1\"},{\"_id\":\"A2\",\"missionList_id\":\"ML2\"}]}}"
                : r.Body.Contains("missionAssignments") ? "{\"data\":{\"missionAssignments\":[]}}" : null);
            var proxy = await LoggedIn(server);

            // A start loaded from the server (UTC) goes out as UTC, as the exception dates do.
            await proxy.AddMissionListAssignment(new MissionListAssignmentType { MissionListId = "ML1", UserId = ["41"], StartTime = new DateTime(2024, 12, 13, 14, 30, 0, DateTimeKind.Utc) });
            Assert.Contains("2024-12-13T14:30:00.0000000Z", server.Requests.Single(r => r.Body.Contains("addMissionListAssignment")).Body);
            await proxy.UpdateMissionListAssignment(new MissionListAssignmentType { Id = "A2", MissionListId = "ML2", UserId = ["41"] });
            var assignments = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmAssignments();

            Assert.Equal(new object[] { "A1", "A2" }, assignments.Select(a => a.MissionListAssignment.Id).OrderBy(id => id));
        }

        // The schedule shows a task's reminders as whole minutes before its start and its end: an
        // hour and a half before the start is 90, not the minutes part 30.
        [Fact]
        public async Task Schedule_TaskRemindersShowTheirWholeMinutes()
        {
            using var server = Server(r =>
                r.Body.Contains("missionListAssignments") ? "{\"data\":{\"missionListAssignments\":[]}}"
                : r.Body.Contains("missionAssignments") ? "{\"data\":{\"missionAssignments\":[{\"_id\":\"A1\",\"startTime\":\"2024-12-13T10:00:00\",\"endTime\":\"2024-12-13T12:00:00\",\"startReminderTime\":\"2024-12-13T08:30:00\",\"endReminderTime\":\"2024-12-13T10:45:00\"}]}}" : null);
            await LoggedIn(server);

            var task = (await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmAssignments()).Single();

            Assert.Equal((90, 75), (task.StartReminder, task.EndReminder));
        }

        // The schedule's Apply of a deleted mission-list appointment that the server does not delete
        // keeps the delete pending, for the next Apply.
        [Fact]
        public async Task Schedule_MissionListDeleteTheServerRefuses_StaysPending()
        {
            using var server = Server(r => null);
            var proxy = await LoggedIn(server);
            var vm = new WfmScheduleWindowViewModel(proxy, ServiceLocator.Current.GetInstance<WfmDataProviderService>());
            vm.MissionListAssignments.Add(new MissionListAssignmentViewModel { Id = "A1" });
            vm.AppointmentsChanged.Add("A1", AppointmentStatus.Deleted);

            vm.ApplyCommand.Execute(null);
            await TestHttpServer.Until(() => vm.ApplyCommand.CanExecute(null) || !vm.AppointmentsChanged.ContainsKey("A1"));

            Assert.Contains(server.Requests, r => r.Body.Contains("softdeleteMissionListAssignment"));
            Assert.True(vm.AppointmentsChanged.ContainsKey("A1") && vm.IsAppointmentsChanged);
        }

        // A mission-list appointment added in the schedule and applied, then deleted and applied
        // again, is deleted as the mission-list assignment it is.
        [Fact]
        public async Task Schedule_MissionListAppointmentAddedThenDeleted_DeletesItsMissionListAssignment()
        {
            using var server = Server(r =>
                r.Body.Contains("addMissionListAssignment") ? "{\"data\":{\"addMissionListAssignment\":{\"_id\":\"A7\",\"missionList_id\":\"ML1\"}}}"
                : r.Body.Contains("softdeleteMissionListAssignment") ? "{\"data\":{\"softdeleteMissionListAssignment\":{\"_id\":\"A7\"}}}" : null);
            var proxy = await LoggedIn(server);
            var vm = new WfmScheduleWindowViewModel(proxy, ServiceLocator.Current.GetInstance<WfmDataProviderService>());
            var appointment = new AssignmentViewModel { MissionListAssignment = new MissionListAssignmentViewModel { MissionListId = "ML1" } };
            vm.Appointments.Add(appointment);
            vm.AppointmentsChanged.Add(appointment.UniqueId, AppointmentStatus.Added);
            vm.ApplyCommand.Execute(null);
            await TestHttpServer.Until(() => vm.AppointmentsChanged.Count == 0);

            // The view takes the appointment off and its delete handler records the saved id.
            vm.Appointments.Remove(appointment);
            vm.AppointmentsChanged.Add("A7", AppointmentStatus.Deleted);
            vm.ApplyCommand.Execute(null);
            await TestHttpServer.Until(() => server.Requests.Any(r => r.Body.Contains("softdelete")));

            Assert.Contains(server.Requests, r => r.Body.Contains("softdeleteMissionListAssignment"));
            Assert.DoesNotContain(server.Requests, r => r.Body.Contains("softdeleteMissionAssignment"));
        }

        // An appointment deleted while the schedule's Apply awaits its update: Apply goes on to the
        // next change, and the delete stays pending.
        [Fact]
        public async Task Schedule_AppointmentDeletedWhileApplyAwaitsItsUpdate_StaysPending()
        {
            using var release = new ManualResetEventSlim();
            using var server = Server(r => r.Body.Contains("updateMissionListAssignment") && release.Wait(20000)
                ? "{\"data\":{\"updateMissionListAssignment\":{\"_id\":\"A1\"}}}" : null);
            var proxy = await LoggedIn(server);
            var vm = new WfmScheduleWindowViewModel(proxy, ServiceLocator.Current.GetInstance<WfmDataProviderService>());
            var first = new AssignmentViewModel(new MissionListAssignmentViewModel { Id = "A1", MissionListId = "ML1" });
            vm.Appointments.Add(first);
            vm.Appointments.Add(new AssignmentViewModel(new MissionListAssignmentViewModel { Id = "A2", MissionListId = "ML2" }));
            vm.AppointmentsChanged.Add("A1", AppointmentStatus.Updated);
            vm.AppointmentsChanged.Add("A2", AppointmentStatus.Updated);
            vm.ApplyCommand.Execute(null);
            await TestHttpServer.Until(() => server.Requests.Any(r => r.Body.Contains("updateMissionListAssignment")));

            // The view takes the appointment off and its delete handler replaces Updated with Deleted.
            vm.Appointments.Remove(first);
            vm.AppointmentsChanged.Remove("A1");
            vm.AppointmentsChanged.Add("A1", AppointmentStatus.Deleted);
            release.Set();
            await TestHttpServer.Until(() => !vm.AppointmentsChanged.ContainsKey("A2"));

            Assert.Equal(new[] { "A1" }, vm.AppointmentsChanged.Where(c => c.Value == AppointmentStatus.Deleted).Select(c => c.Key));
        }

        // The event details of a mission-list event (WfmHelper.SetEventObject, which needs WPF types)
        // ask for the user mission list by its id, the id variable typed as the schema types it (a
        // server rejects a type it lacks); those of a question event show the question of its id.
        [Fact]
        public async Task EventDetails_UserMissionListQueryDeclaresTheSchemasIdType()
        {
            using var server = Server(r => r.Body.Contains("question") ? "{\"data\":{\"question\":[{\"_id\":\"Q1\"},{\"_id\":\"Q2\"}]}}"
                : !r.Body.Contains("userMissionList") ? null
                : r.Body.Contains("$documentId: ID") ? "{\"data\":{\"userMissionList\":[{\"_id\":\"D1\",\"user_id\":\"41\"}]}}"
                : "{\"errors\":[{\"message\":\"Unknown type in variable documentId\"}]}");
            var proxy = await LoggedIn(server);

            Assert.Equal("41", (await proxy.GetUserMissionListLight("D1", CancellationToken.None))?.UserId);
            Assert.Equal("Q2", (await proxy.GetQuestionTypeLight("Q2", CancellationToken.None))?.Id);
        }

        // The report headers of one organisation are asked for by its id, and only its incidence
        // comes back; an organisation with none gives null.
        [Fact]
        public async Task IncidenceTypeByOrgId_AsksForThatOrganisation()
        {
            using var server = Server(r => !r.Body.Contains("incidences") ? null
                : r.Body.Contains("org_id:7") ? "{\"data\":{\"incidences\":[{\"_id\":\"I7\"}]}}"
                : r.Body.Contains("org_id:8") ? "{\"data\":{\"incidences\":[]}}"
                : "{\"data\":{\"incidences\":[{\"_id\":\"I1\"},{\"_id\":\"I7\"}]}}");
            var proxy = await LoggedIn(server);

            Assert.Equal("I7", (await proxy.GetIncidenceTypeByOrgId(7))?.Id);
            Assert.Null(await proxy.GetIncidenceTypeByOrgId(8));
        }
    }
}
