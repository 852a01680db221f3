/*
 * Holds the permission settings of one role as bindable values, and converts between a server's
 * list of permission entries and those values. A role is built in one of three ways: from a
 * RoleResponse, whose entries are decoded bit by bit and pushed through the property setters;
 * blank, with explicit starting choices; or as a copy of another role through CopyPermissions.
 * Every setter that changes a value raises its own notification and then flips one of two shared
 * toggles, BoolPermissionChanged for checkboxes and NonBoolPermissionChanged for enum choices, so
 * a listener can follow every permission edit through one property. The IsEqual methods compare
 * two roles' permission sets side by side, while Equals, GetHashCode, CompareTo and the operators
 * look at Name alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Services;
using IprsHandler;
using Prism.Mvvm;
using Proxies.ProxyServices.IXNENIX.Remote;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    /// <summary>
    /// View model for one role. Every permission is a bindable property, so a view can bind
    /// straight to the checkboxes and choices and see each change.
    /// </summary>
    public class IxnenixRole : BindableBase, IIxnenixRole, IComparable
    {
        /// <summary>
        /// Set only by the constructors. The Id is never shown in the equality or ordering rules
        /// below.
        /// </summary>
        public ulong Id { get; }
        /// <summary>
        /// Starts null. Equals, GetHashCode, CompareTo and both operators read only this value,
        /// through Name, so it is the one field that decides how two roles compare and hash.
        /// </summary>
        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                // Ordinal comparison, so a change in letter case alone still counts as a change
                // and raises a notification.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                // The field is stored before the notification is raised, so a handler that reads
                // Name inside the PropertyChanged event already gets the new text.
                _name = value;
                // Only Name is raised. No toggle flips on a rename, so listeners on
                // BoolPermissionChanged or NonBoolPermissionChanged do not hear about name edits.
                OnPropertyChanged(nameof(Name));
            }
        }
        /// <summary>
        /// Set only by the constructors, like Id.
        /// </summary>
        public int OrganizationId { get; }

        #region Bool Permissions
        /// <summary>
        /// Dispatcher checkbox fields, fifteen of them, down to the blank line. Each backs one
        /// setter below and is read by IsExistDispatcherPermission. They start false, so a role
        /// built from a response that lacks a resource keeps that box unticked.
        /// </summary>
        private bool _isIsAdminCheckBoxChecked;
        private bool _isBroadcastOrganizationCheckBoxChecked_Dispatcher;
        private bool _isBroadcastGroupsCheckBoxChecked_Dispatcher;
        private bool _isBroadcastTotalCheckBoxChecked;
        private bool _isBrandingCheckBoxChecked;
        private bool _isAmbientListeningCheckBoxChecked;
        private bool _isShowMapCheckBoxChecked;
        private bool _isBlockUsersPTTCheckBoxChecked;
        /// <summary>
        /// Backs IsEnableDeviceInfoChecked. The field and property names differ, so match them by
        /// the getter, not by a name search.
        /// </summary>
        private bool _isEnableDeviceInfo;
        /// <summary>
        /// Backs IsDisableModifySettingsChecked, which is filled from
        /// disable_modify_settings_resource and read by the dispatcher summary.
        /// </summary>
        private bool _isDisableModifySettings;
        private bool _isWfmCheckBoxChecked;
        private bool _isShowWFMUsersOnlyFromContactlistCheckBoxChecked;
        /// <summary>
        /// Backs IsIdleTimeCheckBoxChecked, which is filled from the idle_time resource.
        /// </summary>
        private bool _isIdleTime;
        private bool _isLoneworkerCapabilityCheckBoxChecked;
        private bool _isShowLWUsersFromContactlistCheckBoxChecked;

        /// <summary>
        /// Mobile checkbox fields, down to the noise suppression flag. IsExistMobilePermission
        /// reads every one of them except the AGC flag, so a role whose only ticked mobile box is
        /// AGC reports no mobile permission.
        /// </summary>
        private bool _isBroadcastOrganizationCheckBoxChecked_Mobile;
        private bool _isBroadcastGroupsCheckBoxChecked_Mobile;
        private bool _isLocationCheckBoxChecked;
        private bool _isEnableSosCheckBoxChecked;
        private bool _isMoreAccurateLocationCheckBoxChecked;
        private bool _isPersonalGroupCheckBoxChecked;
        private bool _isAdhocGroupCheckBoxChecked;
        private bool _isRadioChannelSpareCheckBoxChecked;
        private bool _isOneToOneCallSpareCheckBoxChecked;
        private bool _isEnableMultiChannelCheckBoxChecked;
        private bool _isEnableRecordingCheckBoxChecked;
        private bool _isSoftPttButtonCheckBoxChecked;
        private bool _isVibrateOnCallCheckBoxChecked;
        private bool _isForegroundInSessionCheckBoxChecked;
        private bool _isAlwaysOnTopCheckBoxChecked;
        private bool _isPabManageCheckBoxChecked;
        private bool _isQuickDialIsDefaultCheckBoxChecked;
        private bool _isCallAlertCheckBoxChecked;
        private bool _isPttToneOnConnectCheckBoxChecked;
        private bool _isPttToneOnTransmitCheckBoxChecked;
        private bool _isPttToneOnReceiveCheckBoxChecked;
        private bool _isPlayToneJoinCheckBoxChecked;
        private bool _isSpeakerTurnOnOffCheckBoxChecked;
        private bool _isRadioToneAfterDisconnectCheckBoxChecked;
        private bool _isAutoRecoveryCheckBoxChecked;
        private bool _isActivateDebugLogCheckBoxChecked;
        private bool _isMuteEmergencyIncomingPttToneCheckBoxChecked;
        private bool _isEmergencyModeRingCheckBoxChecked;
        private bool _isDisableIncomingEmergencySoundCheckBoxChecked;
        private bool _isEnableEditGroupCheckBoxChecked;
        private bool _isVibrateOnGroupCheckBoxChecked;
        private bool _isManDownCheckBoxChecked;
        private bool _isEnableEncryptionCheckBoxChecked;
        private bool _isMultimediaMessagingCheckBoxChecked;
        private bool _isForegroundOnAnyCallCheckBoxChecked;
        /// <summary>
        /// From here to the loan worker flag, the fields end in Checked. Most of their properties
        /// use the longer CheckBoxChecked ending, so each getter shows which field it reads.
        /// </summary>
        private bool _isDisableAdhocEmergencyChecked;
        private bool _isPopupAlertOnOneToOneChecked;
        private bool _isPttBlockChecked;
        private bool _isViewMapChecked;
        private bool _isWfmCapabilityChecked;
        /// <summary>
        /// Backs IsCodecAutomaticCheckBoxChecked, filled from audio_codec_automatic. It is a
        /// separate value from the SelectedAudioCodec_Mobile choice, and neither setter changes the
        /// other.
        /// </summary>
        private bool _isAudioCodecAutoChecked;
        /// <summary>
        /// Backs IsLoanWorkerCompatibilityCheckBoxChecked on the mobile side. It is distinct from
        /// the dispatcher field _isLoneworkerCapabilityCheckBoxChecked.
        /// </summary>
        private bool _isLoanWorkerCompatibilityChecked;
        private bool _isAllowViewGroupMembersCheckBoxChecked;
        /// <summary>
        /// Not read by IsExistMobilePermission, although IsEqualMobilePermissions and
        /// CopyMobilePermissions both include it.
        /// </summary>
        private bool _isAgcCheckBoxChecked;
        private bool _isNoiseSuppressionCheckBoxChecked;

        /// <summary>
        /// Toggle, not a dirty flag. Each checkbox change flips it, so its true or false value
        /// means nothing by itself. Listeners react to the notification it raises. Two changes in a
        /// row leave it at its first value but still raise two notifications.
        /// </summary>
        private bool _boolPermissionChanged;
        /// <summary>
        /// Public so the copy methods can assign it from another role through the interface,
        /// instead of only flipping it.
        /// </summary>
        public bool BoolPermissionChanged
        {
            get => _boolPermissionChanged;
            set
            {
                // Equal values return early with no event. From a checkbox setter the assigned
                // value is the negation of the current one, so this return is reached only when a
                // copy assigns a flag the destination already holds.
                if (_boolPermissionChanged == value) return;
                // Stored first, so a handler of the BoolPermissionChanged event reads the new
                // toggle value.
                _boolPermissionChanged = value;
                // The summary flags are raised here as well as in each setter. A listener bound
                // only to them therefore hears about copies that assign the change flags directly.
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                // The mobile summary is raised here even though a single checkbox setter raises
                // only its own side's summary. After any checkbox change, both IsExist...
                // properties have therefore been announced at least once.
                OnPropertyChanged(nameof(IsExistMobilePermission));
                // The toggle's own name is raised last, after the three summaries.
                OnPropertyChanged(nameof(BoolPermissionChanged));
            }
        }

        /// <summary>
        /// Same toggle idea for the enum choices. Any change to a Selected... property flips this
        /// flag once.
        /// </summary>
        private bool _nonBoolPermissionChanged;
        /// <summary>
        /// Toggle for the enum choices. Unlike BoolPermissionChanged, its setter raises no summary
        /// properties, because the IsExist... getters read only checkboxes.
        /// </summary>
        public bool NonBoolPermissionChanged
        {
            get => _nonBoolPermissionChanged;
            set
            {
                // Setting the same value again raises nothing. That matters when the copy methods
                // assign the source's flag.
                if (_nonBoolPermissionChanged == value) return;
                _nonBoolPermissionChanged = value;
                // Only this name is raised, so a choice change reaches summary listeners solely
                // through the choice's own notification and this one.
                OnPropertyChanged(nameof(NonBoolPermissionChanged));
            }
        }
        /// <summary>
        /// True when at least one dispatcher checkbox is ticked. The enum choices do not count
        /// here, so a role with only a priority set reports no dispatcher permission.
        /// </summary>
        public bool IsExistDispatcherPermission
        {
            // Reads through the public getters rather than the fields. The || chain stops at the
            // first ticked box, and the result is recomputed on every read, not cached.
            get
            {
                // There are fifteen terms, one per dispatcher field. Example: with only
                // IsIdleTimeCheckBoxChecked true, the first twelve terms are false, the thirteenth
                // is true, and the result is true.
                return IsIsAdminCheckBoxChecked ||
                       IsBroadcastOrganizationCheckBoxChecked_Dispatcher ||
                       IsBroadcastGroupsCheckBoxChecked_Dispatcher ||
                       IsBroadcastTotalCheckBoxChecked ||
                       IsBrandingCheckBoxChecked ||
                       IsAmbientListeningCheckBoxChecked ||
                       IsShowMapCheckBoxChecked ||
                       IsBlockUsersPTTCheckBoxChecked ||
                       IsDisableModifySettingsChecked ||
                       IsEnableDeviceInfoChecked ||
                       IsWfmCheckBoxChecked ||
                       IsShowWFMUsersOnlyFromContactlistCheckBoxChecked ||
                       IsIdleTimeCheckBoxChecked ||
                       IsLoneworkerCapabilityCheckBoxChecked ||
                       IsShowLWUsersFromContactlistCheckBoxChecked;
            }
        }
        /// <summary>
        /// True when at least one mobile checkbox is ticked. Like the dispatcher check, it ignores
        /// the enum choices.
        /// </summary>
        public bool IsExistMobilePermission
        {
            // Recomputed on each read, like the dispatcher summary.
            get
            {
                // Example: a role whose only ticked mobile box is noise suppression gives true,
                // while a role whose only ticked box is AGC gives false, because AGC is not in
                // this chain.
                return IsBroadcastOrganizationCheckBoxChecked_Mobile ||
                       IsBroadcastGroupsCheckBoxChecked_Mobile ||
                       IsLocationCheckBoxChecked ||
                       IsEnableSosCheckBoxChecked ||
                       IsMoreAccurateLocationCheckBoxChecked ||
                       IsPersonalGroupCheckBoxChecked ||
                       IsAdhocGroupCheckBoxChecked ||
                       IsRadioChannelSpareCheckBoxChecked ||
                       IsOneToOneCallSpareCheckBoxChecked ||
                       IsEnableMultiChannelCheckBoxChecked ||
                       IsEnableRecordingCheckBoxChecked ||
                       IsSoftPttButtonCheckBoxChecked ||
                       IsVibrateOnCallCheckBoxChecked ||
                       IsForegroundInSessionCheckBoxChecked ||
                       IsAlwaysOnTopCheckBoxChecked ||
                       IsPabManageCheckBoxChecked ||
                       IsQuickDialIsDefaultCheckBoxChecked ||
                       IsCallAlertCheckBoxChecked ||
                       IsPttToneOnConnectCheckBoxChecked ||
                       IsPttToneOnTransmitCheckBoxChecked ||
                       IsPttToneOnReceiveCheckBoxChecked ||
                       IsPlayToneJoinCheckBoxChecked ||
                       IsSpeakerTurnOnOffCheckBoxChecked ||
                       IsRadioToneAfterDisconnectCheckBoxChecked ||
                       IsAutoRecoveryCheckBoxChecked ||
                       IsActivateDebugLogCheckBoxChecked ||
                       IsMuteEmergencyIncomingPttToneCheckBoxChecked ||
                       IsEmergencyModeRingCheckBoxChecked ||
                       IsDisableIncomingEmergencySoundCheckBoxChecked ||
                       IsEnableEditGroupCheckBoxChecked ||
                       IsVibrateOnGroupCheckBoxChecked ||
                       IsManDownCheckBoxChecked ||
                       IsEnableEncryptionCheckBoxChecked ||
                       IsMultimediaMessagingCheckBoxChecked ||
                       IsForegroundOnAnyCallCheckBoxChecked ||
                       IsDisableAdhocEmergencyChecked ||
                       IsPopupAlertOnOneToOneCheckBoxChecked ||
                       IsPttBlockCheckBoxChecked ||
                       IsViewMapCheckBoxChecked ||
                       IsWfmCapabilityCheckBoxChecked ||
                       IsLoanWorkerCompatibilityCheckBoxChecked ||
                       IsAllowViewGroupMembersCheckBoxChecked ||
                       IsCodecAutomaticCheckBoxChecked ||
                       IsNoiseSuppressionCheckBoxChecked ||
                       IsAdhocGroupCheckBoxChecked;
            }
        }

        /// <summary>
        /// Derived flag. The setters raise a notification for it, because it has no backing field
        /// of its own.
        /// </summary>
        public bool IsExistMobileOrDispatcherPermission => IsExistDispatcherPermission || IsExistMobilePermission;

        /// <summary>
        /// Dispatcher codec choice. It is filled from the dis_audio_codec resource through
        /// GetSelectedAudioCodec, while SelectedAudioCodec_Mobile has its own field and its own
        /// resource id.
        /// </summary>
        public AudioCodecPrivilege SelectedAudioCodec_Dispatcher
        {
            get => _selectedAudioCodec_Dispatcher;
            set
            {
                // Enum values compare by their underlying number, so assigning the current member
                // again returns here with no event and no flip.
                if (_selectedAudioCodec_Dispatcher == value) return;
                _selectedAudioCodec_Dispatcher = value;
                OnPropertyChanged(nameof(SelectedAudioCodec_Dispatcher));
                // Flipped after the property's own notification, so handlers of the toggle already
                // see the new value.
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Decoded by GetSelectedUserPriority, which yields DisableInSession both when Bit0 is set
        /// and when no bit is set, so those two server states look the same here.
        /// </summary>
        public UserPriorityInSession SelectedUserPriority_Dispatcher
        {
            get => _selectedUserPriority_Dispatcher;
            set
            {
                if (_selectedUserPriority_Dispatcher == value) return;
                _selectedUserPriority_Dispatcher = value;
                OnPropertyChanged(nameof(SelectedUserPriority_Dispatcher));
                // Flipped once per real change. Setting Priority3 and then Priority3 again flips
                // the toggle once, not twice.
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Can hold RadioSessionsCount.Null when set from outside. CopyDispatcherPermissions turns
        /// a Null source value into Four on the copy.
        /// </summary>
        public RadioSessionsCount SelectedRadioSessions
        {
            get => _selectedRadioSessions;
            set
            {
                if (_selectedRadioSessions == value) return;
                _selectedRadioSessions = value;
                OnPropertyChanged(nameof(SelectedRadioSessions));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// On copy, a Null value here is replaced by Twenty, the same rule the radio sessions
        /// choice follows with Four.
        /// </summary>
        public FencesLimitCount SelectedFencesLimit
        {
            get => _selectedFencesLimit;
            set
            {
                if (_selectedFencesLimit == value) return;
                _selectedFencesLimit = value;
                OnPropertyChanged(nameof(SelectedFencesLimit));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// On copy, a Null value in the source becomes Disabled. The decoder itself returns only
        /// Disabled, Audio or Video.
        /// </summary>
        public RecordingOptions SelectedRecordings
        {
            get => _selectedRecordings;
            set
            {
                if (_selectedRecordings == value) return;
                _selectedRecordings = value;
                OnPropertyChanged(nameof(SelectedRecordings));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// All the checkbox setters share one shape. Return early when nothing changes, store the
        /// value, raise the summary properties and the property itself, then flip
        /// BoolPermissionChanged. Keep that order when adding a checkbox, and add it to the
        /// matching IsExist... list as well.
        /// </summary>
        public bool IsIsAdminCheckBoxChecked
        {
            get => _isIsAdminCheckBoxChecked;
            set
            {
                // The early return keeps a no-op assignment silent. The conversion switch and the
                // copy methods assign false to already unticked boxes many times without flipping
                // the toggle.
                if (_isIsAdminCheckBoxChecked == value) return;
                _isIsAdminCheckBoxChecked = value;
                // Worked trace, starting with every box unticked. Ticking this box raises the
                // dispatcher and combined summaries here and then its own name. The toggle flip
                // then raises both summaries again, plus the mobile summary and
                // BoolPermissionChanged, so the dispatcher and combined summaries are each
                // announced twice per click.
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsIsAdminCheckBoxChecked));
                // Flipped last, so any handler that reacts to the toggle reads the already updated
                // checkbox and summary values.
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Dispatcher organization broadcast. A separate field and property exist for the mobile
        /// side, and the conversion switch fills both from broadcast_capabilities_resource,
        /// choosing by console type.
        /// </summary>
        public bool IsBroadcastOrganizationCheckBoxChecked_Dispatcher
        {
            get => _isBroadcastOrganizationCheckBoxChecked_Dispatcher;
            set
            {
                if (_isBroadcastOrganizationCheckBoxChecked_Dispatcher == value) return;
                _isBroadcastOrganizationCheckBoxChecked_Dispatcher = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsBroadcastOrganizationCheckBoxChecked_Dispatcher));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Bit2 of the dispatcher broadcast entry. The organization and total boxes come from Bit1
        /// and Bit4 of that same entry, so one entry always sets all three.
        /// </summary>
        public bool IsBroadcastGroupsCheckBoxChecked_Dispatcher
        {
            get => _isBroadcastGroupsCheckBoxChecked_Dispatcher;
            set
            {
                if (_isBroadcastGroupsCheckBoxChecked_Dispatcher == value) return;
                _isBroadcastGroupsCheckBoxChecked_Dispatcher = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsBroadcastGroupsCheckBoxChecked_Dispatcher));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Total broadcast has no mobile counterpart, so IsEqualDispatcherPermissions is the only
        /// comparison that reads it.
        /// </summary>
        public bool IsBroadcastTotalCheckBoxChecked
        {
            get => _isBroadcastTotalCheckBoxChecked;
            set
            {
                if (_isBroadcastTotalCheckBoxChecked == value) return;
                _isBroadcastTotalCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsBroadcastTotalCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from Bit1 of branding_resource. Because the mobile switch has no branding case, a
        /// Mobile entry with that id leaves this box alone.
        /// </summary>
        public bool IsBrandingCheckBoxChecked
        {
            get => _isBrandingCheckBoxChecked;
            set
            {
                if (_isBrandingCheckBoxChecked == value) return;
                _isBrandingCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsBrandingCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from ambient_listening_resource. A Mobile entry with that id is ignored, because
        /// the mobile switch has no such case.
        /// </summary>
        public bool IsAmbientListeningCheckBoxChecked
        {
            get => _isAmbientListeningCheckBoxChecked;
            set
            {
                if (_isAmbientListeningCheckBoxChecked == value) return;
                _isAmbientListeningCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsAmbientListeningCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Dispatcher map flag, from show_map_resource. The mobile map flag is
        /// IsViewMapCheckBoxChecked, from view_map, and the two are stored and compared separately.
        /// </summary>
        public bool IsShowMapCheckBoxChecked
        {
            get => _isShowMapCheckBoxChecked;
            set
            {
                if (_isShowMapCheckBoxChecked == value) return;
                _isShowMapCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsShowMapCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Dispatcher flag, from block_user_ptt_resource. The mobile IsPttBlockCheckBoxChecked is a
        /// separate value filled from ptt_block.
        /// </summary>
        public bool IsBlockUsersPTTCheckBoxChecked
        {
            get => _isBlockUsersPTTCheckBoxChecked;
            set
            {
                if (_isBlockUsersPTTCheckBoxChecked == value) return;
                _isBlockUsersPTTCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsBlockUsersPTTCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// The getter and setter use _isEnableDeviceInfo, whose name differs from the property's.
        /// </summary>
        public bool IsEnableDeviceInfoChecked
        {
            get => _isEnableDeviceInfo;
            set
            {
                if (_isEnableDeviceInfo == value) return;
                _isEnableDeviceInfo = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsEnableDeviceInfoChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from Bit1 of disable_modify_settings_resource on the dispatcher side only.
        /// </summary>
        public bool IsDisableModifySettingsChecked
        {
            get => _isDisableModifySettings;
            set
            {
                if (_isDisableModifySettings == value) return;
                _isDisableModifySettings = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsDisableModifySettingsChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// Dispatcher WFM flag, from wfm_resource. The mobile WFM flag is
        /// IsWfmCapabilityCheckBoxChecked, from wfm_capability.
        /// </summary>
        public bool IsWfmCheckBoxChecked
        {
            get => _isWfmCheckBoxChecked;
            set
            {
                if (_isWfmCheckBoxChecked == value) return;
                _isWfmCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsWfmCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// Filled from show_wfm_users_from_contact_list. It is stored independently of
        /// IsWfmCheckBoxChecked, and no setter here ties the two together.
        /// </summary>
        public bool IsShowWFMUsersOnlyFromContactlistCheckBoxChecked
        {
            get => _isShowWFMUsersOnlyFromContactlistCheckBoxChecked;
            set
            {
                if (_isShowWFMUsersOnlyFromContactlistCheckBoxChecked == value) return;
                _isShowWFMUsersOnlyFromContactlistCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsShowWFMUsersOnlyFromContactlistCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        
        /// <summary>
        /// Backed by _isIdleTime and filled from the idle_time resource.
        /// </summary>
        public bool IsIdleTimeCheckBoxChecked
        {
            get => _isIdleTime;
            set
            {
                if (_isIdleTime == value) return;
                _isIdleTime = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsIdleTimeCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// Filled from loan_worker_resource on the dispatcher side. The mobile switch fills its own
        /// related flag from loan_worker_compatibility, so each side keeps a separate value.
        /// </summary>
        public bool IsLoneworkerCapabilityCheckBoxChecked
        {
            get => _isLoneworkerCapabilityCheckBoxChecked;
            set
            {
                if (_isLoneworkerCapabilityCheckBoxChecked == value) return;
                _isLoneworkerCapabilityCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsLoneworkerCapabilityCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// Filled from show_lw_users_from_contact_list. Like the WFM list flag, it is not linked to
        /// its capability flag by any code here.
        /// </summary>
        public bool IsShowLWUsersFromContactlistCheckBoxChecked
        {
            get => _isShowLWUsersFromContactlistCheckBoxChecked;
            set
            {
                if (_isShowLWUsersFromContactlistCheckBoxChecked == value) return;
                _isShowLWUsersFromContactlistCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistDispatcherPermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsShowLWUsersFromContactlistCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// Mobile priority, kept apart from the dispatcher priority. The server sends both under
        /// the same resource id, told apart by console type.
        /// </summary>
        public UserPriorityInSession SelectedUserPriority_Mobile
        {
            get => _selectedUserPriority_Mobile;
            set
            {
                if (_selectedUserPriority_Mobile == value) return;
                _selectedUserPriority_Mobile = value;
                OnPropertyChanged(nameof(SelectedUserPriority_Mobile));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// There are three outcomes from log_off_and_exit_resource: Bit0 or no bit gives None, Bit1
        /// gives LogOff, Bit2 gives LogOffAndExit. Example: Bit1 and Bit2 both set gives LogOff.
        /// </summary>
        public DeviceLogOffAndExitPrivilege SelectedLogOffAndExit
        {
            get => _selectedLogOffAndExit;
            set
            {
                if (_selectedLogOffAndExit == value) return;
                _selectedLogOffAndExit = value;
                OnPropertyChanged(nameof(SelectedLogOffAndExit));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// There are two outcomes only. Example: an entry with only Bit2 set falls through to
        /// CantChange.
        /// </summary>
        public DevicePresencePrivilege SelectedPresence
        {
            get => _selectedPresence;
            set
            {
                if (_selectedPresence == value) return;
                _selectedPresence = value;
                OnPropertyChanged(nameof(SelectedPresence));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// PttPriority unless Bit1 is set and Bit0 is clear. An entry with no bits stays on
        /// PttPriority, the same as the parameterless constructor's starting value.
        /// </summary>
        public DevicePttGsmPriorityPrivlege SelectedPttAndGsmPriority
        {
            get => _selectedPttAndGsmPriority;
            set
            {
                if (_selectedPttAndGsmPriority == value) return;
                _selectedPttAndGsmPriority = value;
                OnPropertyChanged(nameof(SelectedPttAndGsmPriority));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Bit3 gives RadioAndOneToOne only when Bit0 to Bit2 are clear. Example: Bit1 with Bit3
        /// gives OneToOne.
        /// </summary>
        public DeviceIMCapabilityPrivilege SelectedImCapability
        {
            get => _selectedImCapability;
            set
            {
                if (_selectedImCapability == value) return;
                _selectedImCapability = value;
                OnPropertyChanged(nameof(SelectedImCapability));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Four sizes come from max_group_size_resource. _5 is both the Bit0 result and the
        /// fallback, and it is also the constructor's starting value.
        /// </summary>
        public DeviceMaxPrivateGroupSizePrivilege SelectedMaxGroupSize
        {
            get => _selectedMaxGroupSize;
            set
            {
                if (_selectedMaxGroupSize == value) return;
                _selectedMaxGroupSize = value;
                OnPropertyChanged(nameof(SelectedMaxGroupSize));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Decoded from hard_ptt_resource: Bit1 gives VolumeUp, Bit2 VolumeDown, Bit3 CameraKey,
        /// and anything else None.
        /// </summary>
        public DeviceHardPttButtonPrivilege SelectedHardPtt
        {
            get => _selectedHardPtt;
            set
            {
                if (_selectedHardPtt == value) return;
                _selectedHardPtt = value;
                OnPropertyChanged(nameof(SelectedHardPtt));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Apart from user priority, this is the only mobile choice decoded by a helper method. The
        /// other mobile choices are decoded inline in the conversion switch.
        /// </summary>
        public SpeakerBoostCount SelectedSpeakerBoost
        {
            get => _selectedSpeakerBoost;
            set
            {
                if (_selectedSpeakerBoost == value) return;
                _selectedSpeakerBoost = value;
                OnPropertyChanged(nameof(SelectedSpeakerBoost));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// There are two outcomes: ThreeSeconds only for Bit1 without Bit0, and TenSeconds for
        /// anything else.
        /// </summary>
        public DeviceEmergencyToneDurationPrivilege SelectedEmergencyToneDuration
        {
            get => _selectedEmergencyToneDuration;
            set
            {
                if (_selectedEmergencyToneDuration == value) return;
                _selectedEmergencyToneDuration = value;
                OnPropertyChanged(nameof(SelectedEmergencyToneDuration));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// ShortPress only for Bit1 without Bit0. LongPress otherwise, including for an entry with
        /// no bits.
        /// </summary>
        public DeviceSendEmergencyAlertPrivilege SelectedSendEmergencyAlert
        {
            get => _selectedSendEmergencyAlert;
            set
            {
                if (_selectedSendEmergencyAlert == value) return;
                _selectedSendEmergencyAlert = value;
                OnPropertyChanged(nameof(SelectedSendEmergencyAlert));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// There are five outcomes. Bit4 reaches NoneOrUserDefined only when Bit0 to Bit3 are all
        /// clear.
        /// </summary>
        public DeviceSessionToRepeatPrivilege SelectedSessionToRepeat
        {
            get => _selectedSessionToRepeat;
            set
            {
                if (_selectedSessionToRepeat == value) return;
                _selectedSessionToRepeat = value;
                OnPropertyChanged(nameof(SelectedSessionToRepeat));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Bit0 to Bit3 map to the 15, 30, 45 and 60 second members in that order. With no bit set,
        /// the result is Seconds15.
        /// </summary>
        public DeviceManDownGraceTimePrivilege SelectedManDownGraceTime
        {
            get => _selectedManDownGraceTime;
            set
            {
                if (_selectedManDownGraceTime == value) return;
                _selectedManDownGraceTime = value;
                OnPropertyChanged(nameof(SelectedManDownGraceTime));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Example: Bit2 with Bit3 set gives AffiliatedOrganization, because Bit2 is tested first.
        /// </summary>
        public DeviceImBroadcastPrivilege SelectedImBroadcast
        {
            get => _selectedImBroadcast;
            set
            {
                if (_selectedImBroadcast == value) return;
                _selectedImBroadcast = value;
                OnPropertyChanged(nameof(SelectedImBroadcast));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// There are three outcomes. Bit3 and higher are not read, so an entry with only Bit3 gives
        /// Autodetection.
        /// </summary>
        public DeviceFcmPrivilege SelectedFcm
        {
            get => _selectedFcm;
            set
            {
                if (_selectedFcm == value) return;
                _selectedFcm = value;
                OnPropertyChanged(nameof(SelectedFcm));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// There are four levels from jitter_resource. The parameterless constructor starts at Low,
        /// the same as the fallback.
        /// </summary>
        public DeviceJitterPrivilege SelectedJitter
        {
            get => _selectedJitter;
            set
            {
                if (_selectedJitter == value) return;
                _selectedJitter = value;
                OnPropertyChanged(nameof(SelectedJitter));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Default is both the Bit0 result and the fallback. Bit1 gives Low and Bit2 gives High.
        /// </summary>
        public DeviceManDownSensitivityPrivilege SelectedManDownSensitivity
        {
            get => _selectedManDownSensitivity;
            set
            {
                if (_selectedManDownSensitivity == value) return;
                _selectedManDownSensitivity = value;
                OnPropertyChanged(nameof(SelectedManDownSensitivity));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Bit2 gives None, while Auto is both the Bit0 result and the fallback, so an entry with
        /// no bits does not mean None for car mode.
        /// </summary>
        public DeviceCarModePrivilege SelectedCarMode
        {
            get => _selectedCarMode;
            set
            {
                if (_selectedCarMode == value) return;
                _selectedCarMode = value;
                OnPropertyChanged(nameof(SelectedCarMode));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Decoded from imsi_resource. Bit1 and Bit2 select Imsi1 and Imsi2, and anything else
        /// gives Autodetection.
        /// </summary>
        public DeviceImsiPrivilege SelectedConnectionWithImsi
        {
            get => _selectedConnectionWithImsi;
            set
            {
                if (_selectedConnectionWithImsi == value) return;
                _selectedConnectionWithImsi = value;
                OnPropertyChanged(nameof(SelectedConnectionWithImsi));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }

        /// <summary>
        /// Filled from the mobile audio_codec resource by an inline ladder that matches
        /// GetSelectedAudioCodec bit for bit.
        /// </summary>
        public AudioCodecPrivilege SelectedAudioCodec_Mobile
        {
            get => _selectedAudioCodec_Mobile;
            set
            {
                if (_selectedAudioCodec_Mobile == value) return;
                _selectedAudioCodec_Mobile = value;
                OnPropertyChanged(nameof(SelectedAudioCodec_Mobile));
                NonBoolPermissionChanged = !NonBoolPermissionChanged;
            }
        }
        /// <summary>
        /// Mobile organization broadcast, from Bit1 of the mobile broadcast entry. It raises the
        /// mobile summary, not the dispatcher one.
        /// </summary>
        public bool IsBroadcastOrganizationCheckBoxChecked_Mobile
        {
            get => _isBroadcastOrganizationCheckBoxChecked_Mobile;
            set
            {
                if (_isBroadcastOrganizationCheckBoxChecked_Mobile == value) return;
                _isBroadcastOrganizationCheckBoxChecked_Mobile = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsBroadcastOrganizationCheckBoxChecked_Mobile));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Bit2 of the same mobile entry. One entry sets both mobile broadcast boxes, flipping the
        /// toggle once for each box that changes.
        /// </summary>
        public bool IsBroadcastGroupsCheckBoxChecked_Mobile
        {
            get => _isBroadcastGroupsCheckBoxChecked_Mobile;
            set
            {
                if (_isBroadcastGroupsCheckBoxChecked_Mobile == value) return;
                _isBroadcastGroupsCheckBoxChecked_Mobile = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsBroadcastGroupsCheckBoxChecked_Mobile));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from location_resource. It is independent of
        /// IsMoreAccurateLocationCheckBoxChecked, which has its own resource and is not forced on
        /// or off by this box.
        /// </summary>
        public bool IsLocationCheckBoxChecked
        {
            get => _isLocationCheckBoxChecked;
            set
            {
                if (_isLocationCheckBoxChecked == value) return;
                _isLocationCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsLocationCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from enable_sos_resource. The emergency choices SelectedSendEmergencyAlert and
        /// SelectedEmergencyToneDuration are stored and copied whatever this box holds.
        /// </summary>
        public bool IsEnableSosCheckBoxChecked
        {
            get => _isEnableSosCheckBoxChecked;
            set
            {
                if (_isEnableSosCheckBoxChecked == value) return;
                _isEnableSosCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsEnableSosCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsMoreAccurateLocationCheckBoxChecked
        {
            get => _isMoreAccurateLocationCheckBoxChecked;
            set
            {
                if (_isMoreAccurateLocationCheckBoxChecked == value) return;
                _isMoreAccurateLocationCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsMoreAccurateLocationCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsPersonalGroupCheckBoxChecked
        {
            get => _isPersonalGroupCheckBoxChecked;
            set
            {
                if (_isPersonalGroupCheckBoxChecked == value) return;
                _isPersonalGroupCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPersonalGroupCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from adhoc_group_resource. It is separate from IsDisableAdhocEmergencyChecked,
        /// which has its own resource.
        /// </summary>
        public bool IsAdhocGroupCheckBoxChecked
        {
            get => _isAdhocGroupCheckBoxChecked;
            set
            {
                if (_isAdhocGroupCheckBoxChecked == value) return;
                _isAdhocGroupCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsAdhocGroupCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from radio_channel_spare_resource Bit1.
        /// </summary>
        public bool IsRadioChannelSpareCheckBoxChecked
        {
            get => _isRadioChannelSpareCheckBoxChecked;
            set
            {
                if (_isRadioChannelSpareCheckBoxChecked == value) return;
                _isRadioChannelSpareCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsRadioChannelSpareCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from one_to_one_call_spare_resource Bit1. It is separate from the popup alert
        /// flag for one-to-one calls.
        /// </summary>
        public bool IsOneToOneCallSpareCheckBoxChecked
        {
            get => _isOneToOneCallSpareCheckBoxChecked;
            set
            {
                if (_isOneToOneCallSpareCheckBoxChecked == value) return;
                _isOneToOneCallSpareCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsOneToOneCallSpareCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsEnableMultiChannelCheckBoxChecked
        {
            get => _isEnableMultiChannelCheckBoxChecked;
            set
            {
                if (_isEnableMultiChannelCheckBoxChecked == value) return;
                _isEnableMultiChannelCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsEnableMultiChannelCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Mobile recording checkbox, from enable_recording_resource. The dispatcher
        /// SelectedRecordings choice is a different value from a different resource.
        /// </summary>
        public bool IsEnableRecordingCheckBoxChecked
        {
            get => _isEnableRecordingCheckBoxChecked;
            set
            {
                if (_isEnableRecordingCheckBoxChecked == value) return;
                _isEnableRecordingCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsEnableRecordingCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from soft_ptt_button_resource. SelectedHardPtt is a separate choice, so a role
        /// can hold both a soft button and a hard key.
        /// </summary>
        public bool IsSoftPttButtonCheckBoxChecked
        {
            get => _isSoftPttButtonCheckBoxChecked;
            set
            {
                if (_isSoftPttButtonCheckBoxChecked == value) return;
                _isSoftPttButtonCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsSoftPttButtonCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsVibrateOnCallCheckBoxChecked
        {
            get => _isVibrateOnCallCheckBoxChecked;
            set
            {
                if (_isVibrateOnCallCheckBoxChecked == value) return;
                _isVibrateOnCallCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsVibrateOnCallCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsForegroundInSessionCheckBoxChecked
        {
            get => _isForegroundInSessionCheckBoxChecked;
            set
            {
                if (_isForegroundInSessionCheckBoxChecked == value) return;
                _isForegroundInSessionCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsForegroundInSessionCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsAlwaysOnTopCheckBoxChecked
        {
            get => _isAlwaysOnTopCheckBoxChecked;
            set
            {
                if (_isAlwaysOnTopCheckBoxChecked == value) return;
                _isAlwaysOnTopCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsAlwaysOnTopCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsPabManageCheckBoxChecked
        {
            get => _isPabManageCheckBoxChecked;
            set
            {
                if (_isPabManageCheckBoxChecked == value) return;
                _isPabManageCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPabManageCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsQuickDialIsDefaultCheckBoxChecked
        {
            get => _isQuickDialIsDefaultCheckBoxChecked;
            set
            {
                if (_isQuickDialIsDefaultCheckBoxChecked == value) return;
                _isQuickDialIsDefaultCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsQuickDialIsDefaultCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsCallAlertCheckBoxChecked
        {
            get => _isCallAlertCheckBoxChecked;
            set
            {
                if (_isCallAlertCheckBoxChecked == value) return;
                _isCallAlertCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsCallAlertCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// This is one of three tone flags, each from its own resource, so connect, transmit and
        /// receive tones can be set differently.
        /// </summary>
        public bool IsPttToneOnConnectCheckBoxChecked
        {
            get => _isPttToneOnConnectCheckBoxChecked;
            set
            {
                if (_isPttToneOnConnectCheckBoxChecked == value) return;
                _isPttToneOnConnectCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPttToneOnConnectCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsPttToneOnTransmitCheckBoxChecked
        {
            get => _isPttToneOnTransmitCheckBoxChecked;
            set
            {
                if (_isPttToneOnTransmitCheckBoxChecked == value) return;
                _isPttToneOnTransmitCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPttToneOnTransmitCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsPttToneOnReceiveCheckBoxChecked
        {
            get => _isPttToneOnReceiveCheckBoxChecked;
            set
            {
                if (_isPttToneOnReceiveCheckBoxChecked == value) return;
                _isPttToneOnReceiveCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPttToneOnReceiveCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsPlayToneJoinCheckBoxChecked
        {
            get => _isPlayToneJoinCheckBoxChecked;
            set
            {
                if (_isPlayToneJoinCheckBoxChecked == value) return;
                _isPlayToneJoinCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPlayToneJoinCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsSpeakerTurnOnOffCheckBoxChecked
        {
            get => _isSpeakerTurnOnOffCheckBoxChecked;
            set
            {
                if (_isSpeakerTurnOnOffCheckBoxChecked == value) return;
                _isSpeakerTurnOnOffCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsSpeakerTurnOnOffCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsRadioToneAfterDisconnectCheckBoxChecked
        {
            get => _isRadioToneAfterDisconnectCheckBoxChecked;
            set
            {
                if (_isRadioToneAfterDisconnectCheckBoxChecked == value) return;
                _isRadioToneAfterDisconnectCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsRadioToneAfterDisconnectCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsAutoRecoveryCheckBoxChecked
        {
            get => _isAutoRecoveryCheckBoxChecked;
            set
            {
                if (_isAutoRecoveryCheckBoxChecked == value) return;
                _isAutoRecoveryCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsAutoRecoveryCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsActivateDebugLogCheckBoxChecked
        {
            get => _isActivateDebugLogCheckBoxChecked;
            set
            {
                if (_isActivateDebugLogCheckBoxChecked == value) return;
                _isActivateDebugLogCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsActivateDebugLogCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsMuteEmergencyIncomingPttToneCheckBoxChecked
        {
            get => _isMuteEmergencyIncomingPttToneCheckBoxChecked;
            set
            {
                if (_isMuteEmergencyIncomingPttToneCheckBoxChecked == value) return;
                _isMuteEmergencyIncomingPttToneCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsMuteEmergencyIncomingPttToneCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsEmergencyModeRingCheckBoxChecked
        {
            get => _isEmergencyModeRingCheckBoxChecked;
            set
            {
                if (_isEmergencyModeRingCheckBoxChecked == value) return;
                _isEmergencyModeRingCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsEmergencyModeRingCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsDisableIncomingEmergencySoundCheckBoxChecked
        {
            get => _isDisableIncomingEmergencySoundCheckBoxChecked;
            set
            {
                if (_isDisableIncomingEmergencySoundCheckBoxChecked == value) return;
                _isDisableIncomingEmergencySoundCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsDisableIncomingEmergencySoundCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsEnableEditGroupCheckBoxChecked
        {
            get => _isEnableEditGroupCheckBoxChecked;
            set
            {
                if (_isEnableEditGroupCheckBoxChecked == value) return;
                _isEnableEditGroupCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsEnableEditGroupCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsVibrateOnGroupCheckBoxChecked
        {
            get => _isVibrateOnGroupCheckBoxChecked;
            set
            {
                if (_isVibrateOnGroupCheckBoxChecked == value) return;
                _isVibrateOnGroupCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsVibrateOnGroupCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from man_down_resource. The grace time and sensitivity choices are stored and
        /// copied whatever this box holds.
        /// </summary>
        public bool IsManDownCheckBoxChecked
        {
            get => _isManDownCheckBoxChecked;
            set
            {
                if (_isManDownCheckBoxChecked == value) return;
                _isManDownCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsManDownCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from enable_encryption_resource Bit1. No other value here depends on it.
        /// </summary>
        public bool IsEnableEncryptionCheckBoxChecked
        {
            get => _isEnableEncryptionCheckBoxChecked;
            set
            {
                if (_isEnableEncryptionCheckBoxChecked == value) return;
                _isEnableEncryptionCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsEnableEncryptionCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsMultimediaMessagingCheckBoxChecked
        {
            get => _isMultimediaMessagingCheckBoxChecked;
            set
            {
                if (_isMultimediaMessagingCheckBoxChecked == value) return;
                _isMultimediaMessagingCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsMultimediaMessagingCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsForegroundOnAnyCallCheckBoxChecked
        {
            get => _isForegroundOnAnyCallCheckBoxChecked;
            set
            {
                if (_isForegroundOnAnyCallCheckBoxChecked == value) return;
                _isForegroundOnAnyCallCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsForegroundOnAnyCallCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// The property and field share the Checked ending here, unlike most of their neighbours.
        /// </summary>
        public bool IsDisableAdhocEmergencyChecked
        {
            get => _isDisableAdhocEmergencyChecked;
            set
            {
                if (_isDisableAdhocEmergencyChecked == value) return;
                _isDisableAdhocEmergencyChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsDisableAdhocEmergencyChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsPopupAlertOnOneToOneCheckBoxChecked
        {
            get => _isPopupAlertOnOneToOneChecked;
            set
            {
                if (_isPopupAlertOnOneToOneChecked == value) return;
                _isPopupAlertOnOneToOneChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPopupAlertOnOneToOneCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsPttBlockCheckBoxChecked
        {
            get => _isPttBlockChecked;
            set
            {
                if (_isPttBlockChecked == value) return;
                _isPttBlockChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsPttBlockCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Mobile map flag, from view_map. The dispatcher IsShowMapCheckBoxChecked is separate.
        /// </summary>
        public bool IsViewMapCheckBoxChecked
        {
            get => _isViewMapChecked;
            set
            {
                if (_isViewMapChecked == value) return;
                _isViewMapChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsViewMapCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        public bool IsWfmCapabilityCheckBoxChecked
        {
            get => _isWfmCapabilityChecked;
            set
            {
                if (_isWfmCapabilityChecked == value) return;
                _isWfmCapabilityChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsWfmCapabilityCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Filled from audio_codec_automatic. Ticking it does not change SelectedAudioCodec_Mobile,
        /// and both values are kept and compared separately.
        /// </summary>
        public bool IsCodecAutomaticCheckBoxChecked
        {
            get => _isAudioCodecAutoChecked;
            set
            {
                if (_isAudioCodecAutoChecked == value) return;
                _isAudioCodecAutoChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsCodecAutomaticCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        /// <summary>
        /// Mobile flag, from loan_worker_compatibility. The dispatcher lone worker flag comes from
        /// loan_worker_resource.
        /// </summary>
        public bool IsLoanWorkerCompatibilityCheckBoxChecked
        {
            get => _isLoanWorkerCompatibilityChecked;
            set
            {
                if (_isLoanWorkerCompatibilityChecked == value) return;
                _isLoanWorkerCompatibilityChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsLoanWorkerCompatibilityCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// Filled from allow_view_group_members Bit1.
        /// </summary>
        public bool IsAllowViewGroupMembersCheckBoxChecked
        {
            get => _isAllowViewGroupMembersCheckBoxChecked;
            set
            {
                if (_isAllowViewGroupMembersCheckBoxChecked == value) return;
                _isAllowViewGroupMembersCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsAllowViewGroupMembersCheckBoxChecked));
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// This setter raises only its own name and the toggle, not the IsExist... properties.
        /// </summary>
        public bool IsAgcCheckBoxChecked
        {
            get => _isAgcCheckBoxChecked;
            set
            {
                if (_isAgcCheckBoxChecked == value) return;
                _isAgcCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsAgcCheckBoxChecked)); 
                // The toggle flip still raises both summaries and the combined flag, so summary
                // listeners hear about an AGC change indirectly. The values they read do not
                // depend on AGC.
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }

        /// <summary>
        /// Follows the full setter pattern, unlike the AGC property above it.
        /// </summary>
        public bool IsNoiseSuppressionCheckBoxChecked 
        { 
            get => _isNoiseSuppressionCheckBoxChecked;
            set
            {
                if (_isNoiseSuppressionCheckBoxChecked == value) return;
                _isNoiseSuppressionCheckBoxChecked = value;
                OnPropertyChanged(nameof(IsExistMobilePermission));
                OnPropertyChanged(nameof(IsExistMobileOrDispatcherPermission));
                OnPropertyChanged(nameof(IsNoiseSuppressionCheckBoxChecked)); 
                BoolPermissionChanged = !BoolPermissionChanged;
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// Choice fields. They start at each enum's zero value until a constructor or setter
        /// assigns them. The RoleResponse constructor leaves that zero value in place for any
        /// choice the response omits.
        /// </summary>
        private UserPriorityInSession _selectedUserPriority_Dispatcher;
        private RadioSessionsCount _selectedRadioSessions;
        private FencesLimitCount _selectedFencesLimit;
        private RecordingOptions _selectedRecordings;
        private AudioCodecPrivilege _selectedAudioCodec_Dispatcher;
        /// <summary>
        /// Mobile choice fields from here on. Only the last one, the mobile codec, is copied after
        /// the mobile checkboxes in CopyMobilePermissions.
        /// </summary>
        private UserPriorityInSession _selectedUserPriority_Mobile;
        private DeviceLogOffAndExitPrivilege _selectedLogOffAndExit;
        private DevicePresencePrivilege _selectedPresence;
        private DevicePttGsmPriorityPrivlege _selectedPttAndGsmPriority;
        private DeviceIMCapabilityPrivilege _selectedImCapability;
        private DeviceMaxPrivateGroupSizePrivilege _selectedMaxGroupSize;
        private DeviceHardPttButtonPrivilege _selectedHardPtt;
        private DeviceCarModePrivilege _selectedCarMode;
        private DeviceImsiPrivilege _selectedConnectionWithImsi;
        private SpeakerBoostCount _selectedSpeakerBoost;
        private DeviceEmergencyToneDurationPrivilege _selectedEmergencyToneDuration;
        private DeviceSendEmergencyAlertPrivilege _selectedSendEmergencyAlert;
        private DeviceSessionToRepeatPrivilege _selectedSessionToRepeat;
        private DeviceManDownGraceTimePrivilege _selectedManDownGraceTime;
        private DeviceImBroadcastPrivilege _selectedImBroadcast;
        private DeviceFcmPrivilege _selectedFcm;
        private DeviceJitterPrivilege _selectedJitter;
        private DeviceManDownSensitivityPrivilege _selectedManDownSensitivity;
        private AudioCodecPrivilege _selectedAudioCodec_Mobile;
        #endregion

        #region ctor

        /// <summary>
        /// Builds a role from a server response. The permission setters run during construction, so
        /// the change toggles may already be flipped by the time a caller first reads them.
        /// </summary>
        internal IxnenixRole(RoleResponse raw)
        {
            // Id and OrganizationId are get-only auto properties, so only a constructor can write
            // them.
            this.Id = raw.Id;
            // Goes through the Name setter. The change event fires, but no outside code can have
            // subscribed to a role that is still being constructed.
            this.Name = raw.Name;
            this.OrganizationId = raw.OrganizationId;

            // Conversion runs last, after Name is set. Choices the response leaves out keep their
            // field defaults, not the values the parameterless constructor picks.
            ConvertPermissionsToRolePermissionsValues(raw.Permissions);
        }

        /// <summary>
        /// Blank role with explicit starting choices. Each assignment goes through its setter, so
        /// values that differ from the field default flip NonBoolPermissionChanged during
        /// construction. Every checkbox starts unticked.
        /// </summary>
        public IxnenixRole()
        {
            // Assigning null through the setter does nothing, because the field is already null.
            this.Name = null;
            // Each line below goes through its setter. Where the chosen member equals the field's
            // zero value the setter returns early, and every other line flips
            // NonBoolPermissionChanged, so the toggle's value after construction depends on how
            // many lines differ.
            this.SelectedUserPriority_Dispatcher = UserPriorityInSession.DisableInSession;
            this.SelectedAudioCodec_Dispatcher = AudioCodecPrivilege.NarrowBw;
            // Same value as the fallback in GetSelectedRadioSessions and in the copy, so a new
            // role matches what an empty response would decode to.
            this.SelectedRadioSessions = Infrastructure.Common.Enums.RadioSessionsCount.Four;
            // Twenty matches the fences fallback in both the decoder and the dispatcher copy.
            this.SelectedFencesLimit = FencesLimitCount.Twenty;
            // Disabled matches the recordings fallback in both the decoder and the dispatcher
            // copy.
            this.SelectedRecordings = RecordingOptions.Disabled;
            this.SelectedUserPriority_Mobile = UserPriorityInSession.DisableInSession;
            this.SelectedLogOffAndExit = DeviceLogOffAndExitPrivilege.None;
            this.SelectedPresence = DevicePresencePrivilege.CantChange;
            this.SelectedPttAndGsmPriority = DevicePttGsmPriorityPrivlege.PttPriority;
            // _5 matches the max group size fallback in the conversion switch.
            this.SelectedMaxGroupSize = DeviceMaxPrivateGroupSizePrivilege._5;
            this.SelectedImCapability = DeviceIMCapabilityPrivilege.NoIm;
            this.SelectedHardPtt = DeviceHardPttButtonPrivilege.None;
            this.SelectedSpeakerBoost = SpeakerBoostCount.Speaker_Boost_Disabled;
            this.SelectedEmergencyToneDuration = DeviceEmergencyToneDurationPrivilege.TenSeconds;
            this.SelectedSendEmergencyAlert = DeviceSendEmergencyAlertPrivilege.LongPress;
            this.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.LastDefaultChannel;
            this.SelectedManDownGraceTime = DeviceManDownGraceTimePrivilege.Seconds15;
            this.SelectedImBroadcast = DeviceImBroadcastPrivilege.None;
            this.SelectedFcm = DeviceFcmPrivilege.Autodetection;
            this.SelectedJitter = DeviceJitterPrivilege.Low;
            this.SelectedManDownSensitivity = DeviceManDownSensitivityPrivilege.Default;
            this.SelectedCarMode = DeviceCarModePrivilege.Auto;
            this.SelectedConnectionWithImsi = DeviceImsiPrivilege.Autodetection;
            // This is the last assignment. After it, all twenty-four choice fields have been set
            // explicitly.
            this.SelectedAudioCodec_Mobile = AudioCodecPrivilege.NarrowBw;
        }

        /// <summary>
        /// Copy constructor. Id and OrganizationId are read-only after construction, so only this
        /// path can give a new object another role's identity.
        /// </summary>
        public IxnenixRole(IIxnenixRole other)
        {
            // Reads other before anything else, so a null argument throws NullReferenceException
            // here, before any field is written.
            this.Id = other.Id;
            this.Name = other.Name;
            // Identity is copied before the permissions, so any handler reached during the copy
            // already sees the source's Id and OrganizationId.
            this.OrganizationId = other.OrganizationId;
            // Goes through the setters, so the toggles flip as values arrive. The copy then
            // overwrites them with the source's flags.
            CopyPermissions(this, other);
        }
        #endregion

        #region IXNENIX Permissions Convertation
        //get from permission -- FOR RECEIVE
        private UserPriorityInSession GetSelectedUserPriority(PermissionResponse permission)
        {
            // The lowest set bit wins. If Bit2 and Bit5 are both set, the result is Priority2.
            // With no bit set, the result is DisableInSession, the same as Bit0.
            if (permission.BitOptions.Bit0)
                return UserPriorityInSession.DisableInSession;
            else if (permission.BitOptions.Bit1)
                return UserPriorityInSession.Priority1;
            else if (permission.BitOptions.Bit2)
                return UserPriorityInSession.Priority2;
            else if (permission.BitOptions.Bit3)
                return UserPriorityInSession.Priority3;
            else if (permission.BitOptions.Bit4)
                return UserPriorityInSession.Priority4;
            else if (permission.BitOptions.Bit5)
                return UserPriorityInSession.Priority5;
            else if (permission.BitOptions.Bit6)
                return UserPriorityInSession.Priority6;
            else if (permission.BitOptions.Bit7)
                return UserPriorityInSession.Priority7;
            else if (permission.BitOptions.Bit8)
                return UserPriorityInSession.Priority8;
            else if (permission.BitOptions.Bit9)
                return UserPriorityInSession.Priority9;
            else if (permission.BitOptions.Bit10)
                return UserPriorityInSession.Priority10;
            else if (permission.BitOptions.Bit11)
                return UserPriorityInSession.Priority11;
            else if (permission.BitOptions.Bit12)
                return UserPriorityInSession.Priority12;
            else if (permission.BitOptions.Bit13)
                return UserPriorityInSession.Priority13;
            else if (permission.BitOptions.Bit14)
                return UserPriorityInSession.Priority14;
            else if (permission.BitOptions.Bit15)
                return UserPriorityInSession.Priority15;
            else
                return UserPriorityInSession.DisableInSession;
        }
        /// <summary>
        /// The lowest set bit wins, from Bit0 to Bit7. Higher bits, or no bits, fall back to
        /// disabled.
        /// </summary>
        private SpeakerBoostCount GetSelectedSpeakerBoost(PermissionResponse permission)
        {
            // Example: Bit3 and Bit6 set gives Level_3, because the ladder stops at the first set
            // bit.
            if (permission.BitOptions.Bit0)
                return SpeakerBoostCount.Speaker_Boost_Disabled;
            else if (permission.BitOptions.Bit1)
                return SpeakerBoostCount.Level_1;
            else if (permission.BitOptions.Bit2)
                return SpeakerBoostCount.Level_2;
            else if (permission.BitOptions.Bit3)
                return SpeakerBoostCount.Level_3;
            else if (permission.BitOptions.Bit4)
                return SpeakerBoostCount.Level_4;
            else if (permission.BitOptions.Bit5)
                return SpeakerBoostCount.Level_5;
            else if (permission.BitOptions.Bit6)
                return SpeakerBoostCount.Level_6;
            else if (permission.BitOptions.Bit7)
                return SpeakerBoostCount.Level_7;
            else
                return SpeakerBoostCount.Speaker_Boost_Disabled;
        }
        /// <summary>
        /// Unlike the other decoders, this one casts the index ToIndex returns straight to the
        /// enum, so the enum values must follow the server's bit order.
        /// </summary>
        private RadioSessionsCount GetSelectedRadioSessions(PermissionResponse permission)
        {
            // A cast from an integer to an enum does not check that a named member exists, so
            // every nonzero index passes through unchanged.
            var radioSessions = (RadioSessionsCount)permission.BitOptions.ToIndex();
            // Zero maps to Four, the same default used by the parameterless constructor and by the
            // copy.
            if (radioSessions != 0)
            {
                return radioSessions;
            }
            else
            {
                // Reached when the index is zero. This makes a zero index and a missing choice
                // decode to the same value.
                return RadioSessionsCount.Four;
            }            
        }
        /// <summary>
        /// Sixteen bits map to sixteen limits. The lowest set bit picks the limit, and the chain
        /// never looks past Bit15.
        /// </summary>
        private FencesLimitCount GetSelectedFencesLimit(PermissionResponse permission)
        {
            // The lowest set bit wins. For example, Bit3 with Bit9 gives ThirtyFive. With no bit
            // set, the result is Twenty.
            if (permission.BitOptions.Bit0)
                return FencesLimitCount.Twenty;
            else if (permission.BitOptions.Bit1)
                return FencesLimitCount.TwentyFive;
            else if (permission.BitOptions.Bit2)
                return FencesLimitCount.Thirty;
            else if (permission.BitOptions.Bit3)
                return FencesLimitCount.ThirtyFive;
            else if (permission.BitOptions.Bit4)
                return FencesLimitCount.Forty;
            else if (permission.BitOptions.Bit5)
                return FencesLimitCount.FortyFive;
            else if (permission.BitOptions.Bit6)
                return FencesLimitCount.Fifty;
            else if (permission.BitOptions.Bit7)
                return FencesLimitCount.FiftyFive;
            else if (permission.BitOptions.Bit8)
                return FencesLimitCount.Sixty;
            else if (permission.BitOptions.Bit9)
                return FencesLimitCount.Seventy;
            else if (permission.BitOptions.Bit10)
                return FencesLimitCount.Eighty;
            else if (permission.BitOptions.Bit11)
                return FencesLimitCount.Ninety;
            else if (permission.BitOptions.Bit12)
                return FencesLimitCount.Hundred;
            else if (permission.BitOptions.Bit13)
                return FencesLimitCount.HundredFifty;
            else if (permission.BitOptions.Bit14)
                return FencesLimitCount.TwoHundred;
            else if (permission.BitOptions.Bit15)
                return FencesLimitCount.TwoHundredFifty;
            else
                return FencesLimitCount.Twenty;
        }
        /// <summary>
        /// Example: an entry with only Bit3 set matches none of the three tests and gives Disabled.
        /// </summary>
        private RecordingOptions GetSelectedRecordings(PermissionResponse permission)
        {
            // Bit0 and "no bits" both mean Disabled. Bit1 is checked before Bit2, so Audio wins
            // when both are set.
            if (permission.BitOptions.Bit0)
                return RecordingOptions.Disabled;
            else if (permission.BitOptions.Bit1)
                return RecordingOptions.Audio;
            else if (permission.BitOptions.Bit2)
                return RecordingOptions.Video;
            else
                return RecordingOptions.Disabled;
        }
        /// <summary>
        /// The same order as the mobile codec case in the conversion switch: Bit0, then Bit1, Bit2
        /// and Bit3, with disabled as the fallback.
        /// </summary>
        private AudioCodecPrivilege GetSelectedAudioCodec(PermissionResponse permission)
        {
            // Example: Bit1 and Bit3 set gives WideBw, because Bit1 is tested first.
            if (permission.BitOptions.Bit0)
                return AudioCodecPrivilege.NarrowBw;
            else if (permission.BitOptions.Bit1)
                return AudioCodecPrivilege.WideBw;
            else if (permission.BitOptions.Bit2)
                return AudioCodecPrivilege.WideBw1;
            else if (permission.BitOptions.Bit3)
                return AudioCodecPrivilege.WideBw2;
            else
                return AudioCodecPrivilege.NarrowBw;
        }

        /// <summary>
        /// Fills the role from the server list. The list must not be null, or ForEach throws.
        /// Entries whose console type is neither Dispatcher nor Mobile, or whose resource id is
        /// unknown, are skipped. If a resource appears twice, the later entry overwrites the
        /// earlier one.
        /// </summary>
        private void ConvertPermissionsToRolePermissionsValues(List<PermissionResponse> permissions)
        {
            // Entries are applied in list order through the public setters, so each one raises its
            // own events and may flip the toggles. An empty list changes nothing, and every value
            // stays at its field default.
            permissions.ForEach(permission =>
            {
                // The same resource id can mean different settings for the two console types. The
                // type is checked first, and each switch only sets properties for its own side.
                if (permission.ConsoleType == IxnenixConsoleType.Dispatcher)
                {
                    // A switch on a string matches ordinally and case-sensitively, so an id that
                    // differs only in letter case falls to the default branch.
                    switch (permission.ResourceId)
                    {
                        case "user_priority_in_session_resource":
                            // Uses the same decoder as the mobile case below. The console type
                            // check above decides which of the two properties receives the result.
                            this.SelectedUserPriority_Dispatcher = GetSelectedUserPriority(permission);
                            break;
                        case "radio_sessions_resource":
                            // Radio sessions, fences and recordings exist only on the dispatcher
                            // side. A Mobile entry with these ids reaches the mobile default
                            // branch and changes nothing.
                            this.SelectedRadioSessions = GetSelectedRadioSessions(permission);
                            break;
                        case "fences_limit_resource":
                            this.SelectedFencesLimit = GetSelectedFencesLimit(permission);
                            break;
                        case "recording_resource":
                            this.SelectedRecordings = GetSelectedRecordings(permission);
                            break;
                        case "dis_audio_codec":
                            // The dispatcher codec id is dis_audio_codec. A Dispatcher entry
                            // carrying the mobile id audio_codec is ignored.
                            this.SelectedAudioCodec_Dispatcher = GetSelectedAudioCodec(permission);
                            break;
                        // One resource carries three checkboxes. Bit1 is organization, Bit2 is
                        // groups and Bit4 is total. Bit3 is not read.
                        case "broadcast_capabilities_resource":
                            // Example: Bit1 and Bit4 set gives organization true, groups false and
                            // total true. All three setters run, and each one that changes a value
                            // flips BoolPermissionChanged.
                            this.IsBroadcastOrganizationCheckBoxChecked_Dispatcher = permission.BitOptions.Bit1;
                            this.IsBroadcastGroupsCheckBoxChecked_Dispatcher = permission.BitOptions.Bit2;
                            this.IsBroadcastTotalCheckBoxChecked = permission.BitOptions.Bit4;
                            break;
                        case "branding_resource":
                            // Plain checkbox resources all read Bit1 as the ticked state. Bit0 and
                            // the other bits are ignored.
                            this.IsBrandingCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "ambient_listening_resource":
                            // Each plain case from here stores Bit1 alone. An entry with only Bit0
                            // set therefore unticks the box.
                            this.IsAmbientListeningCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "show_map_resource":
                            this.IsShowMapCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "block_user_ptt_resource":
                            this.IsBlockUsersPTTCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "is_admin_resource":
                            // Case order has no effect in a string switch. Each id matches at most
                            // one case, so new cases can be added anywhere.
                            this.IsIsAdminCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "device_info_resource":
                            this.IsEnableDeviceInfoChecked = permission.BitOptions.Bit1;
                            break;
                        case "disable_modify_settings_resource":
                            this.IsDisableModifySettingsChecked = permission.BitOptions.Bit1;
                            break;
                        case "wfm_resource":
                            // The dispatcher WFM id is wfm_resource. The mobile WFM flag is read
                            // from wfm_capability in the other switch.
                            this.IsWfmCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "show_wfm_users_from_contact_list":
                            this.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "idle_time":
                            this.IsIdleTimeCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "loan_worker_resource":
                            // The mobile switch fills its related flag from
                            // loan_worker_compatibility, so each side keeps its own value.
                            this.IsLoneworkerCapabilityCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "show_lw_users_from_contact_list":
                            this.IsShowLWUsersFromContactlistCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        // Unknown dispatcher resource ids are ignored, so new server resources do
                        // not break loading.
                        default:
                            break;
                    }
                }
                else if (permission.ConsoleType == IxnenixConsoleType.Mobile)
                {
                    // Mobile ids are matched in a second switch. Some ids, such as
                    // user_priority_in_session_resource and broadcast_capabilities_resource,
                    // appear in both switches with different targets.
                    switch (permission.ResourceId)
                    {
                        case "user_priority_in_session_resource":
                            this.SelectedUserPriority_Mobile = GetSelectedUserPriority(permission);
                            break;
                        case "speaker_boost_resource":
                            // Speaker boost exists only here. A Dispatcher entry with this id
                            // reaches the dispatcher default branch.
                            this.SelectedSpeakerBoost = GetSelectedSpeakerBoost(permission);
                            break;
                        // Only Bit1 and Bit2 are read on the mobile side. There is no total flag
                        // here.
                        case "broadcast_capabilities_resource":
                            // Example: Bit2 alone gives organization false and groups true.
                            this.IsBroadcastOrganizationCheckBoxChecked_Mobile = permission.BitOptions.Bit1;
                            this.IsBroadcastGroupsCheckBoxChecked_Mobile = permission.BitOptions.Bit2;
                            break;
                        case "log_off_and_exit_resource":
                            // The enum cases below follow the decoder rule: the lowest set bit
                            // wins, and no bits means the same as Bit0.
                            if (permission.BitOptions.Bit0)
                            {
                                // Bit0 wins over the others. Bit0 with Bit2 still gives None.
                                this.SelectedLogOffAndExit = DeviceLogOffAndExitPrivilege.None;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedLogOffAndExit = DeviceLogOffAndExitPrivilege.LogOff;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedLogOffAndExit = DeviceLogOffAndExitPrivilege.LogOffAndExit;
                            }
                            else
                            {
                                this.SelectedLogOffAndExit = DeviceLogOffAndExitPrivilege.None;
                            }
                            break;
                        case "presence_resource":
                            // Presence reads only Bit0 and Bit1. Example: Bit1 with Bit0 gives
                            // CantChange.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedPresence = DevicePresencePrivilege.CantChange;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedPresence = DevicePresencePrivilege.ChangeToPageMe;
                            }
                            else
                            {
                                this.SelectedPresence = DevicePresencePrivilege.CantChange;
                            }
                            break;
                        case "ptt_gsm_priority_resource":
                            // Example: Bit0 with Bit1 gives PttPriority, because Bit0 is tested
                            // first.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedPttAndGsmPriority = DevicePttGsmPriorityPrivlege.PttPriority;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedPttAndGsmPriority = DevicePttGsmPriorityPrivlege.GsmPriority;
                            }
                            else
                            {
                                this.SelectedPttAndGsmPriority = DevicePttGsmPriorityPrivlege.PttPriority;
                            }
                            break;
                        case "im_capability_resource":
                            // IM capability has four members for Bit0 to Bit3. No bits gives NoIm,
                            // the same as Bit0.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedImCapability = DeviceIMCapabilityPrivilege.NoIm;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedImCapability = DeviceIMCapabilityPrivilege.OneToOne;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedImCapability = DeviceIMCapabilityPrivilege.Radio;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedImCapability = DeviceIMCapabilityPrivilege.RadioAndOneToOne;
                            }
                            else
                            {
                                this.SelectedImCapability = DeviceIMCapabilityPrivilege.NoIm;
                            }
                            break;
                        case "max_group_size_resource":
                            // Example: only Bit3 set gives _50, and Bit2 with Bit3 gives _20.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedMaxGroupSize = DeviceMaxPrivateGroupSizePrivilege._5;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedMaxGroupSize = DeviceMaxPrivateGroupSizePrivilege._10;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedMaxGroupSize = DeviceMaxPrivateGroupSizePrivilege._20;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedMaxGroupSize = DeviceMaxPrivateGroupSizePrivilege._50;
                            }
                            else
                            {
                                this.SelectedMaxGroupSize = DeviceMaxPrivateGroupSizePrivilege._5;
                            }
                            break;
                        case "hard_ptt_resource":
                            // Bit4 and higher are not read, so an entry with only Bit4 gives None.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedHardPtt = DeviceHardPttButtonPrivilege.None;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedHardPtt = DeviceHardPttButtonPrivilege.VolumeUp;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedHardPtt = DeviceHardPttButtonPrivilege.VolumeDown;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedHardPtt = DeviceHardPttButtonPrivilege.CameraKey;
                            }
                            else
                            {
                                this.SelectedHardPtt = DeviceHardPttButtonPrivilege.None;
                            }
                            break;
                        case "emergency_tone_duration_resource":
                            // Only Bit0 and Bit1 are read. TenSeconds also results when both are
                            // set.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedEmergencyToneDuration = DeviceEmergencyToneDurationPrivilege.TenSeconds;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedEmergencyToneDuration = DeviceEmergencyToneDurationPrivilege.ThreeSeconds;
                            }
                            else
                            {
                                this.SelectedEmergencyToneDuration = DeviceEmergencyToneDurationPrivilege.TenSeconds;
                            }
                            break;
                        case "audio_codec":
                            // This inline ladder gives the same results as GetSelectedAudioCodec.
                            // Changing one without the other would make the dispatcher and mobile
                            // codecs decode the same bits differently.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedAudioCodec_Mobile = AudioCodecPrivilege.NarrowBw;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedAudioCodec_Mobile = AudioCodecPrivilege.WideBw;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedAudioCodec_Mobile = AudioCodecPrivilege.WideBw1;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedAudioCodec_Mobile = AudioCodecPrivilege.WideBw2;
                            }
                            else
                            {
                                this.SelectedAudioCodec_Mobile = AudioCodecPrivilege.NarrowBw;
                            }
                            break;
                        case "send_emergency_alert_resource":
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedSendEmergencyAlert = DeviceSendEmergencyAlertPrivilege.LongPress;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedSendEmergencyAlert = DeviceSendEmergencyAlertPrivilege.ShortPress;
                            }
                            else
                            {
                                this.SelectedSendEmergencyAlert = DeviceSendEmergencyAlertPrivilege.LongPress;
                            }
                            break;
                        case "session_to_repeat_resource":
                            // Example: Bit2 with Bit4 gives LastOutgoing.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.LastDefaultChannel;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.LastIncoming;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.LastOutgoing;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.LastAnyCall;
                            }
                            else if (permission.BitOptions.Bit4)
                            {
                                this.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.NoneOrUserDefined;
                            }
                            else
                            {
                                this.SelectedSessionToRepeat = DeviceSessionToRepeatPrivilege.LastDefaultChannel;
                            }
                            break;
                        case "man_down_grace_time_resource":
                            // Example: only Bit2 gives Seconds45, and Bit1 with Bit2 gives
                            // Seconds30.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedManDownGraceTime = DeviceManDownGraceTimePrivilege.Seconds15;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedManDownGraceTime = DeviceManDownGraceTimePrivilege.Seconds30;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedManDownGraceTime = DeviceManDownGraceTimePrivilege.Seconds45;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedManDownGraceTime = DeviceManDownGraceTimePrivilege.Seconds60;
                            }
                            else
                            {
                                this.SelectedManDownGraceTime = DeviceManDownGraceTimePrivilege.Seconds15;
                            }
                            break;
                        case "im_broadcast_resource":
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedImBroadcast = DeviceImBroadcastPrivilege.None;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedImBroadcast = DeviceImBroadcastPrivilege.OwnOrganization;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedImBroadcast = DeviceImBroadcastPrivilege.AffiliatedOrganization;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedImBroadcast = DeviceImBroadcastPrivilege.Total;
                            }
                            else
                            {
                                this.SelectedImBroadcast = DeviceImBroadcastPrivilege.None;
                            }
                            break;
                        case "fcm_resource":
                            // Bit2 selects MtWaker, but Bit1 with Bit2 gives Fcm.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedFcm = DeviceFcmPrivilege.Autodetection;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedFcm = DeviceFcmPrivilege.Fcm;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedFcm = DeviceFcmPrivilege.MtWaker;
                            }
                            else
                            {
                                this.SelectedFcm = DeviceFcmPrivilege.Autodetection;
                            }
                            break;
                        case "jitter_resource":
                            // Example: only Bit3 gives SuperHigh.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedJitter = DeviceJitterPrivilege.Low;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedJitter = DeviceJitterPrivilege.Medium;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedJitter = DeviceJitterPrivilege.High;
                            }
                            else if (permission.BitOptions.Bit3)
                            {
                                this.SelectedJitter = DeviceJitterPrivilege.SuperHigh;
                            }
                            else
                            {
                                this.SelectedJitter = DeviceJitterPrivilege.Low;
                            }
                            break;
                        case "man_down_sensitivity_resource":
                            // Low comes from Bit1 and High from Bit2, while Default is both the
                            // Bit0 result and the fallback.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedManDownSensitivity = DeviceManDownSensitivityPrivilege.Default;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedManDownSensitivity = DeviceManDownSensitivityPrivilege.Low;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedManDownSensitivity = DeviceManDownSensitivityPrivilege.High;
                            }
                            else
                            {
                                this.SelectedManDownSensitivity = DeviceManDownSensitivityPrivilege.Default;
                            }
                            break;
                        case "car_mode":
                            // Example: no bits gives Auto, not None. None needs Bit2 with Bit0 and
                            // Bit1 clear.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedCarMode = DeviceCarModePrivilege.Auto;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedCarMode = DeviceCarModePrivilege.Force;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedCarMode = DeviceCarModePrivilege.None;
                            }
                            else
                            {
                                this.SelectedCarMode = DeviceCarModePrivilege.Auto;
                            }
                            break;
                        case "imsi_resource":
                            // Bit3 and higher are not read, so such an entry gives Autodetection.
                            if (permission.BitOptions.Bit0)
                            {
                                this.SelectedConnectionWithImsi = DeviceImsiPrivilege.Autodetection;
                            }
                            else if (permission.BitOptions.Bit1)
                            {
                                this.SelectedConnectionWithImsi = DeviceImsiPrivilege.Imsi1;
                            }
                            else if (permission.BitOptions.Bit2)
                            {
                                this.SelectedConnectionWithImsi = DeviceImsiPrivilege.Imsi2;
                            }
                            else
                            {
                                this.SelectedConnectionWithImsi = DeviceImsiPrivilege.Autodetection;
                            }
                            break;
                        case "soft_ptt_button_resource":
                            // From here on, the mobile plain checkbox cases read Bit1, the same
                            // rule as the dispatcher ones.
                            this.IsSoftPttButtonCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "personal_group_resource":
                            this.IsPersonalGroupCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "adhoc_group_resource":
                            this.IsAdhocGroupCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "radio_channel_spare_resource":
                            this.IsRadioChannelSpareCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "location_resource":
                            this.IsLocationCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "one_to_one_call_spare_resource":
                            this.IsOneToOneCallSpareCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "call_alert_resource":
                            this.IsCallAlertCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "enable_sos_resource":
                            this.IsEnableSosCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "vibrate_on_call_resource":
                            this.IsVibrateOnCallCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "more_accurate_location_resource":
                            this.IsMoreAccurateLocationCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "foreground_in_session_resource":
                            this.IsForegroundInSessionCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "ptt_tone_on_connect_resource":
                            this.IsPttToneOnConnectCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "ptt_tone_on_transmit_resource":
                            this.IsPttToneOnTransmitCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "ptt_tone_on_receive_resource":
                            this.IsPttToneOnReceiveCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "play_tone_join_resource":
                            this.IsPlayToneJoinCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "always_on_top_resource":
                            this.IsAlwaysOnTopCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "pab_manage_resource":
                            this.IsPabManageCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "speaker_turn_on_off_resource":
                            this.IsSpeakerTurnOnOffCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "auto_recovery_resource":
                            this.IsAutoRecoveryCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "activate_debug_log_resource":
                            this.IsActivateDebugLogCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "quick_dial_is_default_resource":
                            this.IsQuickDialIsDefaultCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "radio_tone_after_disconnect_resource":
                            this.IsRadioToneAfterDisconnectCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "enable_multi_channel_resource":
                            this.IsEnableMultiChannelCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "enable_recording_resource":
                            this.IsEnableRecordingCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        // Recognised but not stored. The id stays matched so it never reaches the
                        // default branch.
                        case "enable_priority_call_resource":
                            break;
                        case "mute_emergency_incoming_ptt_tone_resource":
                            this.IsMuteEmergencyIncomingPttToneCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "emergency_mode_ring_resource":
                            this.IsEmergencyModeRingCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "disable_incoming_emergency_sound_resource":
                            this.IsDisableIncomingEmergencySoundCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "enable_edit_group_resource":
                            this.IsEnableEditGroupCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "vibrate_on_group_resource":
                            this.IsVibrateOnGroupCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "man_down_resource":
                            this.IsManDownCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "enable_encryption_resource":
                            this.IsEnableEncryptionCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "multimedia_messaging_resource":
                            this.IsMultimediaMessagingCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "foreground_on_any_call_resource":
                            this.IsForegroundOnAnyCallCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "disable_adhoc_emergency_resource":
                            this.IsDisableAdhocEmergencyChecked = permission.BitOptions.Bit1;
                            break;
                        case "popup_alert_on_one_to_one_resource":
                            this.IsPopupAlertOnOneToOneCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "ptt_block":
                            // ptt_block fills the mobile PTT block box. The dispatcher
                            // IsBlockUsersPTTCheckBoxChecked comes from block_user_ptt_resource.
                            this.IsPttBlockCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "view_map":
                            this.IsViewMapCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "wfm_capability":
                            this.IsWfmCapabilityCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "loan_worker_compatibility":
                            this.IsLoanWorkerCompatibilityCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "allow_view_group_members":
                            this.IsAllowViewGroupMembersCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "audio_codec_automatic":
                            // Filling this from the response does not touch
                            // SelectedAudioCodec_Mobile, which comes from the separate audio_codec
                            // entry.
                            this.IsCodecAutomaticCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "agc_control":
                            // Goes through the AGC setter, which raises no summary of its own. The
                            // toggle flip it makes still raises them.
                            this.IsAgcCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        case "noise_suppression":
                            this.IsNoiseSuppressionCheckBoxChecked = permission.BitOptions.Bit1;
                            break;
                        // Unknown mobile resource ids are ignored as well.
                        default:
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Copies every permission. Name, Id and OrganizationId are left alone. Dispatcher values
        /// go first, then mobile values.
        /// </summary>
        public void CopyPermissions(IIxnenixRole dest, IIxnenixRole source)
        {
            // Dispatcher values are copied first, then mobile ones. Each half ends by assigning
            // the source's change flags, so the mobile half's assignment replaces the dispatcher
            // half's.
            CopyDispatcherPermissions(dest, source);
            CopyMobilePermissions(dest, source);
        }

        /// <summary>
        /// Copies the five dispatcher choices and fifteen checkboxes through dest's setters, so
        /// dest raises its own events. It works on any two IIxnenixRole values, and this instance's
        /// fields are read only if this instance is passed in.
        /// </summary>
        public void CopyDispatcherPermissions(IIxnenixRole dest, IIxnenixRole source)
        {
            // Copied as is. Priority has no Null replacement here.
            dest.SelectedUserPriority_Dispatcher = source.SelectedUserPriority_Dispatcher;
            // A Null choice in the source becomes the same default the constructor uses, so dest
            // never ends up with Null here.
            dest.SelectedRadioSessions =
                source.SelectedRadioSessions == RadioSessionsCount.Null ? RadioSessionsCount.Four : source.SelectedRadioSessions;
            // Example: a source with FencesLimitCount.Null gives dest Twenty, and any other member
            // is copied unchanged.
            dest.SelectedFencesLimit =
                source.SelectedFencesLimit == FencesLimitCount.Null ? FencesLimitCount.Twenty : source.SelectedFencesLimit;
            dest.SelectedRecordings =
                source.SelectedRecordings == RecordingOptions.Null ? RecordingOptions.Disabled : source.SelectedRecordings;
            // Both branches give the source's own value, so the codec is copied unchanged.
            dest.SelectedAudioCodec_Dispatcher =
                source.SelectedAudioCodec_Dispatcher == AudioCodecPrivilege.NarrowBw ? AudioCodecPrivilege.NarrowBw : source.SelectedAudioCodec_Dispatcher;
            // checkboxes
            dest.IsIsAdminCheckBoxChecked = source.IsIsAdminCheckBoxChecked;
            // Checkbox copies go through the setters, so dest's summaries update and its toggle
            // flips once for each box that differs.
            dest.IsBroadcastOrganizationCheckBoxChecked_Dispatcher = source.IsBroadcastOrganizationCheckBoxChecked_Dispatcher;
            dest.IsBroadcastGroupsCheckBoxChecked_Dispatcher = source.IsBroadcastGroupsCheckBoxChecked_Dispatcher;
            dest.IsBroadcastTotalCheckBoxChecked = source.IsBroadcastTotalCheckBoxChecked;
            dest.IsBrandingCheckBoxChecked = source.IsBrandingCheckBoxChecked;
            dest.IsAmbientListeningCheckBoxChecked = source.IsAmbientListeningCheckBoxChecked;
            dest.IsShowMapCheckBoxChecked = source.IsShowMapCheckBoxChecked;
            dest.IsBlockUsersPTTCheckBoxChecked = source.IsBlockUsersPTTCheckBoxChecked;            
            dest.IsEnableDeviceInfoChecked = source.IsEnableDeviceInfoChecked;
            dest.IsDisableModifySettingsChecked = source.IsDisableModifySettingsChecked;
            dest.IsWfmCheckBoxChecked = source.IsWfmCheckBoxChecked;
            dest.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked = source.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked;
            dest.IsIdleTimeCheckBoxChecked = source.IsIdleTimeCheckBoxChecked;
            dest.IsLoneworkerCapabilityCheckBoxChecked = source.IsLoneworkerCapabilityCheckBoxChecked;
            // This is the last dispatcher checkbox. All fifteen have now gone through dest's
            // setters.
            dest.IsShowLWUsersFromContactlistCheckBoxChecked = source.IsShowLWUsersFromContactlistCheckBoxChecked;
            
            // Assigned after all the dispatcher values, so the toggles flipped by the copies above
            // are replaced by the source's flags.
            dest.BoolPermissionChanged = source.BoolPermissionChanged;
            dest.NonBoolPermissionChanged = source.NonBoolPermissionChanged;
        }

        /// <summary>
        /// Copies the nineteen mobile choices and every mobile checkbox, AGC and noise suppression
        /// included, through dest's setters.
        /// </summary>
        public void CopyMobilePermissions(IIxnenixRole dest, IIxnenixRole source)
        {
            // Mobile choices are copied without any Null check, unlike the dispatcher side.
            dest.SelectedUserPriority_Mobile = source.SelectedUserPriority_Mobile;
            dest.SelectedSpeakerBoost =
                source.SelectedSpeakerBoost;
            dest.SelectedLogOffAndExit = source.SelectedLogOffAndExit;
            dest.SelectedPresence = source.SelectedPresence;
            dest.SelectedPttAndGsmPriority = source.SelectedPttAndGsmPriority;
            dest.SelectedImCapability = source.SelectedImCapability;
            dest.SelectedMaxGroupSize = source.SelectedMaxGroupSize;
            dest.SelectedHardPtt = source.SelectedHardPtt;
            dest.SelectedEmergencyToneDuration = source.SelectedEmergencyToneDuration;
            dest.SelectedSendEmergencyAlert = source.SelectedSendEmergencyAlert;
            dest.SelectedSessionToRepeat = source.SelectedSessionToRepeat;
            dest.SelectedManDownGraceTime = source.SelectedManDownGraceTime;
            dest.SelectedImBroadcast = source.SelectedImBroadcast;
            dest.SelectedFcm = source.SelectedFcm;
            dest.SelectedJitter = source.SelectedJitter;
            dest.SelectedManDownSensitivity = source.SelectedManDownSensitivity;
            dest.SelectedCarMode = source.SelectedCarMode;
            // This is the last choice copied before the checkboxes. The mobile codec choice is
            // copied only at the very end.
            dest.SelectedConnectionWithImsi = source.SelectedConnectionWithImsi;
            // checkboxes
            dest.IsBroadcastOrganizationCheckBoxChecked_Mobile = source.IsBroadcastOrganizationCheckBoxChecked_Mobile;
            dest.IsBroadcastGroupsCheckBoxChecked_Mobile = source.IsBroadcastGroupsCheckBoxChecked_Mobile;
            dest.IsLocationCheckBoxChecked = source.IsLocationCheckBoxChecked;
            dest.IsEnableSosCheckBoxChecked = source.IsEnableSosCheckBoxChecked;
            dest.IsMoreAccurateLocationCheckBoxChecked = source.IsMoreAccurateLocationCheckBoxChecked;
            dest.IsPersonalGroupCheckBoxChecked = source.IsPersonalGroupCheckBoxChecked;
            dest.IsAdhocGroupCheckBoxChecked = source.IsAdhocGroupCheckBoxChecked;
            dest.IsRadioChannelSpareCheckBoxChecked = source.IsRadioChannelSpareCheckBoxChecked;
            dest.IsOneToOneCallSpareCheckBoxChecked = source.IsOneToOneCallSpareCheckBoxChecked;
            dest.IsEnableMultiChannelCheckBoxChecked = source.IsEnableMultiChannelCheckBoxChecked;
            dest.IsEnableRecordingCheckBoxChecked = source.IsEnableRecordingCheckBoxChecked;
            dest.IsSoftPttButtonCheckBoxChecked = source.IsSoftPttButtonCheckBoxChecked;
            dest.IsVibrateOnCallCheckBoxChecked = source.IsVibrateOnCallCheckBoxChecked;
            dest.IsForegroundInSessionCheckBoxChecked = source.IsForegroundInSessionCheckBoxChecked;
            dest.IsAlwaysOnTopCheckBoxChecked = source.IsAlwaysOnTopCheckBoxChecked;
            dest.IsPabManageCheckBoxChecked = source.IsPabManageCheckBoxChecked;
            dest.IsQuickDialIsDefaultCheckBoxChecked = source.IsQuickDialIsDefaultCheckBoxChecked;
            dest.IsCallAlertCheckBoxChecked = source.IsCallAlertCheckBoxChecked;
            dest.IsPttToneOnConnectCheckBoxChecked = source.IsPttToneOnConnectCheckBoxChecked;
            dest.IsPttToneOnTransmitCheckBoxChecked = source.IsPttToneOnTransmitCheckBoxChecked;
            dest.IsPttToneOnReceiveCheckBoxChecked = source.IsPttToneOnReceiveCheckBoxChecked;
            dest.IsPlayToneJoinCheckBoxChecked = source.IsPlayToneJoinCheckBoxChecked;
            dest.IsSpeakerTurnOnOffCheckBoxChecked = source.IsSpeakerTurnOnOffCheckBoxChecked;
            dest.IsRadioToneAfterDisconnectCheckBoxChecked = source.IsRadioToneAfterDisconnectCheckBoxChecked;
            dest.IsAutoRecoveryCheckBoxChecked = source.IsAutoRecoveryCheckBoxChecked;
            dest.IsActivateDebugLogCheckBoxChecked = source.IsActivateDebugLogCheckBoxChecked;
            dest.IsMuteEmergencyIncomingPttToneCheckBoxChecked = source.IsMuteEmergencyIncomingPttToneCheckBoxChecked;
            dest.IsEmergencyModeRingCheckBoxChecked = source.IsEmergencyModeRingCheckBoxChecked;
            dest.IsDisableIncomingEmergencySoundCheckBoxChecked = source.IsDisableIncomingEmergencySoundCheckBoxChecked;
            dest.IsEnableEditGroupCheckBoxChecked = source.IsEnableEditGroupCheckBoxChecked;
            dest.IsVibrateOnGroupCheckBoxChecked = source.IsVibrateOnGroupCheckBoxChecked;
            dest.IsManDownCheckBoxChecked = source.IsManDownCheckBoxChecked;
            dest.IsEnableEncryptionCheckBoxChecked = source.IsEnableEncryptionCheckBoxChecked;
            dest.IsMultimediaMessagingCheckBoxChecked = source.IsMultimediaMessagingCheckBoxChecked;
            dest.IsForegroundOnAnyCallCheckBoxChecked = source.IsForegroundOnAnyCallCheckBoxChecked;
            dest.IsDisableAdhocEmergencyChecked = source.IsDisableAdhocEmergencyChecked;
            dest.IsPopupAlertOnOneToOneCheckBoxChecked = source.IsPopupAlertOnOneToOneCheckBoxChecked;
            dest.IsPttBlockCheckBoxChecked = source.IsPttBlockCheckBoxChecked;
            dest.IsViewMapCheckBoxChecked = source.IsViewMapCheckBoxChecked;
            dest.IsWfmCapabilityCheckBoxChecked = source.IsWfmCapabilityCheckBoxChecked;
            dest.IsLoanWorkerCompatibilityCheckBoxChecked = source.IsLoanWorkerCompatibilityCheckBoxChecked;
            dest.IsAllowViewGroupMembersCheckBoxChecked = source.IsAllowViewGroupMembersCheckBoxChecked;
            dest.IsCodecAutomaticCheckBoxChecked = source.IsCodecAutomaticCheckBoxChecked;
            // The change flags are assigned here before the last three assignments. Those later
            // setters can still flip dest's flags after the source's values are taken.
            dest.BoolPermissionChanged = source.BoolPermissionChanged;
            dest.NonBoolPermissionChanged = source.NonBoolPermissionChanged;
            dest.IsAgcCheckBoxChecked = source.IsAgcCheckBoxChecked;
            dest.IsNoiseSuppressionCheckBoxChecked = source.IsNoiseSuppressionCheckBoxChecked;
            // radio buttons
            dest.SelectedAudioCodec_Mobile = source.SelectedAudioCodec_Mobile;
        }

        /// <summary>
        /// Compares every mobile choice and checkbox. Name, Id and the change toggles are not
        /// compared.
        /// </summary>
        public bool IsEqualMobilePermissions(IIxnenixRole role1, IIxnenixRole role2)
        {
            // Every term reads the public getters of both roles, and the chain stops at the first
            // mismatch. Passing null for either role throws once a getter is called on it.
            return (role1.SelectedUserPriority_Mobile == role2.SelectedUserPriority_Mobile &&
                    role1.SelectedSpeakerBoost == role2.SelectedSpeakerBoost &&
                    role1.SelectedLogOffAndExit == role2.SelectedLogOffAndExit &&
                    role1.SelectedPresence == role2.SelectedPresence &&
                    role1.SelectedPttAndGsmPriority == role2.SelectedPttAndGsmPriority &&
                    role1.SelectedImCapability == role2.SelectedImCapability &&
                    role1.SelectedMaxGroupSize == role2.SelectedMaxGroupSize &&
                    role1.SelectedHardPtt == role2.SelectedHardPtt &&
                    role1.SelectedEmergencyToneDuration == role2.SelectedEmergencyToneDuration &&
                    role1.SelectedAudioCodec_Mobile == role2.SelectedAudioCodec_Mobile &&
                    role1.SelectedSendEmergencyAlert == role2.SelectedSendEmergencyAlert &&
                    role1.SelectedSessionToRepeat == role2.SelectedSessionToRepeat &&
                    role1.SelectedManDownGraceTime == role2.SelectedManDownGraceTime &&
                    role1.SelectedImBroadcast == role2.SelectedImBroadcast &&
                    role1.SelectedFcm == role2.SelectedFcm &&
                    role1.SelectedJitter == role2.SelectedJitter &&
                    role1.SelectedManDownSensitivity == role2.SelectedManDownSensitivity &&
                    role1.SelectedCarMode == role2.SelectedCarMode &&
                    role1.SelectedConnectionWithImsi == role2.SelectedConnectionWithImsi &&
                    role1.IsBroadcastOrganizationCheckBoxChecked_Mobile == role2.IsBroadcastOrganizationCheckBoxChecked_Mobile &&
                    role1.IsBroadcastGroupsCheckBoxChecked_Mobile == role2.IsBroadcastGroupsCheckBoxChecked_Mobile &&
                    role1.IsLocationCheckBoxChecked == role2.IsLocationCheckBoxChecked &&
                    role1.IsEnableSosCheckBoxChecked == role2.IsEnableSosCheckBoxChecked &&
                    role1.IsMoreAccurateLocationCheckBoxChecked == role2.IsMoreAccurateLocationCheckBoxChecked &&
                    role1.IsPersonalGroupCheckBoxChecked == role2.IsPersonalGroupCheckBoxChecked &&
                    role1.IsAdhocGroupCheckBoxChecked == role2.IsAdhocGroupCheckBoxChecked &&
                    role1.IsRadioChannelSpareCheckBoxChecked == role2.IsRadioChannelSpareCheckBoxChecked &&
                    role1.IsOneToOneCallSpareCheckBoxChecked == role2.IsOneToOneCallSpareCheckBoxChecked &&
                    role1.IsEnableMultiChannelCheckBoxChecked == role2.IsEnableMultiChannelCheckBoxChecked &&
                    role1.IsEnableRecordingCheckBoxChecked == role2.IsEnableRecordingCheckBoxChecked &&
                    role1.IsSoftPttButtonCheckBoxChecked == role2.IsSoftPttButtonCheckBoxChecked &&
                    role1.IsVibrateOnCallCheckBoxChecked == role2.IsVibrateOnCallCheckBoxChecked &&
                    role1.IsForegroundInSessionCheckBoxChecked == role2.IsForegroundInSessionCheckBoxChecked &&
                    role1.IsAlwaysOnTopCheckBoxChecked == role2.IsAlwaysOnTopCheckBoxChecked &&
                    role1.IsPabManageCheckBoxChecked == role2.IsPabManageCheckBoxChecked &&
                    role1.IsQuickDialIsDefaultCheckBoxChecked == role2.IsQuickDialIsDefaultCheckBoxChecked &&
                    role1.IsCallAlertCheckBoxChecked == role2.IsCallAlertCheckBoxChecked &&
                    role1.IsPttToneOnConnectCheckBoxChecked == role2.IsPttToneOnConnectCheckBoxChecked &&
                    role1.IsPttToneOnTransmitCheckBoxChecked == role2.IsPttToneOnTransmitCheckBoxChecked &&
                    role1.IsPttToneOnReceiveCheckBoxChecked == role2.IsPttToneOnReceiveCheckBoxChecked &&
                    role1.IsPlayToneJoinCheckBoxChecked == role2.IsPlayToneJoinCheckBoxChecked &&
                    role1.IsSpeakerTurnOnOffCheckBoxChecked == role2.IsSpeakerTurnOnOffCheckBoxChecked &&
                    role1.IsRadioToneAfterDisconnectCheckBoxChecked == role2.IsRadioToneAfterDisconnectCheckBoxChecked &&
                    role1.IsAutoRecoveryCheckBoxChecked == role2.IsAutoRecoveryCheckBoxChecked &&
                    role1.IsActivateDebugLogCheckBoxChecked == role2.IsActivateDebugLogCheckBoxChecked &&
                    role1.IsMuteEmergencyIncomingPttToneCheckBoxChecked == role2.IsMuteEmergencyIncomingPttToneCheckBoxChecked &&
                    role1.IsEmergencyModeRingCheckBoxChecked == role2.IsEmergencyModeRingCheckBoxChecked &&
                    role1.IsDisableIncomingEmergencySoundCheckBoxChecked == role2.IsDisableIncomingEmergencySoundCheckBoxChecked &&
                    role1.IsEnableEditGroupCheckBoxChecked == role2.IsEnableEditGroupCheckBoxChecked &&
                    role1.IsVibrateOnGroupCheckBoxChecked == role2.IsVibrateOnGroupCheckBoxChecked &&
                    role1.IsManDownCheckBoxChecked == role2.IsManDownCheckBoxChecked &&
                    role1.IsEnableEncryptionCheckBoxChecked == role2.IsEnableEncryptionCheckBoxChecked &&
                    role1.IsMultimediaMessagingCheckBoxChecked == role2.IsMultimediaMessagingCheckBoxChecked &&
                    role1.IsForegroundOnAnyCallCheckBoxChecked == role2.IsForegroundOnAnyCallCheckBoxChecked &&
                    role1.IsDisableAdhocEmergencyChecked == role2.IsDisableAdhocEmergencyChecked &&
                    role1.IsPopupAlertOnOneToOneCheckBoxChecked == role2.IsPopupAlertOnOneToOneCheckBoxChecked &&
                    role1.IsPttBlockCheckBoxChecked == role2.IsPttBlockCheckBoxChecked &&
                    role1.IsViewMapCheckBoxChecked == role2.IsViewMapCheckBoxChecked &&
                    role1.IsWfmCapabilityCheckBoxChecked == role2.IsWfmCapabilityCheckBoxChecked &&
                    role1.IsLoanWorkerCompatibilityCheckBoxChecked == role2.IsLoanWorkerCompatibilityCheckBoxChecked &&
                    role1.IsAllowViewGroupMembersCheckBoxChecked == role2.IsAllowViewGroupMembersCheckBoxChecked &&
                    role1.IsAgcCheckBoxChecked == role2.IsAgcCheckBoxChecked &&
                    role1.IsNoiseSuppressionCheckBoxChecked == role2.IsNoiseSuppressionCheckBoxChecked &&
                    role1.IsCodecAutomaticCheckBoxChecked == role2.IsCodecAutomaticCheckBoxChecked
                );
        }
        /// <summary>
        /// Compares every dispatcher choice and checkbox, with the same exclusions as the mobile
        /// comparison.
        /// </summary>
        public bool IsEqualDispatcherPermissions(IIxnenixRole role1, IIxnenixRole role2)
        {
            // Example: two roles that differ only in IsBroadcastTotalCheckBoxChecked are unequal
            // here but equal under IsEqualMobilePermissions, which does not read that flag.
            return (role1.SelectedUserPriority_Dispatcher == role2.SelectedUserPriority_Dispatcher &&
                    role1.SelectedAudioCodec_Dispatcher == role2.SelectedAudioCodec_Dispatcher &&
                    role1.SelectedRadioSessions == role2.SelectedRadioSessions &&
                    role1.SelectedFencesLimit == role2.SelectedFencesLimit &&
                    role1.SelectedRecordings == role2.SelectedRecordings &&
                    role1.IsIsAdminCheckBoxChecked == role2.IsIsAdminCheckBoxChecked &&
                    role1.IsBroadcastOrganizationCheckBoxChecked_Dispatcher == role2.IsBroadcastOrganizationCheckBoxChecked_Dispatcher &&
                    role1.IsBroadcastGroupsCheckBoxChecked_Dispatcher == role2.IsBroadcastGroupsCheckBoxChecked_Dispatcher &&
                    role1.IsBroadcastTotalCheckBoxChecked == role2.IsBroadcastTotalCheckBoxChecked &&
                    role1.IsBrandingCheckBoxChecked == role2.IsBrandingCheckBoxChecked &&
                    role1.IsAmbientListeningCheckBoxChecked == role2.IsAmbientListeningCheckBoxChecked &&
                    role1.IsShowMapCheckBoxChecked == role2.IsShowMapCheckBoxChecked &&
                    role1.IsBlockUsersPTTCheckBoxChecked == role2.IsBlockUsersPTTCheckBoxChecked &&
                    role1.IsDisableModifySettingsChecked == role2.IsDisableModifySettingsChecked &&
                    role1.IsEnableDeviceInfoChecked == role2.IsEnableDeviceInfoChecked &&
                    role1.IsWfmCheckBoxChecked == role2.IsWfmCheckBoxChecked &&
                    role1.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked == role2.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked &&
                    role1.IsIdleTimeCheckBoxChecked == role2.IsIdleTimeCheckBoxChecked &&
                    role1.IsLoneworkerCapabilityCheckBoxChecked == role2.IsLoneworkerCapabilityCheckBoxChecked &&
                    role1.IsShowLWUsersFromContactlistCheckBoxChecked == role2.IsShowLWUsersFromContactlistCheckBoxChecked
                );
        }
        #endregion

        #region Base Class Members
        /// <summary>
        /// Orders roles by Name, ignoring case. For example, "alpha" sorts before "Beta". Null
        /// sorts first. Any role sorts after null.
        /// </summary>
        private int CompareTo(IIxnenixRole other)
        {
            // The null check comes first, so other.Name is never read on a null role.
            if (other == null)
                return 1;
            // The comparison is ordinal and ignores case, so digits compare as characters.
            // Example: "role10" sorts before "role9", because '1' comes before '9'.
            return String.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Equals accepts any IIxnenixRole, but this cast accepts only IxnenixRole. Another
        /// implementation with the same Name can therefore be Equal yet compare as 1 here.
        /// </summary>
        public int CompareTo(object obj)
        {
            // The argument is cast to IxnenixRole. Anything else arrives as null and is treated like
            // null, so the result is 1.
            return CompareTo(obj as IxnenixRole);
        }

        /// <summary>
        /// Equality uses Name only, with ordinal and case-sensitive matching. Two roles with
        /// different Ids but the same Name are equal. Ordering ignores case, so "Admin" and "admin"
        /// sort as equal (0) but are not Equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Accepts any IIxnenixRole implementation, not only this class, and reads just its
            // Name.
            return string.Equals(Name, (obj as IIxnenixRole)?.Name);
        }
        public override int GetHashCode()
        {
            // Hash uses Name only, to match Equals. A null Name hashes to 0. Renaming a role
            // changes its hash, so it should not be renamed while stored in a hashed collection.
            return Name?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Example: Id 7 with Name "Ops" gives "7 Name: Ops". A null Name leaves nothing after the
        /// colon and space.
        /// </summary>
        public override string ToString() => $@"{Id} Name: {Name}";
        /// <summary>
        /// Compares Name only, with ordinal matching, like Equals. Two null operands, or two roles
        /// with null names, count as equal.
        /// </summary>
        public static bool operator !=(IxnenixRole one, IIxnenixRole other) => one?.Name != other?.Name;
        /// <summary>
        /// Defined as the negation of != so the two operators always agree.
        /// </summary>
        public static bool operator ==(IxnenixRole one, IIxnenixRole other) => !(one != other);
        #endregion
    }
}
