/*
 * Drives the map's location-history tab. It reacts to contact-selection and tab-change events,
 * fetches each selected contact's GPS history for the time bar's selected interval from the
 * archive service, and exposes the result two ways: one ordered track per contact
 * (HistoryLineData) and one flat list of points (HistoryPositionData). _perUserStorage maps each
 * contact ID to the same collection instance placed in both outputs, so a contact's data can be
 * replaced or removed by reference. RefreshAsync loads contacts one at a time and then records the
 * interval in _lastTime. A later refresh with an unchanged interval can then skip contacts that
 * are already loaded. Changes to the selection or interval made while a fetch is awaited are
 * caught by re-checking _selectedIds and the interval before any results are stored.
 */
using Infrastructure.Common;
using Telerik.Windows.Controls.Map;
using Prism.Commands;
using Prism.Events;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using System.Threading.Tasks;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Providers;
using Infrastructure.Common.Storage;
using Infrastructure.Common.UIControls.MapLayers;
using Infrastructure.Localization;
using BusinessModules.MapModule.Services;
using BusinessModules.MapModule.Views;
using Proxies.ProxyServices.PTX;

namespace BusinessModules.MapModule.ViewModels
{
    public class MapHistoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Source of GPS history; LoadDataForUserAsync queries it once per contact per refresh,
        /// unless the cache shortcut applies.
        /// </summary>
        private readonly IArchiveService _arcService;

        /// <summary>
        /// Its StoredDetails is the object that FocusMap writes the history map centre and zoom
        /// into and that OnShutdown persists through _userStorage.
        /// </summary>
        private IDispatcherInformationService dispatcherInfo;
        public IDispatcherInformationService DispatcherInfo
        {
            get => this.dispatcherInfo;
            set
            {
                if (object.Equals(this.dispatcherInfo, value))
                    return;
                this.dispatcherInfo = value;
                this.OnPropertyChanged("DispatcherInfo");
            }
        }

        /// <summary>
        /// Stays null until GetMapLayersCommand first completes a load.
        /// </summary>
        private MapLayersViewModel mapLayersVm;
        public MapLayersViewModel MapLayersVm
        {
            get => this.mapLayersVm;
            set
            {
                if (object.Equals(this.mapLayersVm, value))
                    return;
                this.mapLayersVm = value;
                this.OnPropertyChanged(nameof(MapLayersVm));
            }
        }

        private DelegateCommand locationHistoryReportCommand;
        public DelegateCommand LocationHistoryReportCommand
        {
            get => this.locationHistoryReportCommand;
            set
            {
                if (object.Equals(this.locationHistoryReportCommand, value))
                    return;
                this.locationHistoryReportCommand = value;
                this.OnPropertyChanged(nameof(LocationHistoryReportCommand));
            }
        }


       
        /// <summary>
        /// Maps a contact ID to that contact's positions, sorted by timestamp. The same collection
        /// instance is added to HistoryLineData and its items to HistoryPositionData, so
        /// RemoveUserData can take them out again by reference. A key here means that contact's
        /// data is currently shown.
        /// </summary>
        private readonly Dictionary<ulong, ObservableCollection<UserIconOnMapViewModel>> _perUserStorage = new Dictionary<ulong, ObservableCollection<UserIconOnMapViewModel>>();
        /// <summary>
        /// IDs of the last accepted selection. It is replaced with a new set rather than mutated,
        /// and LoadDataForUserAsync re-reads it after its await to drop results for contacts
        /// deselected in the meantime.
        /// </summary>
        private HashSet<ulong> _selectedIds = new HashSet<ulong>();

        /// <summary>
        /// Set per contact fetch, so with several contacts it toggles once per contact rather than
        /// staying true for the whole refresh.
        /// </summary>
        private bool isLoadBusy;
        public bool IsLoadBusy
        {
            get => this.isLoadBusy;
            set
            {
                if (this.isLoadBusy == value)
                    return;
                this.isLoadBusy = value;
                this.OnPropertyChanged(nameof(IsLoadBusy));
            }
        }

        /// <summary>
        /// Starts as the localized loading label plus an ellipsis. RefreshAsync resets it to this
        /// at the start of each refresh and replaces it with an empty or "no data" label at the
        /// end.
        /// </summary>
        private string loadStatus = $"{LocalizeMarkupExtension.Localize<string>("Loading_Lbl", "", "")}...";
        public string LoadStatus
        {
            get => this.loadStatus;
            set
            {
                if (string.Equals(this.loadStatus, value, StringComparison.Ordinal))
                    return;
                this.loadStatus = value;
                this.OnPropertyChanged(nameof(LoadStatus));
            }
        }

        private readonly IStorage<UserProfileStoredDetails> _userStorage;


       

        /// <summary>
        /// Derived from the tab index; while false, contact-selection events are ignored.
        /// </summary>
        private bool _isTabShown;
        /// <summary>
        /// Set only after layers were actually fetched, so a failed service lookup lets a later
        /// execution retry.
        /// </summary>
        private bool _isMapLayersLoaded;
        
        private DelegateCommand refreshTimeInterval;
        public DelegateCommand RefreshTimeInterval
        {
            get
            {
                return refreshTimeInterval;
            }

            set
            {
                if (Equals(refreshTimeInterval, value))
                {
                    return;
                }

                refreshTimeInterval = value;
                this.OnPropertyChanged(nameof(RefreshTimeInterval));
            }
        }

        private DelegateCommand applyOneDayCommand;
        public DelegateCommand ApplyOneDayCommand
        {
            get
            {
                return applyOneDayCommand;
            }

            set
            {
                if (Equals(applyOneDayCommand, value))
                {
                    return;
                }

                applyOneDayCommand = value;
                this.OnPropertyChanged(nameof(ApplyOneDayCommand));
            }
        }



        private DelegateCommand getMapLayersCommand;
        public DelegateCommand GetMapLayersCommand
        {
            get
            {
                return getMapLayersCommand;
            }

            set
            {
                if (Equals(getMapLayersCommand, value))
                {
                    return;
                }

                getMapLayersCommand = value;
                this.OnPropertyChanged(nameof(GetMapLayersCommand));
            }
        }


        /// <summary>
        /// Year, month and day are free integers; they are validated only when
        /// ApplyOneDayCommandExec builds a DateTime from them.
        /// </summary>
        private int _fixedDayYear;
        public int FixedDayYear
        {
            get
            {
                return _fixedDayYear;
            }
            set
            {
                if (_fixedDayYear == value)
                {
                    return;
                }

                _fixedDayYear = value;
                this.OnPropertyChanged(nameof(FixedDayYear));
            }
        }


        private int _fixedDayMonth;
        public int FixedDayMonth
        {
            get
            {
                return _fixedDayMonth;
            }
            set
            {
                if (_fixedDayMonth == value)
                {
                    return;
                }

                _fixedDayMonth = value;
                this.OnPropertyChanged(nameof(FixedDayMonth));
            }
        }

        private int _fixedDayDay;
        public int FixedDayDay
        {
            get
            {
                return _fixedDayDay;
            }
            set
            {
                if (_fixedDayDay == value)
                {
                    return;
                }

                _fixedDayDay = value;
                this.OnPropertyChanged(nameof(FixedDayDay));
            }
        }


        /// <summary>
        /// Interval of the last completed RefreshAsync, truncated to minutes. It is uninitialized
        /// until then, so the first load never takes the cache shortcut.
        /// </summary>
        private HistoryInterval _lastTime = new HistoryInterval();
        /// <summary>
        /// While false, RefreshTimeInterval does nothing. SetDefaultTimeBarProperties and
        /// ApplyOneDayCommandExec clear it while they move the selection themselves.
        /// </summary>
        private bool _isNeedFireSelectionChanged = true;

        /// <summary>
        /// True for ten seconds after a too-many-contacts warning, so repeated selections don't
        /// stack warnings.
        /// </summary>
        private bool _isNotifiyng;

        [ImportingConstructor]
        public MapHistoryViewModel(
               IArchiveService arc,
               IDispatcherInformationService dis,
               IStorage<UserProfileStoredDetails> ss)
        {
            _arcService = arc;
            DispatcherInfo = dis;
            _userStorage = ss;
            // Fills the period, the visible window and the selection before the subscriptions
            // below, so any refresh triggered by an event uses populated bounds.
            SetDefaultTimeBarProperties();

            // Handlers that change bound collections are delivered on the UI thread; the Shutdown
            // handler runs on the publisher's thread.
            EventService.GetEvent<ContactsSelected>().Subscribe(OnContactsSelected, ThreadOption.UIThread);
            EventService.GetEvent<FocusMapOnContactLocationRequested>().Subscribe(OnFocusMapOnContactLocationRequested, ThreadOption.UIThread);
            EventService.GetEvent<FocusMapOnHistoryLocationRequested>().Subscribe(FocusMap, ThreadOption.UIThread);
            EventService.GetEvent<Shutdown>().Subscribe(OnShutdown);
            EventService.GetEvent<MapIndexTabChanged>().Subscribe(OnLocationHistoryTabSelected, ThreadOption.UIThread);

            this.LocationHistoryReportCommand = new DelegateCommand(this.LocationHistoryReportExec, this.CanLocationHistoryReportExec);
            ApplyOneDayCommand = new DelegateCommand(async () => await ApplyOneDayCommandExec().ConfigureAwait(false));
            // Starts the refresh without awaiting it; TimeSelectionChangedAsync drops it while
            // _isNeedFireSelectionChanged is false.
            RefreshTimeInterval = new DelegateCommand(()=> TimeSelectionChangedAsync(_selectedIds).ConfigureAwait(false));
            GetMapLayersCommand = new DelegateCommand(OnGetAllMapLayersCommandExe);
        }

        /// <summary>
        /// Loads map layers once, resolving MapLayerProviderService through the service locator. If
        /// the locator yields null, nothing changes and the next execution tries again.
        /// ConfigureAwait(true) resumes on the captured context, so MapLayersVm is assigned there.
        /// </summary>
        private async void OnGetAllMapLayersCommandExe()
        {
            if (_isMapLayersLoaded)
                return;

            MapLayerProviderService service = CommonServiceLocator.ServiceLocator.Current.GetInstance<MapLayerProviderService>();
            if (service == null)
            {
                return;
            }

            List<KmlFile> files = await service.GetAllMapLayers().ConfigureAwait(true);
            MapLayersVm = new MapLayersViewModel(files);
            _isMapLayersLoaded = true;
        }

        /// <summary>
        /// Selects one whole calendar day from FixedDayYear, FixedDayMonth and FixedDayDay, then
        /// reloads. An impossible combination such as month 2 with day 30 makes the DateTime
        /// constructor throw. That is logged, the flag is restored and the selection stays as it
        /// was.
        /// </summary>
        private async Task ApplyOneDayCommandExec()
        {
            _isNeedFireSelectionChanged = false;

            DateTime day;
            try
            {
                day = new DateTime(FixedDayYear, FixedDayMonth, FixedDayDay, 0, 0, 0);
            }
            catch (ArgumentOutOfRangeException e)
            {
                LoggerHelper.Error("invalid fixed day, ", e);
                _isNeedFireSelectionChanged = true;
                return;
            }

            // The selection becomes 00:00 to 23:59 of that day. The cleared flag keeps
            // RefreshTimeInterval quiet while both ends change, and RefreshAsync is then called
            // directly.
            SelectionStart = day;
            SelectionEnd = SelectionStart.AddHours(23).AddMinutes(59);

            _isNeedFireSelectionChanged = true;
            await RefreshAsync(_selectedIds).ConfigureAwait(false);
        }
        /// <summary>
        /// Resets the time bar relative to now. The period spans the last 90 days, the visible
        /// window the last 3.5 days and the selection the last 15 hours, all ending at the same end
        /// value. For example, at 12:00 the visible window starts at 00:00 three days earlier and
        /// the selection at 21:00 the day before. DateTime.Now is read separately for each start,
        /// so a start can sit a few ticks later than end minus its offset.
        /// </summary>
        private void SetDefaultTimeBarProperties()
        {
            _isNeedFireSelectionChanged = false;

            var start = DateTime.Now.Add(-TimeSpan.FromDays(90));
            var end = DateTime.Now;

            var visibleStart = DateTime.Now.Add(-TimeSpan.FromDays(3.5));
            var visibleEnd = end;
            var selectionStart = DateTime.Now.Add(-TimeSpan.FromHours(15));
            var selectionEnd = end;

            if (!PeriodStart.Equals(start))
            {
                PeriodStart = start;
            }

            if (!PeriodEnd.Equals(end))
            {
                PeriodEnd = end;
            }

            if (!VisiblePeriodStart.Equals(visibleStart))
            {
                VisiblePeriodStart = visibleStart;
            }

            if (!VisiblePeriodEnd.Equals(visibleEnd))
            {
                VisiblePeriodEnd = visibleEnd;
            }

            if (!SelectionStart.Equals(selectionStart))
            {
                SelectionStart = selectionStart;
            }

            if (!SelectionEnd.Equals(selectionEnd))
            {
                SelectionEnd = selectionEnd;
            }

            _isNeedFireSelectionChanged = true;
        }

        /// <summary>
        /// The report is available only when some history point is loaded. The loaders call
        /// RaiseCanExecuteChanged after changing HistoryPositionData, so the command's state
        /// follows it.
        /// </summary>
        private bool CanLocationHistoryReportExec()
        {
            return HistoryPositionData.Any();
        }

        private void LocationHistoryReportExec()
        {
            var list = HistoryPositionData;
            // Hands the flat position list and the current selection bounds to the report window.
            UserInteractionHelper.ShowModelWindow<UserLocationHistoryView, UserLocationHistoryViewModel>(new object[] { list, this.SelectionStart, this.SelectionEnd});
        }

        /// <summary>
        /// Saves stored details, including the history map centre and zoom written by FocusMap.
        /// </summary>
        private void OnShutdown(DeferralSource obj)
        {
            _userStorage.Update(DispatcherInfo.StoredDetails);
        }
        /// <summary>
        /// A contact's points are appended to HistoryPositionData in timestamp order, so the last
        /// match is its newest loaded position. With no loaded history for the contact, nothing
        /// happens.
        /// </summary>
        private void OnFocusMapOnContactLocationRequested(IContact obj)
        {
            Location? pos = HistoryPositionData.LastOrDefault(h => h.TargetContact == obj)?.Position;
            if (pos.HasValue)
            {
                FocusMap(pos.Value);
            }
        }
       
        /// <summary>
        /// Entry point for selection changes; OnLocationHistoryTabSelected also calls it. It does
        /// nothing unless the tab is shown.
        /// </summary>
        private async void OnContactsSelected((IList<IContact> Contacts, IList<IContactGroup> Groups) o)
        {
            if (!_isTabShown)
            {
                return;
            }

            #region TEAMS-6540
            // With more than 10 contacts it warns at most once per ten seconds and returns,
            // leaving the previous selection and data untouched.
            if (o.Contacts.Count > 10)
            {
                LoggerHelper.Debug("map history - more than 10 selected", nameof(OnContactsSelected));
                if (!_isNotifiyng)
                {
                    // AvoidMultiNotifications sets the flag synchronously before its first await,
                    // so an event arriving right after already sees it.
                    AvoidMultiNotifications().RunInBackground();
                    // NotifyUser runs on a thread-pool thread and is awaited.
                    await Task.Run(() => UserInteractionHelper.NotifyUser(LocalizeMarkupExtension.Localize<string>("HistoryLimit_Msg", "", ""),
                                                                     LocalizeMarkupExtension.Localize<string>("HistoryLimit_Title", "", ""),
                                                                     Infrastructure.Common.Enums.UserNotifyIcon.Warning));
                }

                return;
            }
            #endregion

            // Resets the selection to the last 15 hours. _lastTime compares whole minutes, so a
            // new selection within the same minute as the last refresh reuses stored contacts'
            // data instead of fetching it again.
            SetDefaultTimeBarProperties();

            _selectedIds = new HashSet<ulong>(o.Contacts.Select(c => c.ID));

            // ConfigureAwait(true) keeps the cleanup and focusing below on the captured UI
            // context, where the bound collections change.
            await RefreshAsync(_selectedIds).ConfigureAwait(true);

            // Deselected contacts keep their data on screen until this point, after the new ones
            // have loaded.
            CleanupVm();

            // Focuses on the last point of the flat list, which belongs to whichever contact was
            // appended most recently.
            var posToFocus = HistoryPositionData.LastOrDefault()?.Position;

            if (posToFocus != null)
                FocusMap(posToFocus.Value);
        }


        /// <summary>
        /// Only index 1 marks this tab as shown. It replays the provider's current selection so the
        /// tab catches up with selections made while it was hidden; on any other index,
        /// OnContactsSelected returns at once.
        /// </summary>
        private void OnLocationHistoryTabSelected(int index)
        {
            _isTabShown = index.Equals(1);
            OnContactsSelected((BusinessModules.MapModule.Services.MapModuleDataProvider.Instance.SelectedContacts, null));
        }

        /// <summary>
        /// Sets the flag, then clears it in a continuation after ten seconds.
        /// </summary>
        private async Task AvoidMultiNotifications()
        {
            _isNotifiyng = true;
            await Task.Delay(TimeSpan.FromSeconds(10)).ContinueWith(_ => _isNotifiyng = false).ConfigureAwait(false);
        }
        /// <summary>
        /// Only writes the centre and the provider's contact-position zoom level into
        /// StoredDetails.
        /// </summary>
        private void FocusMap(Location pos)
        {
            DispatcherInfo.StoredDetails.HistoryMapCenter = pos;
            DispatcherInfo.StoredDetails.HistoryMapZoomLevel = MapModuleDataProvider.Instance.ZoomLevelForContactPosition;
        }


        /// <summary>
        /// Called only by RefreshTimeInterval; it refreshes with the interval the user has
        /// selected.
        /// </summary>
        private async Task TimeSelectionChangedAsync(HashSet<ulong> selectedIds)
        {
            if (!_isNeedFireSelectionChanged) { return; }

            await RefreshAsync(selectedIds).ConfigureAwait(false);
        }


        /// <summary>
        /// Loads contacts one after another on the captured context. _lastTime is updated only
        /// after all of them, so each LoadDataForUserAsync compares against the previous refresh's
        /// interval. The final status is empty when any point exists, the no-GPS-data label when
        /// contacts are selected, and otherwise the no-contact label; the status reads the field
        /// _selectedIds, not the parameter.
        /// </summary>
        private async Task RefreshAsync(HashSet<ulong> selectedIds)
        {
            LoadStatus = LocalizeMarkupExtension.Localize<string>("Loading_Lbl", "", "") + "...";
            foreach (ulong id in selectedIds)
            {
                await LoadDataForUserAsync(id).ConfigureAwait(true);
            }

            _lastTime.Set(SelectionStart, SelectionEnd);

            if (HistoryPositionData.Any())
                LoadStatus = string.Empty;
            else if (_selectedIds.Any())
                LoadStatus = LocalizeMarkupExtension.Localize<string>("NoGPSDt_Lbl", "", "");
            else
                LoadStatus = LocalizeMarkupExtension.Localize<string>("NoContactSelect_Lbl", "", "");
        }

        /// <summary>
        /// Keys are copied into a list first because RemoveUserData removes entries from the
        /// dictionary during the loop.
        /// </summary>
        private void CleanupVm()
        {
            var removed = _perUserStorage.Select(k => k.Key).Where(id => !_selectedIds.Contains(id)).ToList();

            foreach (ulong id in removed)
            {
                RemoveUserData(id);
            }
        }

        /// <summary>
        /// The caller must pass a key present in _perUserStorage; the indexer throws for any other
        /// ID. The method removes the contact's track, then each of its points from the flat list,
        /// then the key.
        /// </summary>
        private void RemoveUserData(ulong contactId)
        {
            ObservableCollection<UserIconOnMapViewModel> dataForOneUser = _perUserStorage[contactId];
            HistoryLineData.Remove(dataForOneUser);
            foreach (var vm in dataForOneUser)
            {
                HistoryPositionData.Remove(vm);
            }
            LocationHistoryReportCommand.RaiseCanExecuteChanged();
            _perUserStorage.Remove(contactId);
        }

        /// <summary>
        /// Fetches one contact's history for the current selection and swaps it into the shared
        /// collections. All exceptions are logged and swallowed, so RefreshAsync continues with the
        /// next contact.
        /// </summary>
        private async Task LoadDataForUserAsync(ulong contactId)
        {
            IsLoadBusy = true;

            try
            {
                // Cache shortcut: the selection still matches the last completed refresh to the
                // minute and this contact is already stored, so the existing data is kept.
                if (_lastTime.Equals(SelectionStart, SelectionEnd) && _perUserStorage.ContainsKey(contactId))
                {
                    return;
                }

                // Snapshot of the requested interval, used after the fetch to detect a selection
                // that moved on.
                var currentTime = new HistoryInterval(SelectionStart, SelectionEnd);

                if (!_selectedIds.Contains(contactId))
                {
                    return;
                }

                var rawPositions = await _arcService.GetGpsHistoryAsync(contactId, SelectionStart, SelectionEnd).ConfigureAwait(true);

                // The selection may have changed while awaiting; results for a contact that is no
                // longer selected are dropped.
                if (!_selectedIds.Contains(contactId))
                {
                    return;
                }

                if (rawPositions == null)
                {
                    return;
                }

                // Positions whose absolute latitude or longitude exceeds 180 are logged and
                // removed. The query is materialized with ToList first, so removing from
                // rawPositions doesn't disturb its enumeration.
                var poss = rawPositions.Where(rp => Math.Abs(rp.Latitude) > 180.0 || Math.Abs(rp.Longitude) > 180);

                poss.ToList()
                    .ForEach(bad => {

                        LoggerHelper.Error($"MapHistoryViewModel.LoadDataForUser: Bad position arrived from GPS soap client, lat:{bad.Latitude}, lon:{bad.Longitude}");
                        rawPositions.Remove(bad);
                    });

                // If SelectionStart or SelectionEnd moved to another minute during the fetch, this
                // result belongs to an old interval and is discarded; the newer refresh loads its
                // own.
                if (!currentTime.Equals(SelectionStart, SelectionEnd))
                {
                    return;
                }

                // Existing data is removed only now, after the new result is known to be current,
                // so a discarded fetch leaves the old track visible.
                if (_perUserStorage.ContainsKey(contactId))
                {
                    RemoveUserData(contactId);
                }
                
                // Sorting by timestamp keeps the contact's points in time order in both the track
                // and the flat list.
                var dataForOneUser = new ObservableCollection<UserIconOnMapViewModel>(
                    rawPositions
                        .Select(p => new UserIconOnMapViewModel(PTXContact.Get(contactId), p))
                        .OrderBy(p => p.Timestamp));

                _perUserStorage[contactId] = dataForOneUser;
                HistoryLineData.Add(dataForOneUser);
                HistoryPositionData.AddRange(dataForOneUser);
                LocationHistoryReportCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                LoggerHelper.Error("fail to load data, ", e);
            }
            finally
            {
                IsLoadBusy = false;
            }
        }



        /// <summary>
        /// Outer range of the time bar; SetDefaultTimeBarProperties sets it to the last 90 days.
        /// </summary>
        private DateTime _periodStart;
        public DateTime PeriodStart
        {
            get
            {
                return _periodStart;
            }
            set
            {
                if (DateTime.Equals(_periodStart, value))
                {
                    return;
                }

                _periodStart = value;
                this.OnPropertyChanged(nameof(PeriodStart));
            }
        }

        private DateTime _periodEnd;
        public DateTime PeriodEnd
        {
            get
            {
                return _periodEnd;
            }
            set
            {
                if (DateTime.Equals(_periodEnd, value))
                {
                    return;
                }

                _periodEnd = value;
                this.OnPropertyChanged(nameof(PeriodEnd));
            }
        }



        /// <summary>
        /// SetDefaultTimeBarProperties sets this window to the last 3.5 days.
        /// </summary>
        private DateTime _visiblePeriodStart;
        public DateTime VisiblePeriodStart
        {
            get
            {
                return _visiblePeriodStart;
            }
            set
            {
                if (DateTime.Equals(_visiblePeriodStart, value))
                {
                    return;
                }

                _visiblePeriodStart = value;
                this.OnPropertyChanged(nameof(VisiblePeriodStart));
            }
        }



        private DateTime _visiblePeriodEnd;
        public DateTime VisiblePeriodEnd
        {
            get
            {
                return _visiblePeriodEnd;
            }
            set
            {
                if (DateTime.Equals(_visiblePeriodEnd, value))
                {
                    return;
                }

                _visiblePeriodEnd = value;
                this.OnPropertyChanged(nameof(VisiblePeriodEnd));
            }
        }


        /// <summary>
        /// The selection bounds are the interval sent to the archive and compared, at minute
        /// precision, with _lastTime and each fetch's snapshot.
        /// </summary>
        private DateTime selectionStart;
        public DateTime SelectionStart
        {
            get
            {
                return selectionStart;
            }
            set
            {
                if (DateTime.Equals(selectionStart, value))
                {
                    return;
                }

                selectionStart = value;
                this.OnPropertyChanged(nameof(SelectionStart));
            }
        }

        private DateTime selectionEnd;
        public DateTime SelectionEnd
        {
            get
            {
                return selectionEnd;
            }
            set
            {
                if (DateTime.Equals(selectionEnd, value))
                {
                    return;
                }

                selectionEnd = value;
                this.OnPropertyChanged(nameof(SelectionEnd));
            }
        }


        /// <summary>
        /// Flat list of every loaded contact's points; it backs the report command's availability
        /// and the status text.
        /// </summary>
        private ObservableCollection<UserIconOnMapViewModel> _historyPositionData = new ObservableCollection<UserIconOnMapViewModel>();
        public ObservableCollection<UserIconOnMapViewModel> HistoryPositionData
        {
            get
            {
                return _historyPositionData;
            }
            set
            {
                if (Equals(_historyPositionData, value))
                {
                    return;
                }

                _historyPositionData = value;
                this.OnPropertyChanged(nameof(HistoryPositionData));
            }
        }



        /// <summary>
        /// One collection per contact; these are the same instances held as values in
        /// _perUserStorage.
        /// </summary>
        private ObservableCollection<ObservableCollection<UserIconOnMapViewModel>> _historyLineData = new ObservableCollection<ObservableCollection<UserIconOnMapViewModel>>();
        public ObservableCollection<ObservableCollection<UserIconOnMapViewModel>> HistoryLineData
        {
            get
            {
                return _historyLineData;
            }
            set
            {
                if (Equals(_historyLineData, value))
                {
                    return;
                }

                _historyLineData = value;
                this.OnPropertyChanged(nameof(HistoryLineData));
            }
        }
    }

    /// <summary>
    /// Start and end pair compared at minute precision.
    /// </summary>
    internal class HistoryInterval
    {
        private DateTime _start;
        private DateTime _end;

        public HistoryInterval()
        {
        }

        public HistoryInterval(DateTime start, DateTime end)
        {
            Set(start, end);
        }

        public void Set(DateTime start, DateTime end)
        {
            _start = Clean(start);
            _end = Clean(end);
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals. It stays false until both bounds
        /// hold non-zero values.
        /// </summary>
        public bool Equals(DateTime start, DateTime end)
        {
            return Initialized && _start.Equals(Clean(start)) && _end.Equals(Clean(end));
        }

        /// <summary>
        /// Both bounds must differ from default(DateTime); a fresh instance therefore never
        /// matches.
        /// </summary>
        private bool Initialized => _start != default(DateTime) && _end != default(DateTime);

        /// <summary>
        /// Drops seconds and sub-second ticks, so 14:37:52.5 becomes 14:37:00. The result has Kind
        /// Unspecified, and DateTime.Equals compares only ticks.
        /// </summary>
        private static DateTime Clean(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
        }
    }
}
