using System;
using System.IO;

namespace Proxies.ProxyServices
{
    /// <summary> Variables declarations. </summary>
    internal static class PropertyChangedEventArgsCache
    {
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs AdminRoleId = new System.ComponentModel.PropertyChangedEventArgs("AdminRoleId");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs AvailableCount = new System.ComponentModel.PropertyChangedEventArgs("AvailableCount");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs BoolPermissionChanged = new System.ComponentModel.PropertyChangedEventArgs("BoolPermissionChanged");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs BroadcastStatus = new System.ComponentModel.PropertyChangedEventArgs("BroadcastStatus");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Chat = new System.ComponentModel.PropertyChangedEventArgs("Chat");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs ChatId = new System.ComponentModel.PropertyChangedEventArgs("ChatId");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs ClientIsMicMuted = new System.ComponentModel.PropertyChangedEventArgs("ClientIsMicMuted");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs ClientType = new System.ComponentModel.PropertyChangedEventArgs("ClientType");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs ClientVersion = new System.ComponentModel.PropertyChangedEventArgs("ClientVersion");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Contact = new System.ComponentModel.PropertyChangedEventArgs("Contact");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs CreationTime = new System.ComponentModel.PropertyChangedEventArgs("CreationTime");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs CurrentCallStatus = new System.ComponentModel.PropertyChangedEventArgs("CurrentCallStatus");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs CurrentTalker = new System.ComponentModel.PropertyChangedEventArgs("CurrentTalker");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs CurrentTalkerStatus = new System.ComponentModel.PropertyChangedEventArgs("CurrentTalkerStatus");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs DateTime = new System.ComponentModel.PropertyChangedEventArgs("DateTime");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Email = new System.ComponentModel.PropertyChangedEventArgs("Email");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs EndEnabled = new System.ComponentModel.PropertyChangedEventArgs("EndEnabled");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Error = new System.ComponentModel.PropertyChangedEventArgs("Error");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs EventState = new System.ComponentModel.PropertyChangedEventArgs("EventState");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs ExpiryDate = new System.ComponentModel.PropertyChangedEventArgs("ExpiryDate");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs FileInfo = new System.ComponentModel.PropertyChangedEventArgs("FileInfo");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs GpsState = new System.ComponentModel.PropertyChangedEventArgs("GpsState");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs GraphQLUri = new System.ComponentModel.PropertyChangedEventArgs("GraphQLUri");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs GroupId = new System.ComponentModel.PropertyChangedEventArgs("GroupId");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Id = new System.ComponentModel.PropertyChangedEventArgs("Id");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Identifier = new System.ComponentModel.PropertyChangedEventArgs("Identifier");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsActivateDebugLogCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsActivateDebugLogCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAdHoc = new System.ComponentModel.PropertyChangedEventArgs("IsAdHoc");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAdhocGroupCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsAdhocGroupCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAffiliated = new System.ComponentModel.PropertyChangedEventArgs("IsAffiliated");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAgcCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsAgcCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAllowViewGroupMembersCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsAllowViewGroupMembersCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAlwaysOnTopCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsAlwaysOnTopCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAmbientListeningCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsAmbientListeningCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAndroid = new System.ComponentModel.PropertyChangedEventArgs("IsAndroid");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAudio = new System.ComponentModel.PropertyChangedEventArgs("IsAudio");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsAutoRecoveryCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsAutoRecoveryCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsBlockUsersPTTCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsBlockUsersPTTCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsBrandingCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsBrandingCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsBroadcastGroupsCheckBoxChecked_Dispatcher = new System.ComponentModel.PropertyChangedEventArgs("IsBroadcastGroupsCheckBoxChecked_Dispatcher");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsBroadcastGroupsCheckBoxChecked_Mobile = new System.ComponentModel.PropertyChangedEventArgs("IsBroadcastGroupsCheckBoxChecked_Mobile");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsBroadcastOrganizationCheckBoxChecked_Dispatcher = new System.ComponentModel.PropertyChangedEventArgs("IsBroadcastOrganizationCheckBoxChecked_Dispatcher");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsBroadcastOrganizationCheckBoxChecked_Mobile = new System.ComponentModel.PropertyChangedEventArgs("IsBroadcastOrganizationCheckBoxChecked_Mobile");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsBroadcastTotalCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsBroadcastTotalCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsCallAlertCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsCallAlertCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsCodecAutomaticCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsCodecAutomaticCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsContainsLink = new System.ComponentModel.PropertyChangedEventArgs("IsContainsLink");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsDisableAdhocEmergencyChecked = new System.ComponentModel.PropertyChangedEventArgs("IsDisableAdhocEmergencyChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsDisableIncomingEmergencySoundCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsDisableIncomingEmergencySoundCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsDisableModifySettingsChecked = new System.ComponentModel.PropertyChangedEventArgs("IsDisableModifySettingsChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsEmergencyModeRingCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsEmergencyModeRingCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsEnableDeviceInfoChecked = new System.ComponentModel.PropertyChangedEventArgs("IsEnableDeviceInfoChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsEnableEditGroupCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsEnableEditGroupCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsEnableEncryptionCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsEnableEncryptionCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsEnableMultiChannelCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsEnableMultiChannelCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsEnableRecordingCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsEnableRecordingCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsEnableSosCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsEnableSosCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsExistDispatcherPermission = new System.ComponentModel.PropertyChangedEventArgs("IsExistDispatcherPermission");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsExistMobileOrDispatcherPermission = new System.ComponentModel.PropertyChangedEventArgs("IsExistMobileOrDispatcherPermission");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsExistMobilePermission = new System.ComponentModel.PropertyChangedEventArgs("IsExistMobilePermission");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsForegroundInSessionCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsForegroundInSessionCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsForegroundOnAnyCallCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsForegroundOnAnyCallCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsIdleTimeCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsIdleTimeCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsIsAdminCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsIsAdminCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsLarge = new System.ComponentModel.PropertyChangedEventArgs("IsLarge");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsLoanWorkerCompatibilityCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsLoanWorkerCompatibilityCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsLocationCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsLocationCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsLoggedIn = new System.ComponentModel.PropertyChangedEventArgs("IsLoggedIn");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsLoneworkerCapabilityCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsLoneworkerCapabilityCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsManDownCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsManDownCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsMicMuted = new System.ComponentModel.PropertyChangedEventArgs("IsMicMuted");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsMicMutedManagedContactInGroup = new System.ComponentModel.PropertyChangedEventArgs("IsMicMutedManagedContactInGroup");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsMoreAccurateLocationCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsMoreAccurateLocationCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsMultimediaMessagingCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsMultimediaMessagingCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsMuteEmergencyIncomingPttToneCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsMuteEmergencyIncomingPttToneCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsNoiseSuppressionCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsNoiseSuppressionCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsOneToOneCallSpareCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsOneToOneCallSpareCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsOrganization = new System.ComponentModel.PropertyChangedEventArgs("IsOrganization");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPabManageCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPabManageCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPersonal = new System.ComponentModel.PropertyChangedEventArgs("IsPersonal");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPersonalGroupCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPersonalGroupCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPlayToneJoinCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPlayToneJoinCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPopupAlertOnOneToOneCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPopupAlertOnOneToOneCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPttBlockCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPttBlockCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPttToneOnConnectCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPttToneOnConnectCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPttToneOnReceiveCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPttToneOnReceiveCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsPttToneOnTransmitCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsPttToneOnTransmitCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsQuickDialIsDefaultCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsQuickDialIsDefaultCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsRadioChannelSpareCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsRadioChannelSpareCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsRadioToneAfterDisconnectCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsRadioToneAfterDisconnectCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsRecording = new System.ComponentModel.PropertyChangedEventArgs("IsRecording");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsRemoteRecording = new System.ComponentModel.PropertyChangedEventArgs("IsRemoteRecording");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsSelected = new System.ComponentModel.PropertyChangedEventArgs("IsSelected");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsShowLWUsersFromContactlistCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsShowLWUsersFromContactlistCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsShowMapCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsShowMapCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsShowWFMUsersOnlyFromContactlistCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsShowWFMUsersOnlyFromContactlistCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsSoftPttButtonCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsSoftPttButtonCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsSpeakerTurnOnOffCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsSpeakerTurnOnOffCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsVibrateOnCallCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsVibrateOnCallCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsVibrateOnGroupCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsVibrateOnGroupCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsViewMapCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsViewMapCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsWfmCapabilityCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsWfmCapabilityCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs IsWfmCheckBoxChecked = new System.ComponentModel.PropertyChangedEventArgs("IsWfmCheckBoxChecked");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs LargeGroupInfo = new System.ComponentModel.PropertyChangedEventArgs("LargeGroupInfo");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs LastRegistrationTime = new System.ComponentModel.PropertyChangedEventArgs("LastRegistrationTime");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs License = new System.ComponentModel.PropertyChangedEventArgs("License");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs MessageState = new System.ComponentModel.PropertyChangedEventArgs("MessageState");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs MessageText = new System.ComponentModel.PropertyChangedEventArgs("MessageText");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Name = new System.ComponentModel.PropertyChangedEventArgs("Name");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs NonBoolPermissionChanged = new System.ComponentModel.PropertyChangedEventArgs("NonBoolPermissionChanged");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs OsType = new System.ComponentModel.PropertyChangedEventArgs("OsType");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Password = new System.ComponentModel.PropertyChangedEventArgs("Password");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs PhoneNumber = new System.ComponentModel.PropertyChangedEventArgs("PhoneNumber");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs PhonNumber = new System.ComponentModel.PropertyChangedEventArgs("PhonNumber");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs PrimarySiteId = new System.ComponentModel.PropertyChangedEventArgs("PrimarySiteId");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs PTTEnabled = new System.ComponentModel.PropertyChangedEventArgs("PTTEnabled");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SecondarySiteId = new System.ComponentModel.PropertyChangedEventArgs("SecondarySiteId");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedAudioCodec_Dispatcher = new System.ComponentModel.PropertyChangedEventArgs("SelectedAudioCodec_Dispatcher");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedAudioCodec_Mobile = new System.ComponentModel.PropertyChangedEventArgs("SelectedAudioCodec_Mobile");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedCarMode = new System.ComponentModel.PropertyChangedEventArgs("SelectedCarMode");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedConnectionWithImsi = new System.ComponentModel.PropertyChangedEventArgs("SelectedConnectionWithImsi");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedEmergencyToneDuration = new System.ComponentModel.PropertyChangedEventArgs("SelectedEmergencyToneDuration");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedFcm = new System.ComponentModel.PropertyChangedEventArgs("SelectedFcm");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedFencesLimit = new System.ComponentModel.PropertyChangedEventArgs("SelectedFencesLimit");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedHardPtt = new System.ComponentModel.PropertyChangedEventArgs("SelectedHardPtt");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedImBroadcast = new System.ComponentModel.PropertyChangedEventArgs("SelectedImBroadcast");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedImCapability = new System.ComponentModel.PropertyChangedEventArgs("SelectedImCapability");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedJitter = new System.ComponentModel.PropertyChangedEventArgs("SelectedJitter");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedLogOffAndExit = new System.ComponentModel.PropertyChangedEventArgs("SelectedLogOffAndExit");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedManDownGraceTime = new System.ComponentModel.PropertyChangedEventArgs("SelectedManDownGraceTime");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedManDownSensitivity = new System.ComponentModel.PropertyChangedEventArgs("SelectedManDownSensitivity");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedMaxGroupSize = new System.ComponentModel.PropertyChangedEventArgs("SelectedMaxGroupSize");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedPresence = new System.ComponentModel.PropertyChangedEventArgs("SelectedPresence");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedPttAndGsmPriority = new System.ComponentModel.PropertyChangedEventArgs("SelectedPttAndGsmPriority");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedRadioSessions = new System.ComponentModel.PropertyChangedEventArgs("SelectedRadioSessions");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedRecordings = new System.ComponentModel.PropertyChangedEventArgs("SelectedRecordings");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedSendEmergencyAlert = new System.ComponentModel.PropertyChangedEventArgs("SelectedSendEmergencyAlert");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedSessionToRepeat = new System.ComponentModel.PropertyChangedEventArgs("SelectedSessionToRepeat");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedSpeakerBoost = new System.ComponentModel.PropertyChangedEventArgs("SelectedSpeakerBoost");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedUserPriority_Dispatcher = new System.ComponentModel.PropertyChangedEventArgs("SelectedUserPriority_Dispatcher");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SelectedUserPriority_Mobile = new System.ComponentModel.PropertyChangedEventArgs("SelectedUserPriority_Mobile");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SenderContact = new System.ComponentModel.PropertyChangedEventArgs("SenderContact");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SenderName = new System.ComponentModel.PropertyChangedEventArgs("SenderName");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs SessionID = new System.ComponentModel.PropertyChangedEventArgs("SessionID");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Sip = new System.ComponentModel.PropertyChangedEventArgs("Sip");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs State = new System.ComponentModel.PropertyChangedEventArgs("State");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Type = new System.ComponentModel.PropertyChangedEventArgs("Type");
        /// <summary> Variables declarations. </summary>
        internal static readonly System.ComponentModel.PropertyChangedEventArgs Version = new System.ComponentModel.PropertyChangedEventArgs("Version");
    }
}
