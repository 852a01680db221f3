/*
 * Holds the tabs of the contact management view for one contact, together with the IXNENIX
 * subscriber record they share. The constructor starts Init in the background, which posts the tab
 * view models to the UI thread while RetrieveIxnenixDataAsync loads the subscriber into
 * IxnenixManagedContact and completes RetrieveDataTask once. Each tab receives this instance and
 * can await RetrieveDataTask before reading IxnenixManagedContact. A PrivilegesUpdated event
 * reloads the subscriber and adds or removes tabs to match the dispatcher's current rights.
 * Dispose disposes the tabs and drops that subscription.
 */
using Infrastructure.Common;
using Prism.Commands;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using MvvmHelpers;
using BaseViewModel = Infrastructure.Common.BaseViewModel;
using IprsHandler;
using Infrastructure.Common.Events;

namespace BusinessModules.ContactsModule.ViewModels
{
    /// <summary>
    /// A container for managed contact tab Views and their corresponding ViewModels.
    /// </summary>
    public class ManagedContactContainerVM : BaseViewModel, IManagedContactTabsContainerVM
    {
        /// <summary>
        /// ViewModels being bound to the single tab container TabControl
        /// </summary>
        public ObservableCollection<IManagedCotnactTabVM> TabViewModelItems { get; } = new ObservableCollection<IManagedCotnactTabVM>();

        /// <summary>
        /// Set only in RetrieveIxnenixDataAsync. When the preloaded contact list holds this
        /// contact, the value is that same instance rather than a fresh copy.
        /// </summary>
        public IIxnenixContact IxnenixManagedContact
        {
            get { return _ixnenixManagedContact; }
            private set
            {
                if (Equals(_ixnenixManagedContact, value)) return;
                _ixnenixManagedContact = value;
                OnPropertyChanged(() => IxnenixManagedContact);
            }
        }

        public IContact IprsManagedContact { get; }

        /// <summary> Purposed to synchronize retrieval from ixnenix </summary>
        /// <returns> true, if jupiter is logged in, false, if data load has failed or jupiter is offline. No exception handling on task </returns>
        public Task<bool> RetrieveDataTask { get; }

        
        public bool IsShown
        {
            get { return _isShown; }
            set
            {
                if(_isShown == value) return;
                _isShown = value;
                OnPropertyChanged(() => IsShown);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ManagedContactContainerVM(IContact managedIprsContact,
            IDispatcherInformationService dis,
            IITOService ixnenix,
            IPTXService iprs,
            (IEnumerable<IIxnenixContact> jupiterContacts, Task<bool> jupiterIsInitialized) passContactData,
            (IEnumerable<IIxnenixGroup> jupiterGroups, Task<bool> jupiterIsInitialized) passGroupData,
            (IEnumerable<IIxnenixGroup> jupiterGroups, Task<bool> jupiterIsInitialized) passOclGroupData,
            (IEnumerable<IIxnenixRole> jupiterRoles, Task<bool> jupiterIsInitialized) passRoleData)
        {
            // IprsManagedContact is fixed for the life of the container, while
            // IxnenixManagedContact can be replaced by each reload.
            IprsManagedContact = managedIprsContact;
            _passContactData = passContactData;
            _passGroupData = passGroupData;
            _passOclGroupData = passOclGroupData;
            _passRoleData = passRoleData;
            _dispatchInfo = dis;
            _ixnenix = ixnenix;
            _iprsService = iprs;
            // Exposed before Init starts, so tabs created during Init can already await it.
            RetrieveDataTask = _retrieveDataTcs.Task;
            Init().RunInBackground();
            //Subscribe to updates of privileges
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated, ThreadOption.UIThread);
        }

        /// <summary>
        /// Runs on the UI thread, as the subscription requests. After the reload, each kind of tab
        /// is checked in turn: an existing tab is removed when the right is gone, and a missing one
        /// is added when the right is present, plus an IXNENIX login for the admin tabs.
        /// </summary>
        private async void OnPrivilegesUpdated(DispatcherPrivilege privileges)
        {
            await RetrieveIxnenixDataAsync();
            await OnUiThreadAsync(() =>
            {
                var deviceInfoView = TabViewModelItems.OfType<ManageContactDeviceInfoViewModel>().FirstOrDefault();
                if (deviceInfoView != null)
                {
                    // Remove tab if Device Info "VIEW" privilege is no longer present
                    if (!_dispatchInfo.Privileges.HasFlag(DispatcherPrivilege.DeviceInfoRead))
                    {
                        TabViewModelItems.Remove(deviceInfoView);
                    }
                }
                else
                {
                    // Add tab if Device Info "VIEW" privilege is present and tab is not present
                    if (_dispatchInfo.Privileges.HasFlag(DispatcherPrivilege.DeviceInfoRead))
                    {
                        // 2 == the third position
                        var deviceInfoFinalPosition = TabViewModelItems.Count > 2 ? 2 : TabViewModelItems.Count;
                        // The index is capped at 2 so the tab lands after the first two tabs. With
                        // 7 tabs it goes to index 2; with only 1 tab it is appended at index 1.
                        TabViewModelItems.Insert(deviceInfoFinalPosition,
                            new ManageContactDeviceInfoViewModel(this, _iprsService, _dispatchInfo));
                    }
                }

                var contactListVm = TabViewModelItems.OfType<ManageContactContactListViewModel>().FirstOrDefault();
                if (contactListVm != null)
                {
                    // Removal depends on IsAdmin alone, while adding also needs an IXNENIX login,
                    // so a logged-out admin keeps admin tabs that already exist.
                    if (!_dispatchInfo.IsAdmin)
                    {
                        TabViewModelItems.Remove(contactListVm);
                    }
                }
                else
                {
                    if (_dispatchInfo.IsAdmin && _ixnenix.IsLoggedIn)
                    {
                        // Tabs added here are appended in check order. After rights come back, the
                        // contact list therefore sits before both group lists, unlike the order
                        // AddTabViewModels builds.
                        TabViewModelItems.Add(
                            new ManageContactContactListViewModel(this, _ixnenix, _dispatchInfo, _passContactData));
                    }
                }

                // Both group list tabs are added or removed together. ToList takes a copy, so the
                // removals do not modify the sequence being enumerated.
                var groupListVms = TabViewModelItems.OfType<ManageContactGroupsListViewModel>().ToList();
                if (groupListVms.Any())
                {
                    if (!_dispatchInfo.IsAdmin)
                    {
                        groupListVms.ForEach(groupToDelete => { TabViewModelItems.Remove(groupToDelete); });
                    }
                }
                else
                {
                    if (_dispatchInfo.IsAdmin && _ixnenix.IsLoggedIn)
                    {
                        TabViewModelItems.Add(new ManageContactGroupsListViewModel(this, _ixnenix, _dispatchInfo, _passGroupData, _passOclGroupData, false));
                        TabViewModelItems.Add(new ManageContactGroupsListViewModel(this, _ixnenix, _dispatchInfo, _passGroupData, _passOclGroupData, true));
                    }
                }

                var licenseVm = TabViewModelItems.OfType<ManageContactLicenseViewModel>().FirstOrDefault();
                if (licenseVm != null)
                {
                    if (!_dispatchInfo.IsAdmin)
                    {
                        TabViewModelItems.Remove(licenseVm);
                    }
                }
                else
                {
                    if (_dispatchInfo.IsAdmin && _ixnenix.IsLoggedIn)
                    {
                        TabViewModelItems.Add(new ManageContactLicenseViewModel(this, _ixnenix, _dispatchInfo));
                    }
                }

                var roleVm = TabViewModelItems.OfType<ManageContactRoleViewModel>().FirstOrDefault();
                if (roleVm != null)
                {
                    if (!_dispatchInfo.IsAdmin)
                    {
                        TabViewModelItems.Remove(roleVm);
                    }
                }
                else
                {
                    if (_dispatchInfo.IsAdmin && _ixnenix.IsLoggedIn)
                    {
                        TabViewModelItems.Add(new ManageContactRoleViewModel(this, _ixnenix, _dispatchInfo, _passRoleData));
                    }
                }
            });
        }


        /// <summary>
        /// re-entrant data retrieval submitted on auxilliary thread
        /// </summary>
        private async Task Init()
        {
            //bind repsective view models for the container tabs
            await Task.WhenAll(Task.Run(() => { AddTabViewModels();}), Task.Run(async () => { await RetrieveIxnenixDataAsync(); }));
        }

        /// <summary>
        /// Only posts the work to the UI thread and returns, so Init's Task.Run finishes before the
        /// tabs exist. Details goes to index 0 and the rest are appended, giving Details, Log,
        /// optional Device Info, then the admin tabs.
        /// </summary>
        private void AddTabViewModels()
        {
            //Add all tab views and their view models except contact list, if not admin priviledged
            OnUiThreadAsync(() =>
            {
                TabViewModelItems.Insert(0, new ManageContactDetailsViewModel(this, _iprsService, _ixnenix, _dispatchInfo));
                TabViewModelItems.Add(new ManageContactLogViewModel(this, _iprsService, _dispatchInfo));

                // Device info depends only on the DeviceInfoRead privilege flag, not on admin
                // rights or the IXNENIX login.
                if (_dispatchInfo.Privileges.HasFlag(DispatcherPrivilege.DeviceInfoRead))
                {
                    TabViewModelItems.Add(new ManageContactDeviceInfoViewModel(this, _iprsService, _dispatchInfo));
                }

                // The admin-only tabs need both admin rights and a signed-in IXNENIX session.
                if (_dispatchInfo.IsAdmin && _ixnenix.IsLoggedIn)
                {
                    // The group list tab is created twice, once with false and once with true as
                    // the last argument, with the contact list between them.
                    TabViewModelItems.Add(new ManageContactGroupsListViewModel(this, _ixnenix, _dispatchInfo,  _passGroupData, _passOclGroupData, false));
                    TabViewModelItems.Add(
                        new ManageContactContactListViewModel(this, _ixnenix, _dispatchInfo, _passContactData));
                    TabViewModelItems.Add(new ManageContactGroupsListViewModel(this, _ixnenix, _dispatchInfo, _passGroupData, _passOclGroupData, true));
                    TabViewModelItems.Add(new ManageContactLicenseViewModel(this, _ixnenix, _dispatchInfo));
                    TabViewModelItems.Add(new ManageContactRoleViewModel(this, _ixnenix, _dispatchInfo, _passRoleData));
                }
            });
        }

        /// <summary>
        /// Retrieves the data from IXNENIX and sets result to this class properties.
        /// </summary>
        private async Task RetrieveIxnenixDataAsync()
        {
            // For a non-admin dispatcher nothing runs, so _retrieveDataTcs stays incomplete and
            // RetrieveDataTask does not finish until a later call made with admin rights.
            if (_dispatchInfo.IsAdmin)
            {
                try
                {
                    // assign jupiter (ixnenixManagedContact) values, whatever those values may be (e.g. no license, role etc.)
                    if (!_ixnenix.IsLoggedIn)
                    {
                        throw new Exception("ixnenix isn't logged in");
                    }

                    // Resumes without the UI context, so the property setter below raises its
                    // change from whatever thread continues here.
                    var managedContactFromIxnenix =
                        await _ixnenix.GetSubscriberAsync(IprsManagedContact.ID).ConfigureAwait(false);
                    if (_passContactData.jupiterContacts != null)
                    {
                        await _passContactData.jupiterIsInitialized;  //enforcing cts completeness before reference comparison. will cause runtime exception if data load has failed
                    
                        // Matching compares phone number text with the contact ID: an ID of 4711
                        // matches a contact whose PhoneNumber is "4711".
                        var existingContact =
                            _passContactData.jupiterContacts.FirstOrDefault(c =>
                                c.PhoneNumber.Equals(IprsManagedContact.ID
                                    .ToString())); // <-- will reuse the instance that is also used in concerning OES and OCL models
                        if (existingContact != null)
                        {
                            // The shared instance keeps its other values but takes the license
                            // from the freshly fetched subscriber.
                            existingContact.License = managedContactFromIxnenix.License;
                            IxnenixManagedContact = existingContact;
                        }
                        else
                        {
                            IxnenixManagedContact = managedContactFromIxnenix;
                        }
                    }
                    else
                    {
                        IxnenixManagedContact = managedContactFromIxnenix;
                    }
                    // TrySet is used because this method runs again on every privilege update, and
                    // the task can complete only once. Later reloads change IxnenixManagedContact but
                    // never change the result.
                    _retrieveDataTcs.TrySetResult(true);
                }
                catch (Exception ex)
                {
                    // False tells waiting tabs that the load failed; as on the success path, only
                    // the first result ever set counts.
                    _retrieveDataTcs.TrySetResult(false);
                    var exceptionMessageExtension = string.Empty;
                    // Connection details are added only when the service reports it is logged out.
                    // They give the address from GetBaseAddress with its port trimmed, followed by
                    // the service's error text if there is any.
                    if (!_ixnenix.IsLoggedIn)
                    {
                        exceptionMessageExtension = Environment.NewLine +
                                                    "ConnectionFailed_Msg".Localize<string>() + " " +
                                                    AccessControlHelper.TrimPort(_ixnenix.GetBaseAddress());
                        if (!string.IsNullOrEmpty(_ixnenix.Error))
                            exceptionMessageExtension += ", " + _ixnenix.Error;
                    }

                    UserInteractionHelper.ShowInfoMessageAsync(
                        "ManageContactLoadContactDetailsError_Msg".Localize<string>() + exceptionMessageExtension,
                        "ManageContactLoadContactDetailsError_Title".Localize<string>(),
                        Infrastructure.Common.Enums.UserMessageOption.Ok);
                    LoggerHelper.Error(
                        "RetrieveIxnenixDataAsync failed. " + exceptionMessageExtension,
                        ex);
                }
            }
        }

        /// <summary>
        /// Disposes every tab that derives from BaseViewModel and unsubscribes from
        /// PrivilegesUpdated, so the event aggregator stops calling into this instance after
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            TabViewModelItems.ForEach(i =>
            {
                (i as BaseViewModel)?.Dispose();
            });
            EventService.GetEvent<PrivilegesUpdated>().Unsubscribe(OnPrivilegesUpdated);
            base.Dispose(disposing);
        }

        private bool _isShown;
        private readonly IITOService _ixnenix;
        private readonly IPTXService _iprsService;
        private readonly IDispatcherInformationService _dispatchInfo;
        private IIxnenixContact _ixnenixManagedContact;

        /// <summary>
        /// The preloaded data tuples are stored here and passed unchanged to the tabs;
        /// RetrieveIxnenixDataAsync also reads the contact tuple.
        /// </summary>
        private readonly (IEnumerable<IIxnenixContact> jupiterContacts, Task<bool> jupiterIsInitialized) _passContactData;
        private readonly (IEnumerable<IIxnenixGroup> jupiterGroups, Task<bool> jupiterIsInitialized) _passGroupData;
        private readonly (IEnumerable<IIxnenixGroup> jupiterGroups, Task<bool> jupiterIsInitialized) _passOclGroupData;
        private readonly (IEnumerable<IIxnenixRole> jupiterRoles, Task<bool> jupiterIsInitialized) _passRoleData;
        /// <summary>
        /// Backs RetrieveDataTask and is completed at most once, by TrySetResult in
        /// RetrieveIxnenixDataAsync.
        /// </summary>
        private readonly TaskCompletionSource<bool> _retrieveDataTcs = new TaskCompletionSource<bool>();
    }
}
