/*
 * Backs a form for creating a new role or editing an existing one. The form holds a role name plus
 * Mobile and Dispatcher permission checkboxes and combo boxes. The constructor creates the
 * commands and then, on the UI thread, builds the working Role. In edit mode, that Role is built
 * from the role passed in (_roleMouseOverToEdit). Change notifications from Role, RoleName and
 * SelectedConsoleType re-evaluate the Select All, Unselect All, Reset and Save buttons. Saving
 * sends the name and working Role to IITOService. It then updates the container's role list or the
 * edited role, and resets the form through CloseAddRoleViewExec.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Proxies.ProxyServices.IXNENIX.Local;
using Prism.Commands;
using Prism.Mvvm;
using IprsHandler;

namespace BusinessModules.ContactsModule.ViewModels
{
    /// <summary>
    /// Every permission command works only on the checkbox set of the console type currently
    /// selected.
    /// </summary>
    public class AddOrUpdateRoleViewModel : BaseViewModel
    {
        private bool _isShown;
        private bool _isSaveRoleBusy;
        private bool _isSelfMdcUserRole;
        private bool _isRoleDispatcherViewVisible;

        /// <summary>
        /// The console type choices offered to the view, Mobile then Dispatcher.
        /// SelectedConsoleType is looked up in this collection with FirstOrDefault, so if a type is
        /// missing from it the enum's default value is used.
        /// </summary>
        private ObservableCollection<IxnenixConsoleType> _availableConsoleTypes = new ObservableCollection<IxnenixConsoleType>(new List<IxnenixConsoleType> { IxnenixConsoleType.Mobile, IxnenixConsoleType.Dispatcher });
        private DelegateCommand _closeAddRoleViewCommand;
        private DelegateCommand _saveRoleCommand;
        private IIxnenixRole _role;
        /// <summary>
        /// New roles open on the Mobile permissions; CloseAddRoleViewExec restores this in add
        /// mode.
        /// </summary>
        private IxnenixConsoleType _selectedConsoleType = IxnenixConsoleType.Mobile;
        /// <summary>
        /// Accepts one or more characters, none of which is a backslash, slash, colon, asterisk,
        /// question mark, double quote, angle bracket or pipe.
        /// </summary>
        private const string ROLE_NAME_PATTERN = @"^[^\\/:*?""<>|]+$";
        private string _roleName;
        private readonly IITOService _ixnenix;
        private readonly IManageTabsContainerVM _containerVM;
        /// <summary>
        /// Null in add mode. In edit mode it is the existing role: Reset compares against it, and a
        /// successful save writes back into it.
        /// </summary>
        private IIxnenixRole _roleMouseOverToEdit;
        public bool IsShown { get { return _isShown; } set { if (_isShown == value) return; _isShown = value; OnPropertyChanged(nameof(IsShown)); } }
        public bool IsSaveRoleBusy { get { return _isSaveRoleBusy; } set { if (_isSaveRoleBusy == value) return; _isSaveRoleBusy = value; OnPropertyChanged(nameof(IsSaveRoleBusy)); } }
        public bool IsSelfMdcUserRole { get { return _isSelfMdcUserRole; } set { if (_isSelfMdcUserRole == value) return; _isSelfMdcUserRole = value; OnPropertyChanged(nameof(IsSelfMdcUserRole)); } }
        public bool IsRoleDispatcherViewVisible { get { return _isRoleDispatcherViewVisible; } set { if (_isRoleDispatcherViewVisible == value) return; _isRoleDispatcherViewVisible = value; OnPropertyChanged(nameof(IsRoleDispatcherViewVisible)); } }
        /// <summary>
        /// Fixed at construction: true only when no role to edit was passed.
        /// </summary>
        public bool IsAddRoleOption { get; }
        public ObservableCollection<IxnenixConsoleType> AvailableConsoleTypes { get { return _availableConsoleTypes; } set { if (Equals(_availableConsoleTypes, value)) return; _availableConsoleTypes = value; OnPropertyChanged(nameof(AvailableConsoleTypes)); } }
        public DelegateCommand CloseAddRoleViewCommand { get { return _closeAddRoleViewCommand; } set { if (Equals(_closeAddRoleViewCommand, value)) return; _closeAddRoleViewCommand = value; OnPropertyChanged(nameof(CloseAddRoleViewCommand)); } }
        public DelegateCommand SaveRoleCommand { get { return _saveRoleCommand; } set { if (Equals(_saveRoleCommand, value)) return; _saveRoleCommand = value; OnPropertyChanged(nameof(SaveRoleCommand)); } }
        public DelegateCommand SelectAllCheckboxPermissionsCommand { get; }
        public DelegateCommand UnselectAllAllCheckboxPermissionsCommand { get; }
        public DelegateCommand ResetPermissionsCommand { get; }
        public IIxnenixRole Role { get { return _role; } set { if (Equals(_role, value)) return; _role = value; OnPropertyChanged(nameof(Role)); } }
        /// <summary>
        /// The role name is validated on every assignment. The Save button's availability depends
        /// on this value being non-empty.
        /// </summary>
        public string RoleName
        {
            get { return _roleName; }
            set
            {
                // Ordinal comparison, so a change that only alters letter case still counts as a
                // new value.
                if (string.Equals(_roleName, value, StringComparison.Ordinal)) return;

                // Null and empty are always accepted so the form can be cleared. For example,
                // CloseAddRoleViewExec sets null, while "Ops/Night" fails the pattern because of
                // the slash.
                if (string.IsNullOrEmpty(value) || Regex.IsMatch(value, ROLE_NAME_PATTERN))
                {
                    _roleName = value;
                    OnPropertyChanged(nameof(RoleName));
                }
                else
                {
                    // A rejected name keeps the previous value and raises no property change. The
                    // message is started asynchronously and the setter goes on without waiting for
                    // it.
                    UserInteractionHelper
                        .ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("InvalidRoleNameError_Msg"), LocalizeMarkupExtension.Localize<string>("InvalidRoleNameError_Title"), UserMessageOption.Ok);
                }
                // Runs whether or not the value was accepted. This needs SaveRoleCommand to exist
                // already, which the constructor guarantees by creating it before
                // AddPartsViewModels can assign RoleName.
                SaveRoleCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Switching console types changes which checkbox set the Select All, Unselect All and
        /// Reset commands inspect, so their states are refreshed here.
        /// </summary>
        public IxnenixConsoleType SelectedConsoleType
        {
            get
            {
                return _selectedConsoleType;
            }
            set
            {
                if (_selectedConsoleType == value) return;

                // The dispatcher view is visible only for Dispatcher; any other value, including
                // Mobile, hides it.
                IsRoleDispatcherViewVisible = value == IxnenixConsoleType.Dispatcher;
                _selectedConsoleType = value;
                OnPropertyChanged(nameof(SelectedConsoleType));

                // These refreshes run after the field is assigned because the CanExec methods read
                // _selectedConsoleType directly.
                UpdateSelectAndUnselectAllCanExecCommands();
                UpdateResetPermissionsCanExecCommand();
            }
        }
        #region C-tor

        /// <summary>
        /// The role to edit is optional; passing null puts the view model in add mode. The order
        /// matters: the commands are created before AddPartsViewModels so that property setters and
        /// subscriptions it triggers can raise CanExecuteChanged on them.
        /// </summary>
        public AddOrUpdateRoleViewModel(IManageTabsContainerVM containerVM, IITOService ixnenix,
                        IIxnenixRole roleMouseOverToEdit = null, bool isSelfMdcUserRole = false)
        {
            _ixnenix = ixnenix;
            _containerVM = containerVM;
            _roleMouseOverToEdit = roleMouseOverToEdit;
            IsSelfMdcUserRole = isSelfMdcUserRole;

            // Add mode is decided once here; the rest of the class re-checks _roleMouseOverToEdit
            // for null instead of using this property.
            IsAddRoleOption = roleMouseOverToEdit == null;

            CloseAddRoleViewCommand = new DelegateCommand(CloseAddRoleViewExec);
            // Save is enabled only for a non-empty name. The RoleName setter raises this command's
            // CanExecuteChanged.
            SaveRoleCommand = new DelegateCommand(SaveRoleExecAsync, () => !string.IsNullOrEmpty(RoleName));
            // After checking every box, the command re-evaluates both Select All and Unselect All,
            // since each depends on the checkbox states it just changed.
            SelectAllCheckboxPermissionsCommand = new DelegateCommand(() =>
            {
                SelectAllCheckboxPermissionsExec();
                UpdateSelectAndUnselectAllCanExecCommands();

            }, SelectAllCheckboxPermissionsCanExec);
            UnselectAllAllCheckboxPermissionsCommand = new DelegateCommand(() =>
            {
                UnselectAllCheckboxPermissionsExec();
                UpdateSelectAndUnselectAllCanExecCommands();
            }, UnselectAllCheckboxPermissionsCanExec);
            // After a reset, the Reset button re-evaluates, and it turns disabled if the working
            // permissions now match the original.
            ResetPermissionsCommand = new DelegateCommand(() =>
            {
                ResetPermissionsExec();
                UpdateResetPermissionsCanExecCommand();

            }, ResetPermissionsCanExec);

            // Role is only assigned inside the UI-thread callback started here, so code running
            // before it must tolerate a null Role, as the CanExec methods do.
            AddPartsViewModels();
        }

        #endregion C-tor

        #region Methods

        /// <summary>
        /// Enables Reset only in edit mode, and only when the working Role's permissions for the
        /// selected console type differ from the original's. The Mobile and Dispatcher comparisons
        /// are kept separate, so a change in one set does not enable Reset while the other set is
        /// selected.
        /// </summary>
        private bool ResetPermissionsCanExec()
        {
            if (_roleMouseOverToEdit == null || Role == null)
            {
                return false;
            }

            var canExec = false;

            if (_selectedConsoleType == IxnenixConsoleType.Mobile)
            {
                canExec = !Role.IsEqualMobilePermissions(Role, _roleMouseOverToEdit);
            }
            else if(_selectedConsoleType == IxnenixConsoleType.Dispatcher)
            {
                canExec = !Role.IsEqualDispatcherPermissions(Role, _roleMouseOverToEdit);
            }

            return canExec;
        }
        /// <summary>
        /// Hands the working Role and the original to the role's copy method for the selected
        /// console type's permissions only; the other type's permissions are not passed to any copy
        /// here.
        /// </summary>
        private void ResetPermissionsExec()
        {
            if (SelectedConsoleType == IxnenixConsoleType.Mobile)
            {
                _roleMouseOverToEdit.CopyMobilePermissions(Role, _roleMouseOverToEdit);
            }
            else if(SelectedConsoleType == IxnenixConsoleType.Dispatcher)
            {
                _roleMouseOverToEdit.CopyDispatcherPermissions(Role, _roleMouseOverToEdit);
            }
        }

        /// <summary>
        /// Public so other code can force the two bulk-checkbox buttons to re-evaluate. It is also
        /// called whenever a bool permission, the console type or the whole form changes.
        /// </summary>
        public void UpdateSelectAndUnselectAllCanExecCommands()
        {
            SelectAllCheckboxPermissionsCommand.RaiseCanExecuteChanged();
            UnselectAllAllCheckboxPermissionsCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// In add mode this raises nothing, because ResetPermissionsCanExec is always false without
        /// an original role.
        /// </summary>
        public void UpdateResetPermissionsCanExecCommand()
        {
            if (_roleMouseOverToEdit != null)
            {
                ResetPermissionsCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Unselect All is enabled when at least one checkbox of the selected console type is
        /// checked; with no Role yet it is disabled.
        /// </summary>
        private bool UnselectAllCheckboxPermissionsCanExec()
        {
            if (_selectedConsoleType == IxnenixConsoleType.Mobile && Role != null)
            {
                return IsUnselectAllMobileCheckboxPermissionsCommandCanExec();
            }
            else if(_selectedConsoleType == IxnenixConsoleType.Dispatcher && Role != null)
            {
                return IsUnselectAllDispatcherCheckboxPermissionsCommandCanExec();
            }
            return false;
        }

        /// <summary>
        /// Select All is enabled when at least one checkbox of the selected console type is
        /// unchecked; with no Role yet it is disabled.
        /// </summary>
        private bool SelectAllCheckboxPermissionsCanExec()
        {
            if(_selectedConsoleType == IxnenixConsoleType.Mobile && Role != null)
            {
                return IsSelectAllMobileCheckboxPermissionsCommandCanExec();
            }
            else if (_selectedConsoleType == IxnenixConsoleType.Dispatcher && Role != null)
            {
                return IsSelectAllDispatcherCheckboxPermissionsCommandCanExec();
            }
            return false;
        }
        /// <summary>
        /// True as soon as any Mobile permission checkbox is checked; the result is false only when
        /// every box in the list is unchecked. AddPartsViewModels also calls this when it picks
        /// which console type to show first.
        /// </summary>
        private bool IsUnselectAllMobileCheckboxPermissionsCommandCanExec()
        {
            return Role.IsLocationCheckBoxChecked ||
                   Role.IsEnableSosCheckBoxChecked ||
                   Role.IsMoreAccurateLocationCheckBoxChecked ||
                   Role.IsPersonalGroupCheckBoxChecked ||
                   Role.IsAdhocGroupCheckBoxChecked ||
                   Role.IsRadioChannelSpareCheckBoxChecked ||
                   Role.IsOneToOneCallSpareCheckBoxChecked ||
                   Role.IsBroadcastOrganizationCheckBoxChecked_Mobile ||
                   Role.IsBroadcastGroupsCheckBoxChecked_Mobile ||
                   Role.IsEnableMultiChannelCheckBoxChecked ||
                   Role.IsEnableRecordingCheckBoxChecked ||
                   Role.IsSoftPttButtonCheckBoxChecked ||
                   Role.IsVibrateOnCallCheckBoxChecked ||
                   Role.IsForegroundInSessionCheckBoxChecked ||
                   Role.IsAlwaysOnTopCheckBoxChecked ||
                   Role.IsPabManageCheckBoxChecked ||
                   Role.IsQuickDialIsDefaultCheckBoxChecked ||
                   Role.IsCallAlertCheckBoxChecked ||
                   Role.IsPttToneOnConnectCheckBoxChecked ||
                   Role.IsPttToneOnTransmitCheckBoxChecked ||
                   Role.IsPttToneOnReceiveCheckBoxChecked ||
                   Role.IsPlayToneJoinCheckBoxChecked ||
                   Role.IsSpeakerTurnOnOffCheckBoxChecked ||
                   Role.IsRadioToneAfterDisconnectCheckBoxChecked ||
                   Role.IsAutoRecoveryCheckBoxChecked ||
                   Role.IsActivateDebugLogCheckBoxChecked ||
                   Role.IsMuteEmergencyIncomingPttToneCheckBoxChecked ||
                   Role.IsEmergencyModeRingCheckBoxChecked ||
                   Role.IsDisableIncomingEmergencySoundCheckBoxChecked ||
                   Role.IsEnableEditGroupCheckBoxChecked ||
                   Role.IsVibrateOnGroupCheckBoxChecked ||
                   Role.IsManDownCheckBoxChecked ||
                   Role.IsEnableEncryptionCheckBoxChecked ||
                   Role.IsMultimediaMessagingCheckBoxChecked ||
                   Role.IsForegroundOnAnyCallCheckBoxChecked ||
                   Role.IsDisableAdhocEmergencyChecked ||
                   Role.IsPopupAlertOnOneToOneCheckBoxChecked ||
                   Role.IsPttBlockCheckBoxChecked ||
                   Role.IsViewMapCheckBoxChecked ||
                   Role.IsWfmCapabilityCheckBoxChecked ||
                   Role.IsLoanWorkerCompatibilityCheckBoxChecked ||
                   Role.IsAllowViewGroupMembersCheckBoxChecked ||
                   Role.IsCodecAutomaticCheckBoxChecked ||
                   Role.IsAgcCheckBoxChecked ||
                   Role.IsNoiseSuppressionCheckBoxChecked;
        }
        /// <summary>
        /// True as soon as any Dispatcher permission checkbox is checked. It covers the same
        /// property list that UnselectAllDispatcherCheckboxes clears.
        /// </summary>
        private bool IsUnselectAllDispatcherCheckboxPermissionsCommandCanExec()
        {
            return Role.IsIsAdminCheckBoxChecked ||
                   Role.IsBroadcastOrganizationCheckBoxChecked_Dispatcher ||
                   Role.IsBroadcastGroupsCheckBoxChecked_Dispatcher ||
                   Role.IsBroadcastTotalCheckBoxChecked ||
                   Role.IsBrandingCheckBoxChecked ||
                   Role.IsAmbientListeningCheckBoxChecked ||
                   Role.IsShowMapCheckBoxChecked ||
                   Role.IsBlockUsersPTTCheckBoxChecked ||
                   Role.IsDisableModifySettingsChecked ||
                   Role.IsEnableDeviceInfoChecked ||
                   Role.IsWfmCheckBoxChecked ||
                   Role.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked ||
                   Role.IsIdleTimeCheckBoxChecked ||
                   Role.IsLoneworkerCapabilityCheckBoxChecked ||
                   Role.IsShowLWUsersFromContactlistCheckBoxChecked;
        }
        /// <summary>
        /// True when at least one Dispatcher checkbox is unchecked, so Select All turns disabled
        /// once every box in this list is checked.
        /// </summary>
        private bool IsSelectAllDispatcherCheckboxPermissionsCommandCanExec()
        {
            return !Role.IsIsAdminCheckBoxChecked ||
                   !Role.IsBroadcastOrganizationCheckBoxChecked_Dispatcher ||
                   !Role.IsBroadcastGroupsCheckBoxChecked_Dispatcher ||
                   !Role.IsBroadcastTotalCheckBoxChecked ||
                   !Role.IsBrandingCheckBoxChecked ||
                   !Role.IsAmbientListeningCheckBoxChecked ||
                   !Role.IsShowMapCheckBoxChecked ||
                   !Role.IsBlockUsersPTTCheckBoxChecked ||
                   !Role.IsDisableModifySettingsChecked ||
                   !Role.IsEnableDeviceInfoChecked ||
                   !Role.IsWfmCheckBoxChecked ||
                   !Role.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked ||
                   !Role.IsIdleTimeCheckBoxChecked ||
                   !Role.IsLoneworkerCapabilityCheckBoxChecked ||
                   !Role.IsShowLWUsersFromContactlistCheckBoxChecked;
        }
        /// <summary>
        /// The Mobile counterpart of the check above: true while any Mobile checkbox remains
        /// unchecked.
        /// </summary>
        private bool IsSelectAllMobileCheckboxPermissionsCommandCanExec()
        {
            return !Role.IsLocationCheckBoxChecked ||
                   !Role.IsEnableSosCheckBoxChecked ||
                   !Role.IsMoreAccurateLocationCheckBoxChecked ||
                   !Role.IsPersonalGroupCheckBoxChecked ||
                   !Role.IsAdhocGroupCheckBoxChecked ||
                   !Role.IsRadioChannelSpareCheckBoxChecked ||
                   !Role.IsOneToOneCallSpareCheckBoxChecked ||
                   !Role.IsBroadcastOrganizationCheckBoxChecked_Mobile ||
                   !Role.IsBroadcastGroupsCheckBoxChecked_Mobile ||
                   !Role.IsEnableMultiChannelCheckBoxChecked ||
                   !Role.IsEnableRecordingCheckBoxChecked ||
                   !Role.IsSoftPttButtonCheckBoxChecked ||
                   !Role.IsVibrateOnCallCheckBoxChecked ||
                   !Role.IsForegroundInSessionCheckBoxChecked ||
                   !Role.IsAlwaysOnTopCheckBoxChecked ||
                   !Role.IsPabManageCheckBoxChecked ||
                   !Role.IsQuickDialIsDefaultCheckBoxChecked ||
                   !Role.IsCallAlertCheckBoxChecked ||
                   !Role.IsPttToneOnConnectCheckBoxChecked ||
                   !Role.IsPttToneOnTransmitCheckBoxChecked ||
                   !Role.IsPttToneOnReceiveCheckBoxChecked ||
                   !Role.IsPlayToneJoinCheckBoxChecked ||
                   !Role.IsSpeakerTurnOnOffCheckBoxChecked ||
                   !Role.IsRadioToneAfterDisconnectCheckBoxChecked ||
                   !Role.IsAutoRecoveryCheckBoxChecked ||
                   !Role.IsActivateDebugLogCheckBoxChecked ||
                   !Role.IsMuteEmergencyIncomingPttToneCheckBoxChecked ||
                   !Role.IsEmergencyModeRingCheckBoxChecked ||
                   !Role.IsDisableIncomingEmergencySoundCheckBoxChecked ||
                   !Role.IsEnableEditGroupCheckBoxChecked ||
                   !Role.IsVibrateOnGroupCheckBoxChecked ||
                   !Role.IsManDownCheckBoxChecked ||
                   !Role.IsEnableEncryptionCheckBoxChecked ||
                   !Role.IsMultimediaMessagingCheckBoxChecked ||
                   !Role.IsForegroundOnAnyCallCheckBoxChecked ||
                   !Role.IsDisableAdhocEmergencyChecked ||
                   !Role.IsPopupAlertOnOneToOneCheckBoxChecked ||
                   !Role.IsPttBlockCheckBoxChecked ||
                   !Role.IsViewMapCheckBoxChecked ||
                   !Role.IsWfmCapabilityCheckBoxChecked ||
                   !Role.IsLoanWorkerCompatibilityCheckBoxChecked ||
                   !Role.IsAllowViewGroupMembersCheckBoxChecked ||
                   !Role.IsCodecAutomaticCheckBoxChecked ||
                   !Role.IsAgcCheckBoxChecked ||
                   !Role.IsNoiseSuppressionCheckBoxChecked;
        }
        /// <summary>
        /// Clears only the Dispatcher flags. It has no null check, so callers must ensure Role is
        /// set.
        /// </summary>
        private void UnselectAllDispatcherCheckboxes()
        {
            Role.IsIsAdminCheckBoxChecked = Role.IsBroadcastOrganizationCheckBoxChecked_Dispatcher = Role.IsBroadcastGroupsCheckBoxChecked_Dispatcher =
                Role.IsBroadcastTotalCheckBoxChecked = Role.IsBrandingCheckBoxChecked = Role.IsAmbientListeningCheckBoxChecked =
                Role.IsShowMapCheckBoxChecked = Role.IsBlockUsersPTTCheckBoxChecked =
                Role.IsDisableModifySettingsChecked = Role.IsEnableDeviceInfoChecked = Role.IsWfmCheckBoxChecked =
                Role.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked = Role.IsIdleTimeCheckBoxChecked =
                Role.IsLoneworkerCapabilityCheckBoxChecked = Role.IsShowLWUsersFromContactlistCheckBoxChecked = false;
        }
        /// <summary>
        /// Clears every Mobile flag in one chained assignment. Like its Dispatcher counterpart, it
        /// assumes Role is not null.
        /// </summary>
        private void UnselectAllMobileCheckboxes()
        {
            Role.IsLocationCheckBoxChecked = Role.IsEnableSosCheckBoxChecked = Role.IsMoreAccurateLocationCheckBoxChecked = Role.IsPersonalGroupCheckBoxChecked =
                Role.IsAdhocGroupCheckBoxChecked = Role.IsRadioChannelSpareCheckBoxChecked = Role.IsOneToOneCallSpareCheckBoxChecked = Role.IsBroadcastOrganizationCheckBoxChecked_Mobile =
                    Role.IsBroadcastGroupsCheckBoxChecked_Mobile = Role.IsEnableMultiChannelCheckBoxChecked = Role.IsEnableRecordingCheckBoxChecked = Role.IsSoftPttButtonCheckBoxChecked = Role.IsVibrateOnCallCheckBoxChecked =
                        Role.IsForegroundInSessionCheckBoxChecked = Role.IsAlwaysOnTopCheckBoxChecked = Role.IsPabManageCheckBoxChecked = Role.IsQuickDialIsDefaultCheckBoxChecked =
                            Role.IsCallAlertCheckBoxChecked = Role.IsPttToneOnConnectCheckBoxChecked = Role.IsPttToneOnTransmitCheckBoxChecked = Role.IsPttToneOnReceiveCheckBoxChecked =
                                Role.IsPlayToneJoinCheckBoxChecked = Role.IsSpeakerTurnOnOffCheckBoxChecked =
                                    Role.IsRadioToneAfterDisconnectCheckBoxChecked = Role.IsAutoRecoveryCheckBoxChecked = Role.IsActivateDebugLogCheckBoxChecked = Role.IsMuteEmergencyIncomingPttToneCheckBoxChecked = Role.IsEmergencyModeRingCheckBoxChecked =
                                        Role.IsDisableIncomingEmergencySoundCheckBoxChecked = Role.IsEnableEditGroupCheckBoxChecked = Role.IsVibrateOnGroupCheckBoxChecked =
                                            Role.IsManDownCheckBoxChecked = Role.IsEnableEncryptionCheckBoxChecked = Role.IsMultimediaMessagingCheckBoxChecked =
                                                Role.IsForegroundOnAnyCallCheckBoxChecked = Role.IsDisableAdhocEmergencyChecked =
                                                Role.IsPopupAlertOnOneToOneCheckBoxChecked = Role.IsPttBlockCheckBoxChecked = Role.IsViewMapCheckBoxChecked = Role.IsWfmCapabilityCheckBoxChecked =
                                                    Role.IsLoanWorkerCompatibilityCheckBoxChecked = Role.IsAllowViewGroupMembersCheckBoxChecked =
                                                Role.IsCodecAutomaticCheckBoxChecked = Role.IsAgcCheckBoxChecked = Role.IsNoiseSuppressionCheckBoxChecked = false;
        }
        /// <summary>
        /// Does nothing before Role exists or when the console type is neither Mobile nor
        /// Dispatcher.
        /// </summary>
        private void UnselectAllCheckboxPermissionsExec()
        {
            if (Role != null)
            {
                if (SelectedConsoleType == IxnenixConsoleType.Mobile)
                {
                    UnselectAllMobileCheckboxes();
                }
                else if (SelectedConsoleType == IxnenixConsoleType.Dispatcher)
                {
                    UnselectAllDispatcherCheckboxes();
                }
            }
        }
        /// <summary>
        /// Sets every checkbox of the selected console type to true; the other type's checkboxes
        /// and all combo-box selections are left unchanged.
        /// </summary>
        private void SelectAllCheckboxPermissionsExec()
        {
            if (Role != null)
            {
                if (SelectedConsoleType == IxnenixConsoleType.Mobile)
                {
                    Role.IsLocationCheckBoxChecked = Role.IsEnableSosCheckBoxChecked =
                        Role.IsMoreAccurateLocationCheckBoxChecked = Role.IsPersonalGroupCheckBoxChecked = Role.IsAdhocGroupCheckBoxChecked = Role.IsRadioChannelSpareCheckBoxChecked = Role.IsOneToOneCallSpareCheckBoxChecked =
                            Role.IsBroadcastOrganizationCheckBoxChecked_Mobile = Role.IsBroadcastGroupsCheckBoxChecked_Mobile = Role.IsEnableMultiChannelCheckBoxChecked = Role.IsEnableRecordingCheckBoxChecked =
                                Role.IsSoftPttButtonCheckBoxChecked = Role.IsVibrateOnCallCheckBoxChecked =
                                    Role.IsForegroundInSessionCheckBoxChecked = Role.IsAlwaysOnTopCheckBoxChecked = Role.IsPabManageCheckBoxChecked = Role.IsQuickDialIsDefaultCheckBoxChecked = Role.IsCallAlertCheckBoxChecked =
                                        Role.IsPttToneOnConnectCheckBoxChecked = Role.IsPttToneOnTransmitCheckBoxChecked = Role.IsPttToneOnReceiveCheckBoxChecked = Role.IsPlayToneJoinCheckBoxChecked =
                                            Role.IsSpeakerTurnOnOffCheckBoxChecked = Role.IsRadioToneAfterDisconnectCheckBoxChecked = Role.IsAutoRecoveryCheckBoxChecked = Role.IsActivateDebugLogCheckBoxChecked =
                                                Role.IsMuteEmergencyIncomingPttToneCheckBoxChecked = Role.IsEmergencyModeRingCheckBoxChecked =
                                                    Role.IsDisableIncomingEmergencySoundCheckBoxChecked = Role.IsEnableEditGroupCheckBoxChecked = Role.IsVibrateOnGroupCheckBoxChecked =
                                                        Role.IsManDownCheckBoxChecked = Role.IsEnableEncryptionCheckBoxChecked = Role.IsMultimediaMessagingCheckBoxChecked =
                                                            Role.IsForegroundOnAnyCallCheckBoxChecked = Role.IsDisableAdhocEmergencyChecked =
                                                            Role.IsPopupAlertOnOneToOneCheckBoxChecked = Role.IsPttBlockCheckBoxChecked = Role.IsViewMapCheckBoxChecked = Role.IsWfmCapabilityCheckBoxChecked =
                                                        Role.IsLoanWorkerCompatibilityCheckBoxChecked = Role.IsAllowViewGroupMembersCheckBoxChecked =
                                                    Role.IsCodecAutomaticCheckBoxChecked = Role.IsAgcCheckBoxChecked = Role.IsNoiseSuppressionCheckBoxChecked = true;
                }
                else if (SelectedConsoleType == IxnenixConsoleType.Dispatcher)
                {
                    Role.IsIsAdminCheckBoxChecked = Role.IsBroadcastOrganizationCheckBoxChecked_Dispatcher =
                        Role.IsBroadcastGroupsCheckBoxChecked_Dispatcher = Role.IsBroadcastTotalCheckBoxChecked = Role.IsBrandingCheckBoxChecked = Role.IsAmbientListeningCheckBoxChecked = Role.IsShowMapCheckBoxChecked =
                            Role.IsBlockUsersPTTCheckBoxChecked = Role.IsDisableModifySettingsChecked = Role.IsEnableDeviceInfoChecked =
                                Role.IsWfmCheckBoxChecked = Role.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked = Role.IsIdleTimeCheckBoxChecked =
                                    Role.IsLoneworkerCapabilityCheckBoxChecked = Role.IsShowLWUsersFromContactlistCheckBoxChecked = true;
                }
            }
        }
        /// <summary>
        /// Handles both add and edit. It runs as async void from the command, so all failures are
        /// caught here and reported to the user rather than propagated.
        /// </summary>
        private async void SaveRoleExecAsync()
        {
            // Guards against a second save starting while the first is still awaiting the service;
            // the flag is cleared in finally on every path.
            if (IsSaveRoleBusy)
            {
                return;
            }

            IsSaveRoleBusy = true;
            try
            {
                // In edit mode the existing Id is reused, and no add call is made.
                var newRoleId = _roleMouseOverToEdit?.Id;
                if (_roleMouseOverToEdit == null)
                {
                    //creates a new INACTIVE role (which has only an Id and a name)
                    newRoleId = await _ixnenix.AddNewRoleAsync(RoleName, _containerVM.OrganizationId);
                }

                // If no Id is available, for example when the add call returns null, nothing
                // further happens. The view stays open and no message is shown.
                if (newRoleId != null)
                {
                    // In both modes the name and all permissions are written by this one update
                    // call. An empty or null return means success; any text is a failure
                    // description.
                    var failureMsg = await _ixnenix.UpdateRoleAsync(newRoleId.ToString(), _containerVM.OrganizationId, RoleName, Role);
                    if (!string.IsNullOrEmpty(failureMsg))
                    {
                        // Routing the failure through the catch block gives it the same logging
                        // and user message as a service exception. In add mode, a failure at this
                        // point means the new role is not added to AllOrgIxnenixRoles.
                        throw new Exception($"trying to set role with name '{RoleName}' and ID '{newRoleId}' failed, {failureMsg}");
                    }

                    // After a successful update, the role is re-read from the service so that
                    // local data reflects what the server stored.
                    if (_roleMouseOverToEdit == null)
                    {
                        //add the new role to the observable collection
                        _containerVM.AllOrgIxnenixRoles.Add(await _ixnenix.GetRoleAsync(newRoleId.ToString(), _containerVM.OrganizationId.ToString()));

                        UserInteractionHelper
                            .NotifyUser(LocalizeMarkupExtension.Localize<string>("AddNewRoleSuccess_Part1_Msg") + " " + RoleName,
                                LocalizeMarkupExtension.Localize<string>("AddNewRoleSuccess_Title"), UserNotifyIcon.Information);
                    }
                    else
                    {
                        // In edit mode, the server's copy of the role is passed with the original
                        // to CopyPermissions, and the original is renamed. Other views holding
                        // that same role object therefore see the saved state.
                        _roleMouseOverToEdit.CopyPermissions(_roleMouseOverToEdit, await _ixnenix.GetRoleAsync(newRoleId.ToString(), _containerVM.OrganizationId.ToString()));
                        _roleMouseOverToEdit.Name = RoleName;

                        UserInteractionHelper
                            .NotifyUser(LocalizeMarkupExtension.Localize<string>("UpdateRoleSuccess_Part1_Msg") + " " + RoleName,
                                LocalizeMarkupExtension.Localize<string>("UpdateRoleSuccess_Title"), UserNotifyIcon.Information);
                    }

                    // Closing also clears the form, so it runs only after the local role data has
                    // been updated.
                    CloseAddRoleViewExec();
                }
            }
            catch (Exception e)
            {
                // The title and message are chosen by mode: "Add" texts when there was no role to
                // edit, "Update" texts otherwise, with the role name appended.
                LoggerHelper.Error(e, nameof(SaveRoleExecAsync));

                var failureTitle = _roleMouseOverToEdit == null
                                        ? LocalizeMarkupExtension.Localize<string>("AddNewRoleFailure_Title")
                                        : LocalizeMarkupExtension.Localize<string>("UpdateRoleFailure_Title");

                var failureMsg = _roleMouseOverToEdit == null
                                        ? LocalizeMarkupExtension.Localize<string>("AddNewRoleFailure_Part1_Msg")
                                        : LocalizeMarkupExtension.Localize<string>("UpdateRoleFailure_Part1_Msg");
                failureMsg = failureMsg + " " + RoleName;

                // Only IxnenixException carries a localized server message. Other exceptions show just
                // the generic text with the role name.
                if (e is IxnenixException err)
                {
                    failureMsg += Environment.NewLine + err.LocalizedErrorMessage;
                }

                UserInteractionHelper
                    .ShowInfoMessageAsync(failureMsg, failureTitle, UserMessageOption.Ok);
            }
            finally
            {
                // Resetting in finally keeps the Save guard from staying set after an exception.
                IsSaveRoleBusy = false;
            }
        }
        /// <summary>
        /// Builds the working Role on the UI thread and wires its change notifications to the
        /// command states. In edit mode, it also fills in the name and picks the starting console
        /// type.
        /// </summary>
        private void AddPartsViewModels()
        {
            ThreadAwareBindableBase.OnUiThreadAsync(() =>
            {
                if (_roleMouseOverToEdit == null)
                {
                    // Add mode starts from a freshly constructed role; what its initial permission
                    // values are is determined by IxnenixRole.
                    Role = new IxnenixRole();
                }
                else
                {
                    RoleName = _roleMouseOverToEdit.Name;
                    // The working Role is a separate IxnenixRole built from the original.
                    // ResetPermissionsCanExec compares the two.
                    Role = new IxnenixRole(_roleMouseOverToEdit);

                    //if one of the dispatcher checkboxes is checked, show the dispatcher view first.
                    var areAllMobileCheckboxesUnChecked = IsUnselectAllMobileCheckboxPermissionsCommandCanExec();
                    var areAllDispatcherCheckboxesUnChecked = IsUnselectAllDispatcherCheckboxPermissionsCommandCanExec();

                    // In effect this picks Mobile unless any Dispatcher box is checked. Tracing
                    // the four cases: mobile checked and dispatcher not gives Mobile; none checked
                    // anywhere gives Mobile; any dispatcher checked, with or without mobile, gives
                    // Dispatcher.
                    var toShowMobilePermissions = !(areAllMobileCheckboxesUnChecked && areAllDispatcherCheckboxesUnChecked) &&
                                        (areAllMobileCheckboxesUnChecked || !areAllDispatcherCheckboxesUnChecked);

                    var appropriateConsoleType = toShowMobilePermissions ? IxnenixConsoleType.Mobile : IxnenixConsoleType.Dispatcher;

                    // Assigning through the property, rather than the field, also sets
                    // IsRoleDispatcherViewVisible and refreshes the command states.
                    SelectedConsoleType = AvailableConsoleTypes.FirstOrDefault(consoleType => consoleType == appropriateConsoleType);
                }
                // Non-bool permission changes, such as combo-box selections, can only affect
                // Reset. Bool permission changes also affect Select All and Unselect All.
                Role.OnPropertyChanges(r => r.NonBoolPermissionChanged).Subscribe(b => UpdateResetPermissionsCanExecCommand());
                Role.OnPropertyChanges(r => r.BoolPermissionChanged).Subscribe(b =>
                {
                    UpdateSelectAndUnselectAllCanExecCommands();
                    UpdateResetPermissionsCanExecCommand();
                });
                // The commands were created while Role was still null, so they are re-evaluated
                // once it exists.
                UpdateSelectAndUnselectAllCanExecCommands();
                UpdateResetPermissionsCanExecCommand();
            });
        }
        /// <summary>
        /// Resets the form and hides it. It runs both from the Close command and after a successful
        /// save.
        /// </summary>
        private void CloseAddRoleViewExec()
        {
            // Null is accepted by the RoleName setter without validation, and it also disables
            // Save.
            RoleName = null;
            ClearUiCheckboxesAndComboBoxesAndUpdateAllBtns();

            // Only add mode returns to Mobile. An edit view keeps its current console type, since
            // the next open of that same view model does not re-run AddPartsViewModels.
            if (_roleMouseOverToEdit == null)
            {
                SelectedConsoleType = AvailableConsoleTypes.FirstOrDefault(consoleType => consoleType == IxnenixConsoleType.Mobile);
            }

            IsShown = false;
        }
        /// <summary>
        /// Puts the working Role back to a fixed baseline: all Mobile and Dispatcher checkboxes are
        /// cleared and every combo box is set to a fixed value. The command states are refreshed
        /// even when Role is null.
        /// </summary>
        private void ClearUiCheckboxesAndComboBoxesAndUpdateAllBtns()
        {
            if (Role != null)
            {
                // Both checkbox sets are cleared regardless of the selected console type.
                UnselectAllMobileCheckboxes();
                UnselectAllDispatcherCheckboxes();
                // The working Role's combo-box selections are reset to the same fixed values
                // regardless of mode.
                Role.SelectedUserPriority_Dispatcher = UserPriorityInSession.Low;
                Role.SelectedRadioSessions = RadioSessionsCount.Four;
                Role.SelectedFencesLimit = FencesLimitCount.Twenty;
                Role.SelectedRecordings = RecordingOptions.None;
                Role.SelectedAudioCodec_Dispatcher = AudioCodecPrivilege.Ambe;
                Role.SelectedUserPriority_Mobile = UserPriorityInSession.Low;
                Role.SelectedLogOffAndExit = DeviceLogOffAndExitPrivilege.LogOff;
                Role.SelectedPresence = DevicePresencePrivilege.Default;
                Role.SelectedPttAndGsmPriority = DevicePttGsmPriorityPrivlege.EitherPttOrGpsm;
                Role.SelectedMaxGroupSize = DeviceMaxPrivateGroupSizePrivilege.NoLimit;
                Role.SelectedAudioCodec_Mobile = AudioCodecPrivilege.Ambe;
                Role.SelectedImCapability = DeviceIMCapabilityPrivilege.LastLocation;
                Role.SelectedHardPtt = DeviceHardPttButtonPrivilege.None;
                Role.SelectedSpeakerBoost = SpeakerBoostCount.None;
                Role.SelectedEmergencyToneDuration = DeviceEmergencyToneDurationPrivilege.Utmost10;
                Role.SelectedSendEmergencyAlert = DeviceSendEmergencyAlertPrivilege.LeaveGroup;
                Role.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.GroupOnly;
                Role.SelectedManDownGraceTime = DeviceManDownGraceTimePrivilege.None;
                Role.SelectedImBroadcast = DeviceImBroadcastPrivilege.AllChannels;
                Role.SelectedFcm = DeviceFcmPrivilege.OnCurrentGroup;
                Role.SelectedJitter = DeviceJitterPrivilege.NoCompansation;
                Role.SelectedManDownSensitivity = DeviceManDownSensitivityPrivilege.High;
            }

            // Clearing changes many permissions at once, so all dependent buttons are refreshed
            // here, including when Role was null and nothing was cleared.
            UpdateSelectAndUnselectAllCanExecCommands();
            UpdateResetPermissionsCanExecCommand();
        }
        #endregion Methods
    }
}
