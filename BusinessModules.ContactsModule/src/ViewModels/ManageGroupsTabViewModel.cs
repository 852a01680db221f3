/*
 * Lists an organization's groups, or its OCL groups as chosen by the constructor flag, filters
 * them by search text, and lets the user add, edit and delete them. The shared group collections
 * and their loading tasks live on the container view model. This class subscribes to their Added
 * and Removed notifications and rebuilds AvailableGroups through FilterGroups when the list or the
 * search text changes. The add and edit panels are separate AddOrUpdateGroupViewModel instances,
 * and the show commands close one before opening the other. Deletion asks for confirmation, calls
 * the service once per group, removes each deleted group from the container collection and reports
 * one combined result.
 */
#region Using Directives

using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Prism.Commands;
using Proxies.ProxyServices.IXNENIX.Local;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

#endregion Using Directives

namespace BusinessModules.ContactsModule.ViewModels
{
    public class ManageGroupsTabViewModel : BaseViewModel, IManageTabVM
    {
        /// <summary>
        /// Holds the shared group collections and retrieval tasks that this tab reads and removes
        /// from. It is set once in the constructor.
        /// </summary>
        public IManageTabsContainerVM ContainerVM { get; }

        #region private members

        /// <summary>
        /// Here the service is called only for deletion. It is also passed to every
        /// AddOrUpdateGroupViewModel this class creates.
        /// </summary>
        private readonly IITOService _ixnenix;
        /// <summary>
        /// Bound to the view's multi-selection. It is cleared on every search change, so a deletion
        /// only acts on groups selected after the latest filter.
        /// </summary>
        private ObservableCollection<IIxnenixGroup> selectedGroupsItems = new ObservableCollection<IIxnenixGroup>();
        private bool isBusyTab;
        /// <summary>
        /// Chooses which container collection, retrieval task, filter rules and localized messages
        /// are used.
        /// </summary>
        private bool isOclGroups;
        private string searchString;
        private DelegateCommand clearSearchNameTextCommand;
        private AddOrUpdateGroupViewModel addNewGroupDataContext;
        private AddOrUpdateGroupViewModel manageGroupDataContext;
        /// <summary>
        /// Name of the group when its edit panel was opened. DeleteGroupsAsyncExec compares deleted
        /// names against it to decide whether to close that panel.
        /// </summary>
        private string initialNameOfEditedGroup;

        #endregion private members

        #region public properties

        /// <summary>
        /// True while Init waits for the retrieval task and while DeleteGroupsAsyncExec runs its
        /// service calls. Only this class sets it.
        /// </summary>
        public bool IsBusyTab
        {
            get => isBusyTab;
            private set
            {
                if (isBusyTab == value)
                {
                    return;
                }
                isBusyTab = value;
                OnPropertyChanged(() => IsBusyTab);
            }
        }

        public bool IsOclGroups
        {
            get => isOclGroups;
            set
            {
                if (isOclGroups == value)
                {
                    return;
                }
                isOclGroups = value;
                OnPropertyChanged(() => IsOclGroups);
            }
        }

        /// <summary>
        /// group search text
        /// </summary>
        public string SearchString
        {
            get => searchString;
            set
            {
                // Ordinal comparison means only an exact text change raises the notification that
                // drives the filter subscription in the constructor.
                if (string.Equals(searchString, value, StringComparison.Ordinal))
                {
                    return;
                }
                searchString = value;
                OnPropertyChanged(() => SearchString);
            }
        }

        public ObservableCollection<IIxnenixGroup> SelectedGroupsItems
        {
            get => selectedGroupsItems;
            set
            {
                if (Equals(selectedGroupsItems, value))
                {
                    return;
                }
                selectedGroupsItems = value;
                OnPropertyChanged(() => SelectedGroupsItems);
            }
        }

        /// <summary>
        /// The filtered collection of groups for display
        /// </summary>
        public ObservableCollection<IIxnenixGroup> AvailableGroups { get; } = new ObservableCollection<IIxnenixGroup>();

        #endregion public properties

        #region DelegateCommands

        public DelegateCommand<object> ShowManageCommand { get; }
        public DelegateCommand CloseMangeGroupViewCommand { get; }
        public DelegateCommand ShowOrHideAddCommand { get; }

        public DelegateCommand ClearSearchNameTextCommand
        {
            get => clearSearchNameTextCommand;
            set
            {
                if (Equals(clearSearchNameTextCommand, value))
                {
                    return;
                }

                clearSearchNameTextCommand = value;
                OnPropertyChanged(() => ClearSearchNameTextCommand);
            }
        }

        public DelegateCommand<object> DeleteGroupsCommand { get; }

        #endregion DelegateCommands

        #region UI properties viewModels

        /// <summary>
        /// Created once in the constructor and reused. ShowOrHideAddExec clears its fields instead
        /// of replacing it.
        /// </summary>
        public AddOrUpdateGroupViewModel AddNewGroupDataContext
        {
            get => addNewGroupDataContext;
            set
            {
                if (Equals(addNewGroupDataContext, value))
                {
                    return;
                }
                addNewGroupDataContext = value;
                OnPropertyChanged(() => AddNewGroupDataContext);
            }
        }

        /// <summary>
        /// A new instance is created for each edit. It is null until the first edit, and
        /// CloseManageExe disposes the current one.
        /// </summary>
        public AddOrUpdateGroupViewModel ManageGroupDataContext
        {
            get => manageGroupDataContext;
            set
            {
                if (Equals(manageGroupDataContext, value))
                {
                    return;
                }
                manageGroupDataContext = value;
                OnPropertyChanged(() => ManageGroupDataContext);
            }
        }

        public string InitialNameOfEditedGroup
        {
            get => initialNameOfEditedGroup;
            set
            {
                if (string.Equals(initialNameOfEditedGroup, value, StringComparison.Ordinal))
                {
                    return;
                }
                initialNameOfEditedGroup = value;
                OnPropertyChanged(() => InitialNameOfEditedGroup);
            }
        }

        #endregion UI properties viewModels

        public ManageGroupsTabViewModel(IManageTabsContainerVM container, IITOService ixnenixService, bool isOclGroups)
        {
            _ixnenix = ixnenixService;
            IsOclGroups = isOclGroups;
            ContainerVM = container;

            // Each SearchString change first clears the selection, then rebuilds the filtered
            // list.
            NotificationHelper.OnPropertyChanges(this, t => t.SearchString).Subscribe(s =>
            {
                SelectedGroupsItems?.Clear();
                FilterGroups();
            });
            // Only the collection that matches the flag is watched. Added and Removed go to the
            // same handler, which ignores its list argument.
            if (isOclGroups)
            {
                ContainerVM.AllOrgIxnenixOclGroups.Added().Subscribe(RefreshAllOrgIxnenixGroups);
                ContainerVM.AllOrgIxnenixOclGroups.Removed().Subscribe(RefreshAllOrgIxnenixGroups);
            }
            else
            {
                ContainerVM.AllOrgIxnenixGroups.Added().Subscribe(RefreshAllOrgIxnenixGroups);
                ContainerVM.AllOrgIxnenixGroups.Removed().Subscribe(RefreshAllOrgIxnenixGroups);
            }

            //Initialization for ADD new group viewModel
            AddNewGroupDataContext = new AddOrUpdateGroupViewModel(ContainerVM, _ixnenix, isOclGroups, null);
            // Setting the search to empty makes GroupFilter accept every group.
            ClearSearchNameTextCommand = new DelegateCommand(() => { SearchString = string.Empty; });
            DeleteGroupsCommand = new DelegateCommand<object>(DeleteGroupsAsyncExec);
            ShowManageCommand = new DelegateCommand<object>(ManageIxnenixGroupExec);
            CloseMangeGroupViewCommand = new DelegateCommand(CloseManageExe);
            ShowOrHideAddCommand = new DelegateCommand(ShowOrHideAddExec);

            //For initing the Groups/OclGroups
            Init().RunInBackground();
        }

        /// <summary>
        /// Toggles the add panel. If it is shown, it is hidden and its close command runs.
        /// Otherwise any open edit panel is closed, the add panel is cleared and then shown. For
        /// example, with the edit panel open and the add panel hidden, the edit panel is hidden and
        /// disposed, then the add panel opens empty.
        /// </summary>
        private void ShowOrHideAddExec()
        {
            if (AddNewGroupDataContext.IsShown)
            {
                AddNewGroupDataContext.IsShown = !AddNewGroupDataContext.IsShown;
                AddNewGroupDataContext.CloseAddGroupViewCommand.Execute();
                return;
            }

            if (ManageGroupDataContext?.IsShown is true)
            {
                CloseMangeGroupViewCommand.Execute();
            }

            // The shown case has already returned above, so this holds every time it is reached
            // and the add panel is always cleared before opening.
            if (AddNewGroupDataContext.IsShown is false)
            {
                AddNewGroupDataContext.ClearAllUI();
            }

            AddNewGroupDataContext.IsShown = !AddNewGroupDataContext.IsShown;
        }

        /// <summary>
        /// Re-filters only once the matching retrieval task has completed, whether it reported true
        /// or false. Items added during the initial load are left to Init, which filters after the
        /// task finishes.
        /// </summary>
        private void RefreshAllOrgIxnenixGroups(List<IIxnenixGroup> list)
        {
            if (IsOclGroups)
            {
                if (ContainerVM.RetrieveOclGroupDataTask.IsCompleted)
                {
                    FilterGroups();
                }
            }
            else
            {
                if (ContainerVM.RetrieveGroupDataTask.IsCompleted)
                {
                    FilterGroups();
                }
            }
        }

        //CloseManageGroupViewCommand
        private void CloseManageExe()
        {
            // The property still refers to this disposed instance until the next edit replaces it.
            // Later checks read only its IsShown, which is false from here on.
            ManageGroupDataContext.IsShown = false;
            ManageGroupDataContext.Dispose();
        }

        //ShowManageCommand
        private void ManageIxnenixGroupExec(object groupMouseOverToEditObj)
        {
            // Arguments that are not an IxnenixGroup are ignored.
            if (groupMouseOverToEditObj is IxnenixGroup groupMouseOverToEdit)
            {
                // Opening the edit view closes the add view first, which keeps the two views
                // mutually exclusive. Arguments that are not an IxnenixGroup are ignored.
                if (AddNewGroupDataContext.IsShown)
                {
                    ShowOrHideAddCommand.Execute();
                }

                // Captured before the panel opens, so a later deletion can match the edited group
                // by its starting name even if the panel's fields change.
                InitialNameOfEditedGroup = groupMouseOverToEdit.Name;
                ManageGroupDataContext = new AddOrUpdateGroupViewModel(ContainerVM, _ixnenix, IsOclGroups, groupMouseOverToEdit)
                { IsShown = true };
            }
        }

        //DeleteGroupsCommand
        private async void DeleteGroupsAsyncExec(object groupMouseOverobj)
        {
            //Get the selected groups first
            List<IIxnenixGroup> groupsToDelete = SelectedGroupsItems?.Any() is true
                ? new List<IIxnenixGroup>(SelectedGroupsItems)
                : new List<IIxnenixGroup>();

            //Add the group the mouse is over to the list if it is not already there
            if (groupMouseOverobj is IxnenixGroup groupMouseOver && !groupsToDelete.Contains(groupMouseOver))
            {
                // Example: with A and B selected and the pointer over C, the list is A, B, C. With
                // the pointer over A, it stays A, B, because Contains prevents a duplicate.
                groupsToDelete.Add(groupMouseOver);
            }

            // With no selection and no hovered group there is nothing to confirm or delete.
            if (groupsToDelete.Count == 0)
            {
                return;
            }

            //Building warning message of group names
            var namesBuilder = new StringBuilder();
            // Each name is followed by ", ". The Remove inside the message strips the last
            // separator, so "A, B, " becomes "A, B". The list is not empty here, so Length - 2 is
            // never negative.
            groupsToDelete.ForEach(g => namesBuilder.Append(g.Name).Append(", "));
            //If not confirmed, return
            if (await UserInteractionHelper.ShowMessageAsync(
                    LocalizeMarkupExtension.Localize($"DeleteGroupsConfirmation_Start_Txt")
                    + " " + namesBuilder.Remove(namesBuilder.Length - 2, 2)
                    + ".",
                    LocalizeMarkupExtension.Localize("ConfirmationTitle"),
                    UserMessageOption.YesNo
                ).ConfigureAwait(true) != MessageBoxResult.Yes)
            {
                // Any answer other than Yes cancels before IsBusyTab is set. The await above uses
                // ConfigureAwait(true), so the rest of the method continues on the captured
                // context.
                return;
            }

            //mark busy
            IsBusyTab = true;

            //compose result messages
            string successesMsg;
            string failuresMsg;

            // Each prefix ends with ": ", and every name is then appended with ", ". Only that
            // trailing ", " is trimmed later.
            if (IsOclGroups)
            {
                successesMsg = $"{LocalizeMarkupExtension.Localize("DeleteOclGroupsSuccess_Start_Msg")}: ";
                failuresMsg = $"{LocalizeMarkupExtension.Localize("DeleteOclGroupsFailure_Start_Msg")}: ";
            }
            else
            {
                successesMsg = $"{LocalizeMarkupExtension.Localize("DeleteGroupsSuccess_Start_Msg")}: ";
                failuresMsg = $"{LocalizeMarkupExtension.Localize("DeleteGroupsFailure_Start_Msg")}: ";
            }

            // Keeps the first localized service error only, so the final message shows a single
            // reason.
            string ixnenixErrMsg = string.Empty;
            string resultMessage = string.Empty;
            bool hasSuccesses = false;
            bool hasFailures = false;

            //Attempt deletion
            foreach (IIxnenixGroup groupToDelete in groupsToDelete)
            {
                try
                {
                    // Groups are deleted one at a time in list order, each call awaited, and one
                    // failure does not stop the rest. A false result counts as a failure that
                    // carries no error text.
                    if (await _ixnenix.RemoveGroupFromOrganizationAsync(groupToDelete.Id.ToString()))
                    {
                        hasSuccesses = true;
                        successesMsg = $"{successesMsg}{groupToDelete.Name}, ";

                        //close the manage view which contains the selected group
                        if (ManageGroupDataContext?.IsShown is true && groupToDelete.Name.Equals(InitialNameOfEditedGroup))
                        {
                            CloseMangeGroupViewCommand.Execute();
                        }

                        // Removing from the shared container collection raises its Removed
                        // notification, which re-runs the filter through RefreshAllOrgIxnenixGroups.
                        // FilterGroups is still called once more after the loop.
                        if (IsOclGroups)
                        {
                            ContainerVM.AllOrgIxnenixOclGroups.Remove(groupToDelete);
                        }
                        else
                        {
                            ContainerVM.AllOrgIxnenixGroups.Remove(groupToDelete);
                        }
                        // Skips the failure bookkeeping below for a group that was deleted.
                        continue;
                    }
                    hasFailures = true;
                    failuresMsg = $"{failuresMsg}{groupToDelete.Name}, ";
                    LoggerHelper.Error($"RemoveGroupAsync failed groupId={groupToDelete.Id}, groupName={groupToDelete.Name}");
                }
                catch (Exception ex)
                {
                    //take only first non-empty IxnenixException message
                    if (string.IsNullOrEmpty(ixnenixErrMsg))
                    {
                        // Only an IxnenixException supplies text. Other exceptions leave
                        // ixnenixErrMsg empty, so a later IxnenixException can still fill it.
                        if (ex is IxnenixException ixnenixEx)
                        {
                            ixnenixErrMsg = ixnenixEx.LocalizedErrorMessage;
                        }
                    }
                    hasFailures = true;
                    failuresMsg = $"{failuresMsg}{groupToDelete.Name}, ";
                    LoggerHelper.Error($"RemoveGroupAsync failed groupId={groupToDelete.Id}, groupName={groupToDelete.Name}", ex);
                }
            }
            // Example: A deleted and B failed with no exception text gives the success prefix and
            // "A." on one line, the failure prefix and "B." on the next, then the unknown-reason
            // text. The list is never empty here, so at least one of the two flags is set.
            if (hasSuccesses)
            {
                FilterGroups();
                resultMessage = $"{successesMsg.Remove(successesMsg.Length - 2, 2)}.";
            }
            if (hasFailures)
            {
                if (!string.IsNullOrEmpty(resultMessage))
                {
                    resultMessage += Environment.NewLine;
                }

                // The failures text is trimmed the same way. The reason shown is the first
                // localized IxnenixException message captured, or a generic unknown-reason text when
                // no exception carried one, for example when the service only returned false.
                resultMessage
                    += $"{failuresMsg.Remove(failuresMsg.Length - 2, 2)}."
                    + Environment.NewLine
                    + (string.IsNullOrEmpty(ixnenixErrMsg) ? LocalizeMarkupExtension.Localize("UnknownReason_Msg") : ixnenixErrMsg);
            }

            //mark not busy
            IsBusyTab = false;

            // Title follows the same OCL or regular mode as the other messages.
            var title = IsOclGroups ? LocalizeMarkupExtension.Localize($"DeleteOclGroups_Title") : LocalizeMarkupExtension.Localize($"DeleteGroups_Title");
            // Any failure shows an info box that needs OK, and that call is not awaited. A run
            // with only successes shows a success notification instead.
            if (hasFailures)
            {
                UserInteractionHelper.ShowInfoMessageAsync(
                    resultMessage,
                    title,
                    UserMessageOption.Ok
                );
            }
            else
            {
                UserInteractionHelper.NotifyUser(
                    resultMessage,
                    title,
                    UserNotifyIcon.Success
                );
            }
        }

        //Task to intialize the Groups/OclGroups
        private async Task Init()
        {
            // The awaits below use ConfigureAwait(false), so the code after them may resume off
            // the UI thread. FilterGroups moves its own work onto the UI thread.
            IsBusyTab = true;

            try
            {
                if (IsOclGroups)
                {
                    // Filters only when the task returns true. A false result or an exception
                    // leaves AvailableGroups empty until a later Added, Removed or search change
                    // triggers a filter.
                    if (await ContainerVM.RetrieveOclGroupDataTask.ConfigureAwait(false))
                    {
                        FilterGroups();
                    }
                }
                else
                {
                    if (await ContainerVM.RetrieveGroupDataTask.ConfigureAwait(false))
                    {
                        FilterGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, because Init runs in the background with no
                // caller to receive them.
                LoggerHelper.Error(IsOclGroups ? "init error in manageOclGroupsTab, " : "init error in manageGroupsTab, ", ex);
            }
            finally
            {
                // Busy is cleared whatever the outcome.
                IsBusyTab = false;
            }
        }

        /// <summary>
        /// Filter callback
        /// </summary>
        /// <param name="group">The group.</param>
        /// <returns>False if the searchBox doesn't match.</returns>
        private bool GroupFilter(IIxnenixGroup group)
        {
            // A null, empty or whitespace search accepts every group. In OCL mode a group matches
            // on its name, case-insensitively, or on its member count digits. For example, "12"
            // matches a group with 120 members.
            if (IsOclGroups)
            {
                if (string.IsNullOrWhiteSpace(SearchString) is false
                    && group.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) < 0
                    && group.MemberCount.ToString().Contains(SearchString) is false)
                {
                    return false;
                }
            }
            else
            {
                // Regular groups can also match on their type's friendly text or on the expiry
                // date in the short date format. A null expiry date gives -1, so it never matches.
                if (string.IsNullOrWhiteSpace(SearchString) is false
                    && group.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) < 0
                    && group.Type.FriendlyString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) < 0
                    && group.MemberCount.ToString().Contains(SearchString) is false
                    && (group.ExpiryDate?.ToString(UIElements.ShortDateStringFormat).IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) ?? -1) < 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Applies the filtering to the groups list on the UI thread
        /// </summary>
        private void FilterGroups()
        {
            // Runs on the UI thread because AvailableGroups is bound to the view. The container
            // collection is read and sorted there as well.
            ThreadAwareBindableBase.OnUiThreadAsync(() =>
            {
                var filtered = IsOclGroups ? ContainerVM.AllOrgIxnenixOclGroups.Where(GroupFilter).ToList()
                    : ContainerVM.AllOrgIxnenixGroups.Where(GroupFilter).ToList();

                // The filtered list is sorted by IIxnenixGroup's own default ordering before it
                // replaces the displayed collection.
                filtered.Sort();

                // The collection is cleared and refilled in place, so bindings to the same
                // AvailableGroups instance keep working.
                AvailableGroups.Clear();
                AvailableGroups.AddRange(filtered);
            });
        }
    }
}
