/*
 * Keeps the live map's user icons. Each GPS fix published on the event aggregator builds a fresh
 * position view model, which is stored by contact ID and placed either in the shown UserPositions
 * collection or in a hidden ignored list, depending on the offline, accuracy and Wi-Fi/cell
 * filters in the dispatcher's stored details. Once sign-in completes, changes to those filters
 * move icons between the two lists. Talk, SOS and selection events set flags on the stored view
 * models, and a selection also asks the archive for each selected contact's latest fix. The single
 * instance is built lazily and resolves its services from the service locator at that moment.
 */
using BusinessModules.MapModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.SOS;
using Infrastructure.Common.Storage;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Infrastructure.Localization;
using IprsHandler;

namespace BusinessModules.MapModule.Services
{
    public sealed class MapModuleDataProvider : BindableBase
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode builds the instance once, even when several threads
        /// touch Instance first at the same time.
        /// </summary>
        private static readonly Lazy<MapModuleDataProvider> instance = new Lazy<MapModuleDataProvider>(() => new MapModuleDataProvider());
        private readonly IEventAggregator _eventService;
        private readonly IDispatcherInformationService _dispatcherInfo;
        private readonly IArchiveService _archive;
        public static MapModuleDataProvider Instance => instance.Value;

        public ObservableCollection<UserIconOnMapViewModel> UserPositions { get; } = new ObservableCollection<UserIconOnMapViewModel>();
        /// <summary>
        /// Icons hidden by a filter are kept here rather than dropped, so they can return when the
        /// filter is relaxed.
        /// </summary>
        private List<UserIconOnMapViewModel> IgnoredUserPositions { get; } = new List<UserIconOnMapViewModel>();

        private MapModuleDataProvider()
        {
            _dispatcherInfo = ServiceLocator.Current.TryResolve<IDispatcherInformationService>();
            _eventService = ServiceLocator.Current.TryResolve<IEventAggregator>();
            _archive = ServiceLocator.Current.TryResolve<IArchiveService>();

            RegisterToEvents();
        }

        private void RegisterToEvents()
        {
            // Handlers run on the UI thread, since UserPositions backs the live map's layer.
            _eventService.GetEvent<GpsPositionArrived>().Subscribe(OnGpsArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PtxSosActionArrived>().Subscribe(OnPtxSosActionArrivedUpdateIconIsBlinking, ThreadOption.UIThread);
            _eventService.GetEvent<MapIconIsBlinkChanged>().Subscribe(OnMapIconIsBlinkChanged, ThreadOption.UIThread);
            _eventService.GetEvent<CurrentTalkerFinishedSpeaking>().Subscribe(OnCurrentTalkerFinishedSpeaking, ThreadOption.UIThread);
            _eventService.GetEvent<CurrentTalkerStartedSpeaking>().Subscribe(OnCurrentTalkerStartedSpeaking, ThreadOption.UIThread);
            _eventService.GetEvent<ContactsSelected>().Subscribe(OnContactsOrGroupsSelected, ThreadOption.UIThread);
            // With no thread option given, Prism runs this handler on the publisher's thread.
            _eventService.GetEvent<SignedInCompleted>().Subscribe(OnSignInCompleted);
        }

        private void OnSignInCompleted()
        {
            // Seeded before subscribing, so the first radius change is compared against the value
            // held at sign-in.
            _lastMaxAccuracy = _dispatcherInfo.StoredDetails.MaxAccuracyRadius;
            _dispatcherInfo.StoredDetails.OnPropertyChanges(c => c.MaxAccuracyRadius).Subscribe(OnMaxAccuracyChanged);
            _dispatcherInfo.StoredDetails.OnPropertyChanges(c => c.LiveMapShowOfflineUsers).Subscribe(OnLiveMapShowOfflineUsersChanged);
            _dispatcherInfo.StoredDetails.OnPropertyChanges(c => c.IgnoreWifiOrCell).Subscribe(OnIgnoreWifiOrCellChanged);
            _dispatcherInfo.StoredDetails.OnPropertyChanges(c => c.IgnoreLowAccuracy).Subscribe(OnIgnoreAccuracyChanged);
        }

        private void OnMaxAccuracyChanged(int maxAccuracy)
        {
            // An unchanged value does nothing, so the lists are not rescanned.
            if (_lastMaxAccuracy == maxAccuracy)
            {
                return;
            }
            // A smaller radius can only hide more icons, so it runs the hiding pass; a larger one
            // runs the restoring pass. With IgnoreLowAccuracy on, going from 50 to 30 hides an
            // icon whose accuracy is 40.
            UpdateIgnoredUsers(maxAccuracy < _lastMaxAccuracy);
            _lastMaxAccuracy = maxAccuracy;
        }

        private void OnLiveMapShowOfflineUsersChanged(bool show)
        {
            // Turning offline users off hides them; turning them back on restores them.
            UpdateIgnoredUsers(!show);
        }

        private void OnIgnoreWifiOrCellChanged(bool ignore)
        {
            // The info message appears only when the filter is switched on, and it is not awaited.
            if (ignore)
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("IgnoreWifiOrCell_Msg"), LocalizeMarkupExtension.Localize<string>("WifiOrNet_Lbl"));
            UpdateIgnoredUsers(ignore);
        }

        private void OnIgnoreAccuracyChanged(bool ignore)
        {
            if (ignore)
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("IgnoreAccuracy_Msg"), LocalizeMarkupExtension.Localize<string>("Accuracy_Lbl"));

            UpdateIgnoredUsers(ignore);
        }

        /// <summary>
        /// True moves every shown icon that any active filter matches into the ignored list. False
        /// moves back every ignored icon that no filter matches, so an icon hidden for two reasons
        /// stays hidden until both clear. The predicates read the current settings, not the
        /// argument.
        /// </summary>
        private void UpdateIgnoredUsers(bool ignore)
        {
            Predicate<UserIconOnMapViewModel> ignoreDueToOffline = u =>
                !_dispatcherInfo.StoredDetails.LiveMapShowOfflineUsers && u.TargetContact.State == UserState.Offline;
            Predicate<UserIconOnMapViewModel> ignoreDueToWifi = u =>
                _dispatcherInfo.StoredDetails.IgnoreWifiOrCell && u.Method != GpsPositionMethod.Gps;
            Predicate<UserIconOnMapViewModel> ignoreDueToAccuracy = u =>
                _dispatcherInfo.StoredDetails.IgnoreLowAccuracy && u.Accuracy > _dispatcherInfo.StoredDetails.MaxAccuracyRadius;


            if (ignore)
            {
                Predicate<UserIconOnMapViewModel> ignorePredicate = (u) => ignoreDueToAccuracy(u) || ignoreDueToOffline(u) || ignoreDueToWifi(u);

                // Matches are copied to a list first, because removing items from the collection
                // while it is being enumerated would throw.
                var tempList = UserPositions.Where(user => ignorePredicate(user)).ToList();
                IgnoredUserPositions.AddRange(tempList);
                tempList.ForEach(o => UserPositions.Remove(o));
            }
            else
            {
                Predicate<UserIconOnMapViewModel> cancelIgnoredPredicate = (u) => !ignoreDueToAccuracy(u) && !ignoreDueToOffline(u) && !ignoreDueToWifi(u);

                var tempList = IgnoredUserPositions.Where(user => cancelIgnoredPredicate(user)).ToList();
                // Restored icons go to the end of the shown collection, not back to their earlier
                // place.
                UserPositions.AddRange(tempList);
                tempList.ForEach(o => IgnoredUserPositions.Remove(o));
            }
        }

        /// <summary>
        /// The stored zoom is divided by 5: a stored value of 60 gives 12, and a missing service or
        /// missing details fall back to 80, which gives 16. The service is looked up again on each
        /// read.
        /// </summary>
        public double ZoomLevelForContactPosition => (CommonServiceLocator.ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?.StoredDetails?.MapZoomLevelOnFocusContact ?? 80) / 5d;

        /// <summary>
        /// Replaces the previous selection rather than merging with it. The archive is asked for the
        /// last position of each selected contact; it answers through GpsPositionArrived.
        /// </summary>
        private void OnContactsOrGroupsSelected((IList<IContact> SelectedContacts, IList<IContactGroup> SelectedGroups) eventArgs)
        {
            // Icons already on the map keep their IsSelected value; it is set only when the next
            // fix rebuilds an icon.
            _selectedContacts.Clear();
            _selectedGroups.Clear();
            _selectedContacts.AddRange(eventArgs.SelectedContacts);
            _selectedGroups.AddRange(eventArgs.SelectedGroups);
            // The results arrive later as GpsPositionArrived fixes and go through the usual
            // create-or-update path.
            eventArgs.SelectedContacts.ToList().ForEach(_archive.GetImmediateGpsData);
        }

        private void OnCurrentTalkerStartedSpeaking((IContact Contact, ulong GroupId, DateTime Time) obj)
        {
            // Only contacts that already have an icon get the flag. A later fix builds a new view
            // model, which does not copy this flag.
            if (obj.Contact != null && _userPositionsById.TryGetValue(obj.Contact.ID, out var viewModel))
            {
                viewModel.HasPTTPushed = true;
            }
        }

        private void OnCurrentTalkerFinishedSpeaking((IContact Contact, ulong GroupId) obj)
        {
            if (obj.Contact != null && _userPositionsById.TryGetValue(obj.Contact.ID, out var viewModel))
            {
                viewModel.HasPTTPushed = false;
            }
        }

        /// <summary>
        /// Raised after every fix, whether the new icon ends up shown or ignored.
        /// </summary>
        public event Action<UserIconOnMapViewModel> OnUserPositionUpdate;

        /// <summary>
        /// The latest view model for each contact ID, whether shown or ignored.
        /// </summary>
        private readonly Dictionary<ulong, UserIconOnMapViewModel> _userPositionsById = new Dictionary<ulong, UserIconOnMapViewModel>();
        /// <summary>
        /// IDs of contacts with an open emergency or man-down. The set outlives icon replacement,
        /// so each new icon can copy the blinking state.
        /// </summary>
        private readonly HashSet<ulong> _newSos = new HashSet<ulong>();
        private readonly ObservableCollection<IContact> _selectedContacts = new ObservableCollection<IContact>();
        private readonly ObservableCollection<IContactGroup> _selectedGroups = new ObservableCollection<IContactGroup>();
        private int _lastMaxAccuracy;

        public ObservableCollection<IContact> SelectedContacts
        {
            get { return _selectedContacts; }
        }

        public ObservableCollection<IContactGroup> SelectedGroups
        {
            get { return _selectedGroups; }
        }

        private void OnPtxSosActionArrivedUpdateIconIsBlinking((ulong Key, ISosAction SosAction, IContact SosContact) sos)
        {
            // Resolved and Man_Down_Resolved also add the ID; only the close and end actions
            // remove it. None returns at once, and any type not listed leaves the set unchanged
            // but still refreshes the icon.
            switch (sos.SosAction.Type)
            {
                case SosActionType.Emergency:
                case SosActionType.Resolved:
                case SosActionType.Man_Down:
                case SosActionType.Man_Down_Resolved:
                    _newSos.Add(sos.SosContact.ID);
                    break;

                case SosActionType.Emergency_Close_GPS:
                case SosActionType.Emergency_Close_GSM:
                case SosActionType.Emergency_End:
                case SosActionType.Man_Down_Close_GPS:
                case SosActionType.Man_Down_Close_GSM:
                case SosActionType.Man_Down_End:
                    _newSos.Remove(sos.SosContact.ID);
                    break;

                case SosActionType.None:
                    return;
            }

            // A contact without an icon only updates the set; its next fix picks up the state.
            if (_userPositionsById.TryGetValue(sos.SosContact.ID, out var viewModel))
                viewModel.HasNewSos = _newSos.Contains(sos.SosContact.ID);
        }

        private void OnMapIconIsBlinkChanged(ISosRecord sos)
        {
            // Reuses the SOS handler with the record's last action.
            OnPtxSosActionArrivedUpdateIconIsBlinking((sos.Id, sos.LastAction, sos.Contact));
        }

        private void OnGpsArrived((IContact Contact, GpsPosition Position) obj)
        {
            LoggerHelper.Trace($"MapModuleDataProvider.OnGpsArrived => Called for username:{obj.Contact.Name}, lat:{obj.Position.Latitude}, lon:{obj.Position.Longitude}, timestmp:{obj.Position.TimeStamp}", "OnGpsArrived");

            CreateOrUpdateUserPosition(obj);
        }

        private void CreateOrUpdateUserPosition((IContact Contact, GpsPosition Position) obj)
        {
            // A fresh view model replaces the old one on each fix instead of updating it; SOS
            // state is copied from the set, selection from the selected contacts.
            var newVm = new UserIconOnMapViewModel(obj.Contact, obj.Position) { HasNewSos = _newSos.Contains(obj.Contact.ID), IsSelected = _selectedContacts.Any(c => c.ID == obj.Contact.ID) };
            // The old icon's fence-violation state carries over; it is then removed from whichever
            // list holds it.
            if(_userPositionsById.TryGetValue(obj.Contact.ID, out var existVm))
            {
                LoggerHelper.Debug($"remove exist icon user {obj.Contact.Name} to map", "CreateOrUpdateUserPosition");
                if (existVm.IsViolateFence)
                {
                    newVm.ViolatedFence = existVm.ViolatedFence;
                    newVm.FenceViolationTime = existVm.FenceViolationTime;
                    newVm.IsViolateFence = true;
                }
                // Remove returns false when the old icon is not shown, so the ignored list is
                // tried next.
                if (!UserPositions.Remove(existVm)) IgnoredUserPositions.Remove(existVm);
            }

            LoggerHelper.Trace($"Add new icon user {obj.Contact.Name}", "CreateOrUpdateUserPosition");
            _userPositionsById[obj.Contact.ID] = newVm;
            // a fix taken while the device's network was closed reaches us late: old data
            obj.Contact.GpsState = obj.Position.NetOn ? GpsDataState.LiveData : GpsDataState.OldData;

            // The filters are checked in order (offline, then accuracy, then Wi-Fi/cell), and only
            // the first match is logged. Accuracy must exceed the radius to be hidden: 50 with a
            // radius of 50 is shown.
            if (!_dispatcherInfo.StoredDetails.LiveMapShowOfflineUsers && obj.Contact.State == UserState.Offline)
            {
                LoggerHelper.Trace($"don't show new icon user {obj.Contact.Name} on map because it ignored due to his offline state", "CreateOrUpdateUserPosition");
                IgnoredUserPositions.Add(newVm);
            }
            else if (_dispatcherInfo.StoredDetails.IgnoreLowAccuracy && obj.Position.Accuracy > _dispatcherInfo.StoredDetails.MaxAccuracyRadius)
            {
                LoggerHelper.Trace($"don't show new icon user {obj.Contact.Name} on map because it ignored due to his accuracy {obj.Position.Accuracy}", "CreateOrUpdateUserPosition");
                IgnoredUserPositions.Add(newVm);
            }
            else if (_dispatcherInfo.StoredDetails.IgnoreWifiOrCell && obj.Position.Method != GpsPositionMethod.Gps)
            {
                LoggerHelper.Trace($"don't show new icon user {obj.Contact.Name} on map because it ignored due to his {obj.Position.Method}", "CreateOrUpdateUserPosition");
                IgnoredUserPositions.Add(newVm);
            }
            else
            {
                LoggerHelper.Trace($"Show new icon user {obj.Contact.Name} on live map", "CreateOrUpdateUserPosition");
                UserPositions.Add(newVm);
                // Only icons shown here get the offline watcher; each new fix adds another
                // subscription for the same contact. States change on the engine's thread, so the
                // watcher runs on this one.
                obj.Contact.OnPropertyChanges(c => c.State).ObserveOnDispatcher().Subscribe(s => MoveToOfflineList(s, newVm));
            }

            OnUserPositionUpdate?.Invoke(newVm);

            // Shows a popup for a fix that was taken while the device's network was off.
            if (!obj.Position.NetOn && obj.Contact.GpsState.Equals(GpsDataState.OldData))
            {
                newVm.ShowPopupOldDataDuringNetClosed();
            }
        }

        /// <summary>
        /// Only a shown icon moves, and only while offline users are hidden. Coming back online
        /// does not restore an icon; that happens in UpdateIgnoredUsers.
        /// </summary>
        private void MoveToOfflineList(UserState newState, UserIconOnMapViewModel userIcon)
        {
            if (newState == UserState.Offline && !_dispatcherInfo.StoredDetails.LiveMapShowOfflineUsers && UserPositions.Contains(userIcon))
            {
                IgnoredUserPositions.Add(userIcon);
                UserPositions.Remove(userIcon);
            }
        }

        /// <summary>
        /// Returns null for an unknown ID. Ignored icons are found here too.
        /// </summary>
        public UserIconOnMapViewModel GetUserPositionViewModel(ulong userId)
        {
            _userPositionsById.TryGetValue(userId, out var vm);
            return vm;
        }
    }
}
