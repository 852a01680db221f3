/*
 * Drives a filtered search over WFM event history and keeps the pick lists behind its filters up
 * to date. The constructor loads all WFM users and every EventRemarksType value into selectable
 * lists without awaiting the load. It subscribes to user arrived, updated and deleted events so
 * the user list follows later changes. ShowHistory checks the date range, builds the filters from
 * the checked items, queries the proxy service and replaces the shown records. A background task
 * then fills in each record's event object in chunks, and a CancellationTokenSource shared between
 * searches stops the previous search's loading. IsBusy keeps searches from overlapping, and
 * Dispose removes the three subscriptions.
 */
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using Prism.Commands;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BusinessModules.WfmModule.ViewModels
{
    public class WfmEventsHistoryViewModel : BaseViewModel
    {
        private WfmDataProviderService _wfmDataProviderService;
        private ObservableCollection<SelectableWfmUserViewModel> _selectableWfmUser;
        private ObservableCollection<SelectableEventRemark> _selectableEventRemarks;
        /// <summary>
        /// Starts as an empty collection so the view has a non-null list to bind to before the
        /// first search.
        /// </summary>
        private ObservableCollection<WfmEventViewModel> _eventsHistoryRecords = new ObservableCollection<WfmEventViewModel>();
        private DateTime _selectedStartDate;
        private DateTime _selectedEndDate;
        private DelegateCommand<object> _showHistoryCommand;
        private WfmEventViewModel _selectedRecord;
        private bool _isTimeFilter;
        private bool _isUserFilter;
        private bool _isEventRemarksFilter;
        private bool _isExcludeEventRemarks;
        /// <summary>
        /// The default of 20 is one of the values offered in Limits.
        /// </summary>
        private int _selectedLimit = 20;
        private bool _isBusy;
        private bool _isLoadingData;

        public WfmDataProviderService WfmData
        {
            get => _wfmDataProviderService;
            set
            {
                if (Equals(_wfmDataProviderService, value)) return;

                _wfmDataProviderService = value;
                OnPropertyChanged(nameof(WfmData));
            }
        }

        private readonly IWfmProxyService _wfmProxyService;

        public ObservableCollection<WfmEventViewModel> EventsHistoryRecords
        {
            get => _eventsHistoryRecords;
            set
            {
                if (Equals(EventsHistoryRecords, value)) return;

                _eventsHistoryRecords = value;
                OnPropertyChanged(nameof(EventsHistoryRecords));
            }
        }

        /// <summary>
        /// Choices offered for SelectedLimit, which is sent to the query as its limit argument.
        /// </summary>
        public List<int> Limits { get; } = new List<int> { 5, 10, 20, 50, 100, 200, 500, 1000, 3000 };

        /// <summary>
        /// Replaced on every search; cancelling the old source stops that search's background
        /// loading of event objects.
        /// </summary>
        private CancellationTokenSource _cts;
        private readonly IDispatcherInformationService _dispatchInfo;


        public WfmEventsHistoryViewModel(IWfmProxyService wfmProxy)
        {
            _wfmProxyService = wfmProxy;
            WfmData = ServiceLocator.Current.GetInstance<WfmDataProviderService>();
            _dispatchInfo = ServiceLocator.Current.GetInstance<IDispatcherInformationService>();
            SelectedStartDate = DateTime.Now;
            SelectedEndDate = DateTime.Now;

            // ShowHistory also checks IsBusy itself, so a second call made while a search is still
            // awaiting returns immediately.
            ShowHistoryCommand = new DelegateCommand<object>(ShowHistory, _ => !IsBusy);
            // The same command clears a selection on either kind of item; see UnselectUserExe.
            DeleteBubbleCommand = new DelegateCommand<object>(UnselectUserExe);
            // Not awaited here, so SelectableWfmUser and SelectableEventRemarks stay null until
            // the load finishes.
            InitAsync().RunInBackground();

            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            // Prism's ThreadOption.UIThread makes the handlers run on the UI thread, where the
            // bound user collection is changed.
            EventService.GetEvent<WfmUserArrived>().Subscribe(OnWfmUserArrived, ThreadOption.UIThread);
            EventService.GetEvent<WfmUserUpdated>().Subscribe(OnWfmUserUpdated, ThreadOption.UIThread);
            EventService.GetEvent<WfmUserDeleted>().Subscribe(OnWfmUserRemoved, ThreadOption.UIThread);
        }

        private async Task InitAsync()
        {
            var users = await WfmData.GetAllWfmUser();
            SelectableWfmUser = new ObservableCollection<SelectableWfmUserViewModel>(users.Select(u => new SelectableWfmUserViewModel(u)));

            // Every enum value becomes one remark item, and none is checked at first.
            var types = Enum.GetValues(typeof(EventRemarksType)).OfType<EventRemarksType>();
            SelectableEventRemarks = new ObservableCollection<SelectableEventRemark>(types.Select(v => new SelectableEventRemark(v)));
        }

        /// <summary>
        /// An async void command handler: no caller awaits it, so exceptions inside the try are
        /// logged, not thrown.
        /// </summary>
        private async void ShowHistory(object obj)
        {
            if (IsBusy) return;
            // Stays true through the query and the creator lookups, but not through the background
            // loading of event objects. The finally block resets it on every exit, including the
            // early returns.
            IsBusy = true;

            try
            {
                // Only calendar days are compared and times are ignored. An end date one day
                // before the start gives -1 day and stops with a message.
                var diff = SelectedEndDate.Date - SelectedStartDate.Date;

                if (diff.TotalDays < 0)
                {
                    UserInteractionHelper.ShowInfoMessageAsync("TimeStartEndErr_Msg".Localize(), "TimeErr_Title".Localize());
                    return;
                }
                else if (diff.TotalDays.Equals(0))
                {
                    SelectedStartDate = new DateTime(SelectedStartDate.Year, SelectedStartDate.Month, SelectedStartDate.Day, 0, 0, 0);
                    SelectedEndDate = new DateTime(SelectedEndDate.Year, SelectedEndDate.Month, SelectedEndDate.Day, 23, 59, 59);
                }

                // Cancel the previous search's background loading before creating the token for
                // this one.
                _cts?.Cancel();
                _cts = new CancellationTokenSource();
                var token = _cts.Token;

                var selectedRemarks = SelectableEventRemarks.Where(s => s.IsSelected).Select(s => s.Name).ToList();
                var isShowWfmUsersOnlyFromContactlist = _dispatchInfo.ShowWFMUsersOnlyFromContactlist;
                var selectedUsers = SelectableWfmUser.Where(u => u.IsSelected).Select(u => u.UserId).ToList();
                // If the contact-list-only setting is on and no user is checked, every listed
                // user's id is sent instead. The user filter flag is then also forced on in the
                // query.
                var users = isShowWfmUsersOnlyFromContactlist && !selectedUsers.Any()
                    ? SelectableWfmUser.Select(u => u.UserId).ToList()
                    : selectedUsers;

                // ConfigureAwait(true) resumes on the captured context, so the following record
                // building and property writes run where the command started.
                var events =
                    await _wfmProxyService.GetEventsLightFieldsFiltered(
                            IsTimeFilter,
                            IsEventRemarksFilter,
                            IsUserFilter || isShowWfmUsersOnlyFromContactlist,
                            SelectedStartDate,
                            SelectedEndDate,
                            selectedRemarks,
                            users,
                            IsExcludeEventRemarks,
                            SelectedLimit)
                    .ConfigureAwait(true);

                // A null result ends the search and leaves the current records in place.
                if (events == null)
                    return;

                var resultEvents = events.ToList();

                LoggerHelper.Trace($"wfm event history result record count={resultEvents.Count}", nameof(ShowHistory));

                var newRecords = new ObservableCollection<WfmEventViewModel>();

                // Creator users are resolved one record at a time, and all of them before any
                // record is shown.
                foreach (var eventType in resultEvents)
                {
                    var vm = new WfmEventViewModel(eventType);
                    await WfmHelper.SetEventCreatorUser(vm);
                    newRecords.Add(vm);
                }

                // Cleared by the ContinueWith continuation, which runs whether the loading
                // finishes, fails or is cancelled.
                IsLoadingData = true;

                _ = Task.Run(async () =>
                {
                    // Groups records by index / 5. For example, 12 records give groups 0 (items
                    // 0–4), 1 (5–9) and 2 (10–11). Items in a chunk load in parallel, chunks load
                    // one after another, and cancellation is checked between chunks and passed
                    // into SetEventObject.
                    var chunks = newRecords.Select((x, index) => new { x, index }).GroupBy(y => y.index / 5, z => z.x);

                    foreach (var chunk in chunks)
                    {
                        if (token.IsCancellationRequested)
                            break;

                        await Task.WhenAll(chunk.Select(item =>
                            Task.Run(async () =>
                            {
                                await WfmHelper.SetEventObject(item, token);
                            })));
                    }
                }, token).ContinueWith(_ => IsLoadingData = false).ConfigureAwait(false);

                // Records are shown while their event objects are still loading, so each item
                // fills in place afterwards. Clearing the old collection first empties anything
                // still bound to it.
                OnUiThread(() =>
                {
                    EventsHistoryRecords.Clear();

                    EventsHistoryRecords = newRecords;

                    if (!EventsHistoryRecords.Any())
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(
                                message: "EmptySearchOfSosOrAlertsRecordsFinished_Msg".Localize(),
                                title: "SearchFinish_Title".Localize(),
                                options: UserMessageOption.OK);
                    }
                });
            }
            catch (Exception e)
            {
                // Failures are only logged; the user gets no message.
                LoggerHelper.Error(e, nameof(ShowHistory));
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region observers

        private void OnWfmUserArrived(IWfmUserType wfmUser)
        {
            if (wfmUser == null)
                return;

            // Reuses the instance if it is already selectable, otherwise wraps it. Arrivals before
            // InitAsync has filled the list are dropped by the null-conditional call.
            var user = wfmUser as SelectableWfmUserViewModel ?? new SelectableWfmUserViewModel(wfmUser);
            SelectableWfmUser?.Add(user);
        }

        private void OnWfmUserUpdated(IWfmUserType wfmUser)
        {
            if (wfmUser == null)
                return;

            // Users are matched by Id, and only the name is copied over.
            var user = SelectableWfmUser.FirstOrDefault(u => u.Id.Equals(wfmUser.Id));

            if (user == null)
                return;

            user.Name = wfmUser.Name;
        }

        private void OnWfmUserRemoved(IWfmUserType wfmUser)
        {
            if (wfmUser == null)
                return;

            // Matched by Id; an unknown user is ignored.
            var user = SelectableWfmUser.FirstOrDefault(u => u.Id.Equals(wfmUser.Id));

            if (user == null)
                return;

            SelectableWfmUser.Remove(user);
        }

        #endregion

        #region public properties

        public ObservableCollection<SelectableWfmUserViewModel> SelectableWfmUser
        {
            get => _selectableWfmUser;
            set
            {
                if (Equals(SelectableWfmUser, value)) return;

                _selectableWfmUser = value;
                OnPropertyChanged(nameof(SelectableWfmUser));
            }
        }

        public ObservableCollection<SelectableEventRemark> SelectableEventRemarks
        {
            get => _selectableEventRemarks;
            set
            {
                if (Equals(_selectableEventRemarks, value)) return;

                _selectableEventRemarks = value;
                OnPropertyChanged(nameof(SelectableEventRemarks));
            }
        }

        public DateTime SelectedStartDate
        {
            get => _selectedStartDate;
            set
            {
                if (DateTime.Equals(_selectedStartDate, value)) return;

                _selectedStartDate = value;
                OnPropertyChanged(nameof(SelectedStartDate));
            }
        }

        public DateTime SelectedEndDate
        {
            get => _selectedEndDate;
            set
            {
                if (DateTime.Equals(_selectedEndDate, value)) return;

                _selectedEndDate = value;
                OnPropertyChanged(nameof(SelectedEndDate));
            }
        }

        public DelegateCommand<object> ShowHistoryCommand
        {
            get => _showHistoryCommand;
            set
            {
                if (Equals(ShowHistoryCommand, value)) return;

                _showHistoryCommand = value;
                OnPropertyChanged(nameof(ShowHistoryCommand));
            }
        }

        public WfmEventViewModel SelectedRecord
        {
            get => _selectedRecord;
            set
            {
                if (Equals(_selectedRecord, value)) return;

                _selectedRecord = value;
                OnPropertyChanged(nameof(SelectedRecord));
            }
        }

        public bool IsTimeFilter
        {
            get => _isTimeFilter;
            set
            {
                if (_isTimeFilter == value) return;

                _isTimeFilter = value;
                OnPropertyChanged(nameof(IsTimeFilter));
            }
        }

        public bool IsUserFilter
        {
            get => _isUserFilter;
            set
            {
                if (_isUserFilter == value) return;

                _isUserFilter = value;
                OnPropertyChanged(nameof(IsUserFilter));
            }
        }

        public bool IsEventRemarksFilter
        {
            get => _isEventRemarksFilter;
            set
            {
                if (_isEventRemarksFilter == value) return;

                _isEventRemarksFilter = value;
                OnPropertyChanged(nameof(IsEventRemarksFilter));
            }
        }

        public DelegateCommand<object> DeleteBubbleCommand { get; }

        public bool IsExcludeEventRemarks
        {
            get => _isExcludeEventRemarks;
            set
            {
                if (_isExcludeEventRemarks == value) return;

                _isExcludeEventRemarks = value;
                OnPropertyChanged(nameof(IsExcludeEventRemarks));
            }
        }

        public int SelectedLimit
        {
            get => _selectedLimit;
            set
            {
                if(_selectedLimit == value) return;

                _selectedLimit = value;
                OnPropertyChanged(nameof(SelectedLimit));
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value) return;

                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public bool IsLoadingData
        {
            get => _isLoadingData;
            set
            {
                if (_isLoadingData == value) return;

                _isLoadingData = value;
                OnPropertyChanged(nameof(IsLoadingData));
            }
        }

        /// <summary>
        /// Clears the selection of a user or an event remark; any other argument is ignored.
        /// </summary>
        private void UnselectUserExe(object o)
        {
            if (o is SelectableWfmUserViewModel user)
            {
                user.IsSelected = false;
                return;
            }

            if (o is SelectableEventRemark eventRemark)
            {
                eventRemark.IsSelected = false;
                return;
            }
        }

        #endregion

        /// <summary>
        /// Removes the three handlers added in SubscribeToEvents before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            EventService.GetEvent<WfmUserArrived>().Unsubscribe(OnWfmUserArrived);
            EventService.GetEvent<WfmUserUpdated>().Unsubscribe(OnWfmUserUpdated);
            EventService.GetEvent<WfmUserDeleted>().Unsubscribe(OnWfmUserRemoved);

            base.Dispose(disposing);
        }
    }
}
