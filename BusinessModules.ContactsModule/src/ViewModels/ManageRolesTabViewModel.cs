/*
 * Drives a tab that lists an organization's roles, filters them by search text, and lets the user
 * open an add panel, open an edit panel for one role, or delete roles. Roles come from the
 * container's shared AllOrgIxnenixRoles collection, and FilterRoles rebuilds AvailableRoles from
 * it on the UI thread. That rebuild happens after the initial load, on each search change, when
 * the shared collection gains or loses items once loading has finished, and after successful
 * deletions. Both panels are AddOrUpdateRoleViewModel instances, and the show commands close one
 * panel before opening the other.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using Proxies.ProxyServices.IXNENIX.Local;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Threading.Tasks;
using Infrastructure.Localization;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class ManageRolesTabViewModel : BaseViewModel, IManageTabVM, INotifyPropertyChanged
    {
        /// <summary>
        /// Service used here to remove roles, and also handed to every add or edit panel this class
        /// creates.
        /// </summary>
        private readonly IITOService _ixnenix;
        /// <summary>
        /// Compared with the id of the role being edited, and the result is passed as the fourth
        /// argument of the edit panel.
        /// </summary>
        private readonly ulong? _adminRoleIdOfMdcUser;
        public IManageTabsContainerVM ContainerVM { get; }
        private bool _isBusyTab;
        /// <summary>
        /// Set during the initial load and during the deletion loop.
        /// </summary>
        public bool IsBusyTab
        {
            get => _isBusyTab;
            private set
            {
                if (_isBusyTab.Equals(value)) return;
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
                if (_isBusyBackground.Equals(value)) return;
                _isBusyBackground = value;
                OnPropertyChanged();
            }
        }

        private string _searchString;
        public string SearchString
        {
            get => _searchString;
            set
            {
                // Ordinal comparison means only a real text change raises the notification, and
                // that notification drives the constructor's clear-and-refilter subscription.
                if (string.Equals(_searchString, value, StringComparison.Ordinal)) return;
                _searchString = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// DeleteRolesAsyncExec deletes these roles along with the role it is passed. The list is
        /// cleared on every search change, so roles selected under an earlier filter are dropped.
        /// </summary>
        private ObservableCollection<IIxnenixRole> _selectedRolesItems = new ObservableCollection<IIxnenixRole>();

        public ObservableCollection<IIxnenixRole> SelectedRolesItems
        {
            get => _selectedRolesItems;
            set
            {
                if (Equals(_selectedRolesItems, value)) return;
                _selectedRolesItems = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// FilterRoles clears and refills this same instance rather than assigning a new one.
        /// </summary>
        private ObservableCollection<IIxnenixRole> _availableRoles = new ObservableCollection<IIxnenixRole>();

        public ObservableCollection<IIxnenixRole> AvailableRoles
        {
            get => _availableRoles;
            set
            {
                if (Equals(_availableRoles, value)) return;
                _availableRoles = value;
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

        public DelegateCommand CloseMangeRoleViewCommand { get; }
        public DelegateCommand<object> DeleteRolesCommand { get; }
        public DelegateCommand<object> ShowManageCommand { get; }
        /// <summary>
        /// Created once in the constructor and reused; ShowOrHideAddExec only flips its IsShown.
        /// </summary>
        private AddOrUpdateRoleViewModel _addNewRoleDataContext;

        public AddOrUpdateRoleViewModel AddNewRoleDataContext
        {
            get => _addNewRoleDataContext;
            set
            {
                if (Equals(_addNewRoleDataContext, value)) return;
                _addNewRoleDataContext = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Null until the first edit; a new instance replaces it on every ShowManageExec, and code
        /// in this class checks ManageRoleDataContext?.IsShown before closing it.
        /// </summary>
        private AddOrUpdateRoleViewModel _manageRoleDataContext;

        public AddOrUpdateRoleViewModel ManageRoleDataContext
        {
            get => _manageRoleDataContext;
            set
            {
                if (Equals(_manageRoleDataContext, value)) return;
                _manageRoleDataContext = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Captured when the edit panel opens, so deletion can tell by name whether the role being
        /// removed is the one open for editing.
        /// </summary>
        private string _initialNameOfEditedRole;

        public string InitialNameOfEditedRole
        {
            get => _initialNameOfEditedRole;
            set
            {
                if (string.Equals(_initialNameOfEditedRole, value, StringComparison.Ordinal)) return;
                _initialNameOfEditedRole = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand ShowOrHideAddCommand { get; }

        public ManageRolesTabViewModel(IManageTabsContainerVM container, IITOService ixnenixService, ulong? adminRoleIdOfMdcUser)
        {
            _ixnenix = ixnenixService;
            _adminRoleIdOfMdcUser = adminRoleIdOfMdcUser;

            ContainerVM = container;

            // Each search change clears the selection first, then refilters, so a stale selection
            // never survives into the new filtered list.
            NotificationHelper.OnPropertyChanges(this, t => t.SearchString)
                .Subscribe(s =>
                {
                    SelectedRolesItems.Clear();
                    FilterRoles();
                });

            // Both events go through RefreshAllOrgIxnenixRoles, which ignores them until the
            // container's load task has completed; Init does the first filter.
            ContainerVM.AllOrgIxnenixRoles.Added().Subscribe(RefreshAllOrgIxnenixRoles);
            ContainerVM.AllOrgIxnenixRoles.Removed().Subscribe(RefreshAllOrgIxnenixRoles);

            // The add panel gets no role and false for the fourth argument.
            AddNewRoleDataContext = new AddOrUpdateRoleViewModel(ContainerVM, _ixnenix, null, false);

            ClearSearchNameTextCommand = new DelegateCommand(() => { SearchString = string.Empty; });
            DeleteRolesCommand = new DelegateCommand<object>(DeleteRolesAsyncExec);
            ShowManageCommand = new DelegateCommand<object>(ShowManageExec);
            CloseMangeRoleViewCommand = new DelegateCommand(CloseManageExe);
            ShowOrHideAddCommand = new DelegateCommand(ShowOrHideAddExec);

            // Not awaited, so the constructor returns before roles are loaded; IsBusyTab stays
            // true until Init finishes.
            Init().RunInBackground();
        }

        /// <summary>
        /// When the add panel is shown, it is hidden and its own close command runs. Otherwise an
        /// open edit panel is closed first and then the add panel is shown.
        /// </summary>
        private void ShowOrHideAddExec()
        {
            if (AddNewRoleDataContext.IsShown)
            {
                AddNewRoleDataContext.IsShown = !AddNewRoleDataContext.IsShown;
                AddNewRoleDataContext.CloseAddRoleViewCommand.Execute();
            }
            else
            {
                if (ManageRoleDataContext?.IsShown == true)
                {
                    CloseMangeRoleViewCommand.Execute();
                }
                AddNewRoleDataContext.IsShown = !AddNewRoleDataContext.IsShown;
            }
        }

        /// <summary>
        /// The changed items are ignored; the whole shared list is filtered again.
        /// </summary>
        private void RefreshAllOrgIxnenixRoles(List<IIxnenixRole> list)
        {
            if (ContainerVM.RetrieveRoleDataTask.IsCompleted)
            {
                FilterRoles();
            }
        }

        /// <summary>
        /// Hides and disposes the edit panel, but the field still holds the disposed instance until
        /// the next ShowManageExec replaces it.
        /// </summary>
        private void CloseManageExe()
        {
            ManageRoleDataContext.IsShown = false;
            ManageRoleDataContext.Dispose();
        }

        /// <summary>
        /// Only a concrete IxnenixRole argument opens the editor; any other object, including null,
        /// does nothing. An open add panel is toggled closed first.
        /// </summary>
        private void ShowManageExec(object roleMouseOverToEditObj)
        {
            if (roleMouseOverToEditObj is IxnenixRole roleToEdit)
            {
                if (AddNewRoleDataContext.IsShown)
                {
                    ShowOrHideAddCommand.Execute();
                }
                InitialNameOfEditedRole = roleToEdit.Name;
                ManageRoleDataContext = new AddOrUpdateRoleViewModel(ContainerVM, _ixnenix, roleToEdit, roleToEdit.Id == _adminRoleIdOfMdcUser) { IsShown = true };
            }
        }

        /// <summary>
        /// Deletes the selected roles plus the role passed in, such as the one under the mouse.
        /// Exceptions inside the per-role loop are caught, so one failure does not stop the rest.
        /// </summary>
        private async void DeleteRolesAsyncExec(object roleMouseOverobj)
        {
            // Copies the selection so later changes to SelectedRolesItems during the awaits do not
            // alter the list being deleted.
            var rolesToDelete = SelectedRolesItems.Any() ? new List<IIxnenixRole>(SelectedRolesItems) : new List<IIxnenixRole>();

            // With selection {A, B}, passing C deletes A, B, C; passing B deletes just A, B,
            // because duplicates are skipped.
            if (roleMouseOverobj is IxnenixRole role)
            {
                if (!rolesToDelete.Contains(role))
                {
                    rolesToDelete.Add(role);
                }
            }

            if (rolesToDelete.Count == 0)
            {
                return;
            }

            var namesBuilder = new StringBuilder();
            rolesToDelete.ForEach(c =>
            {
                namesBuilder.Append(c.Name).Append(", ");
            });

            // The confirmation lists every role as "name, " and then strips the trailing two
            // characters; with no selection and no role passed in, the method has already
            // returned, so the builder is never empty here.
            if (await UserInteractionHelper.ShowMessageAsync("DeleteRolesConfirmation_Start_Txt".Localize() + " " + namesBuilder.Remove(namesBuilder.Length - 2, 2) + ".", "ConfirmationTitle".Localize(), UserMessageOption.YesNo).ConfigureAwait(true) == MessageBoxResult.Yes)
            {
                // Roles are removed one at a time, and each outcome is appended to either the
                // success or the failure text.
                IsBusyTab = true;
                var successesMsg = "DeleteRolesSuccess_Start_Msg".Localize() + ": ";
                var failuresMsg = "DeleteRolesFailure_Start_Msg".Localize() + ": ";
                // Holds only the first non-empty reason produced by LocalizeErrMsg; later
                // exceptions are still logged but not shown.
                var ixnenixErrMsg = string.Empty;
                var resultMessage = string.Empty;
                bool hasSuccesses = false;
                bool hasFailures = false;
                foreach (var roleToDelete in rolesToDelete)
                {
                    try
                    {
                        if (await _ixnenix.RemoveRoleAsync(roleToDelete.Id.ToString(), ContainerVM.OrganizationId.ToString()))
                        {
                            hasSuccesses = true;
                            successesMsg += roleToDelete.Name + ", ";
                            // If the deleted role is the one open for editing, that panel is
                            // closed before the role leaves the shared list.
                            if (ManageRoleDataContext?.IsShown == true && roleToDelete.Name.Equals(InitialNameOfEditedRole))
                            {
                                CloseMangeRoleViewCommand.Execute();
                            }

                            // This removal also fires the Removed subscription, which refilters
                            // once loading has completed.
                            ContainerVM.AllOrgIxnenixRoles.Remove(roleToDelete);
                        }
                        else
                        {
                            hasFailures = true;
                            failuresMsg += roleToDelete.Name + ", ";
                            LoggerHelper.Error($"RemoveRoleAsync failed roleId={roleToDelete.Id}, and roleName={roleToDelete.Name}", nameof(DeleteRolesAsyncExec));
                        }
                    }
                    catch (Exception exception)
                    {
                        if (string.IsNullOrEmpty(ixnenixErrMsg))
                        {
                            ixnenixErrMsg = LocalizeErrMsg(exception);
                        }
                        hasFailures = true;
                        failuresMsg += roleToDelete.Name + ", ";
                        LoggerHelper.Error($"RemoveRoleAsync failed roleId={roleToDelete.Id}, and roleName={roleToDelete.Name}, cause {exception.Message}", nameof(DeleteRolesAsyncExec));
                    }
                }

                // Example: A succeeds and B throws a non-Ixnenix exception, giving the success
                // text with "A.", a new line, the failure text with "B.", and then the
                // unknown-reason text.
                if (hasSuccesses)
                {
                    FilterRoles();
                    resultMessage += successesMsg.Remove(successesMsg.Length - 2, 2) + ".";
                }

                if (hasFailures)
                {
                    if (!string.IsNullOrEmpty(resultMessage))
                    {
                        resultMessage += Environment.NewLine;
                    }
                    resultMessage += failuresMsg.Remove(failuresMsg.Length - 2, 2) + ".";
                    resultMessage += Environment.NewLine + (string.IsNullOrEmpty(ixnenixErrMsg) ? "UnknownReason_Msg".Localize() : ixnenixErrMsg);
                }
                // Busy state clears before the result is shown; neither display call is awaited.
                IsBusyTab = false;

                // Any failure produces a message box; when every role succeeds, a notification is
                // shown instead.
                if (hasFailures)
                {
                    UserInteractionHelper.ShowInfoMessageAsync(resultMessage, "DeleteRoles_Title".Localize(), UserMessageOption.OK);
                }
                else
                {
                    UserInteractionHelper.NotifyUser(resultMessage, "DeleteRoles_Title".Localize(), UserNotifyIcon.Info);
                }
            }
        }

        /// <summary>
        /// Example: a message containing "assigned to at least one user" plus a
        /// LocalizedErrorMessage X yields the assigned-to-user text, a new line, then X.
        /// </summary>
        private string LocalizeErrMsg(Exception exception)
        {
            var errorMsg = string.Empty;
            // Only IxnenixException yields text; any other exception returns an empty string, so the
            // caller keeps looking at later failures for a reason.
            if (exception is IxnenixException ixnenixException)
            {
                // Case-insensitive substring match on the service's raw message text.
                if (ixnenixException.Message.IndexOf("assigned to at least one user", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    errorMsg += "DeleteRolesFailureCauseAssignedToUserFailureReason_Msg".Localize();
                }
                if (!string.IsNullOrEmpty(errorMsg) && !string.IsNullOrEmpty(ixnenixException.LocalizedErrorMessage))
                {
                    errorMsg += Environment.NewLine;
                }

                errorMsg += ixnenixException.LocalizedErrorMessage;
            }

            return errorMsg;
        }

        /// <summary>
        /// Waits for the container's shared load task and filters once it reports success.
        /// </summary>
        private async Task Init()
        {
            IsBusyTab = true;

            try
            {
                // ConfigureAwait(false) lets the continuation run off the UI thread; FilterRoles
                // marshals its own work back to the UI thread.
                if (await ContainerVM.RetrieveRoleDataTask.ConfigureAwait(false))
                {
                    FilterRoles();
                }
            }
            catch (Exception ex)
            {
                // Load errors are logged and swallowed, leaving AvailableRoles empty.
                LoggerHelper.Error("init error in manageRolesTab, ", ex, nameof(Init));
            }
            finally
            {
                IsBusyTab = false;
            }
        }

        /// <summary>
        /// A null, empty or whitespace search matches every role; otherwise the match is a
        /// case-insensitive substring, so "adm" matches "Admin".
        /// </summary>
        private bool RoleFilter(IIxnenixRole role)
        {
            return string.IsNullOrWhiteSpace(SearchString) || role.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Filters, sorts and replaces the contents inside one UI-thread callback, so the shared
        /// list is read at the moment the callback runs.
        /// </summary>
        public void FilterRoles()
        {
            ThreadAwareBindableBase.OnUiThreadAsync(() =>
            {
                var filterRoles = ContainerVM.AllOrgIxnenixRoles.Where(RoleFilter).ToList();
                // List.Sort uses the roles' default comparer.
                filterRoles.Sort();
                AvailableRoles.Clear();
                AvailableRoles.AddRange(filterRoles);
            });
        }
    }
}
