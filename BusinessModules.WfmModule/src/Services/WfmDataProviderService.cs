/*
 * Keeps one shared, client-side copy of each kind of WFM data: users, missions, mission lists,
 * checklists, questions, locations, report headers, assignments and tags. Each collection has a
 * Lazy load task that runs on the thread pool the first time a getter or lookup asks for it. After
 * a load, HandleEvent applies the server's subscription payloads to the collections, and the
 * constructor's proxy event handlers do the same for local changes. Both routes go through Upsert
 * and Remove, which queue the change to the UI thread, lock the collection, match items by IdOf
 * and publish the matching Wfm* events. Any getter may be called first, and every getter returns
 * the same collection instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BusinessModules.WfmModule.ViewModels;
using GraphQL;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Prism.Events;

namespace BusinessModules.WfmModule.Services
{
    /// <summary>
    /// Client-side cache of the WFM data, one shared instance per container, so every window sees
    /// the same collections. Each collection is loaded on first use; from then on the server's
    /// subscriptions and the proxy's own change events keep it current, and the changes the view
    /// models listen to are published as the Wfm* events.
    /// A load runs on the thread pool and never waits for the UI thread, so a caller may block on
    /// it (the views and the import helper call .Result on the UI thread).
    /// </summary>
    [Export(typeof(WfmDataProviderService))]
    [Shared]
    public class WfmDataProviderService : BaseViewModel
    {
        /// <summary>
        /// Supplies the initial loads, the server subscriptions and the single-item fetches that
        /// Find falls back on.
        /// </summary>
        private readonly IWfmProxyService _wfmProxy;

        /// <summary>
        /// Each collection is created once and never replaced, so a view bound to one sees every
        /// later change. Load, Upsert and Remove lock the collection object itself while they
        /// change it.
        /// </summary>
        private readonly ObservableCollection<WfmUserViewModel> _users = new ObservableCollection<WfmUserViewModel>();
        private readonly ObservableCollection<MissionViewModel> _missions = new ObservableCollection<MissionViewModel>();
        private readonly ObservableCollection<MissionListViewModel> _missionLists = new ObservableCollection<MissionListViewModel>();
        private readonly ObservableCollection<ChecklistViewModel> _checklists = new ObservableCollection<ChecklistViewModel>();
        private readonly ObservableCollection<QuestionViewModel> _questions = new ObservableCollection<QuestionViewModel>();
        private readonly ObservableCollection<LocationViewModel> _locations = new ObservableCollection<LocationViewModel>();
        private readonly TrulyObservableCollection<ReportHeaderViewModel> _reportHeaders = new TrulyObservableCollection<ReportHeaderViewModel>();
        private readonly ObservableCollection<AssignmentViewModel> _assignments = new ObservableCollection<AssignmentViewModel>();
        private readonly TrulyObservableCollection<TagViewModel> _tags = new TrulyObservableCollection<TagViewModel>();

        /// <summary>
        /// Lazy&lt;T&gt; defaults to thread-safe execution-and-publication, so concurrent first
        /// callers share one load task, and a finished task (true or false) is never rerun.
        /// </summary>
        private readonly Lazy<Task<bool>> _lazyUsers;
        private readonly Lazy<Task<bool>> _lazyMissions;
        private readonly Lazy<Task<bool>> _lazyMissionLists;
        private readonly Lazy<Task<bool>> _lazyChecklists;
        private readonly Lazy<Task<bool>> _lazyQuestions;
        private readonly Lazy<Task<bool>> _lazyLocations;
        private readonly Lazy<Task<bool>> _lazyReportHeaders;
        private readonly Lazy<Task<bool>> _lazyAssignments;
        private readonly Lazy<Task<bool>> _lazyTags;

        /// <summary>
        /// Only builds the Lazy loads, so no server call happens here. The proxy event handlers are
        /// attached at once, so a local change that comes before its collection is loaded still
        /// lands in it, and the later load replaces it by id.
        /// </summary>
        [ImportingConstructor]
        public WfmDataProviderService(IWfmProxyService wfmProxy)
        {
            _wfmProxy = wfmProxy;

            _lazyUsers = Once(() => Load(_users, async () => (await _wfmProxy.GetAllWfmUsersLight()).Select(u => new WfmUserViewModel(u)),
                _wfmProxy.SubscribeToAddWFMUser, _wfmProxy.SubscribeToUpdateWFMUser, _wfmProxy.SubscribeToDeleteWFMUser));
            _lazyMissions = Once(() => Load(_missions, async () => (await _wfmProxy.GetAllMissionsLight()).Select(m => new MissionViewModel(m)),
                _wfmProxy.SubscribeToAddMissions, _wfmProxy.SubscribeToUpdateMissions, _wfmProxy.SubscribeToDeleteMissions));
            _lazyMissionLists = Once(() => Load(_missionLists, async () => (await _wfmProxy.GetAllMissionListsLight()).Select(m => new MissionListViewModel(m)),
                _wfmProxy.SubscribeToAddMissionLists, _wfmProxy.SubscribeToUpdateMissionLists, _wfmProxy.SubscribeToDeleteMissionLists));
            _lazyChecklists = Once(() => Load(_checklists, async () => (await _wfmProxy.GetAllChecklistsLight()).Select(c => new ChecklistViewModel(c)),
                _wfmProxy.SubscribeToAddChecklists, _wfmProxy.SubscribeToUpdateChecklists, _wfmProxy.SubscribeToDeleteChecklists));
            _lazyQuestions = Once(() => Load(_questions, async () => (await _wfmProxy.GetAllQuestionsLight()).Select(q => new QuestionViewModel(q)),
                _wfmProxy.SubscribeToAddQuestions, _wfmProxy.SubscribeToUpdateQuestions, _wfmProxy.SubscribeToDeleteQuestions));
            // Locations have add and delete feeds only, so a location changed on the server keeps
            // its loaded values here.
            _lazyLocations = Once(() => Load(_locations, async () => (await _wfmProxy.GetAllLocationsLight()).Select(l => new LocationViewModel(l)),
                _wfmProxy.SubscribeToAddLocations, _wfmProxy.SubscribeToDeleteLocations));
            // A null report-header response becomes an empty list, so the load counts as
            // successful with no headers.
            _lazyReportHeaders = Once(() => Load(_reportHeaders, async () => ((await _wfmProxy.GetAllReportHeadersLight())?.Types ?? new List<IncidenceTypesOutputPair>()).Select(r => new ReportHeaderViewModel(r)),
                _wfmProxy.SubscribeToAddSingleReportHeader, _wfmProxy.SubscribeToUpdateSingleReportHeader, _wfmProxy.SubscribeToDeleteSingleReportHeader));
            _lazyAssignments = Once(() => Load(_assignments, async () =>
            {
                // The two assignment kinds are fetched one after the other, and ToList
                // materializes each before the UI-thread step below.
                var missionAssignments = (await _wfmProxy.GetAllMissionAssignmentsLight()).ToList();
                var missionListAssignments = (await _wfmProxy.GetAllMissionListAssignmentsLight()).ToList();
                // An appointment's time marker brush belongs to the thread that makes it, so the
                // schedule's items are made on the UI thread (no caller blocks on them).
                var items = new List<AssignmentViewModel>();
                // The list is returned only after the awaited UI-thread step, so it already holds
                // both kinds, mission assignments first.
                await OnUiThreadAsync(() => items.AddRange(missionAssignments.Select(ToAssignment).Concat(missionListAssignments.Select(ToAssignment))));
                return items;
            }, _wfmProxy.SubscribeToAddMissionAssignments, _wfmProxy.SubscribeToUpdateMissionAssignments, _wfmProxy.SubscribeToDeleteMissionAssignments));
            // Tags are given no subscriptions here, and no handler below touches _tags, so the tag
            // collection keeps what its first load returned.
            _lazyTags = Once(() => Load(_tags, async () => (await _wfmProxy.GetAllTagSuggestionsLight()).Select(t => new TagViewModel(t))));

            // These handlers reuse Upsert and Remove, so a change seen here and again on the
            // server feed ends up as one item.
            EventService.GetEvent<ProxyWfmNewMissionAdded>().Subscribe(m => Upsert(_missions, m, x => new MissionViewModel(x)));
            EventService.GetEvent<ProxyWfmMissionUpdated>().Subscribe(m => Upsert(_missions, m, x => new MissionViewModel(x)));
            EventService.GetEvent<ProxyWfmMissionDeleted>().Subscribe(m => Remove(_missions, m));
            EventService.GetEvent<ProxyWfmNewMissionListAdded>().Subscribe(m => Upsert(_missionLists, m, x => new MissionListViewModel(x)));
            EventService.GetEvent<ProxyWfmMissionListUpdated>().Subscribe(m => Upsert(_missionLists, m, x => new MissionListViewModel(x)));
            EventService.GetEvent<ProxyWfmMissionListDeleted>().Subscribe(m => Remove(_missionLists, m));
            EventService.GetEvent<ProxyWfmNewCheckListAdded>().Subscribe(c => Upsert(_checklists, c, x => new ChecklistViewModel(x)));
            EventService.GetEvent<ProxyWfmCheckListUpdated>().Subscribe(c => Upsert(_checklists, c, x => new ChecklistViewModel(x)));
            EventService.GetEvent<ProxyWfmCheckListDelete>().Subscribe(c => Remove(_checklists, c));
            EventService.GetEvent<ProxyWfmNewQuestionAdded>().Subscribe(q => Upsert(_questions, q, x => new QuestionViewModel(x)));
            EventService.GetEvent<ProxyWfmQuestionUpdated>().Subscribe(q => Upsert(_questions, q, x => new QuestionViewModel(x)));
            EventService.GetEvent<ProxyWfmQuestionDelete>().Subscribe(q => Remove(_questions, q));
            EventService.GetEvent<ProxyWfmNewLocationAdded>().Subscribe(l => Upsert(_locations, l, x => new LocationViewModel(x)));
            EventService.GetEvent<ProxyWfmLocationDeleted>().Subscribe(l => Remove(_locations, l));
            // Of the assignment adds, only mission-list adds are wired here. Mission assignments
            // come through the public OnProxyWfmNewMissionAssignmentAdded or the server feed.
            EventService.GetEvent<ProxyWfmNewMissionListAssignmentAdded>().Subscribe(OnProxyWfmNewMissionListAssignmentAdded);
            EventService.GetEvent<ProxyWfmMissionListAssignmentUpdated>().Subscribe(a => Upsert(_assignments, a, ToAssignment));
            EventService.GetEvent<ProxyWfmMissionListAssignmentDeleted>().Subscribe(a => Remove(_assignments, a));
        }

        /// <summary>
        /// Reading this starts the users load if nothing has yet. It completes with false when that
        /// load failed.
        /// </summary>
        public Task<bool> IsUsersDataReadyTask => _lazyUsers.Value;

        /// <summary>
        /// Each getter waits for its load and then returns the shared collection. A failed load
        /// still returns it, empty, because Loaded ignores the bool.
        /// </summary>
        public Task<ObservableCollection<WfmUserViewModel>> GetAllWfmUser() => Loaded(_lazyUsers, _users);
        public Task<ObservableCollection<MissionViewModel>> GetAllWfmMissions() => Loaded(_lazyMissions, _missions);
        public Task<ObservableCollection<MissionListViewModel>> GetAllWfmMissionLists() => Loaded(_lazyMissionLists, _missionLists);
        public Task<ObservableCollection<ChecklistViewModel>> GetAllWfmCheckList() => Loaded(_lazyChecklists, _checklists);
        public Task<ObservableCollection<QuestionViewModel>> GetAllWfmQuestion() => Loaded(_lazyQuestions, _questions);
        public Task<ObservableCollection<LocationViewModel>> GetAllWfmLocations() => Loaded(_lazyLocations, _locations);
        public Task<TrulyObservableCollection<ReportHeaderViewModel>> GetAllWfmReportHeaders() => Loaded(_lazyReportHeaders, _reportHeaders);
        public Task<ObservableCollection<AssignmentViewModel>> GetAllWfmAssignments() => Loaded(_lazyAssignments, _assignments);
        public Task<TrulyObservableCollection<TagViewModel>> GetAllOrganizationTagSuggestions() => Loaded(_lazyTags, _tags);

        /// <summary>
        /// From the cache when the item is there, else from the server.
        /// </summary>
        public Task<MissionViewModel> GetMissionByDocumentId(object id, CancellationToken ct) =>
            Find(_lazyMissions, _missions, id, async () => new MissionViewModel(await _wfmProxy.GetMissionLight(id, ct).ConfigureAwait(false)));
        /// <summary>
        /// Like missions, a question not yet in the cache is fetched from the server but is not
        /// added to the collection.
        /// </summary>
        public Task<QuestionViewModel> GetQuestionByDocumentId(object id, CancellationToken ct) =>
            Find(_lazyQuestions, _questions, id, async () => new QuestionViewModel(await _wfmProxy.GetQuestionTypeLight(id, ct).ConfigureAwait(false)));
        /// <summary>
        /// These two lookups take no token, so their server fetch cannot be cancelled.
        /// </summary>
        public Task<ChecklistViewModel> GetCheckListByDocumentId(object id) =>
            Find(_lazyChecklists, _checklists, id, async () => new ChecklistViewModel(await _wfmProxy.GetCheckListTypeLight(id, CancellationToken.None).ConfigureAwait(false)));
        public Task<LocationViewModel> GetLocationByDocumentId(object id) =>
            Find(_lazyLocations, _locations, id, async () => new LocationViewModel(await _wfmProxy.GetLocationLight(id, CancellationToken.None).ConfigureAwait(false)));

        /// <summary>
        /// Overload resolution picks the ToAssignment that wraps a MissionAssignmentViewModel.
        /// </summary>
        public void OnProxyWfmNewMissionAssignmentAdded(IMissionAssignmentType missionAssignment)
        {
            Upsert(_assignments, missionAssignment, ToAssignment);
        }

        public void OnProxyWfmNewMissionListAssignmentAdded(IMissionListAssignmentType missionListAssignment)
        {
            Upsert(_assignments, missionListAssignment, ToAssignment);
        }

        /// <summary>
        /// Both wrappers give an AssignmentViewModel with only one side set, which IdOf and
        /// IsSameTask depend on.
        /// </summary>
        private static AssignmentViewModel ToAssignment(IMissionAssignmentType missionAssignment) =>
            new AssignmentViewModel(new MissionAssignmentViewModel(missionAssignment));

        private static AssignmentViewModel ToAssignment(IMissionListAssignmentType missionListAssignment) =>
            new AssignmentViewModel(new MissionListAssignmentViewModel(missionListAssignment));

        /// <summary>
        /// Starts the load on the thread pool at its first use, so it captures no caller's
        /// context.
        /// </summary>
        private static Lazy<Task<bool>> Once(Func<Task<bool>> load) => new Lazy<Task<bool>>(() => Task.Run(load));

        /// <summary>
        /// The collection once its first load has finished.
        /// </summary>
        private static async Task<T> Loaded<T>(Lazy<Task<bool>> load, T collection)
        {
            // ConfigureAwait(false) keeps the continuation off the caller's context, which matters
            // because callers block on these tasks from the UI thread.
            await load.Value.ConfigureAwait(false);
            return collection;
        }

        /// <summary>
        /// Ids are compared with object.Equals, so the id passed in must box to the same type as
        /// the item's Id. A boxed int 5 does not match a boxed long 5 and goes to the server. The
        /// fetch runs through Task.Run, and its result is returned without being cached.
        /// </summary>
        private static async Task<T> Find<T>(Lazy<Task<bool>> load, IEnumerable<T> collection, object id, Func<Task<T>> fetch) where T : class =>
            (await Loaded(load, collection).ConfigureAwait(false)).FirstOrDefault(c => Equals(IdOf(c), id)) ?? await Task.Run(fetch).ConfigureAwait(false);

        /// <summary>
        /// Fills the collection once and then subscribes to its server feeds; true when the load
        /// worked. A failed load is logged and leaves the collection empty. Nothing hands the
        /// collection out before this ends, so it is filled here without the UI thread.
        /// </summary>
        private async Task<bool> Load<T>(ICollection<T> collection, Func<Task<IEnumerable<T>>> loader,
            params Func<Action<GraphQLResponse<Subscription>>, Action<Exception>, Task<IDisposable>>[] subscriptions)
        {
            // Set only once both the fetch and the merge succeed, so a failure in either makes the
            // task's result false.
            var loaded = false;
            try
            {
                // The loader runs off the UI thread, and ToList takes one snapshot before the lock
                // is entered.
                var items = (await loader().ConfigureAwait(false)).ToList();
                // This is the lock Upsert and Remove take, so a change arriving during the merge
                // waits until the loaded items are in.
                lock (collection)
                {
                    // A change that came before this load is here already: the server's copy replaces it.
                    foreach (var item in items)
                    {
                        // For example, if a proxy event already added mission 7 and the server
                        // also returns 7, the earlier one is removed and the server's copy is
                        // added below. Items the server did not return stay.
                        var existing = collection.FirstOrDefault(c => Equals(IdOf(c), IdOf(item)));
                        if (existing != null) collection.Remove(existing);
                    }
                    collection.AddRange(items);
                }
                loaded = true;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(Load));
            }

            // Subscriptions are attempted even after a failed load, each on its own, so one
            // failing subscription does not stop the rest.
            foreach (var subscribe in subscriptions)
            {
                try
                {
                    // Every feed shares HandleEvent and HandleError, so any feed's response is
                    // applied to whichever collections its payload fields fill.
                    await subscribe(HandleEvent, HandleError).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex, nameof(Load));
                }
            }

            // Reflects only the initial load, and a failed subscription does not change it.
            return loaded;
        }

        /// <summary>
        /// Applies each payload the response carries to its collection.
        /// </summary>
        private void HandleEvent(GraphQLResponse<Subscription> response)
        {
            if (response == null) return;
            // Errors are logged, but any data that came with them is still applied below.
            if (response.Errors != null && response.Errors.Any())
            {
                LoggerHelper.Error(string.Join("---", response.Errors.Select(e => e.Message)), nameof(HandleEvent));
            }

            // A response without data ends here after its errors are logged.
            var data = response.Data;
            if (data == null) return;

            // Each payload field is passed on whether or not it is set. Upsert and Remove return
            // at once on null, so only the fields this response filled have any effect.
            Upsert(_users, data.AddWfmUser, x => new WfmUserViewModel(x));
            Upsert(_users, data.UpdateWfmUser, x => new WfmUserViewModel(x));
            Remove(_users, data.DeleteWfmUser);
            Upsert(_missions, data.NewMissionWithoutTemplate, x => new MissionViewModel(x));
            Upsert(_missions, data.UpdateMission, x => new MissionViewModel(x));
            Remove(_missions, data.DeleteMission);
            Upsert(_missionLists, data.NewMissionList, x => new MissionListViewModel(x));
            Upsert(_missionLists, data.UpdateMissionList, x => new MissionListViewModel(x));
            Remove(_missionLists, data.DeleteMissionList);
            Upsert(_checklists, data.NewCheckList, x => new ChecklistViewModel(x));
            Upsert(_checklists, data.UpdateCheckList, x => new ChecklistViewModel(x));
            Remove(_checklists, data.DeleteCheckList);
            Upsert(_questions, data.NewQuestion, x => new QuestionViewModel(x));
            Upsert(_questions, data.UpdateQuestion, x => new QuestionViewModel(x));
            Remove(_questions, data.DeleteQuestion);
            Upsert(_locations, data.NewLocation, x => new LocationViewModel(x));
            Remove(_locations, data.DeleteLocation);
            Upsert(_reportHeaders, data.NewSingleIncidence, x => new ReportHeaderViewModel(x));
            Upsert(_reportHeaders, data.UpdateSingleIncidence, x => new ReportHeaderViewModel(x));
            Remove(_reportHeaders, data.DeleteSingleIncidence);
            // Only mission assignments arrive on this feed. Mission-list assignments come from the
            // proxy events in the constructor.
            Upsert(_assignments, data.NewMissionAssignment, ToAssignment);
            Upsert(_assignments, data.UpdateMissionAssignment, ToAssignment);
            Remove(_assignments, data.DeleteMissionAssignment);
        }

        private void HandleError(Exception ex)
        {
            // Only logs, and the subscription that raised the error is not renewed here.
            LoggerHelper.Error(ex, nameof(HandleError));
        }

        /// <summary>
        /// Adds the item, or replaces the one with its id, and publishes the matching Wfm* event.
        /// The same change often comes twice (the proxy's own event and the server feed); the
        /// second one finds the item and counts as an update. The change is queued to the UI
        /// thread without waiting for it.
        /// </summary>
        private void Upsert<TVm, TSource>(ObservableCollection<TVm> collection, TSource item, Func<TSource, TVm> toViewModel) where TSource : class
        {
            // A null payload returns before anything is queued to the UI thread.
            if (item == null) return;
            // The queued task is not awaited, so Upsert returns before the collection changes and
            // before any event is published.
            OnUiThreadAsync(() =>
            {
                // The view model is built inside the UI-thread callback, so an AssignmentViewModel
                // gets its thread-bound brush on the UI thread.
                var vm = toViewModel(item);
                var id = IdOf(vm);
                lock (collection)
                {
                    var existing = collection.FirstOrDefault(c => Equals(IdOf(c), id));
                    if (existing != null)
                    {
                        // Replacing at the same index keeps the item's position, and
                        // ObservableCollection raises a Replace change rather than a remove and an
                        // add.
                        collection[collection.IndexOf(existing)] = vm;
                        Publish(vm, false);
                        return;
                    }
                    // A schedule item of the same task still without an id is being saved by
                    // the schedule, which sets its id when the save returns.
                    if (vm is AssignmentViewModel assignment && collection.OfType<AssignmentViewModel>().Any(a => IdOf(a) == null && IsSameTask(a, assignment))) return;
                    // Reached only when no item has this id and no unsaved schedule item is for
                    // the same task.
                    collection.Add(vm);
                    Publish(vm, true);
                }
            });
        }

        /// <summary>
        /// Returns before queueing when the payload is null.
        /// </summary>
        private void Remove<TVm, TSource>(ObservableCollection<TVm> collection, TSource item) where TSource : class
        {
            if (item == null) return;
            // The id is read from the payload before queueing. Assignment payloads are not
            // AssignmentViewModel, so IdOf reads their Id through dynamic.
            var id = IdOf(item);
            OnUiThreadAsync(() =>
            {
                lock (collection)
                {
                    var existing = collection.FirstOrDefault(c => Equals(IdOf(c), id));
                    // Deleting an id that is not cached, or was already removed, does nothing and
                    // publishes nothing.
                    if (existing == null) return;
                    collection.Remove(existing);
                    // Only missions, questions, users and report headers publish a delete event.
                    // Other kinds are removed silently.
                    switch (existing)
                    {
                        case MissionViewModel mission: EventService.GetEvent<WfmMissionDeleted>().Publish(mission); break;
                        case QuestionViewModel question: EventService.GetEvent<WfmQuestionDeleted>().Publish(question); break;
                        case WfmUserViewModel user: EventService.GetEvent<WfmUserDeleted>().Publish(user); break;
                        // Listeners get a new pair carrying only the deleted header's Id.
                        case ReportHeaderViewModel header: EventService.GetEvent<WfmReportHeaderDeleted>().Publish(new IncidenceTypesOutputPair { Id = header.Id }); break;
                    }
                }
            });
        }

        private void Publish(object vm, bool isNew)
        {
            // Missions and questions publish only when added. Users and report headers publish on
            // both add and update. Other kinds publish nothing.
            switch (vm)
            {
                case MissionViewModel mission when isNew: EventService.GetEvent<WfmMissionArrived>().Publish(mission); break;
                case QuestionViewModel question when isNew: EventService.GetEvent<WfmNewQuestionAdded>().Publish(question); break;
                // The cast gives both branches of the conditional the common
                // PubSubEvent<IWfmUserType> type.
                case WfmUserViewModel user: (isNew ? (PubSubEvent<IWfmUserType>)EventService.GetEvent<WfmUserArrived>() : EventService.GetEvent<WfmUserUpdated>()).Publish(user); break;
                case ReportHeaderViewModel header:
                    // Listeners get a copy built from the view model's current values, not the
                    // view model itself.
                    var pair = new IncidenceTypesOutputPair { Id = header.Id, Name = header.Name, IsDefault = header.IsDefault, Checklist = header.Checklist, ChecklistId = header.ChecklistId };
                    if (isNew) EventService.GetEvent<WfmReportHeaderAdded>().Publish(pair);
                    else EventService.GetEvent<WfmReportHeaderUpdated>().Publish(pair);
                    break;
            }
        }

        /// <summary>
        /// For example, two mission assignments for mission 3 match: their MissionIds are equal and
        /// both MissionListIds are null. A mission assignment never matches a mission-list
        /// assignment unless both ids on each side are null.
        /// </summary>
        private static bool IsSameTask(AssignmentViewModel a, AssignmentViewModel b) =>
            Equals(a.MissionAssignment?.MissionId, b.MissionAssignment?.MissionId) && Equals(a.MissionListAssignment?.MissionListId, b.MissionListAssignment?.MissionListId);

        /// <summary>
        /// A schedule item is known by the id of the assignment it shows.
        /// </summary>
        private static object IdOf(object item) => item is AssignmentViewModel a ? a.MissionAssignment?.Id ?? a.MissionListAssignment?.Id : ((dynamic)item).Id;
    }
}
