/*
 * Drives the role tab for one managed contact: it lists the roles the contact can hold, tracks
 * which one the user picked, and writes a new choice to IXNENIX through IITOService. The
 * constructor starts Init in the background. Init waits for the container's RetrieveDataTask,
 * fills AvailableRoles either from roles passed in or from the contact's organization, and records
 * the contact's current role as _initialSelectedRole. ApplyCommand and ResetCommand are enabled
 * only while SelectedRole differs from that stored role. ResetUI both restores the stored role and
 * clears the busy flag.
 */
using Infrastructure.Common;
using Prism.Commands;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Proxies.ProxyServices.IXNENIX.Local;

namespace BusinessModules.ContactsModule.ViewModels
{
    /// <summary>
    /// Role tab of the managed contact container; it implements the container's tab interface so it
    /// can sit in TabViewModelItems.
    /// </summary>
    internal class ManageContactRoleViewModel : BaseViewModel, IManagedCotnactTabVM
    {
        #region Properties

        public DelegateCommand ApplyCommand
        {
            get { return _applyCommand; }
            set
            {
                if (Equals(_applyCommand, value)) return;
                _applyCommand = value;
                OnPropertyChanged(() => ApplyCommand);
            }
        }

        private DelegateCommand _applyCommand;

        public DelegateCommand ResetCommand
        {
            get { return _resetCommand; }
            set
            {
                if (Equals(_resetCommand, value)) return;
                _resetCommand = value;
                OnPropertyChanged(() => ResetCommand);
            }
        }

        private DelegateCommand _resetCommand;

        public IIxnenixRole SelectedRole
        {
            get { return _selectedRole; }
            set
            {
                if (Equals(_selectedRole, value)) return;
                _selectedRole = value;
                OnPropertyChanged(() => SelectedRole);
            }
        }

        private IIxnenixRole _selectedRole;

        public string TabHeader { get; }

        public bool IsBusyTab
        {
            get { return _isBusyTab; }
            private set
            {
                if (_isBusyTab == value) return;
                _isBusyTab = value;
                OnPropertyChanged(() => IsBusyTab);
            }
        }

        private bool _isBusyTab;

        private IManagedContactTabsContainerVM ContainerVM { get; }

        public bool IsSelfContact { get; }

        public ObservableCollection<IIxnenixRole> AvailableRoles { get; } = new ObservableCollection<IIxnenixRole>();

        #endregion Properties

        /// <summary>
        /// Constructor
        /// </summary>
        public ManageContactRoleViewModel(IManagedContactTabsContainerVM container,
            IITOService ixnenix,
            IDispatcherInformationService di,
            (IEnumerable<IIxnenixRole> jupiterRoles, Task<bool> jupiterIsInitialized) roleData)

        {
            ContainerVM = container;
            _ixnenix = ixnenix;
            _passedRoleData = roleData;
            // True when the managed contact's ID equals the signed-in dispatcher's user ID.
            IsSelfContact = container.IprsManagedContact.ID.Equals(di.DispatcherUserID);
            IsBusyTab = true;
            TabHeader = "ManageContactRoleTabHeader_Lbl".Localize<string>(); //"Role"
            ApplyCommand = new DelegateCommand(ApplyCommandExec, CanApplyExe);
            ResetCommand = new DelegateCommand(ResetUI, CanResetUI)
                .ObservesProperty(() => SelectedRole);
            // Not awaited: the constructor returns with IsBusyTab still true, and Init clears it
            // through ResetUI when loading ends, whether it succeeded or not.
            Init().RunInBackground();
        }

        /// <summary>
        /// _applying keeps the command disabled while an update call is still awaiting its result.
        /// </summary>
        private bool CanApplyExe() => !_applying && ChangesMadeInUI();

        private bool CanResetUI()
        {
            ApplyCommand.RaiseCanExecuteChanged();
            return ChangesMadeInUI();
        }

        private bool ChangesMadeInUI()
        {
            // Compares the stored role, cast to the concrete IxnenixRole, against SelectedRole with
            // ==, which matches by reference unless IxnenixRole overloads it. Both values come from
            // AvailableRoles, so a role object equal only by Id still counts as a change.
            return _initialSelectedRole as IxnenixRole != SelectedRole;
        }

        private async void ApplyCommandExec()
        {
            try
            {
                _applying = true;
                try
                {
                    // The service returns an empty or null string on success; any other text is
                    // taken as the failure reason and raised below.
                    string jupiterAssignment = await _ixnenix.UpdateSubscriberRoleAsync(ContainerVM.IxnenixManagedContact, SelectedRole.Id);
                    if (!string.IsNullOrEmpty(jupiterAssignment))
                        throw new Exception($"trying to set new role with name '{SelectedRole.Name}' and ID '{SelectedRole.Id}' for user {ContainerVM.IxnenixManagedContact.Name} failed, {jupiterAssignment}");

                    ContainerVM.IxnenixManagedContact.AdminRoleId = SelectedRole.Id; // <-- update unreal to real values, or no hit for new assignment in reset command
                    // Making the applied role the new baseline turns ChangesMadeInUI false, so
                    // both commands disable until the user picks another role.
                    _initialSelectedRole = SelectedRole;
                    ResetCommand.RaiseCanExecuteChanged();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex.Message + " failed to set role for contact");
                    // Rethrown so the outer catch shows the error dialog and the success notice
                    // below is skipped.
                    throw;
                }
                finally
                {
                    // Runs on success and failure alike: after success it keeps the applied role,
                    // and after failure it puts SelectedRole back to the last confirmed role. It
                    // is posted to the UI thread and not awaited.
                    ResetUI();
                    _applying = false;
                }
                UserInteractionHelper.NotifyUser("ManageContactApplyRoleSuccess_Msg".Localize<string>(),
                        "ApplySuccess_Title".Localize<string>(),
                        Infrastructure.Common.Enums.UserNotifyIcon.Warn);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message + " failed to assign contact role in IXNENIX");
                UserInteractionHelper.ShowInfoMessageAsync("ManageContactApplyRoleError_Msg".Localize<string>(),
                        "ManageContactApplyError_Title".Localize<string>(),
                        Infrastructure.Common.Enums.UserMessageOption.Ok);
            }
        }

        private async Task Init()
        {
            IsBusyTab = true;
            try
            {
                // ConfigureAwait(false) lets the rest run off the UI thread, which is why
                // RetrieveIxnenixDataAsync posts its collection changes with OnUiThread.
                if (await ContainerVM.RetrieveDataTask.ConfigureAwait(false))
                    await RetrieveIxnenixDataAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // One retry of the same sequence. Only if it also fails is the first exception's
                // message logged and the user shown a load error.
                try
                {
                    if(await ContainerVM.RetrieveDataTask.ConfigureAwait(false))
                        await RetrieveIxnenixDataAsync().ConfigureAwait(false);
                }
                catch
                {
                    LoggerHelper.Error(ex.Message + " init error,  failed to load contact role from IXNENIX");
                    UserInteractionHelper.ShowInfoMessageAsync("ManageContactLoadRoleError_Msg".Localize<string>(),
                        "ManageContactLoadError_Title".Localize<string>(),
                        Infrastructure.Common.Enums.UserMessageOption.Ok);
                }
            }
            finally
            {
                ResetUI();
            }
        }

        /// <summary>
        /// Data retrieval
        /// </summary>
        private async Task RetrieveIxnenixDataAsync()
        {
            // A non-null role list means the container preloaded roles, and its task must finish
            // first; a faulted load surfaces here as an exception that Init handles.
            if (_passedRoleData.jupiterRoles != null)
            {
                await _passedRoleData.jupiterIsInitialized;
                OnUiThread(() =>
                {
                    AvailableRoles.AddRange(_passedRoleData.jupiterRoles);
                });
            }
            else
            {
                // Without preloaded roles, they are fetched for the contact's organization, with
                // OrganizationId passed as a string.
                var organizationRoles = await _ixnenix.GetRolesByOrgNodeAsync(ContainerVM.IxnenixManagedContact.OrganizationId.ToString());
                OnUiThread(() =>
                {
                    AvailableRoles.AddRange(organizationRoles); 
                });
            }
            // Matches the contact's AdminRoleId. For example, AdminRoleId 5 against roles with Id
            // 3 and 5 picks the role with Id 5. With no match both values are null, so no role is
            // selected and ChangesMadeInUI reports no change.
            SelectedRole = _initialSelectedRole = AvailableRoles.FirstOrDefault(role => role.Id == ContainerVM.IxnenixManagedContact.AdminRoleId);
        }

        private void ResetUI()
        {
            OnUiThreadAsync(() =>
            {
                SelectedRole = _initialSelectedRole;
                IsBusyTab = false;
            });
        }

        private readonly IITOService _ixnenix;
        private bool _applying;
        private IIxnenixRole _initialSelectedRole;
        /// <summary>
        /// Roles handed in by the container, plus the task that completes when they are loaded; a
        /// null role list selects the per-organization fetch.
        /// </summary>
        private readonly (IEnumerable<IIxnenixRole> jupiterRoles, Task<bool> jupiterIsInitialized) _passedRoleData;
    }
}
