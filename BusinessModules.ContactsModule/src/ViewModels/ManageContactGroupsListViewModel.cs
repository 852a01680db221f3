/*
 * Lets the user edit which groups a managed contact belongs to: organization groups, or OCL groups
 * when the constructor flag is set. At construction a background load waits for the container's
 * data, then fetches the full group list and the contact's current groups in parallel. ResetUI
 * copies that baseline into MyGroups and AvailableGroups on the UI thread. Edits are compared with
 * the baseline to enable Apply and Reset. Apply sends mute updates, then removals, then additions,
 * and stops at the first failure. Each confirmed step moves the baseline, so the closing ResetUI
 * shows what the service accepted.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Infrastructure.Common.Helpers.NotificationHelper;


namespace BusinessModules.ContactsModule.ViewModels
{
    internal class ManageContactGroupsListViewModel : BaseViewModel, IManagedCotnactTabVM, INotifyPropertyChanged
    {
        /// <summary>
        /// Service used for every group read and write in this view model.
        /// </summary>
        private readonly IITOService _ixnenix;
        /// <summary>
        /// True while ApplyCommandExec runs, so CanApplyExe reports false and Apply cannot start a
        /// second time.
        /// </summary>
        private bool _applying;
        /// <summary>
        /// Optional preloaded organization groups with a task that is awaited before the data is
        /// copied; when data is null the list is fetched from the service instead.
        /// </summary>
        private readonly (IEnumerable<IIxnenixGroup> data, Task<bool> isTask) _groupData;
        /// <summary>
        /// Same as the field above for OCL groups, read only when IsOclGroups is set.
        /// </summary>
        private readonly (IEnumerable<IIxnenixGroup> data, Task<bool> isTask) _oclGroupData;
        /// <summary>
        /// Every selectable group; AvailableGroups is built from this list minus the groups in
        /// MyGroups.
        /// </summary>
        private List<IIxnenixGroup> _allOrgGroupList = new List<IIxnenixGroup>();
        /// <summary>
        /// Baseline membership, first loaded from the service and then changed by each successful
        /// Remove or Add, so after a partial apply it matches the service.
        /// </summary>
        private List<IIxnenixGroup> _initialMyGroups = new List<IIxnenixGroup>();
        /// <summary>
        /// Baseline mute flag per group id, filled only for non-OCL groups and read by
        /// ChangesMadeInUI, ResetUI and ApplyCommandExec.
        /// </summary>
        private readonly Dictionary<ulong, bool> _initialIsMicMuted = new Dictionary<ulong, bool>();
        /// <summary>
        /// Cancelled and replaced on every rebuild, so groups that have left MyGroups stop
        /// triggering Reset re-evaluation.
        /// </summary>
        private CancellationTokenSource _ctsGroupIsMicMuted;

        /// <summary>
        /// Groups the contact belongs to in the edited, not yet applied, state.
        /// </summary>
        public ObservableCollection<IIxnenixGroup> MyGroups { get; } = new ObservableCollection<IIxnenixGroup>();

        /// <summary>
        /// Groups not in MyGroups that also pass the current search filter.
        /// </summary>
        public ObservableCollection<IIxnenixGroup> AvailableGroups { get; } = new ObservableCollection<IIxnenixGroup>();

        private string _searchString;
        public string SearchString
        {
            get => _searchString;
            set
            {
                // An identical string returns early, so no change notification is raised and the
                // list is not filtered again.
                if (string.Equals(_searchString, value, StringComparison.Ordinal))
                {
                    return;
                }
                _searchString = value;
                OnPropertyChanged(nameof(SearchString));
            }
        }

        private DelegateCommand _applyCommand;
        public DelegateCommand ApplyCommand
        {
            get => _applyCommand;
            set
            {
                if (Equals(_applyCommand, value))
                {
                    return;
                }
                _applyCommand = value;
                OnPropertyChanged(nameof(ApplyCommand));
            }
        }

        private DelegateCommand _resetCommand;
        public DelegateCommand ResetCommand
        {
            get => _resetCommand;
            set
            {
                if (Equals(_resetCommand, value))
                {
                    return;
                }
                _resetCommand = value;
                OnPropertyChanged(nameof(ResetCommand));
            }
        }

        private DelegateCommand _clearSearchNameTextCommand;
        public DelegateCommand ClearSearchNameTextCommand
        {
            get => _clearSearchNameTextCommand;
            set
            {
                if (Equals(_clearSearchNameTextCommand, value))
                {
                    return;
                }
                _clearSearchNameTextCommand = value;
                OnPropertyChanged(nameof(ClearSearchNameTextCommand));
            }
        }

        public IDispatcherInformationService DispatchInfo { get; }

        public string TabHeader { get; }

        private bool _isBusyTab;
        public bool IsBusyTab
        {
            get => _isBusyTab;
            private set
            {
                if (_isBusyTab == value)
                {
                    return;
                }
                _isBusyTab = value;
                OnPropertyChanged(nameof(IsBusyTab));
            }
        }

        private bool _isOclGroups;
        public bool IsOclGroups
        {
            get => _isOclGroups;
            set
            {
                if (_isOclGroups == value)
                {
                    return;
                }
                _isOclGroups = value;
                OnPropertyChanged(nameof(IsOclGroups));
            }
        }

        public IManagedContactTabsContainerVM ContainerVM { get; }

        /// <summary>
        /// groupData and oclGroupData may carry preloaded lists; only the one matching isOclGroups
        /// is read during loading.
        /// </summary>
        public ManageContactGroupsListViewModel(IManagedContactTabsContainerVM container,
            IITOService ixnenix,
            IDispatcherInformationService dispatchInfo,
            (IEnumerable<IIxnenixGroup> data, Task<bool> isTask) groupData,
            (IEnumerable<IIxnenixGroup> data, Task<bool> isTask) oclGroupData,
            bool isOclGroups)
        {
            _ixnenix = ixnenix;
            IsOclGroups = isOclGroups;
            ContainerVM = container;
            DispatchInfo = dispatchInfo;
            _groupData = groupData;
            _oclGroupData = oclGroupData;

            TabHeader = isOclGroups ? "ManageContactOclGroupsTabHeader_Lbl".Localize() : "Groups_Lbl".Localize();

            // Every change to SearchString rebuilds AvailableGroups through
            // FilterAvailableBySearchString.
            this.OnPropertyChanges(t => t.SearchString)
                .Subscribe(FilterAvailableBySearchString);


            // Membership changes re-evaluate Reset, and CanResetUI in turn re-evaluates Apply.
            MyGroups.Added().Subscribe(_ => ResetCommand.RaiseCanExecuteChanged());
            MyGroups.Removed().Subscribe(_ => ResetCommand.RaiseCanExecuteChanged());

            ClearSearchNameTextCommand = new DelegateCommand(() =>
            {
                SearchString = string.Empty;
            });

            // Commands are created before Init starts, because ResetUI raises CanExecuteChanged on
            // them.
            ApplyCommand = new DelegateCommand(ApplyCommandExec, CanApplyExe);
            ResetCommand = new DelegateCommand(ResetUI, CanResetUI);

            // Started without awaiting, so the constructor returns before any data exists;
            // IsBusyTab stays true until ResetUI clears it.
            Init().RunInBackground();
        }

        private async Task Init()
        {
            IsBusyTab = true;
            try
            {
                // IXNENIX data loads only after the container has retrieved its own data and reported
                // success. Otherwise the lists stay empty.
                if (await ContainerVM.RetrieveDataTask.ConfigureAwait(false))
                {
                    await RetrieveIxnenixDataAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(IsOclGroups ? "manage contact organization contact group- list init error, " : "manage contact group- list init error, ", ex);
            }
            finally
            {
                // Runs on success, on an exception and when the container reports failure, so the
                // busy flag is always cleared and the lists show whatever baseline was loaded,
                // possibly empty.
                ResetUI();
            }
        }

        private async Task RetrieveIxnenixDataAsync()
        {
            // Both fetches run on the thread pool at the same time, and each writes only its own
            // fields.
            var retrieveOrgGroupsTask = Task.Run(async () =>
            {
                if (IsOclGroups)
                {
                    if (_oclGroupData.data != null)
                    {
                        // Awaited so the preloaded enumerable is complete before it is copied; the
                        // task's bool result is not checked.
                        await _oclGroupData.isTask;
                        _allOrgGroupList = _oclGroupData.data.ToList();
                    }
                    else
                    {
                        _allOrgGroupList = await _ixnenix.GetOclGroupsAsync(ContainerVM.IxnenixManagedContact.OrganizationId.ToString()).ConfigureAwait(false);
                    }
                }
                else
                {
                    if (_groupData.data != null)
                    {
                        await _groupData.isTask;
                        _allOrgGroupList = _groupData.data.ToList();
                    }
                    else
                    {
                        _allOrgGroupList = await _ixnenix.GetOrganizationGroupsAsync(ContainerVM.IxnenixManagedContact.OrganizationId.ToString()).ConfigureAwait(false);
                    }
                }
            });
            var retrieveContactGroupsTask = Task.Run(async () =>
            {
                // OCL mode reads subscriber contact list groups, otherwise ordinary contact
                // groups, both keyed by the contact id.
                _initialMyGroups = IsOclGroups ?
                     await _ixnenix.GetSubscriberContactListGroupsAsync(ContainerVM.IxnenixManagedContact.Id).ConfigureAwait(false) :
                     await _ixnenix.GetContactGroupsAsync(ContainerVM.IxnenixManagedContact.Id).ConfigureAwait(false);
                if (!IsOclGroups)
                {
                    // Each group's mute flag is recorded by id; Dictionary.Add throws if the same
                    // id appears twice, and that exception reaches the catch below.
                    _initialMyGroups.ForEach(g => _initialIsMicMuted.Add(g.Id, g.IsMicMutedManagedContactInGroup));
                }
            });

            try
            {
                // If either task throws, the exception surfaces here; fields already assigned by
                // the other task keep their values.
                await Task.WhenAll(retrieveOrgGroupsTask, retrieveContactGroupsTask).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var errorTitle = IsOclGroups ? "ocl " : "";
                LoggerHelper.Error($"can't manage {ContainerVM.IxnenixManagedContact.Name}'s {errorTitle}group-list, error retrieve IXNENIX data ", ex);
                LoggerHelper.Error($"{ex.Message} failed to load {errorTitle}groups from IXNENIX");
                UserInteractionHelper.ShowInfoMessageAsync(
                    IsOclGroups ? "ManageContactLoadOclGroupsError_Msg".Localize() : "ManageContactLoadGroupsError_Msg".Localize(),
                    "ManageContactLoadError_Title".Localize());
            }
        }

        private bool CanApplyExe()
        {
            // Apply needs a real difference from the baseline and no apply in progress.
            return !_applying && ChangesMadeInUI();
        }

        private bool CanResetUI()
        {
            // Refreshing Apply here keeps both buttons in step, because every membership or mute
            // change raises Reset.
            ApplyCommand.RaiseCanExecuteChanged();
            return ChangesMadeInUI();
        }

        private bool ChangesMadeInUI()
        {
            // Counts are compared first, then each current group is looked up in the baseline.
            // Example: baseline {A,B} and current {A,C} have equal counts, but C is missing, so
            // the result is true.
            var isListsDiff = _initialMyGroups.Count != MyGroups.Count || !MyGroups.All(_initialMyGroups.Contains);

            if (IsOclGroups)
            {
                return isListsDiff;
            }

            if (isListsDiff)
            {
                return true;
            }

            // For non-OCL groups, a changed mute flag also counts as a change. A baseline group
            // absent from MyGroups would give null here, but that case has already returned
            // through isListsDiff.
            foreach (var initialMyGroupPair in _initialIsMicMuted)
            {
                bool? currentIsMicMutedValue = MyGroups.FirstOrDefault(g => g.Id == initialMyGroupPair.Key)?.IsMicMutedManagedContactInGroup;
                var initialIsMicMutedValue = initialMyGroupPair.Value;
                if (currentIsMicMutedValue != initialIsMicMutedValue)
                {
                    return true;
                }
            }

            return false;
        }

        private void ResetUI()
        {
            // Marshalled to the UI thread because Init calls this from a background continuation
            // and the collections are bound to the view.
            OnUiThreadAsync(() =>
            {
                // Puts every group object's mute flag back to its baseline value, undoing toggles
                // that were not applied.
                _initialIsMicMuted.ForEach(initialMyGroupPair =>
                {
                    var group = _initialMyGroups.FirstOrDefault(g => g.Id == initialMyGroupPair.Key);
                    if (group != null)
                    {
                        group.IsMicMutedManagedContactInGroup = initialMyGroupPair.Value;
                    }
                });

                MyGroups.Clear();
                AvailableGroups.Clear();

                MyGroups.AddRange(_initialMyGroups);
                // Except uses the groups' default equality, the same comparison used by
                // ChangesMadeInUI.
                AvailableGroups.AddRange(_allOrgGroupList.Except(_initialMyGroups));

                // Must follow the rebuild of MyGroups so that exactly the current groups are
                // watched.
                SubscribeOnGroupIsMicMutedChanged();

                ResetCommand.RaiseCanExecuteChanged();
                // Clearing a non-empty search runs the filter again, which rebuilds
                // AvailableGroups in the same way.
                SearchString = string.Empty;
                IsBusyTab = false;
            });
        }

        private void SubscribeOnGroupIsMicMutedChanged()
        {
            _ctsGroupIsMicMuted?.Cancel();
            _ctsGroupIsMicMuted = new CancellationTokenSource();
            foreach (var group in MyGroups)
            {
                // Each group's mute flag change re-evaluates Reset (and so Apply) until the token
                // is cancelled by the next rebuild.
                group.OnPropertyChanges(g => g.IsMicMutedManagedContactInGroup)
                    .Subscribe(OnGroupIsMicMutedChanged, _ctsGroupIsMicMuted.Token);
            }
        }

        private void OnGroupIsMicMutedChanged(bool b)
        {
            ResetCommand.RaiseCanExecuteChanged();
        }

        private void FilterAvailableBySearchString(string s)
        {
            // Starts from the full list minus current MyGroups, so groups moved into MyGroups but
            // not yet applied stay hidden.
            var list = _allOrgGroupList.Except(MyGroups);
            AvailableGroups.Clear();
            AvailableGroups.AddRange(list.Where(GroupFilter));
        }

        private bool GroupFilter(IIxnenixGroup arg)
        {
            // Blank or whitespace search matches everything. Matching is a case-insensitive
            // substring test; for example, in OCL mode "5" matches a group with MemberCount 15
            // even if its name has no 5.
            if (string.IsNullOrWhiteSpace(SearchString))
            {
                return true;
            }

            //If OCL search in Name+MemberCount, Else Search in Name+Type
            return IsOclGroups
                ? arg.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                    arg.MemberCount.ToString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0
                : arg.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                    arg.Type.FriendlyString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Steps run in order: mute updates, removals, additions. A failed step skips all later
        /// ones, and exceptions are caught here because the method is async void.
        /// </summary>
        private async void ApplyCommandExec()
        {
            _applying = true;

            try
            {
                IsBusyTab = true;

                // Computed before any call, because successful Adds and Removes change
                // _initialMyGroups.
                var toAdd = MyGroups.Except(_initialMyGroups).ToList();

                var isSuccess = true;
                if (!IsOclGroups)
                {
                    // Iterates over a copy because confirmed updates are written back into the
                    // same dictionary.
                    foreach (var initialMyGroupPair in _initialIsMicMuted.ToList())
                    {

                        var initialMyGroup = MyGroups.FirstOrDefault(n => n.Id == initialMyGroupPair.Key);
                        // Only groups still in MyGroups whose flag differs from the baseline are
                        // sent; groups being removed skip the update.
                        if (initialMyGroup != null && initialMyGroup.IsMicMutedManagedContactInGroup != initialMyGroupPair.Value)
                        {
                            isSuccess = await Update(initialMyGroup);
                            if (!isSuccess)
                            {
                                break;
                            }
                            // Records each confirmed update at once, so it survives a later
                            // failure and ResetUI does not revert it.
                            _initialIsMicMuted[initialMyGroupPair.Key] = initialMyGroup.IsMicMutedManagedContactInGroup;
                        }
                    }
                }

                var toRemove = _initialMyGroups.Except(MyGroups).ToList();

                if (isSuccess)
                {
                    foreach (var group in toRemove)
                    {
                        isSuccess = await Remove(group);
                        if (!isSuccess)
                        {
                            break;
                        }
                        // The local member count follows the confirmed removal, for example 10
                        // becomes 9.
                        group.MemberCount--;
                    }
                }

                if (isSuccess)
                {
                    foreach (var group in toAdd)
                    {
                        // Add sends the group's current mute flag, so a newly joined group needs
                        // no separate Update.
                        isSuccess = await Add(group);
                        if (!isSuccess)
                        {
                            break;
                        }
                        group.MemberCount++;
                    }
                }

                if (isSuccess)
                {
                    // The success message appears only if every update, removal and addition
                    // succeeded.
                    UserInteractionHelper.NotifyUser(
                            IsOclGroups ? "ManageContactApplyOclGroupsSuccess_Msg".Localize() : "ManageContactApplyGroupsSuccess_Msg".Localize(),
                            "ApplySuccess_Title".Localize(), UserNotifyIcon.Success);

                    if (!IsOclGroups)
                    {
                        // The mute baseline is rebuilt from MyGroups only when every step
                        // succeeded. After a partial failure only the confirmed mute updates are
                        // kept, so ResetUI rolls the other flags back to their previous values.
                        _initialIsMicMuted.Clear();
                        MyGroups.ForEach(o => _initialIsMicMuted.Add(o.Id, o.IsMicMutedManagedContactInGroup));
                    }
                }
            }
            catch (Exception)
            {
                LoggerHelper.Error($"applaying failed");
                UserInteractionHelper.ShowInfoMessageAsync(IsOclGroups ? "ManageContactApplyOclGroupsError_Msg".Localize() : "ManageContactApplyGroupsError_Msg".Localize(), "ManageContactApplyError_Title".Localize());
            }
            finally
            {
                // Rebuilds the lists from the baseline that the successful calls have updated, so
                // after a failure the UI shows what the service accepted.
                ResetUI();
                // Cleared after ResetUI is queued, which lets Apply be enabled again.
                _applying = false;
            }
        }

        private async Task<bool> Remove(IIxnenixGroup group)
        {
            try
            {
                var contactId = ContainerVM.IxnenixManagedContact.Id.ToString();
                var groupId = group.Id.ToString();
                // Contact and group ids are sent as strings.
                var isSuccess = await _ixnenix.RemoveSubscriberFromGroupAsync(groupId, contactId);

                if (isSuccess)
                {
                    // Keeps the baseline in step with the service after each confirmed removal.
                    _initialMyGroups.Remove(group);
                }
                else
                {
                    LoggerHelper.Error($"RemoveSubscriberFromGroupAsync failed contact={contactId}, {(IsOclGroups ? "ocl " : "")}group={groupId}");
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error($"remove {(IsOclGroups ? "ocl " : "")}group error", ex);
                UserInteractionHelper.ShowInfoMessageAsync(IsOclGroups ? "ManageContactRemoveOclGroupError_Msg".Localize() : "ManageContactRemoveGroupError_Msg".Localize(),
                    IsOclGroups ? "ManageContactRemoveOclGroupError_Title".Localize() : "ManageContactRemoveGroupError_Title".Localize());
                return false;
            }
        }

        private async Task<bool> Add(IIxnenixGroup group)
        {
            try
            {
                var contactId = ContainerVM.IxnenixManagedContact.Id.ToString();
                var groupId = group.Id.ToString();
                // The mute flag is sent as 1 when it equals true, otherwise 0.
                var isSuccess = await _ixnenix.AddSubscriberToGroupAsync(groupId, contactId, group.IsMicMutedManagedContactInGroup == true ? 1 : 0);

                if (isSuccess)
                {
                    // Keeps the baseline in step with the service after each confirmed addition.
                    _initialMyGroups.Add(group);
                }
                else
                {
                    LoggerHelper.Error($"AddSubscriberToGroupAsync failed contact={contactId}, {(IsOclGroups ? "ocl " : "")}group={groupId}");
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error($"add {(IsOclGroups ? "ocl " : "")}group error", ex);
                UserInteractionHelper.ShowInfoMessageAsync(IsOclGroups ? "ManageContactAddOclGroupError_Msg".Localize() : "ManageContactAddGroupError_Msg".Localize(),
                    IsOclGroups ? "ManageContactAddOclGroupError_Title".Localize() : "ManageContactAddGroupError_Title".Localize());
                return false;
            }
        }

        private async Task<bool> Update(IIxnenixGroup group)
        {
            try
            {
                var contactId = ContainerVM.IxnenixManagedContact.Id.ToString();
                var groupId = group.Id.ToString();
                // Changes only the mute flag on the service; the caller updates _initialIsMicMuted
                // when this returns true.
                var isSuccess = await _ixnenix.UpdateSubscriberToGroupAsync(groupId, contactId, group.IsMicMutedManagedContactInGroup == true ? 1 : 0);

                if (!isSuccess)
                {
                    LoggerHelper.Error($"UpdateSubscriberToGroupAsync failed contact={contactId}, group={groupId}, isMicMutedValue={group.IsMicMutedManagedContactInGroup}");
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                // Update is reached only for non-OCL groups, so no OCL variant of this message is
                // chosen.
                LoggerHelper.Error("update group error", ex);
                UserInteractionHelper.ShowInfoMessageAsync("ManageContactUpdateGroupError_Msg".Localize(), "ManageContactUpdateGroupError_Title".Localize());
                return false;
            }
        }
    }
}
