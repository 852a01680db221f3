/*
 * Drives the live map: it keeps the signed-in dispatcher's fences and saved map center locations,
 * checks user positions against fences, follows a tracked contact, and shows the users nearest to
 * an open SOS caller. Loading waits for SignedInCompleted, because the lists are filtered by the
 * dispatcher's profile id. After that, every position update from MapModuleDataProvider runs
 * CheckUserFences, which hit-tests the fence polygons and saves alerts. Tracking and nearest-user
 * refresh add their own event subscriptions only when requested. Every map move only writes a
 * center and zoom into DispatcherInfo.StoredDetails through FocusMap.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows;
using BusinessModules.MapModule.Services;
using BusinessModules.MapModule.Views;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.SOS;
using Infrastructure.Common.Providers;
using Infrastructure.Common.UIControls.MapLayers;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Commands;
using DelegateCommand = Prism.Commands.DelegateCommand;
using Prism.Events;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Proxies.ProxyServices.PTX;

namespace BusinessModules.MapModule.ViewModels
{
    /// <summary>
    /// live map view model
    /// </summary>
    public class MapLiveViewModel : BaseViewModel
    {
        #region prop + members

        /// <summary>
        /// dispatcher info holds 
        /// </summary>
        public IDispatcherInformationService DispatcherInfo
        {
            get => _dispatcherInfo;
            set
            {
                if (Equals(_dispatcherInfo, value))
                {
                    return;
                }

                _dispatcherInfo = value;
                OnPropertyChanged(nameof(DispatcherInfo));
            }
        }

        /// <summary>
        /// map center locations
        /// </summary>
        public ObservableCollection<MapCenterLocationViewModel> LiveMapCenterLocations
        {
            get => _liveMapCenterLocations;
            set
            {
                if (Equals(_liveMapCenterLocations, value))
                {
                    return;
                }

                _liveMapCenterLocations = value;
                OnPropertyChanged(nameof(LiveMapCenterLocations));
            }
        }

        /// <summary>
        /// new map center location name
        /// </summary>
        public string NewMapCenterLoactionName
        {
            get => _newMapCenterLoactionName;
            set
            {
                if (string.Equals(_newMapCenterLoactionName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _newMapCenterLoactionName = value;
                OnPropertyChanged(nameof(NewMapCenterLoactionName));
                // The add command's CanExecute depends on this name, so it is re-queried on every
                // change. Clearing the name after a save or a refusal therefore disables the
                // command again.
                AddNewMapCenterLocationCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// is routine is tracking one contact
        /// </summary>
        public bool IsTrackingMode
        {
            get => _isTracking;
            set
            {
                if (_isTracking == value)
                {
                    return;
                }

                _isTracking = value;
                OnPropertyChanged(nameof(IsTrackingMode));
            }
        }

        /// <summary>
        /// map layer manager
        /// </summary>
        public MapLayersViewModel MapLayersVm
        {
            get => _mapLayersVm;
            set
            {
                if (Equals(_mapLayersVm, value))
                {
                    return;
                }

                _mapLayersVm = value;
                OnPropertyChanged(nameof(MapLayersVm));
            }
        }

        /// <summary>
        /// contact being tracked
        /// </summary>
        public IContact TrackingContact
        {
            get => _trackingContact;
            set
            {
                if (Equals(_trackingContact, value))
                {
                    return;
                }

                _trackingContact = value;
                OnPropertyChanged(nameof(TrackingContact));
            }
        }

        /// <summary>
        /// stop tracking command
        /// </summary>
        public DelegateCommand StopTrackingCommand { get; }

        /// <summary>
        /// add new map center location
        /// </summary>
        public DelegateCommand AddNewMapCenterLocationCommand
        {
            get => _addNewMapCenterLocationCommand;
            set
            {
                if (Equals(_addNewMapCenterLocationCommand, value))
                {
                    return;
                }

                _addNewMapCenterLocationCommand = value;
                OnPropertyChanged(nameof(AddNewMapCenterLocationCommand));
            }
        }

        /// <summary>
        /// delete map center location
        /// </summary>
        public DelegateCommand<object> DeleteMapCenterLocationCommand { get; }

        /// <summary>
        /// focus one of map center locations
        /// </summary>
        public DelegateCommand<object> FocusMapCenterLocationCommand { get; }

        /// <summary>
        /// focus one of fences
        /// </summary>
        public DelegateCommand<object> FocusFenceCommand { get; }

        /// <summary>
        /// call adhoc 
        /// </summary>
        public ICommand CallAdhocNearestCommand
        {
            get => _callSosNearestCommand;
            set
            {
                if (Equals(_callSosNearestCommand, value))
                {
                    return;
                }

                _callSosNearestCommand = value;
                OnPropertyChanged(nameof(CallAdhocNearestCommand));
            }
        }

        /// <summary>
        /// command to show history alerts on map
        /// </summary>
        public DelegateCommand ShowHistoryAlerts
        {
            get { return _showAlertsCommand; }
            set
            {
                if (Equals(_showAlertsCommand, value))
                {
                    return;
                }

                _showAlertsCommand = value;
                OnPropertyChanged(nameof(ShowHistoryAlerts));
            }
        }

        /// <summary>
        /// command to show search alerts on the map
        /// </summary>
        public DelegateCommand ShowSearchAlerts
        {
            get => _showSearchesCommand;
            set
            {
                if (Equals(_showSearchesCommand, value))
                {
                    return;
                }

                _showSearchesCommand = value;
                OnPropertyChanged(nameof(ShowSearchAlerts));
            }
        }

        /// <summary>
        /// call map module to get all map layers and store at service
        /// </summary>
        public DelegateCommand GetMapLayersCommand
        {
            get { return _getMapLayersCommand; }
            set
            {
                if (Equals(_getMapLayersCommand, value))
                {
                    return;
                }

                _getMapLayersCommand = value;
                OnPropertyChanged(nameof(GetMapLayersCommand));
            }
        }

        private readonly IEventAggregator _eventService;
        private readonly IStorage<FenceData> _fenceStorage;
        private readonly IStorage<FenceAlertData> _alertStorage;
        private readonly IMapManagerPrismService _mapService;
        private readonly IStorage<MapCenterLocationData> _mapCenterLocationStorage;
        private string _newMapCenterLoactionName;
        /// <summary>
        /// The fences limit as it was at the last LoadFences. OnPrivilegesUpdated compares it with
        /// the current limit to decide whether the fence list must be rebuilt.
        /// </summary>
        private int _currentFencesLimit;
        /// <summary>
        /// Becomes true only after a load completes. If the layer service is missing, the flag
        /// stays false, so a later execution of GetMapLayersCommand tries again.
        /// </summary>
        private bool _isMapLayersLoaded = false;
        private IDispatcherInformationService _dispatcherInfo;
        private ObservableCollection<MapCenterLocationViewModel> _liveMapCenterLocations;
        private bool _isTracking;
        private MapLayersViewModel _mapLayersVm;
        private IContact _trackingContact;
        private DelegateCommand _addNewMapCenterLocationCommand;
        private ICommand _callSosNearestCommand;
        private DelegateCommand _showAlertsCommand;
        private DelegateCommand _showSearchesCommand;
        private DelegateCommand _getMapLayersCommand;
        /// <summary>
        /// The SOS record whose nearest users are on show. It is cleared by
        /// OnHideNearestUsersOnTheMapRequested, and it decides whether contact and GPS events still
        /// refresh the list.
        /// </summary>
        private ISosRecord _currentSOSOnMap;
        private MapModuleDataProvider _mapDataProvider;
        private Visibility _sosNearestVisible = Visibility.Collapsed;
        private string _sosText;
        private ObservableCollection<NearestUser> _nearestSosUsers = new ObservableCollection<NearestUser>();
        /// <summary>
        /// Contact ID of the caller whose nearest users were last computed; 0 means none.
        /// UpdateNearestListAndFocusMap compares it with a new caller to decide whether to empty
        /// the old list.
        /// </summary>
        private ulong _currentSosContactID;
        private ObservableCollection<FenceViewModel> _fences;

        /// <summary>
        /// map manager data provider
        /// </summary>
        public MapModuleDataProvider MapDataProvider
        {
            get => _mapDataProvider;
            set
            {
                if (Equals(_mapDataProvider, value))
                {
                    return;
                }

                _mapDataProvider = value;
                OnPropertyChanged(nameof(MapDataProvider));
            }
        }

        /// <summary>
        /// hold sos nearest panel visibility
        /// </summary>
        public Visibility SosNearestVisible
        {
            get => _sosNearestVisible;
            set
            {
                if (_sosNearestVisible == value)
                {
                    return;
                }

                _sosNearestVisible = value;
                OnPropertyChanged(nameof(SosNearestVisible));
            }
        }

        /// <summary>
        /// command when sos from adhoc is request
        /// </summary>
        public string SosText
        {
            get => _sosText;
            set
            {
                if (string.Equals(_sosText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _sosText = value;
                OnPropertyChanged(nameof(SosText));
            }
        }

        /// <summary>
        /// hold list of nearest users to sos caller
        /// </summary>
        public ObservableCollection<NearestUser> NearestSosUsers
        {
            get => _nearestSosUsers;
            set
            {
                if (Equals(_nearestSosUsers, value))
                {
                    return;
                }

                _nearestSosUsers = value;
                OnPropertyChanged(nameof(NearestSosUsers));
            }
        }

        /// <summary>
        /// hold currently sos caller id on the map
        /// </summary>
        public ulong CurrentSosContactID
        {
            get => _currentSosContactID;
            set
            {
                if (_currentSosContactID == value)
                {
                    return;
                }

                _currentSosContactID = value;
                OnPropertyChanged(nameof(CurrentSosContactID));
            }
        }

        /// <summary>
        /// hold collection of fences
        /// </summary>
        public ObservableCollection<FenceViewModel> Fences
        {
            get => _fences;
            set
            {
                if (Equals(_fences, value))
                {
                    return;
                }

                _fences = value;
                OnPropertyChanged(nameof(Fences));
            }
        }

        #endregion

        [ImportingConstructor]
        public MapLiveViewModel(IEventAggregator eventService, IStorage<FenceData> fenceStorage, IStorage<MapCenterLocationData> mapCenterLocationStorage, IDispatcherInformationService dispatcherInformationService, IMapManagerPrismService mapService, IStorage<FenceAlertData> alertsStorage)
        {
            _eventService = eventService;
            _mapService = mapService;
            // Assigned through the property so that PropertyChanged is raised for bindings on
            // DispatcherInfo.
            DispatcherInfo = dispatcherInformationService;
            _fenceStorage = fenceStorage;
            _alertStorage = alertsStorage;
            _mapCenterLocationStorage = mapCenterLocationStorage;

            // The shared provider instance; FocusMap(Location) reads its zoom level through the
            // same Instance.
            MapDataProvider = MapModuleDataProvider.Instance;
            // The collection must exist before LoadFences, OnPrivilegesUpdated or AddFence add to
            // it. All of them can run only after the subscriptions made by RegisterToEvents.
            Fences = new ObservableCollection<FenceViewModel>();
            // Every subscription made there uses ThreadOption.UIThread, so the handlers can change
            // bound collections directly.
            RegisterToEvents();

            // The NewMapCenterLoactionName setter calls RaiseCanExecuteChanged on this command, so
            // that name must not be assigned before this line.
            AddNewMapCenterLocationCommand = new DelegateCommand(AddNewMapCenterLocationExecAsync, CanAddNewMapCenterLocationExec);

            DeleteMapCenterLocationCommand = new DelegateCommand<object>(ExecuteDeleteMapCenterLocation);
            FocusMapCenterLocationCommand = new DelegateCommand<object>(ExecuteFocusMapCenterLocation);
            FocusFenceCommand = new DelegateCommand<object>(ExecuteFocusFenceCommand);
            CallAdhocNearestCommand = new DelegateCommand(CallAdhocNearestExec);

            // Besides the UI, CheckTrackingRelevance and OnStartTracking execute this command
            // themselves to tear down tracking subscriptions.
            StopTrackingCommand = new DelegateCommand(StopTrackingExe);
            ShowHistoryAlerts = new DelegateCommand(ShowHistoryAlertsExe);
            ShowSearchAlerts = new DelegateCommand(ShowSearchAlertsExe);
            GetMapLayersCommand = new DelegateCommand(OnGetAllMapLayersCommandExe);

            // Each position the provider reports for a user icon is checked against the fences
            // that apply to that user.
            MapDataProvider.OnUserPositionUpdate += CheckUserFences;
            // Any change to the selected contacts recomputes IsSelected on every user icon.
            MapDataProvider.SelectedContacts.CollectionChanged +=
                (sender, args) => { UpdateSelectedContacts(MapDataProvider.SelectedContacts); };
        }

        /// <summary>
        /// raise event to find search fence alert on map
        /// </summary>
        private void ShowSearchAlertsExe()
        {
            // The search window receives the live Fences collection itself, not a filtered copy.
            UserInteractionHelper.ShowModelWindow<FenceSearchView, FenceSearchViewModel>(Fences);
        }

        /// <summary>
        /// get all map layers and store at map service
        /// </summary>
        /// <returns>task</returns>
        private async void OnGetAllMapLayersCommandExe()
        {
            // Layers are fetched at most once per view model after a successful load. Later
            // executions do nothing.
            if (!_isMapLayersLoaded)
            {
                var mapLayerService = ServiceLocator.Current.GetInstance<MapLayerProviderService>();
                if (mapLayerService == null)
                {
                    return;
                }

                var mapLayerList = await mapLayerService.GetAllMapLayers();
                // Replacing MapLayersVm raises PropertyChanged, so the view picks up the new layer
                // manager.
                MapLayersVm = new MapLayersViewModel(mapLayerList);
                _isMapLayersLoaded = true;
            }
        }

        /// <summary>
        /// raise event to find history fence alert on map
        /// </summary>
        private void ShowHistoryAlertsExe()
        {
            // Only alerts whose CreatorProfileID equals the signed-in dispatcher's id are shown.
            // An empty result gives an information message instead of an empty window.
            var alertsList = _alertStorage.Where(a => a.CreatorProfileID.Equals(DispatcherInfo.StoredDetails.Id)).ToList();
            if (alertsList.Any())
            {
                UserInteractionHelper.ShowModelWindow<FenceAlertsHistoryView, FenceAlertsHistoryViewModel>(alertsList);
            }
            else
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("EmptySearchOfSosOrAlertsRecordsFinished_Msg"), LocalizeMarkupExtension.Localize<string>("SearchFinish_Title"));
            }
        }

        /// <summary>
        /// if contact i'm tracking went offline, there is no point to tracking him anymore
        /// </summary>
        /// <param name="contactToGroup">contact to group pair</param>
        private void CheckTrackingRelevance((IContact contact, GroupIdentifier group) contactToGroup)
        {
            CheckTrackingRelevance();
        }

        /// <summary>
        /// Overload that matches the PtxContactUpdated payload. The tuple is ignored; the check
        /// reads the current state of TrackingContact.
        /// </summary>
        private void CheckTrackingRelevance((IContact, List<IContact>) contactToUpdate)
        {
            CheckTrackingRelevance();
        }

        /// <summary>
        /// Shared check for both contact events. It only acts while a contact is being tracked.
        /// </summary>
        private void CheckTrackingRelevance()
        {
            if (TrackingContact != null)
            {
                // Tracking ends when the tracked contact is offline or belongs to no group.
                if (TrackingContact.State.Equals(UserState.Offline) || !TrackingContact.InGroups.Any())
                {
                    StopTrackingCommand.Execute();
                }
            }
        }

        private void StopTrackingExe()
        {
            // Unsubscribes the same method groups that OnStartTracking subscribed. Both event
            // handlers and position updates stop reaching this view model.
            _eventService.GetEvent<PtxContactUpdated>().Unsubscribe(CheckTrackingRelevance);
            _eventService.GetEvent<PtxContactRemoved>().Unsubscribe(CheckTrackingRelevance);
            _eventService.GetEvent<GpsPositionArrived>().Unsubscribe(TrackingNewPosition);
            TrackingContact = null;
            IsTrackingMode = false;
        }

        private void OnStartTracking(IContact obj)
        {
            // The map is focused first. If the contact is offline and offline users are hidden,
            // the focus handler only notifies the user, but tracking still starts below.
            OnFocusMapOnContactLocationRequested(obj);
            // An earlier tracking session is stopped first. Otherwise a second set of the same
            // three subscriptions would be added, and every event would be handled twice.
            if (IsTrackingMode)
            {
                StopTrackingCommand.Execute();
            }

            TrackingContact = obj;
            IsTrackingMode = true;
            _eventService.GetEvent<GpsPositionArrived>().Subscribe(TrackingNewPosition, ThreadOption.UIThread);
            _eventService.GetEvent<PtxContactUpdated>().Subscribe(CheckTrackingRelevance, ThreadOption.UIThread);
            _eventService.GetEvent<PtxContactRemoved>().Subscribe(CheckTrackingRelevance, ThreadOption.UIThread);
        }

        private void TrackingNewPosition((IContact contact, GpsPosition position) param)
        {
            // Plain == on an interface compares references, so only events carrying the same
            // contact instance as TrackingContact move the map.
            if (param.contact == TrackingContact)
            {
                // The stored zoom level is passed back unchanged, so the map follows the contact
                // without changing the user's current zoom.
                FocusMap(new Location(param.position.Latitude, param.position.Longitude), DispatcherInfo.StoredDetails.LiveMapZoomLevel);
            }
        }

        private void OnPrivilegesUpdated(DispatcherPrivilege obj)
        {
            // Only a change to the fences limit matters here. Clearing and reloading drops fences
            // beyond a lower limit from the list, while storage keeps them.
            if (_currentFencesLimit != DispatcherInfo.FencesLimit)
            {
                Fences.Clear();
                LoadFences();
            }
        }

        private void ExecuteFocusFenceCommand(object obj)
        {
            // The command parameter comes from the view. Anything other than a fence view model is
            // ignored.
            if (obj is FenceViewModel vm)
            {
                FocusMap(vm.FenceCenterLocation, vm.FenceZoomLevel);
            }
        }

        private void CallAdhocNearestExec()
        {
            if (NearestSosUsers.Any())
            {
                // Publishes the contacts of the listed nearest users, at most five, in list order.
                // An empty list publishes nothing.
                EventService.GetEvent<StartAdHocSessionRequested>().Publish(NearestSosUsers.Select(n => n.Contact).ToList());
            }
        }

        private void ExecuteFocusMapCenterLocation(object obj)
        {
            if (obj is MapCenterLocationViewModel vm)
            {
                FocusMap(vm.Location, vm.ZoomLevel);
            }
        }

        private void ExecuteDeleteMapCenterLocation(object obj)
        {
            if (obj is MapCenterLocationViewModel vm)
            {
                // The view model leaves the list even when no matching stored record is found
                // below.
                LiveMapCenterLocations.Remove(vm);

                // The stored record is found by name among this dispatcher's records, and only the first match is deleted.
                var locationData = _mapCenterLocationStorage.FirstOrDefault(storedLocation => storedLocation?.Name?.Equals(vm.Name) == true
                                                                                              && storedLocation.MapCenterLocationCreatorProfileID.Equals(DispatcherInfo.StoredDetails.Id));
                // A stored record with a matching name created by another dispatcher is never
                // deleted, because of the profile id condition above.
                if (locationData != null)
                {
                    _mapCenterLocationStorage.Delete(locationData);
                }
            }
        }

        private bool CanAddNewMapCenterLocationExec()
        {
            // Passes only for names that contain at least one non-whitespace character, so a name
            // of spaces keeps the command disabled.
            return !string.IsNullOrEmpty(NewMapCenterLoactionName) && !string.IsNullOrWhiteSpace(NewMapCenterLoactionName);
        }

        private async void AddNewMapCenterLocationExecAsync()
        {
            // The new location is whatever the map currently shows. FocusMap and map navigation
            // keep these two stored values current.
            var mapCenter = DispatcherInfo.StoredDetails.LiveMapCenter;
            var liveMapZoomLevel = DispatcherInfo.StoredDetails.LiveMapZoomLevel;
            var isUserWantToEditLoaction = false;
            // The first saved location that has either the same name or the same center and zoom
            // triggers a confirmation. Yes replaces it; No clears the name and stops.
            foreach (var locationViewModel in LiveMapCenterLocations)
            {
                if (NewMapCenterLoactionName == locationViewModel.Name)
                {
                    isUserWantToEditLoaction = true;
                    // ConfigureAwait(true) resumes on the UI thread, which is needed because the
                    // bound collection is changed after the dialog.
                    if (await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>("OverrideExistingMapCenterLocationConfirmation_DuplicateName_Part1_Txt") + " "
                        + NewMapCenterLoactionName + " " + LocalizeMarkupExtension.Localize<string>("OverrideExistingMapCenterLocationConfirmation_DuplicateName_Part2_Txt") + "\n" + LocalizeMarkupExtension.Localize<string>("OverrideExistingMapCenterLocationConfirmation_DuplicateName_Part3_Txt")
                        , LocalizeMarkupExtension.Localize<string>("ConfirmationTitleOverrideExistingMapCenterLocationConfirmation_DuplicateName"), UserMessageOption.YesNo).ConfigureAwait(true) == MessageBoxResult.Yes)
                    {
                        // The delete removes this item from LiveMapCenterLocations. The break that
                        // follows ends the foreach before the changed collection can be enumerated
                        // again.
                        ExecuteDeleteMapCenterLocation(locationViewModel);
                        break;
                    }
                    else
                    {
                        NewMapCenterLoactionName = string.Empty;
                        return;
                    }
                }

                // Exact double equality: only a location saved at precisely the current center and
                // zoom counts as the same place.
                if (locationViewModel.Location.Longitude.Equals(mapCenter.Longitude)
                    && locationViewModel.Location.Latitude.Equals(mapCenter.Latitude)
                    && locationViewModel.ZoomLevel.Equals(liveMapZoomLevel))
                {
                    isUserWantToEditLoaction = true;
                    if (await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>("OverrideExistingMapCenterLocationConfirmation_SameLocationDifferentName_Part1_Txt") + " "
                        + locationViewModel.Name + ".\n" + LocalizeMarkupExtension.Localize<string>("OverrideExistingMapCenterLocationConfirmation_SameLocationDifferentName_Part2_Txt") + " "
                        + NewMapCenterLoactionName + "?"
                        , LocalizeMarkupExtension.Localize<string>("ConfirmationTitleOverrideExistingMapCenterLocationConfirmation_SameLocationDifferentName"), UserMessageOption.YesNo).ConfigureAwait(true) == MessageBoxResult.Yes)
                    {
                        ExecuteDeleteMapCenterLocation(locationViewModel);
                        break;
                    }
                    else
                    {
                        NewMapCenterLoactionName = string.Empty;
                        return;
                    }
                }
            }

            // The limit is checked only when nothing was replaced, since a replacement removes one
            // entry before adding one. Example: limit 10 with 10 saved and a new name at a new
            // place shows the message and keeps the typed name.
            if (!isUserWantToEditLoaction && LiveMapCenterLocations.Count >= DefaultValues.MapCenterLocationsLimit)
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("LimitNumberOfMapCenterLocations_Msg") + DefaultValues.MapCenterLocationsLimit.ToString(), LocalizeMarkupExtension.Localize<string>("LimitNumberOfMapCenterLocations_Title"));
                return;
            }

            LiveMapCenterLocations.Add(new MapCenterLocationViewModel(NewMapCenterLoactionName, new Location(mapCenter.Latitude, mapCenter.Longitude), liveMapZoomLevel));

            // The stored record keeps the creator's profile id, which LoadMapCenterLocations and
            // the delete lookup filter on.
            _mapCenterLocationStorage.Save(new MapCenterLocationData(mapCenter.Latitude, mapCenter.Longitude, NewMapCenterLoactionName, liveMapZoomLevel) { MapCenterLocationCreatorProfileID = DispatcherInfo?.StoredDetails?.Id ?? default(int) });
            // Clearing the name through the property also disables the add command.
            NewMapCenterLoactionName = string.Empty;
        }

        private void UpdateSelectedContacts(ObservableCollection<IContact> selectedContacts)
        {
            try
            {
                // A HashSet gives a constant-time lookup for each icon in the loop below.
                var setOfIds = new HashSet<ulong>(selectedContacts.Select(c => c.ID));

                // Every icon is reassigned, so contacts removed from the selection lose their
                // highlight too.
                foreach (UserIconOnMapViewModel u in MapDataProvider.UserPositions)
                {
                    u.IsSelected = setOfIds.Contains(u.TargetContact.ID);
                }
            }
            catch (Exception e)
            {
                // Failures while updating selection are only logged; the handler never throws back
                // into the CollectionChanged event.
                LoggerHelper.Error(e.Message);
            }
        }

        private void LoadFences()
        {
            // Recorded before loading so that OnPrivilegesUpdated can detect a later change.
            _currentFencesLimit = DispatcherInfo.FencesLimit;
            // Only fences created under the signed-in dispatcher's profile id are loaded. ToList
            // takes a snapshot of storage before the loop.
            foreach (FenceData data in _fenceStorage.Where(f => f.FenceCreatorProfileID.Equals(DispatcherInfo.StoredDetails.Id)).ToList())
            {
                // Fences already listed under the same name are skipped, so a repeated
                // SignedInCompleted does not duplicate them.
                if (Fences.All(f => f?.Name != data?.Name))
                {
                    // Example: with a limit of 3 and 5 stored fences, three are added, then the
                    // fourth shows the message once and loading stops. The rest stay in storage
                    // but are not shown.
                    if (Fences.Count < DispatcherInfo.FencesLimit)
                    {
                        AddFence(data);
                    }
                    else
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("DeleteFencesBecauseFencesLimitChanged_Part1_Msg")
                                                                    + " " + DispatcherInfo.FencesLimit.ToString() + ". " + LocalizeMarkupExtension.Localize<string>("LimitNumberOfFences_Part3_Msg") + "."
                                                                    , LocalizeMarkupExtension.Localize<string>("LimitNumberOfFences_Title"), UserMessageOption.OK);
                        return;
                    }
                }
            }
        }

        private void LoadMapCenterLocations()
        {
            // A new collection is built on each call, so loading twice does not duplicate entries.
            LiveMapCenterLocations = new ObservableCollection<MapCenterLocationViewModel>();
            foreach (MapCenterLocationData locationData in _mapCenterLocationStorage.Where(locationData => !string.IsNullOrEmpty(locationData.Name)
                                                                                                            && locationData.MapCenterLocationCreatorProfileID.Equals(DispatcherInfo.StoredDetails.Id)).ToList())
            {
                // When several stored records share a name, only the first is shown.
                if (LiveMapCenterLocations.All(vm => vm.Name != locationData?.Name))
                {
                    LiveMapCenterLocations.Add(new MapCenterLocationViewModel(locationData.Name, new Location(locationData.Latitude, locationData.Longitude), locationData.ZoomLevel));
                }
            }
        }

        private void LoadFencesAndMapCenterLocations()
        {
            LoadFences();
            LoadMapCenterLocations();
            // Unsubscribe before subscribe, so each SignedInCompleted leaves exactly one
            // PrivilegesUpdated handler from this view model.
            _eventService.GetEvent<PrivilegesUpdated>().Unsubscribe(OnPrivilegesUpdated);
            _eventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated, ThreadOption.UIThread);
        }

        private void RegisterToEvents()
        {
            // These subscriptions are made once in the constructor and are never removed in this
            // class.
            _eventService.GetEvent<FocusMapOnContactLocationRequested>().Subscribe(OnFocusMapOnContactLocationRequested, ThreadOption.UIThread);
            _eventService.GetEvent<ShowNearestUsersAndCenterMapRequested>().Subscribe(ShowNearestUsersAndCenterMapRequested, ThreadOption.UIThread);
            _eventService.GetEvent<HideNearestUsersOnTheMapRequested>().Subscribe(OnHideNearestUsersOnTheMapRequested, ThreadOption.UIThread);
            _eventService.GetEvent<SignedInCompleted>().Subscribe(LoadFencesAndMapCenterLocations, ThreadOption.UIThread);
            _eventService.GetEvent<SosCallRequested>().Subscribe(OnSOSCall, ThreadOption.UIThread);
            _eventService.GetEvent<StartTrackingRequested>().Subscribe(OnStartTracking, ThreadOption.UIThread);
        }

        private void OnHideNearestUsersOnTheMapRequested(ulong id)
        {
            // The panel is hidden for any id, but the SOS state is reset only when the id matches
            // CurrentSosContactID.
            SosNearestVisible = Visibility.Collapsed;
            if (CurrentSosContactID == id)
            {
                _currentSOSOnMap = null;
                CurrentSosContactID = 0;
                SosText = string.Empty;
            }
        }

        private void ShowNearestUsersAndCenterMapRequested(ISosRecord sosRecord)
        {
            // The record is kept even when it is closed, so later refresh events can read its
            // state.
            _currentSOSOnMap = sosRecord;

            if (UpdateNearestListAndFocusMap())
            {
                // Unsubscribing first keeps one subscription per event when several SOS calls are
                // shown one after another. The subscriptions are only added when the record was
                // open.
                _eventService.GetEvent<PtxContactAdded>().Unsubscribe(NearestDataChangedTypeA);
                _eventService.GetEvent<PtxContactUpdated>().Unsubscribe(NearestDataChangedTypeA);
                _eventService.GetEvent<PtxContactRemoved>().Unsubscribe(NearestDataChangedTypeB);
                _eventService.GetEvent<GpsPositionArrived>().Unsubscribe(NearestDataChangedTypeC);

                _eventService.GetEvent<PtxContactAdded>().Subscribe(NearestDataChangedTypeA, ThreadOption.UIThread);
                _eventService.GetEvent<PtxContactUpdated>().Subscribe(NearestDataChangedTypeA, ThreadOption.UIThread);
                _eventService.GetEvent<PtxContactRemoved>().Subscribe(NearestDataChangedTypeB, ThreadOption.UIThread);
                _eventService.GetEvent<GpsPositionArrived>().Subscribe(NearestDataChangedTypeC, ThreadOption.UIThread);
            }
        }

        /// <summary>
        /// TypeA, TypeB and TypeC only adapt the payloads of the contact-added/updated,
        /// contact-removed and GPS events to one refresh method.
        /// </summary>
        private void NearestDataChangedTypeA((IContact, List<IContact>) a)
        {
            NearestDataChangedUpdateNewOnly();
        }
        private void NearestDataChangedTypeB((IContact contact, GroupIdentifier group) a)
        {
            NearestDataChangedUpdateNewOnly();
        }
        private void NearestDataChangedTypeC((IContact contact, GpsPosition position) a)
        {
            NearestDataChangedUpdateNewOnly();
        }

        private void NearestDataChangedUpdateNewOnly()
        {
            // Refreshes only while the SOS record is still new. Once it is not, events still
            // arrive but the list stays as it is.
            if (_currentSOSOnMap?.IsNew == true)
            {
                // The result only matters to ShowNearestUsersAndCenterMapRequested, so it is
                // discarded here.
                _ = UpdateNearestListAndFocusMap();
            }
        }

        /// <summary>
        /// Great-circle distance in kilometres by the spherical law of cosines, with an Earth
        /// radius of 6371 km. Example: two points on the equator 1 degree of longitude apart give
        /// acos(cos 1°) = 0.01745 rad, about 111.2 km.
        /// </summary>
        private double ComputeDistanceBetween(double lat, double lng, double lat2, double lng2)
        {
            var radLat1 = lat * (Math.PI / 180);
            var radLng1 = lng * (Math.PI / 180);

            var radLat2 = lat2 * (Math.PI / 180);
            var radLng2 = lng2 * (Math.PI / 180);

            // The three terms expand cos(lat1)cos(lat2)cos(lng1 - lng2) + sin(lat1)sin(lat2) into
            // separate products of each longitude.
            var d = Math.Acos(Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Cos(radLng1) * Math.Cos(radLng2) + Math.Cos(radLat1) * Math.Sin(radLng1)  * Math.Cos(radLat2) * Math.Sin(radLng2) + Math.Sin(radLat1) * Math.Sin(radLat2));
            return 6371 * d;
        }

        /// <summary>
        /// Returns true when an open SOS record was processed. It returns false when there is no
        /// record or the record is closed, in which case the panel is hidden.
        /// </summary>
        private bool UpdateNearestListAndFocusMap()
        {
            if (_currentSOSOnMap != null)
            {
                if (!_currentSOSOnMap.IsOpen)
                {
                    // Passes the record's Id to the hide handler, which resets the SOS state only
                    // if that value equals CurrentSosContactID.
                    OnHideNearestUsersOnTheMapRequested(_currentSOSOnMap.Id);
                }
                else
                {
                    // Only online users whose GPS state is LiveData take part, both as the SOS
                    // caller and as candidates.
                    var ptxIdToGpsPosition = _mapService.GetUserToLocationMap()
                        .Where(item => !item.Key.State.Equals(UserState.Offline) && item.Key.GpsState.Equals(GpsDataState.LiveData))
                        .ToList();

                    // When the caller has no usable position, the list is not rebuilt and keeps
                    // its previous entries only if they belong to the same caller. Visibility below
                    // then depends on those entries.
                    if (ptxIdToGpsPosition.Any(i => i.Key.ID == _currentSOSOnMap.Contact.ID))
                    {
                        // Distance in kilometres from the caller to every other live user, keyed
                        // by contact.
                        var keyValues = new Dictionary<IContact, double>();
                        var locationOfSos = ptxIdToGpsPosition.First(i => i.Key.ID == _currentSOSOnMap.Contact.ID);
                        foreach (var user in ptxIdToGpsPosition)
                        {
                            if (user.Key.ID != _currentSOSOnMap.Contact.ID)
                            {
                                var distance = ComputeDistanceBetween(locationOfSos.Value.Latitude, locationOfSos.Value.Longitude, user.Value.Latitude, user.Value.Longitude);
                                keyValues.Add(user.Key, distance);
                            }
                        }

                        // Sorted by distance before the list is filled. Example: a caller with 7
                        // other live users yields 7 distances, and the loop below keeps 5.
                        keyValues = keyValues.OrderBy(i => i.Value).ToDictionary(i => i.Key, i => i.Value);

                        CurrentSosContactID = _currentSOSOnMap.Contact.ID;
                        SosText = "SOS: " + _currentSOSOnMap.Contact.Name;
                        // The bound collection is cleared and refilled in place rather than
                        // replaced, so the view keeps its binding.
                        NearestSosUsers.Clear();
                        foreach (var keyValuePair in keyValues)
                        {
                            NearestSosUsers.Add(new NearestUser() { Contact = keyValuePair.Key, Distance = keyValuePair.Value });
                            // The panel shows at most five users.
                            if (NearestSosUsers.Count == 5) break;
                        }
                    }
                    else if (CurrentSosContactID != _currentSOSOnMap.Contact.ID)
                    {
                        // A different caller without a usable position gets an empty list, so the
                        // previous caller's neighbours are not shown under the new name.
                        NearestSosUsers.Clear();
                    }

                    SosNearestVisible = NearestSosUsers.Any() ? Visibility.Visible : Visibility.Collapsed;

                    // SingleOrDefault expects at most one icon per contact and throws if it finds
                    // more. With no icon, only the map focus is skipped.
                    var vm = MapDataProvider.UserPositions.SingleOrDefault(u => u.TargetContact.ID == _currentSOSOnMap.Contact.ID);
                    if (vm != null)
                    {
                        FocusMap(vm.Position);
                    }

                    return true;
                }
            }

            return false;
        }

        private void OnSOSCall(object o)
        {
            // The payload may be a contact or an SOS record; any other object is ignored.
            IContact contact = null;
            if (o is IContact c)
            {
                contact = c;
            }
            else if (o is ISosRecord sos)
            {
                contact = sos.Contact;
            }

            if (contact != null)
            {
                // Only the map moves here. The nearest-users panel is driven by
                // ShowNearestUsersAndCenterMapRequested.
                var vm = MapDataProvider.UserPositions.SingleOrDefault(u => u.TargetContact.ID == contact.ID);
                if (vm != null)
                {
                    FocusMap(vm.Position);
                }
                else
                {
                    LoggerHelper.Error("Focus map requested, but user icon not found on map, contact name:" + contact.Name);
                }
            }
        }

        private void OnFocusMapOnContactLocationRequested(IContact obj)
        {
            // Offline contacts can be focused only when offline users are shown on the live map.
            // Otherwise the user is notified and the map stays put.
            if (obj.State == UserState.Offline && !DispatcherInfo.StoredDetails.LiveMapShowOfflineUsers)
            {
                UserInteractionHelper.NotifyUser(LocalizedResource.CantFocusOffline_Msg + " " + obj.Name + ", " + LocalizedResource.OptionDisabled_Msg, string.Empty);
                return;
            }

            // A lookup failure is logged rather than thrown, since this handler runs from event
            // publications.
            try
            {
                var vm = MapDataProvider.UserPositions.SingleOrDefault(u => u.TargetContact.ID == obj.ID);
                if (vm != null)
                {
                    FocusMap(vm.Position);
                }
                else
                {
                    LoggerHelper.Error("Focus map requested, but user icon not found on map, contact name:" + obj.Name);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// Contact-focused moves use the provider's fixed ZoomLevelForContactPosition.
        /// </summary>
        private void FocusMap(Location pos)
        {
            FocusMap(pos, Services.MapModuleDataProvider.Instance.ZoomLevelForContactPosition);
        }

        /// <summary>
        /// Nothing is moved directly. Center and zoom go into the stored dispatcher details, which
        /// AddNewMapCenterLocationExecAsync saves as a location and TrackingNewPosition reads back
        /// as the zoom.
        /// </summary>
        private void FocusMap(Location pos, double liveMapZoomLevel)
        {
            DispatcherInfo.StoredDetails.LiveMapCenter = pos;
            DispatcherInfo.StoredDetails.LiveMapZoomLevel = liveMapZoomLevel;
        }

        #region AddFence

        /// <summary>
        /// create new fence
        /// </summary>
        /// <param name="vm">fence data</param>
        public void AddFence(FenceSetupViewModel vm)
        {
            var data = new FenceData
            {
                Name = vm.Name,
                Mode = vm.Mode
            };
            // Contacts are stored as their CallID() values. CheckFence and DeleteFence treat these
            // as contact IDs, compared with TargetContact.ID.
            data.Contacts = vm.SelectedContacts.Select(c => c.CallID()).ToList();
            data.GroupsIDs = vm.SelectedGroups.Select(g => ((IContactGroup)g).Identifier).ToList();
            data.FenceCenterLocation = vm.FenceCenterLocation;
            data.ZoomLevel = vm.FenceZoomLevel;
            // Points are copied into plain LocationData for storage; AddFence(FenceData) turns
            // them back into Location objects.
            data.Points = new List<LocationData>(vm.Points.Select(p => new LocationData(p.Latitude, p.Longitude)));
            // The creator profile id is what LoadFences filters on at the next sign-in.
            data.FenceCreatorProfileID = DispatcherInfo?.StoredDetails?.Id ?? default(int);

            // The fence is saved and listed without checking the fences limit or duplicate names.
            // It is persisted before its view model is created.
            _fenceStorage.Save(data);

            var newFenceVm = AddFence(data);

            // Users already listed on the new fence are checked at once instead of waiting for
            // their next position update.
            CheckFence(newFenceVm);
        }

        private void CheckFence(FenceViewModel data)
        {
            try
            {
                // Only users listed directly on the fence are checked here. Group members are
                // covered by CheckUserFences on their next update.
                foreach (UserIconOnMapViewModel vm in MapDataProvider.UserPositions.Where(u => data.UserIds.Contains(u.TargetContact.ID)).ToList())
                {
                    // ViolatesFence also plays the alert sound and saves an alert record for a
                    // visible user.
                    if (ViolatesFence(vm, data))
                    {
                        vm.ViolatedFence = data;
                        vm.FenceViolationTime = DateTime.Now;
                        vm.IsViolateFence = true;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message);
            }
        }

        private void CheckUserFences(UserIconOnMapViewModel vm)
        {
            LoggerHelper.Trace("user location added or updated, check user fences");
            // A HashSet ensures that a fence naming the user both directly and through a group is
            // checked once.
            var fencesToCheck = new HashSet<FenceViewModel>(Fences.Where(f => f.UserIds.Contains(vm.TargetContact.ID)));
            var groups = vm.TargetContact.InGroups?.ToList();
            if (groups != null && groups.Any())
            {
                // Each group the contact belongs to adds every fence whose GroupIds contains it.
                // Fences without group ids are skipped by the null check.
                groups.ForEach(groupId => fencesToCheck.UnionWith(Fences.Where(f => f.GroupIds?.Contains(groupId) ?? false)));
            }

            // ViolatesFence saves an alert on every violating check, even when the icon already
            // records the same fence. Only the icon's fields are left alone in that case.
            foreach (var fence in fencesToCheck)
            {
                if (ViolatesFence(vm, fence))
                {
                    // The icon already records this fence, so time and fence are kept and the next
                    // fence is checked.
                    if (vm.IsViolateFence && !string.IsNullOrEmpty(vm.ViolatedFence?.Name) && vm.ViolatedFence.Name.Equals(fence.Name))
                    {
                        // violate the same one
                    }
                    else
                    {
                        vm.FenceViolationTime = DateTime.Now;
                        vm.ViolatedFence = fence;
                        vm.IsViolateFence = true;
                        // The first violated fence that differs from the recorded one replaces it,
                        // and no further fences are checked for this update.
                        return;
                    }
                }
            }
        }

        private bool ViolatesFence(UserIconOnMapViewModel vm, FenceViewModel fence)
        {
            // The icon's current position is tested against the fence polygon; CheckRule turns
            // that into an alert according to the fence mode.
            var isInsideFence = PolygonHitTest(fence.FencePoints, vm.Position);

            var fenceAlert = CheckRule(fence.Mode, isInsideFence);
            if (fenceAlert)
            {
                // Alerts and sound happen only for icons currently in UserPositions. The violation
                // result is returned either way.
                if (MapDataProvider.UserPositions.Contains(vm))
                {
                    SoundHelper.Play(SoundType.Alert);
                    _alertStorage.Save(new FenceAlertData
                    {
                        FenceName = fence.Name,
                        Alert = fence.Mode,
                        Coordinate = vm.Position.ToString(),
                        Time = vm.Timestamp,
                        UserId = vm.TargetContact.ID.ToString(),
                        UserName = vm.TargetContact.Name,
                        SatelliteCount = vm.SatelliteCount,
                        SatelliteInUseCount = vm.SatelliteInUseCount,
                        SnrAverage = vm.SnrAverage,
                        Method = vm.Method,
                        Accuracy = vm.Accuracy,
                        CreatorProfileID = DispatcherInfo?.StoredDetails?.Id ?? default(int)
                    });

                }
                else
                {
                    LoggerHelper.Trace("this user currently not shown on map, so will not store his fence alert, and will not play sound");
                }
            }

            return fenceAlert;
        }

        /// <summary>
        /// Inside mode alerts when the user is inside the polygon, Outside mode when the user is
        /// outside. Any other mode logs an error and never alerts.
        /// </summary>
        private bool CheckRule(FenceMode fenceMode, bool isInsideFence)
        {
            switch (fenceMode)
            {
                // inside
                case FenceMode.Inside:
                    return isInsideFence;

                // outside
                case FenceMode.Outside:
                    return !isInsideFence;

                default:
                    LoggerHelper.Error("Fence mode error");
                    return false;
            }
        }

        /// <summary>
        /// Even-odd ray casting with latitude as the vertical axis. Each edge that straddles the
        /// point's latitude is crossed at some longitude, and every crossing east of the point
        /// flips the result. Example: a square from 0 to 2 on both axes and the point (1, 1): only
        /// the edge at longitude 2 lies east, giving one flip, so the result is inside. An empty
        /// list returns false.
        /// </summary>
        private bool PolygonHitTest(IList<Location> points, Location point)
        {
            var returnValue = false;
            var i = 0;
            var j = points.Count - 1;

            while (i < points.Count)
            {
                // This straddle test also ensures the two latitudes differ, so the division below
                // never divides by zero.
                if (((points[i].Latitude > point.Latitude) != (points[j].Latitude > point.Latitude)))
                {
                    if (point.Longitude < ((points[j].Longitude - points[i].Longitude) *
                                           (point.Latitude - points[i].Latitude) /
                                           (points[j].Latitude - points[i].Latitude) +
                                           points[i].Longitude))
                    {
                        returnValue = !returnValue;
                    }
                }

                // j trails i, so the first edge joins the last point to the first and the polygon
                // is closed.
                j = i++;
            }

            return returnValue;
        }

        /// <summary>
        /// Both callbacks capture this FenceData instance, so later edits and deletes go to the
        /// same stored record.
        /// </summary>
        private FenceViewModel AddFence(FenceData data)
        {
            var vm = new FenceViewModel(new List<Location>(data.Points.Select(l => new Location(l.Latitude, l.Longitude))),
                new ObservableCollection<IContact>(data.Contacts.Select(PTXContact.GetOrCreate)),
                new ObservableCollection<IContactGroup>(data.GroupsIDs.Select(PTXContactGroup.GetOrCreate)))
            {
                Mode = data.Mode,
                Name = data.Name,
                UserIds = data.Contacts,
                GroupIds = data.GroupsIDs,
                FenceCenterLocation = data.FenceCenterLocation,
                FenceZoomLevel = data.ZoomLevel,
                DeleteCallback = (FenceViewModel fenceVm) => DeleteFence(fenceVm, data),
                UpdateCallback = (FenceViewModel fenceVm) => UpdateFence(fenceVm, data)
            };
            Fences.Add(vm);
            return vm;
        }

        /// <summary>
        /// update selected fence
        /// </summary>
        /// <param name="vm">target fence view model</param>
        /// <param name="data">target fence data</param>
        private void UpdateFence(FenceViewModel vm, FenceData data)
        {
            // The dialog edits a copy; the listed fence changes only when the dialog reports Save.
            var window = new EditFenceView()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = new FenceViewModel(vm.FencePoints, vm.Contacts, vm.Groups)
                {
                    Name = vm.Name,
                    Mode = vm.Mode
                }
            };

            // The closing check needs the edited fence, so it is passed in through the lambda.
            window.PreviewClosed += (s, e) => W_PreviewClosed(s, e, vm);

            window.ShowDialog();
            if (window.Save)
            {
                // Name and mode are written to both the view model and the stored data, which are
                // then updated together.
                data.Name = vm.Name = ((FenceViewModel)window.DataContext).Name;
                data.Mode = vm.Mode = ((FenceViewModel)window.DataContext).Mode;
                vm.Contacts = ((FenceViewModel)window.DataContext).Contacts;
                // The contact IDs are rebuilt from the edited contacts and kept identical in the
                // view model and storage.
                vm.UserIds = data.Contacts = vm.Contacts.Select(c => c.CallID()).ToList();
                vm.Groups = ((FenceViewModel)window.DataContext).Groups;
                vm.GroupIds = data.GroupsIDs = vm.Groups.Select(g => (g as IContactGroup)?.Identifier).ToList();
                // Points, center and zoom are left as they were; only the name, mode, contacts and
                // groups change here.
                _fenceStorage.Update(data);
            }
        }

        private void W_PreviewClosed(object sender, WindowPreviewClosedEventArgs e, FenceViewModel self)
        {
            if (sender is EditFenceView window && window.Save)
            {
                // The edited fence itself is excluded, so keeping its own name passes. Renaming
                // fence A to an existing fence B's name is refused and the dialog stays open.
                var otherFences = Fences.Except(new List<FenceViewModel> { self as FenceViewModel });
                if (otherFences.Select(fvm => fvm.Name).Contains(window.FenceNameTextBox.Text))
                {
                    window.Save = false;
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("FenceNameExist_Msg"), LocalizeMarkupExtension.Localize<string>("FenceNameExist_Title"), UserMessageOption.OK);
                    // Cancelling the close keeps the dialog open, and Save is reset so a later
                    // close without saving does not apply changes.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// delete selected fence
        /// </summary>
        /// <param name="vm">target fence view model</param>
        /// <param name="data">target fence data</param>
        private async void DeleteFence(FenceViewModel vm, FenceData data)
        {
            // ConfigureAwait(true) keeps the removal from the bound Fences collection on the UI
            // thread.
            if (await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>("DeleteFenceConfirmation_Txt") + "\n" + data.Name
                                                            , LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"), UserMessageOption.YesNo).ConfigureAwait(true) == MessageBoxResult.Yes)
            {
                _fenceStorage.Delete(data);
                Fences.Remove(vm);

                // Users who may carry this fence's violation: the stored contacts plus the present
                // members of each listed group.
                var setOfIds = new HashSet<ulong>(data.Contacts);
                if (data.GroupsIDs?.Any() == true)
                {
                    data.GroupsIDs.Select(PTXContactGroup.GetOrCreate)
                    .Select(g => g.Presence)
                    .ToList()
                    .ForEach(presenceList => setOfIds.UnionWith(presenceList.Select(p => p.ID)));
                }

                foreach (ulong id in setOfIds)
                {
                    var userVm = MapDataProvider.GetUserPositionViewModel(id);
                    if (userVm != null)
                    {
                        // Only icons whose recorded violation has this fence's name are cleared;
                        // marks from other fences stay.
                        if (userVm.ViolatedFence?.Name != null && userVm.ViolatedFence.Name.Equals(vm.Name))
                        {
                            userVm.IsViolateFence = false;
                            userVm.ViolatedFence = null;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
