/*
 * Drives a tabbed organization management window: it resolves the organization id, then loads that
 * organization's contacts, groups, OCL groups, roles and name in parallel. The constructor starts
 * InitAsync in the background, so it returns before any data arrives. Each load fills a UI-bound
 * collection and then completes its TaskCompletionSource with true or false. The tab view models
 * receive this container and some of the cancellation tokens, and they wait on the exposed tasks.
 * If the id lookup fails, or the user later loses admin rights, the view model closes its own
 * window. Dispose cancels contact loading, disposes the tabs and drops the privilege subscription.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using MvvmHelpers;
using BaseViewModel = Infrastructure.Common.BaseViewModel;
using Prism.Events;
using Proxies.ProxyServices.IXNENIX.Local;
using Infrastructure.Localization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class ManageTabsContainerViewModel : BaseViewModel, IManageTabsContainerVM
    {
        #region init

        private readonly IPTXService _ptxService;
        private readonly IITOService _ixnenix;
        private readonly IDispatcherInformationService _dispatchInfo;

        /// <summary>
        /// Stays 0 until RetrieveOrganizationIdAsync sets it. InitAsync awaits that call before
        /// starting any load, so every load reads the resolved value.
        /// </summary>
        private int _organizationId;

        public int OrganizationId
        {
            get { return _organizationId; }
            private set
            {
                if (_organizationId == value) return;
                _organizationId = value;
                OnPropertyChanged(nameof(OrganizationId));
            }
        }

        /// <summary>
        /// These sources are completed only through TrySetResult, so the matching task ends with
        /// true or false and never faults. If the organization id cannot be resolved, InitAsync
        /// stops early and all four tasks stay pending.
        /// </summary>
        private readonly TaskCompletionSource<bool> _retrieveContactDataTcs = new TaskCompletionSource<bool>();
        /// <summary>
        /// Cancelled when the contact load fails or when the view model is disposed. Its token goes
        /// to the loaders and to the subscribers and versions tabs, so they can tell a failed load
        /// from a slow one.
        /// </summary>
        private readonly CancellationTokenSource _contactDataCts = new CancellationTokenSource();
        public Task<bool> RetrieveContactDataTask { get; }

        private readonly TaskCompletionSource<bool> _retrieveGroupDataTcs = new TaskCompletionSource<bool>();
        private readonly CancellationTokenSource _groupDataCts = new CancellationTokenSource();
        public Task<bool> RetrieveGroupDataTask { get; }

        private readonly TaskCompletionSource<bool> _retrieveOclGroupDataTcs = new TaskCompletionSource<bool>();
        private readonly CancellationTokenSource _oclGroupDataCts = new CancellationTokenSource();
        public Task<bool> RetrieveOclGroupDataTask { get; }

        private readonly TaskCompletionSource<bool> _retrieveRoleDataTcs = new TaskCompletionSource<bool>();
        private readonly CancellationTokenSource _roleDataCts = new CancellationTokenSource();
        public Task<bool> RetrieveRoleDataTask { get; }

        /// <summary>Not threadsafe, readonly should be used from UI</summary>
        public ObservableRangeCollection<IIxnenixContact> AllOrgIxnenixContacts { get; } = new ObservableRangeCollection<IIxnenixContact>();
        /// <summary>Not threadsafe, readonly should be used from UI</summary>
        public ObservableCollection<IIxnenixGroup> AllOrgIxnenixGroups { get; } = new ObservableCollection<IIxnenixGroup>();
        /// <summary>Not threadsafe, readonly should be used from UI</summary>
        public ObservableCollection<IIxnenixGroup> AllOrgIxnenixOclGroups { get; } = new ObservableCollection<IIxnenixGroup>();
        /// <summary>Not threadsafe, readonly should be used from UI</summary>
        public ObservableCollection<IIxnenixRole> AllOrgIxnenixRoles { get; } = new ObservableCollection<IIxnenixRole>();

        /// <summary>
        /// Set after every appended chunk and once more at the end, so a waiter wakes as soon as
        /// the first chunk is visible. Nothing here resets it, so it stays signalled.
        /// </summary>
        public ManualResetEvent OngoingRetrieveContactData { get; } = new ManualResetEvent(false);

        public ManageTabsContainerViewModel(IDispatcherInformationService dis, IITOService ixnenixService, IPTXService ptxService)
        {
            _dispatchInfo = dis;
            _ixnenix = ixnenixService;
            _ptxService = ptxService;
            RetrieveContactDataTask = _retrieveContactDataTcs.Task;
            RetrieveGroupDataTask = _retrieveGroupDataTcs.Task;
            RetrieveOclGroupDataTask = _retrieveOclGroupDataTcs.Task;
            RetrieveRoleDataTask = _retrieveRoleDataTcs.Task;
            // The constructor does not wait for this, so the tab contexts and collections are
            // still empty when the view first binds.
            InitAsync().RunInBackground();
            // The UI thread option is needed because CloseView walks Application.Current.Windows.
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated, ThreadOption.UIThread);
        }

        private void OnPrivilegesUpdated(IprsHandler.DispatcherPrivilege obj)
        {
            // The window is closed only when the updated privileges no longer make this dispatcher
            // an admin. Any other privilege change leaves it open.
            if (!_dispatchInfo.IsAdmin)
            {
                CloseView();
                UserInteractionHelper.ShowInfoMessageAsync("RoleChangedCloseWindow_Msg".Localize(), "Error_Lbl".Localize());
            }
        }

        private async Task InitAsync()
        {
            var orgIdSuccess = await RetrieveOrganizationIdAsync();
            // On failure the error message has already been shown and the window closed, so
            // nothing is loaded and the tab contexts stay null.
            if (!orgIdSuccess) return;
            // The synchronous loaders are cast to Action and the async ones run as Func<Task>, so
            // WhenAll waits for the async loaders to finish and not just to start.
            var tasks = new[]
            {
                Task.Run((Action) AddTabViewModels),
                Task.Run((Action) RetrievIxnenixContactData),
                Task.Run(RetrieveIxnenixGroupDataAsync),
                Task.Run(RetrieveIxnenixOclGroupDataAsync),
                Task.Run(RetrieveIxnenixRoleDataAsync),
                Task.Run(RetrieveIxnenixOrganizationNameAsync)
            };
            // Each loader catches its own exceptions, so this await does not fail because of one
            // of them.
            await Task.WhenAll(tasks).ConfigureAwait(false);
        }

        private string _organizationName;
        public string OrganizationName
        {
            get { return _organizationName; }
            private set
            {
                // Uses an ordinal comparison, so a name differing only in case still raises a
                // change notification.
                if (string.Equals(_organizationName, value, StringComparison.Ordinal)) return;
                _organizationName = value;
                OnPropertyChanged(nameof(OrganizationName));
            }
        }

        private async Task RetrieveIxnenixOrganizationNameAsync()
        {
            try
            {
                // The name is cached on the shared dispatcher information, so it is fetched once.
                // If no organization matches, the cache stays empty and the next window asks
                // again.
                if (string.IsNullOrEmpty(_dispatchInfo.OrganizationName))
                {
                    var allOrg = await _ixnenix.GetAllOrganizationsAsync();
                    // List<T>.Find returns null when no organization has this id, and the
                    // null-conditional turns that into a null name.
                    var currOrg = allOrg.Find(organization => organization.Id == OrganizationId);
                    _dispatchInfo.OrganizationName = currOrg?.Name;
                }

                OrganizationName = _dispatchInfo.OrganizationName;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("RetrieveIxnenixOrganizationDataAsync failed. ", ex);
            }
        }

        private async Task RetrieveIxnenixRoleDataAsync()
        {
            try
            {
                // Organization ids are sent to the service as decimal strings, for example 42
                // becomes "42".
                var newRoles = await _ixnenix.GetRolesByOrgNodeAsync(OrganizationId.ToString());
                AllOrgIxnenixRoles.AddRange(newRoles);
                _retrieveRoleDataTcs.TrySetResult(true);
            }
            catch (Exception ex)
            {
                // The token is cancelled before the task is completed, so code that wakes on a
                // false result already sees a cancelled token.
                _roleDataCts.Cancel();
                _retrieveRoleDataTcs.TrySetResult(false);
                LoggerHelper.Error("RetrieveIxnenixRoleDataAsync failed. ", ex);
                // The message is not awaited, so the loader finishes while the message is still
                // showing.
                UserInteractionHelper.ShowInfoMessageAsync("ManageContactRetrieveRoleDataError_Msg".Localize(), "Error_Lbl".Localize());
            }
        }

        private async Task<bool> RetrieveOrganizationIdAsync()
        {
            try
            {
                // Throwing sends even the permission case through the shared catch block, so the
                // user sees the load error and the window closes.
                if (!_dispatchInfo.IsAdmin)
                {
                    throw new Exception("MDC2000 User has not admin permissions in role");
                }

                // The subscriber lookup runs only when no id is cached yet. It also stores the
                // admin role id later passed to the roles tab, so when the id is already cached,
                // that role id keeps whatever value it had.
                if (_dispatchInfo.OrganizationId == null)
                {
                    if (!_ixnenix.IsLoggedIn) throw new Exception("ixnenix not logged in");
                    var ds = await _ixnenix.GetSubscriberAsync(_dispatchInfo.DispatcherUserID);
                    _dispatchInfo.OrganizationId = ds.OrganizationId;
                    _dispatchInfo.DispatcherUserAdminRoleId = ds.AdminRoleId;
                    if (_dispatchInfo.OrganizationId == null) throw new Exception("cannot retrieve organization id");
                }

                OrganizationId = _dispatchInfo.OrganizationId ?? -1;
                // A failed health check also lands in the catch block, so the method returns false
                // even though OrganizationId was already set.
                await _ixnenix.GetHealthCheckAsync();
                return true;
            }
            catch (Exception ex)
            {
                // Connection details are added only when the service reports it is not logged in,
                // giving for example a new line, the localized text, the host without its port,
                // then ", " and the service's error text if it has one.
                var troubleshootText = string.Empty;
                if (!_ixnenix.IsLoggedIn)
                {
                    troubleshootText = Environment.NewLine + "ConnectionFailed_Msg".Localize() + " " + AccessControlHelper.TrimPort(_ixnenix.GetBaseAddress());
                    if (!string.IsNullOrEmpty(_ixnenix.Error))
                    {
                        troubleshootText += ", " + _ixnenix.Error;
                    }
                }
                LoggerHelper.Error("RetrieveOrganizationIdAsync failed. " + troubleshootText, ex);
                // The window is closed only after the awaited message task completes.
                await UserInteractionHelper.ShowMessageAsync("ManageLoadError_Msg".Localize() + troubleshootText, "Error_Lbl".Localize());
                CloseView();
            }
            return false;
        }

        private void CloseView()
        {
            // A window matches when its root content is bound to this view model. Only the first
            // match is closed.
            foreach (var window in Application.Current.Windows)
            {
                if (window is Window w)
                {
                    if (w.Content is FrameworkElement content && content.DataContext == this)
                    {
                        w.Close();
                        break;
                    }
                }
            }

        }

        private async Task RetrieveIxnenixGroupDataAsync()
        {
            try
            {
                var newGroups = await _ixnenix.GetOrganizationGroupsAsync(OrganizationId.ToString());
                // A failure here completes this task with false but leaves the other loads
                // running.
                AllOrgIxnenixGroups.AddRange(newGroups);
                _retrieveGroupDataTcs.TrySetResult(true);
            }
            catch (Exception ex)
            {
                _groupDataCts.Cancel();
                _retrieveGroupDataTcs.TrySetResult(false);
                LoggerHelper.Error("RetrieveIxnenixGroupDataAsync failed. ", ex);
                UserInteractionHelper.ShowInfoMessageAsync("ManageOrganizationRetrieveGroupDataError_Msg".Localize(), "Error_Lbl".Localize());
            }
        }

        private async Task RetrieveIxnenixOclGroupDataAsync()
        {
            try
            {
                // OCL groups are loaded separately from the regular groups and kept in their own
                // collection and task.
                var ocl = await _ixnenix.GetOclGroupsAsync(OrganizationId.ToString());
                AllOrgIxnenixOclGroups.AddRange(ocl);
                _retrieveOclGroupDataTcs.TrySetResult(true);
            }
            catch (Exception ex)
            {
                _oclGroupDataCts.Cancel();
                _retrieveOclGroupDataTcs.TrySetResult(false);
                LoggerHelper.Error("RetrieveIxnenixOclGroupDataAsync failed. ", ex);
                UserInteractionHelper.ShowInfoMessageAsync("ManageOrganizationRetrieveOclGroupDataError_Msg".Localize(), "Error_Lbl".Localize());
            }
        }

        //this is retrieving new data in background, because ixnenix api is not full
        private void RetrievIxnenixContactIdentifiersDataAsync()
        {
            try
            {
                // This second, synchronous pass asks for a different set of subscriber details,
                // indexes them by id and copies them onto the contacts already listed. Its errors
                // are only logged, because the contact task already reported true.
                var dict = new Dictionary<ulong, IIxnenixContact>();
                // Pre-sized to the current contact count, since the second pass is expected to
                // return about as many subscribers.
                var tempDetailedSubscribersList = new List<IIxnenixContact>(AllOrgIxnenixContacts.Count);
                var resultDetailedDataContactIdentifiers = _ixnenix.YieldDetailedOrganizationSubscribersChunks(OrganizationId,
                     false, true, true, true, true, false, _contactDataCts.Token);
                resultDetailedDataContactIdentifiers.ForEach(ch => tempDetailedSubscribersList.AddRange(ch));

                // If an id appears twice, the later entry wins.
                tempDetailedSubscribersList.ForEach(dc => dict[dc.Id] = dc);

                // Contacts missing from the second pass keep their first-pass values and get an
                // error logged. Subscribers found only in the second pass are never added to the
                // list.
                AllOrgIxnenixContacts.ForEach(c =>
                {
                    dict.TryGetValue(c.Id, out var source);
                    if (source != null)
                    {
                        c.Sip = source.Sip;
                        c.Email = source.Email;
                        c.ClientVersion = source.ClientVersion;
                        c.State = source.State;
                        c.LastRegistrationTime = source.LastRegistrationTime;
                        c.ClientType = source.ClientType;
                        c.License = source.License;
                        c.OsType = source.OsType;
                    }
                    else
                        LoggerHelper.Error("source contact not found", nameof(RetrievIxnenixContactIdentifiersDataAsync));
                }
                );
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("RetrievIxnenixContactIdentifiersDataAsync failed. ", ex);
            }
        }

        private void RetrievIxnenixContactData()
        {
            try
            {
                // The cancellation token stops the chunk enumeration. Cancelling it, for example
                // from Dispose, lands in the silent OperationCanceledException branch, and then
                // the contact task never completes.
                var res = _ixnenix.YieldDetailedOrganizationSubscribersChunks(OrganizationId,
                    true, false, false, false, false, false, _contactDataCts.Token);
                res.ForEach(ch =>
                {
                    // Each chunk is added as one range with an Add notification, so bound views
                    // update chunk by chunk and not per contact.
                    AllOrgIxnenixContacts.AddRange(ch, NotifyCollectionChangedAction.Add);
                    OngoingRetrieveContactData.Set();
                }
                    );
                // The task completes before the detail pass, so waiting tabs can start on basic
                // contact data while the extra fields are copied in afterwards.
                _retrieveContactDataTcs.TrySetResult(true);
                OngoingRetrieveContactData.Set();
                RetrievIxnenixContactIdentifiersDataAsync();
            }
            catch (OperationCanceledException)
            {
                //do nothing
            }
            catch (Exception ex)
            {
                _contactDataCts.Cancel();
                _retrieveContactDataTcs.TrySetResult(false);
                LoggerHelper.Error("RetrievIxnenixContactDataAsync failed. ", ex);
                UserInteractionHelper.ShowInfoMessageAsync("ManageContactRetrieveContactDataError_Msg".Localize(), "Error_Lbl".Localize());
            }
        }

        /// <summary>
        /// The tab view models are created on the UI thread because their properties are bound.
        /// Task.Run only makes this call and does not wait for the tabs to exist.
        /// </summary>
        private void AddTabViewModels() => ThreadAwareBindableBase.OnUiThreadAsync(() =>
        {
            // Without IPRS privilege support, no tab is created and every tab context stays null.
            if (_dispatchInfo.IsIPRSSupportPrivileges)
            {
                // The subscribers tab gets the contact, group and OCL tokens, and the versions tab
                // gets only the contact token, so each tab can react to the loads it relies on.
                ManageSubscribersTabDataContext = new ManageSubscribersTabViewModel(this, _dispatchInfo, _ixnenix,
                    _ptxService, _contactDataCts.Token, _groupDataCts.Token, _oclGroupDataCts.Token);
                // The same tab type serves both group lists. The flag is false for the regular
                // groups tab and true for the OCL groups tab.
                ManageGroupsTabDataContext = new ManageGroupsTabViewModel(this, _ixnenix, false);
                ManageOclGroupsTabDataContext = new ManageGroupsTabViewModel(this, _ixnenix, true);
                ManageVersionsTabDataContext = new ManageVersionsTabViewModel(this, _ptxService, _contactDataCts.Token);
                ManageRolesTabDataContext = new ManageRolesTabViewModel(this, _ixnenix, _dispatchInfo.DispatcherUserAdminRoleId);
            }
        });

        protected override void Dispose(bool disposing)
        {
            // Only contact loading is cancelled here, which stops the chunk enumeration and the
            // detail pass.
            _contactDataCts.Cancel();
            (ManageSubscribersTabDataContext as BaseViewModel)?.Dispose();
            (ManageGroupsTabDataContext as BaseViewModel)?.Dispose();
            (ManageOclGroupsTabDataContext as BaseViewModel)?.Dispose();
            (ManageVersionsTabDataContext as BaseViewModel)?.Dispose();
            // The roles tab is typed concretely, so it is disposed without a cast.
            ManageRolesTabDataContext?.Dispose();
            EventService.GetEvent<PrivilegesUpdated>().Unsubscribe(OnPrivilegesUpdated);

            IxnenixGroup.ClearAll();
            base.Dispose(disposing);
        }

        #endregion

        #region IManageTabsContainerVM impl

        private IManageTabVM _manageSubscribers;
        public IManageTabVM ManageSubscribersTabDataContext
        {
            get => _manageSubscribers;
            set
            {
                // Reassigning the same instance raises no PropertyChanged, so the bound tab is not
                // rebuilt.
                if (Equals(_manageSubscribers, value)) return;
                _manageSubscribers = value;
                OnPropertyChanged(nameof(ManageSubscribersTabDataContext));
            }
        }

        private IManageTabVM _manageVersions;
        public IManageTabVM ManageVersionsTabDataContext
        {
            get => _manageVersions;
            set
            {
                if (Equals(_manageVersions, value)) return;
                _manageVersions = value;
                OnPropertyChanged(nameof(ManageVersionsTabDataContext));
            }
        }

        private IManageTabVM _manageGroups;
        public IManageTabVM ManageGroupsTabDataContext
        {
            get => _manageGroups;
            set
            {
                if (Equals(_manageGroups, value)) return;
                _manageGroups = value;
                OnPropertyChanged(nameof(ManageGroupsTabDataContext));
            }
        }

        private IManageTabVM _manageOclGroups;
        public IManageTabVM ManageOclGroupsTabDataContext
        {
            get => _manageOclGroups;
            set
            {
                if (Equals(_manageOclGroups, value)) return;
                _manageOclGroups = value;
                OnPropertyChanged(nameof(ManageOclGroupsTabDataContext));
            }
        }

        private ManageRolesTabViewModel _manageRoles;
        public ManageRolesTabViewModel ManageRolesTabDataContext
        {
            get => _manageRoles;
            set
            {
                if (Equals(_manageRoles, value)) return;
                _manageRoles = value;
                OnPropertyChanged(nameof(ManageRolesTabDataContext));
            }
        }

        #endregion

    }
}
