/*
 * Backs a tab for sending a client upgrade package to chosen contacts or to a whole organization.
 * The user picks contacts from a filtered list, and a version dialog supplies the setup path,
 * version and target client type. The constructor wires property and collection changes to a
 * contact filter and starts Init. Init waits on the container's retrieval signal and the
 * cancellation token before the UI is first filled. The two apply commands send upgrades through
 * the PTX service and report results by contact group. ApplyUpdateVersionCommand becomes available
 * only after a setup path is chosen and at least one contact is selected; the whole-organization
 * command needs only the path.
 */
using Infrastructure.Common.Enums;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Infrastructure.Common;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.UIControls.Windows;
using Infrastructure.Localization;
using MvvmHelpers;
using BaseViewModel = Infrastructure.Common.BaseViewModel;
using Prism.Commands;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class ManageVersionsTabViewModel : BaseViewModel, IManageTabVM
    {
        /// <summary>
        /// Contacts the user has picked for the per-contact upgrade; FilterContacts leaves these
        /// out of AvailableContacts, so a contact sits in only one of the two lists.
        /// </summary>
        public ObservableRangeCollection<IIxnenixContact> MyContactsToUpdate { get; } = new ObservableRangeCollection<IIxnenixContact>();

        public ObservableRangeCollection<IIxnenixContact> AvailableContacts { get; } = new ObservableRangeCollection<IIxnenixContact>();

        private readonly IPTXService _ptxService;

        /// <summary>
        /// Version and code are both filled from the version dialog; a negative code is treated
        /// throughout as meaning the setup is not an AAR package.
        /// </summary>
        private Version _clientVersionToUpgrade;

        private double _clientVersionCodeToUpgrade;

        /// <summary>
        /// Token taken from the container; Init waits on its WaitHandle so a container shutdown
        /// ends the wait loop.
        /// </summary>
        private CancellationToken _cancellation;

        #region Property

        private string _searchString;

        public string SearchString
        {
            get => _searchString;
            set
            {
                if (string.Equals(_searchString, value, StringComparison.Ordinal)) return;
                _searchString = value;
                OnPropertyChanged();
            }
        }

        private DelegateCommand _applyUpdateVersionCommand;

        public DelegateCommand ApplyUpdateVersionCommand
        {
            get => _applyUpdateVersionCommand;
            set
            {
                if (Equals(_applyUpdateVersionCommand, value)) return;
                _applyUpdateVersionCommand = value;
                OnPropertyChanged();
            }
        }

        private DelegateCommand _applyUpdateVersionWholeOrgCommand;

        public DelegateCommand ApplyUpdateVersionWholeOrgCommand
        {
            get => _applyUpdateVersionWholeOrgCommand;
            set
            {
                if (Equals(_applyUpdateVersionWholeOrgCommand, value)) return;
                _applyUpdateVersionWholeOrgCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Client type chosen in the version dialog, used to match contacts at send time; it is
        /// separate from SelectedClientType, which only filters the list.
        /// </summary>
        private ClientType _selectedClientTypeToBeUpgraded;

        /// <summary>
        /// Re-entrancy guard for both apply commands, and also read by their CanExecute checks.
        /// </summary>
        private bool _executing;

        private ICommand _resetCommand;

        public ICommand ResetCommand
        {
            get => _resetCommand;
            set
            {
                if (Equals(_resetCommand, value)) return;
                _resetCommand = value;
                OnPropertyChanged();
            }
        }

        private bool _isBusyTab;

        public bool IsBusyTab
        {
            get => _isBusyTab;
            private set
            {
                if (_isBusyTab == value) return;
                _isBusyTab = value;
                OnPropertyChanged();
            }
        }

        private bool _isBusyBackground;

        public bool IsBusyBackground
        {
            get => _isBusyBackground;
            private set
            {
                if (_isBusyBackground == value) return;
                _isBusyBackground = value;
                OnPropertyChanged();
            }
        }

        private string _pathOfExeFileToUpgrade;

        public string PathOfExeFileToUpgrade
        {
            get => _pathOfExeFileToUpgrade;
            set
            {
                if (string.Equals(_pathOfExeFileToUpgrade, value, StringComparison.Ordinal)) return;
                _pathOfExeFileToUpgrade = value;
                OnPropertyChanged();
            }
        }

        private DelegateCommand<object> _openVersionWindowCommand;

        public DelegateCommand<object> OpenVersionWindowCommand
        {
            get => _openVersionWindowCommand;
            set
            {
                if (Equals(_openVersionWindowCommand, value)) return;
                _openVersionWindowCommand = value;
                OnPropertyChanged();
            }
        }

        private DelegateCommand _clearSearchNameTextCommand;

        public DelegateCommand ClearSearchNameTextCommand
        {
            get => _clearSearchNameTextCommand;
            set
            {
                if (Equals(_clearSearchNameTextCommand, value)) return;
                _clearSearchNameTextCommand = value;
                OnPropertyChanged();
            }
        }

        public ClientType SelectedClientType
        {
            get => _selectedClientType;
            set
            {
                if (_selectedClientType == value)
                    return;
                _selectedClientType = value;
                OnPropertyChanged();
            }
        }

        private string _selectedClientTypeAndVersion;

        private bool _isShowOfflineContacts;
        private ClientType _selectedClientType;

        public string SelectedClientTypeAndVersion
        {
            get => _selectedClientTypeAndVersion;
            set
            {
                if (string.Equals(_selectedClientTypeAndVersion, value, StringComparison.Ordinal)) return;
                _selectedClientTypeAndVersion = value;
                OnPropertyChanged();
            }
        }

        public bool IsShowOfflineContacts
        {
            get => _isShowOfflineContacts;
            set
            {
                if (_isShowOfflineContacts == value) return;
                _isShowOfflineContacts = value;
                OnPropertyChanged();
            }
        }

        #endregion Property

        public IManageTabsContainerVM ContainerVM { get; }

        /// <summary>
        /// Every path that refreshes the tab after startup (the Reset command, later retrieval
        /// signals, Init's finally) goes through this wrapper around ResetUI, built with a 750 ms
        /// span.
        /// </summary>
        private readonly MethodThrottleWrapper _resetUiThrottle;

        public ManageVersionsTabViewModel(IManageTabsContainerVM container, IPTXService ptxService, CancellationToken containerCancellationToken)
        {
            _cancellation = containerCancellationToken;
            ContainerVM = container;
            IsShowOfflineContacts = true;
            SelectedClientType = ClientType.None;
            _ptxService = ptxService;
            // FilterContacts is likewise wrapped with a 500 ms span, and all filter triggers below
            // share that one wrapper.
            _resetUiThrottle = new MethodThrottleWrapper(ResetUI, TimeSpan.FromMilliseconds(750), true);
            var filterRequest = new MethodThrottleWrapper(FilterContacts, TimeSpan.FromMilliseconds(500), true);
            this.OnPropertyChanges(t => t.SearchString)
                .Subscribe(s =>
                {
                    // Search and offline-toggle changes refilter only after contact retrieval has
                    // finished; before that, ResetUI fills the list from the full contact set.
                    if (ContainerVM.RetrieveContactDataTask.IsCompleted)
                        filterRequest.Call();
                });
            // Unlike the other triggers, a client type change refilters without checking whether
            // retrieval has finished.
            this.OnPropertyChanges(t => t.SelectedClientType)
                .Subscribe(s => { filterRequest.Call(); });
            this.OnPropertyChanges(t => t.IsShowOfflineContacts)
                .Subscribe(s =>
                {
                    if (ContainerVM.RetrieveContactDataTask.IsCompleted)
                        filterRequest.Call();
                });
            OpenVersionWindowCommand = new DelegateCommand<object>(OpenVersionWindowExec);
            ClearSearchNameTextCommand = new DelegateCommand(() => { SearchString = string.Empty; });
            // Prism re-runs the CanExecute check whenever the observed path or selection count
            // raises a change notification.
            ApplyUpdateVersionCommand =
                new DelegateCommand(ApplyUpdateVersionExec, ApplyUpdateVersionCanExec)
                    .ObservesProperty(() => PathOfExeFileToUpgrade)
                    .ObservesProperty(() => MyContactsToUpdate.Count);
            ApplyUpdateVersionWholeOrgCommand =
                new DelegateCommand(ApplyUpdateVersionWholeOrgExec, ApplyUpdateVersionWholeOrgCanExec)
                    .ObservesProperty(() => PathOfExeFileToUpgrade);
            ResetCommand = new DelegateCommand(_resetUiThrottle.Call);

            // Started through RunInBackground, so the constructor returns before any contacts are
            // loaded.
            Init().RunInBackground();
            // Adding contacts to the selection refilters so that they drop out of
            // AvailableContacts.
            MyContactsToUpdate.Added()
                .Subscribe(c =>
                {
                    if (ContainerVM.RetrieveContactDataTask.IsCompleted)
                        filterRequest.Call();
                });
        }
        /// <summary>
        /// Loops until contact retrieval ends or cancellation is requested. The first retrieval
        /// signal fills the tab and switches from IsBusyTab to IsBusyBackground; later signals only
        /// request a reset. Errors, including cancellation, are logged and not rethrown, and the
        /// finally block always clears the background flag and requests a final reset.
        /// </summary>
        async Task Init()
        {
            IsBusyTab = true;
            try
            {
                while (true)
                {
                    int eventThatSignaledIndex = 0;
                    await Task.Run(() =>
                    {
                        // Blocks a pool thread, not the caller, for up to 10 seconds; index 0 is a
                        // retrieval signal, 1 is cancellation.
                        eventThatSignaledIndex = WaitHandle.WaitAny(new[]
                        {
                            ContainerVM.OngoingRetrieveContactData, _cancellation.WaitHandle
                        },
                            TimeSpan.FromSeconds(10));
                        return;

                    }, _cancellation);

                    if (eventThatSignaledIndex == 1)
                        throw new OperationCanceledException(_cancellation);


                    if (_cancellation.IsCancellationRequested) _cancellation.ThrowIfCancellationRequested();


                    // 0x00000102 equals WaitHandle.WaitTimeout, which WaitAny returns when 10
                    // seconds pass with no signal; a timeout or a completed retrieval task ends
                    // the loop.
                    if (eventThatSignaledIndex == 0x00000102 || ContainerVM.RetrieveContactDataTask.IsCompleted)
                        break;

                    // The event is reset before handling, so the next pass waits for a new signal
                    // rather than seeing this one again.
                    ContainerVM.OngoingRetrieveContactData.Reset();
                    // IsBusyTab is true only until the first fill, because ResetUI clears it; so
                    // this branch runs the full first fill once and later passes take the reset
                    // path.
                    if (IsBusyTab)
                    {
                        await LocalInitTabData();
                        IsBusyBackground = true;
                    }
                    else
                    {
                        _resetUiThrottle.Call();
                    }
                }
                // Awaiting the finished task surfaces any retrieval exception, which the catch
                // below logs.
                await ContainerVM.RetrieveContactDataTask.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                LoggerHelper.Error("init error, ", e);
            }
            finally
            {
                IsBusyBackground = false;
                _resetUiThrottle.Call();
            }
        }

        /// <summary>
        /// Acts only when the command parameter is a WPF DependencyObject, which is used to find
        /// the owning window. If the dialog reports an invalid path, the earlier choices are left
        /// unchanged.
        /// </summary>
        private void OpenVersionWindowExec(object o)
        {
            if (o is DependencyObject fe)
            {
                Window owner = Window.GetWindow(fe);
                var versionWindow = new VersionWindow(SelectedClientType, true)
                {
                    Owner = owner
                };
                versionWindow.ShowDialog();
                if (!versionWindow.IsValidPath) return;
                _clientVersionToUpgrade = versionWindow.Version;
                _clientVersionCodeToUpgrade = versionWindow.VersionCodeToUpgrade;
                PathOfExeFileToUpgrade = versionWindow.Path;
                _selectedClientTypeToBeUpgraded = versionWindow.SelectedClientTypeToBeUpgraded;
                // For AirADM with a non-negative code, the label shows the code: an AirADM choice
                // with code 42 gives the AirADM friendly name followed by ", 42". Otherwise it
                // shows the Version.
                bool isSetupAAR = (versionWindow.SelectedClientTypeToBeUpgraded == ClientType.AirADM)
                                  && versionWindow.VersionCodeToUpgrade >= 0;
                SelectedClientTypeAndVersion = $"{versionWindow.SelectedClientTypeToBeUpgraded.FriendlyString()}, {(isSetupAAR ? _clientVersionCodeToUpgrade.ToString() : _clientVersionToUpgrade.ToString())}";
            }
        }

        private async Task LocalInitTabData()
        {
            // Yielding makes the caller's await return before the UI reset is queued.
            await Task.Yield();
            ResetUI();
        }
        /// <summary>
        /// Restores the default filters and clears the selection on the UI thread. When the search
        /// box is already empty, setting it to empty raises no change, so the list is refilled here
        /// from all organization contacts. Otherwise clearing the search text raises a change whose
        /// subscription refilters.
        /// </summary>
        private void ResetUI()
        {
            OnUiThreadAsync(() => 
            {
                IsShowOfflineContacts = true;
                SelectedClientType = ClientType.None;
                MyContactsToUpdate.Clear();
                if (string.IsNullOrEmpty(SearchString))
                {
                    var allOrgContact = ContainerVM.AllOrgIxnenixContacts.ToList();
                    allOrgContact.Sort();
                    try { AvailableContacts.ReplaceRange(allOrgContact); }
                    catch (Exception e)
                    {
                        LoggerHelper.Error(e);
                    }
                }
                SearchString = string.Empty;

                // Cleared inside the queued UI delegate, so the tab stays busy until the delegate
                // runs.
                IsBusyTab = false;
            });
        }

        /// <summary>
        /// Rebuilds AvailableContacts from all organization contacts, minus the current selection,
        /// passing every filter, sorted by the contacts' default ordering. Exceptions from
        /// ReplaceRange are logged rather than thrown.
        /// </summary>
        private void FilterContacts()
        {
            var availableContacts = ContainerVM.AllOrgIxnenixContacts
                .Except(MyContactsToUpdate)
               .Where(FilterByAll)
               .ToList();
            availableContacts.Sort();
            try { AvailableContacts.ReplaceRange(availableContacts); }
            catch (Exception e)
            {
                LoggerHelper.Error(e);
            }
        }

        /// <summary>
        /// ClientType.None matches any contact; an AirADM filter also matches Android contacts of
        /// any client type.
        /// </summary>
        private bool FilterByType(IIxnenixContact c) => (SelectedClientType.Equals(ClientType.None) || SelectedClientType.Equals(c.ClientType)) || (SelectedClientType == ClientType.AirADM && c.IsAndroid);


        private bool FilterByState(IIxnenixContact c) => IsShowOfflineContacts || c.State != IprsHandler.UserState.Disconnected;


        /// <summary>
        /// Case-insensitive substring match on any of the listed fields; a null phone number or
        /// client version gives null, which compares false, so that field simply does not match.
        /// </summary>
        private bool FilterByString(IIxnenixContact c) => string.IsNullOrWhiteSpace(SearchString)
                                                   || c.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0
                                                   || c.PhoneNumber?.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0
                                                   || c.ClientVersion?.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0
                                                   || c.ClientType.FriendlyString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0
                                                   || c.OsType.FriendlyString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0
                                                   || c.State.FriendlyString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0;

        private bool FilterByAll(IIxnenixContact contact)
        {
            return FilterByString(contact) && FilterByType(contact) && FilterByState(contact);
        }

        private bool ApplyUpdateVersionCanExec()
        {
            return !_executing && MyContactsToUpdate.Any() && !string.IsNullOrEmpty(PathOfExeFileToUpgrade);
        }

        private bool ApplyUpdateVersionWholeOrgCanExec()
        {
            return !_executing && !string.IsNullOrEmpty(PathOfExeFileToUpgrade);
        }

        private void ApplyUpdateVersionWholeOrgExec()
        {
            if (_executing) return;
            _executing = true;
            // For the whole organization, an AAR setup is decided by the version code alone, not
            // by any contact's client type or OS.
            bool isSetupAAR = _clientVersionCodeToUpgrade >= 0;
            // The organization id is cast to ulong and sent in place of a contact number.
            _ptxService.SendUpgradeVersion((ulong)ContainerVM.OrganizationId, _clientVersionToUpgrade, _clientVersionCodeToUpgrade, isSetupAAR, PathOfExeFileToUpgrade);
            _executing = false;
            UserInteractionHelper.NotifyUser("UpgradeVersionApplyVersionSuccess_Msg".Localize(), "UpgradeVersionApplySuccess_Title".Localize());
        }

        /// <summary>
        /// Sorts selected contacts into three groups: 1 = client type matches and contact is
        /// online, 2 = matches but disconnected, 3 = no match. Groups 1 and 2 are both sent the
        /// upgrade; group 3 is never sent anything. A contact whose phone number does not parse as
        /// ulong is skipped without notice.
        /// </summary>
        private void ApplyUpdateVersionExec()
        {
            if (_executing) return;
            _executing = true;
            var result = MyContactsToUpdate.GroupBy(contact =>
            {
                if (IsSetupMatchTarget(contact.ClientType, contact.OsType, _selectedClientTypeToBeUpgraded))
                {
                    if (contact.State != IprsHandler.UserState.Disconnected) return 1;
                    return 2;
                }
                return 3;
            }).ToDictionary(x => x.Key, x => x.ToList());
            //matched target and online
            if (result.ContainsKey(1))
                result[1].ForEach(c =>
                {
                    if (ulong.TryParse(c.PhoneNumber, out var remotePN))
                    {
                        // A contact gets the AAR flag when it is AirADM or Android and the dialog
                        // supplied a non-negative version code.
                        bool isSetupAAR = (c.ClientType == ClientType.AirADM || c.OsType == OsType.Android)
                                          && _clientVersionCodeToUpgrade >= 0;
                        _ptxService.SendUpgradeVersion(remotePN, _clientVersionToUpgrade,
                            _clientVersionCodeToUpgrade, isSetupAAR, PathOfExeFileToUpgrade);
                    }
                });
            //matched target but offline
            if (result.ContainsKey(2))
                result[2].ForEach(c =>
                {
                    if (ulong.TryParse(c.PhoneNumber, out var remotePN))
                    {
                        bool isSetupAAR = (c.ClientType == ClientType.AirADM || c.OsType == OsType.Android)
                                          && _clientVersionCodeToUpgrade >= 0;
                        _ptxService.SendUpgradeVersion(remotePN, _clientVersionToUpgrade,
                            _clientVersionCodeToUpgrade, isSetupAAR, PathOfExeFileToUpgrade);
                    }
                });


            _executing = false;
            // Up to three messages can appear together: success for online matches, an info list
            // of offline contact names, and an error list of mismatched names.
            if (result.ContainsKey(1))
                UserInteractionHelper.NotifyUser("UpgradeVersionApplyVersionSuccess_Msg".Localize(), "UpgradeVersionApplySuccess_Title".Localize());
            if (result.ContainsKey(2))
                UserInteractionHelper.ShowInfoMessageAsync("UpgradeVersionApplyVersionWarn_OfflineCause_Msg".Localize()
                                                            + Environment.NewLine + Environment.NewLine
                                                           + string.Join(", ", result[2].Select(c => c.Name)), "UpgradeVersionApplySuccess_Title".Localize());
            if (result.ContainsKey(3))
                UserInteractionHelper.ShowInfoMessageAsync("UpgradeVersionApplyVersionFailure_ClientTypeCause_Msg".Localize()
                                                           + Environment.NewLine + Environment.NewLine
                                                           + string.Join(", ", result[3].Select(c => c.Name)), "UpgradeVersionApplyFailure_Title".Localize(), UserMessageOption.Error);
        }

        /// <summary>
        /// Equal types always match. Different types still match when the target runs Android and
        /// the setup is AirADM, or when neither side is AirLAN. For example, an AirLAN target with
        /// an AirADM setup on a non-Android OS does not match.
        /// </summary>
        private bool IsSetupMatchTarget(ClientType targetApplicationType, OsType targetOsType, ClientType setupType)
        {
            if (targetApplicationType != setupType)
            {
                return targetOsType == OsType.Android && setupType == ClientType.AirADM
                       || targetApplicationType != ClientType.AirLAN && setupType != ClientType.AirLAN;
            }
            return true;
        }
    }
}
