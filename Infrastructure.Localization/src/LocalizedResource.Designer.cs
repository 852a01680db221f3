namespace Infrastructure.Localization {
    public partial class LocalizedResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LocalizedResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Infrastructure.Localization.LocalizedResource", typeof(LocalizedResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddNewPrivateSite_Lbl {
            get {
                return ResourceManager.GetString("AddNewPrivateSite_Lbl", resourceCulture);
            }
        }
        
        public static string APBNoAnyEnabled_Msg {
            get {
                return ResourceManager.GetString("APBNoAnyEnabled_Msg", resourceCulture);
            }
        }
        
        public static string ArabicCultureDisplayName_Lbl {
            get {
                return ResourceManager.GetString("ArabicCultureDisplayName_Lbl", resourceCulture);
            }
        }
        
        public static string BlockedUser {
            get {
                return ResourceManager.GetString("BlockedUser", resourceCulture);
            }
        }
        
        public static string CallEnded_Title {
            get {
                return ResourceManager.GetString("CallEnded_Title", resourceCulture);
            }
        }
        
        public static string CallEndedReaonIncCall_Msg {
            get {
                return ResourceManager.GetString("CallEndedReaonIncCall_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonGroupUn_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonGroupUn_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonInteruptVoice_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonInteruptVoice_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonNormally_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonNormally_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonOutCall_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonOutCall_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonPeerLoggedOut_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonPeerLoggedOut_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonPeerSwithCall_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonPeerSwithCall_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonTerminateNoCredit_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonTerminateNoCredit_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonTerminateNoPer_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonTerminateNoPer_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonTerminateServer_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonTerminateServer_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasonTimout_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasonTimout_Msg", resourceCulture);
            }
        }
        
        public static string CallEndedReasoUserUn_Msg {
            get {
                return ResourceManager.GetString("CallEndedReasoUserUn_Msg", resourceCulture);
            }
        }
        
        public static string CallFailed_Title {
            get {
                return ResourceManager.GetString("CallFailed_Title", resourceCulture);
            }
        }
        
        public static string CallFailedReasonGroupUnavailable_Msg {
            get {
                return ResourceManager.GetString("CallFailedReasonGroupUnavailable_Msg", resourceCulture);
            }
        }
        
        public static string CallFailedReasonInvalidNum_Msg {
            get {
                return ResourceManager.GetString("CallFailedReasonInvalidNum_Msg", resourceCulture);
            }
        }
        
        public static string CallFailedReasonNoCredit_Msg {
            get {
                return ResourceManager.GetString("CallFailedReasonNoCredit_Msg", resourceCulture);
            }
        }
        
        public static string CallFailedReasonNoPermission_Msg {
            get {
                return ResourceManager.GetString("CallFailedReasonNoPermission_Msg", resourceCulture);
            }
        }
        
        public static string CallFailedReasonNoSosBetweenDispatchers_Msg {
            get {
                return ResourceManager.GetString("CallFailedReasonNoSosBetweenDispatchers_Msg", resourceCulture);
            }
        }
        
        public static string CallFailedReasonNoVoc_Msg {
            get {
                return ResourceManager.GetString("CallFailedReasonNoVoc_Msg", resourceCulture);
            }
        }
        
        public static string CallFailedReasonUserUnavailable_Msg {
            get {
                return ResourceManager.GetString("CallFailedReasonUserUnavailable_Msg", resourceCulture);
            }
        }
        
        public static string CancelManDownSosEvent_Lbl {
            get {
                return ResourceManager.GetString("CancelManDownSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string CancelSosEvent_Lbl {
            get {
                return ResourceManager.GetString("CancelSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string CancelSosState_Lbl {
            get {
                return ResourceManager.GetString("CancelSosState_Lbl", resourceCulture);
            }
        }
        
        public static string CannotEditSelfLicense_Lbl {
            get {
                return ResourceManager.GetString("CannotEditSelfLicense_Lbl", resourceCulture);
            }
        }
        
        public static string CannotEditSelfRole_Lbl {
            get {
                return ResourceManager.GetString("CannotEditSelfRole_Lbl", resourceCulture);
            }
        }
        
        public static string CannotRefreshTokenOfWfmBecauseNoWfmInRoleError_Msg {
            get {
                return ResourceManager.GetString("CannotRefreshTokenOfWfmBecauseNoWfmInRoleError_Msg", resourceCulture);
            }
        }
        
        public static string CantFocusOffline_Msg {
            get {
                return ResourceManager.GetString("CantFocusOffline_Msg", resourceCulture);
            }
        }
        
        public static string CarModePrivilegeAuto_Lbl {
            get {
                return ResourceManager.GetString("CarModePrivilegeAuto_Lbl", resourceCulture);
            }
        }
        
        public static string CarModePrivilegeForce_Lbl {
            get {
                return ResourceManager.GetString("CarModePrivilegeForce_Lbl", resourceCulture);
            }
        }
        
        public static string CarModeRolePermission_Lbl {
            get {
                return ResourceManager.GetString("CarModeRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Celsius_Lbl {
            get {
                return ResourceManager.GetString("Celsius_Lbl", resourceCulture);
            }
        }
        
        public static string Change_Lbl {
            get {
                return ResourceManager.GetString("Change_Lbl", resourceCulture);
            }
        }
        
        public static string ChangePassword_Lbl {
            get {
                return ResourceManager.GetString("ChangePassword_Lbl", resourceCulture);
            }
        }
        
        public static string Chat_Tooltip_Msg {
            get {
                return ResourceManager.GetString("Chat_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string ChatAlert_Lbl {
            get {
                return ResourceManager.GetString("ChatAlert_Lbl", resourceCulture);
            }
        }
        
        public static string ChatAvailable_Lbl {
            get {
                return ResourceManager.GetString("ChatAvailable_Lbl", resourceCulture);
            }
        }
        
        public static string ChatFailed_Lbl {
            get {
                return ResourceManager.GetString("ChatFailed_Lbl", resourceCulture);
            }
        }
        
        public static string ChatName_Lbl {
            get {
                return ResourceManager.GetString("ChatName_Lbl", resourceCulture);
            }
        }
        
        public static string ChatReady_Lbl {
            get {
                return ResourceManager.GetString("ChatReady_Lbl", resourceCulture);
            }
        }
        
        public static string ChatUnavailable_Lbl {
            get {
                return ResourceManager.GetString("ChatUnavailable_Lbl", resourceCulture);
            }
        }
        
        public static string Checklist_Lbl {
            get {
                return ResourceManager.GetString("Checklist_Lbl", resourceCulture);
            }
        }
        
        public static string ChecklistsHdr_Lbl {
            get {
                return ResourceManager.GetString("ChecklistsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string CheckSslCertificate_Lbl {
            get {
                return ResourceManager.GetString("CheckSslCertificate_Lbl", resourceCulture);
            }
        }
        
        public static string ChooseConstrains_Lbl {
            get {
                return ResourceManager.GetString("ChooseConstrains_Lbl", resourceCulture);
            }
        }
        
        public static string ChooseFromList_Lbl {
            get {
                return ResourceManager.GetString("ChooseFromList_Lbl", resourceCulture);
            }
        }
        
        public static string Clear_Lbl {
            get {
                return ResourceManager.GetString("Clear_Lbl", resourceCulture);
            }
        }
        
        public static string ClearAllFiltersBtn_Lbl {
            get {
                return ResourceManager.GetString("ClearAllFiltersBtn_Lbl", resourceCulture);
            }
        }
        
        public static string ClearChatConfirmation_Txt {
            get {
                return ResourceManager.GetString("ClearChatConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string ClearedLwSosEvent_Lbl {
            get {
                return ResourceManager.GetString("ClearedLwSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string ClearedManDownSosEvent_Lbl {
            get {
                return ResourceManager.GetString("ClearedManDownSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string ClearedSosEvent_Lbl {
            get {
                return ResourceManager.GetString("ClearedSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string ClearedSosState_Lbl {
            get {
                return ResourceManager.GetString("ClearedSosState_Lbl", resourceCulture);
            }
        }
        
        public static string ClearSelection_Lbl {
            get {
                return ResourceManager.GetString("ClearSelection_Lbl", resourceCulture);
            }
        }
        
        public static string ClientClientType_Lbl {
            get {
                return ResourceManager.GetString("ClientClientType_Lbl", resourceCulture);
            }
        }
        
        public static string ClientDetailsHdr_Lbl {
            get {
                return ResourceManager.GetString("ClientDetailsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string ClientType_Lbl {
            get {
                return ResourceManager.GetString("ClientType_Lbl", resourceCulture);
            }
        }
        
        public static string ClientTypeAndVersionToUpgrade_Lbl {
            get {
                return ResourceManager.GetString("ClientTypeAndVersionToUpgrade_Lbl", resourceCulture);
            }
        }
        
        public static string ClientTypeToBeUpgraded_Lbl {
            get {
                return ResourceManager.GetString("ClientTypeToBeUpgraded_Lbl", resourceCulture);
            }
        }
        
        public static string ClientVersion_Lbl {
            get {
                return ResourceManager.GetString("ClientVersion_Lbl", resourceCulture);
            }
        }
        
        public static string CloneSubscriberDropDownBtn_Tooltip_Msg {
            get {
                return ResourceManager.GetString("CloneSubscriberDropDownBtn_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string Close_Lbl {
            get {
                return ResourceManager.GetString("Close_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddChecklistBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddChecklistBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddGroupViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddGroupViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddMissionListAssignmentBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddMissionListAssignmentBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddMissionListBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddMissionListBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddMissionTemplateBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddMissionTemplateBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddOclViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddOclViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddQuestionBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddQuestionBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddRoleViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddRoleViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddSubscriberViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddSubscriberViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddTaskBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddTaskBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseAddTemplateBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseAddTemplateBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseEditGroupViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseEditGroupViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseEditOclGroupViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseEditOclGroupViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseEditRoleViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseEditRoleViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseMangeSubscriberViewBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CloseMangeSubscriberViewBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CloseOnIdletime_Lbl {
            get {
                return ResourceManager.GetString("CloseOnIdletime_Lbl", resourceCulture);
            }
        }
        
        public static string Comment_Lbl {
            get {
                return ResourceManager.GetString("Comment_Lbl", resourceCulture);
            }
        }
        
        public static string Company_name_Lbl {
            get {
                return ResourceManager.GetString("Company_name_Lbl", resourceCulture);
            }
        }
        
        public static string Completed_Lbl {
            get {
                return ResourceManager.GetString("Completed_Lbl", resourceCulture);
            }
        }
        
        public static string Conference_Lbl {
            get {
                return ResourceManager.GetString("Conference_Lbl", resourceCulture);
            }
        }
        
        public static string ConferenceGroupNameAlreadyExist_Msg {
            get {
                return ResourceManager.GetString("ConferenceGroupNameAlreadyExist_Msg", resourceCulture);
            }
        }
        
        public static string ConferenceGroupSessionType_Lbl {
            get {
                return ResourceManager.GetString("ConferenceGroupSessionType_Lbl", resourceCulture);
            }
        }
        
        public static string ConfirmationTitle {
            get {
                return ResourceManager.GetString("ConfirmationTitle", resourceCulture);
            }
        }
        
        public static string ConfirmationTitleOverrideExistingMapCenterLocationConfirmation_DuplicateName {
            get {
                return ResourceManager.GetString("ConfirmationTitleOverrideExistingMapCenterLocationConfirmation_DuplicateName", resourceCulture);
            }
        }
        
        public static string ConfirmationTitleOverrideExistingMapCenterLocationConfirmation_SameLocationDifferentName {
            get {
                return ResourceManager.GetString("ConfirmationTitleOverrideExistingMapCenterLocationConfirmation_SameLocationDifferentName", resourceCulture);
            }
        }
        
        public static string ConfirmNewPassword_Lbl {
            get {
                return ResourceManager.GetString("ConfirmNewPassword_Lbl", resourceCulture);
            }
        }
        
        public static string ConnectionFailed_Msg {
            get {
                return ResourceManager.GetString("ConnectionFailed_Msg", resourceCulture);
            }
        }
        
        public static string ConnectionWithImsiRolePermission_Lbl {
            get {
                return ResourceManager.GetString("ConnectionWithImsiRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string ContactInRadius_Lbl {
            get {
                return ResourceManager.GetString("ContactInRadius_Lbl", resourceCulture);
            }
        }
        
        public static string Contacts_Lbl {
            get {
                return ResourceManager.GetString("Contacts_Lbl", resourceCulture);
            }
        }
        
        public static string ContactSearchSearchForUserLbl {
            get {
                return ResourceManager.GetString("ContactSearchSearchForUserLbl", resourceCulture);
            }
        }
        
        public static string ContactsFilterRadioBtn_Lbl {
            get {
                return ResourceManager.GetString("ContactsFilterRadioBtn_Lbl", resourceCulture);
            }
        }
        
        public static string CountdownTime_Lbl {
            get {
                return ResourceManager.GetString("CountdownTime_Lbl", resourceCulture);
            }
        }
        
        public static string CreatedAt_Lbl {
            get {
                return ResourceManager.GetString("CreatedAt_Lbl", resourceCulture);
            }
        }
        
        public static string CreatedByUser_Lbl {
            get {
                return ResourceManager.GetString("CreatedByUser_Lbl", resourceCulture);
            }
        }
        
        public static string CreateNewFence_Lbl {
            get {
                return ResourceManager.GetString("CreateNewFence_Lbl", resourceCulture);
            }
        }
        
        public static string CreateNewGroup_Lbl {
            get {
                return ResourceManager.GetString("CreateNewGroup_Lbl", resourceCulture);
            }
        }
        
        public static string CreateNewLocation_Lbl {
            get {
                return ResourceManager.GetString("CreateNewLocation_Lbl", resourceCulture);
            }
        }
        
        public static string CreatingFile_Lbl {
            get {
                return ResourceManager.GetString("CreatingFile_Lbl", resourceCulture);
            }
        }
        
        public static string CreationTime_Lbl {
            get {
                return ResourceManager.GetString("CreationTime_Lbl", resourceCulture);
            }
        }
        
        public static string CryptoVersion_lbl {
            get {
                return ResourceManager.GetString("CryptoVersion_lbl", resourceCulture);
            }
        }
        
        public static string CurrentItems_Lbl {
            get {
                return ResourceManager.GetString("CurrentItems_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentKioskTimeout_Lbl {
            get {
                return ResourceManager.GetString("CurrentKioskTimeout_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicense_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicense_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionAdHocOriginate {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionAdHocOriginate", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionAdHocOriginate_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionAdHocOriginate_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionAdHocTerminate_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionAdHocTerminate_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionConferenceOriginate {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionConferenceOriginate", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionConferenceOriginate_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionConferenceOriginate_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionConferenceTerminate_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionConferenceTerminate_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionDispatcher {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionDispatcher", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionDispatcher_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionDispatcher_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionDispatcherMultiSession {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionDispatcherMultiSession", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionGps {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionGps", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionGps_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionGps_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionImOriginate {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionImOriginate", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionImOriginate_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionImOriginate_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionImTermiante {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionImTermiante", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionImTermiante_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionImTermiante_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionPriorityCall {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionPriorityCall", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionPriorityCall_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionPriorityCall_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionPrivateOriginate {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionPrivateOriginate", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionPrivateOriginate_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionPrivateOriginate_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionPrivateTerminate_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionPrivateTerminate_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionRadio_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionRadio_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionSos {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionSos", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionSos_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionSos_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionStartOffNet {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionStartOffNet", resourceCulture);
            }
        }
        
        public static string CurrentLicensePermissionStartOffNet_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("CurrentLicensePermissionStartOffNet_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentPassword_Lbl {
            get {
                return ResourceManager.GetString("CurrentPassword_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentPTTBlockTimeout_Lbl {
            get {
                return ResourceManager.GetString("CurrentPTTBlockTimeout_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentRole_Lbl {
            get {
                return ResourceManager.GetString("CurrentRole_Lbl", resourceCulture);
            }
        }
        
        public static string CurrentTimeIndicatorLocation_Lbl {
            get {
                return ResourceManager.GetString("CurrentTimeIndicatorLocation_Lbl", resourceCulture);
            }
        }
        
        public static string DateAndTime_Lbl {
            get {
                return ResourceManager.GetString("DateAndTime_Lbl", resourceCulture);
            }
        }
        
        public static string DatetimeOfInfoArrivalFromDevice_Lbl {
            get {
                return ResourceManager.GetString("DatetimeOfInfoArrivalFromDevice_Lbl", resourceCulture);
            }
        }
        
        public static string Day_Lbl {
            get {
                return ResourceManager.GetString("Day_Lbl", resourceCulture);
            }
        }
        
        public static string DayBeforeMonthShortDatePatternInitialLbl {
            get {
                return ResourceManager.GetString("DayBeforeMonthShortDatePatternInitialLbl", resourceCulture);
            }
        }
        
        public static string DayEndTime_Lbl {
            get {
                return ResourceManager.GetString("DayEndTime_Lbl", resourceCulture);
            }
        }
        
        public static string DayStartTime_Lbl {
            get {
                return ResourceManager.GetString("DayStartTime_Lbl", resourceCulture);
            }
        }
        
        public static string DebugLogLevel_Lbl {
            get {
                return ResourceManager.GetString("DebugLogLevel_Lbl", resourceCulture);
            }
        }
        
        public static string Default_Lbl {
            get {
                return ResourceManager.GetString("Default_Lbl", resourceCulture);
            }
        }
        
        public static string DefaultOutputDeviceRadioBtn_Lbl {
            get {
                return ResourceManager.GetString("DefaultOutputDeviceRadioBtn_Lbl", resourceCulture);
            }
        }
        
        public static string DefaultShortDatePatternInitialLbl {
            get {
                return ResourceManager.GetString("DefaultShortDatePatternInitialLbl", resourceCulture);
            }
        }
        
        public static string DeleteAdminLocation_Title {
            get {
                return ResourceManager.GetString("DeleteAdminLocation_Title", resourceCulture);
            }
        }
        
        public static string DeleteAdminLocationConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteAdminLocationConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteAdminMission_Title {
            get {
                return ResourceManager.GetString("DeleteAdminMission_Title", resourceCulture);
            }
        }
        
        public static string DeleteAdminMissionConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteAdminMissionConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteAdminMissionSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteAdminMissionSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteChecklist_Title {
            get {
                return ResourceManager.GetString("DeleteChecklist_Title", resourceCulture);
            }
        }
        
        public static string DeleteChecklistConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteChecklistConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteChecklistSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteChecklistSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteFenceConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteFenceConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteFencesBecauseFencesLimitChanged_Part1_Msg {
            get {
                return ResourceManager.GetString("DeleteFencesBecauseFencesLimitChanged_Part1_Msg", resourceCulture);
            }
        }
        
        public static string DeleteGroups_Title {
            get {
                return ResourceManager.GetString("DeleteGroups_Title", resourceCulture);
            }
        }
        
        public static string DeleteGroupsConfirmation_Start_Txt {
            get {
                return ResourceManager.GetString("DeleteGroupsConfirmation_Start_Txt", resourceCulture);
            }
        }
        
        public static string DeleteGroupsFailure_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteGroupsFailure_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteGroupsSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteGroupsSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteLocationSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteLocationSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteMapLayerConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteMapLayerConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteMissionList_Title {
            get {
                return ResourceManager.GetString("DeleteMissionList_Title", resourceCulture);
            }
        }
        
        public static string DeleteMissionListAssignment_Title {
            get {
                return ResourceManager.GetString("DeleteMissionListAssignment_Title", resourceCulture);
            }
        }
        
        public static string DeleteMissionListAssignmentConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteMissionListAssignmentConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteMissionListAssignmentSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteMissionListAssignmentSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteMissionListConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteMissionListConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteMissionListSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteMissionListSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteOclGroups_Title {
            get {
                return ResourceManager.GetString("DeleteOclGroups_Title", resourceCulture);
            }
        }
        
        public static string DeleteOclGroupsFailure_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteOclGroupsFailure_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteOclGroupsSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteOclGroupsSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeletePrivateSiteConfirmation_End_Txt {
            get {
                return ResourceManager.GetString("DeletePrivateSiteConfirmation_End_Txt", resourceCulture);
            }
        }
        
        public static string DeletePrivateSiteConfirmation_Start_Txt {
            get {
                return ResourceManager.GetString("DeletePrivateSiteConfirmation_Start_Txt", resourceCulture);
            }
        }
        
        public static string DeleteProfileConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteProfileConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteQuestion_Title {
            get {
                return ResourceManager.GetString("DeleteQuestion_Title", resourceCulture);
            }
        }
        
        public static string DeleteQuestionConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteQuestionConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteQuestionSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteQuestionSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteReportHeader_Title {
            get {
                return ResourceManager.GetString("DeleteReportHeader_Title", resourceCulture);
            }
        }
        
        public static string DeleteReportHeaderSuccess_Msg {
            get {
                return ResourceManager.GetString("DeleteReportHeaderSuccess_Msg", resourceCulture);
            }
        }
        
        public static string DeleteRoles_Title {
            get {
                return ResourceManager.GetString("DeleteRoles_Title", resourceCulture);
            }
        }
        
        public static string DeleteRolesConfirmation_Start_Txt {
            get {
                return ResourceManager.GetString("DeleteRolesConfirmation_Start_Txt", resourceCulture);
            }
        }
        
        public static string DeleteRolesFailure_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteRolesFailure_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteRolesFailureCauseAssignedToUserFailureReason_Msg {
            get {
                return ResourceManager.GetString("DeleteRolesFailureCauseAssignedToUserFailureReason_Msg", resourceCulture);
            }
        }
        
        public static string DeleteRolesSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteRolesSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteSubscribers_Title {
            get {
                return ResourceManager.GetString("DeleteSubscribers_Title", resourceCulture);
            }
        }
        
        public static string DeleteSubscribersConfirmation_Start_Txt {
            get {
                return ResourceManager.GetString("DeleteSubscribersConfirmation_Start_Txt", resourceCulture);
            }
        }
        
        public static string DeleteSubscribersFailure_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteSubscribersFailure_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteSubscribersSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteSubscribersSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string DeleteTemplateMission_Title {
            get {
                return ResourceManager.GetString("DeleteTemplateMission_Title", resourceCulture);
            }
        }
        
        public static string DeleteTemplateMissionConfirmation_Txt {
            get {
                return ResourceManager.GetString("DeleteTemplateMissionConfirmation_Txt", resourceCulture);
            }
        }
        
        public static string DeleteTemplateMissionSuccess_Start_Msg {
            get {
                return ResourceManager.GetString("DeleteTemplateMissionSuccess_Start_Msg", resourceCulture);
            }
        }
        
        public static string Description_Lbl {
            get {
                return ResourceManager.GetString("Description_Lbl", resourceCulture);
            }
        }
        
        public static string DetailsHdr_Lbl {
            get {
                return ResourceManager.GetString("DetailsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string DeviceAndroidVersion_Lbl {
            get {
                return ResourceManager.GetString("DeviceAndroidVersion_Lbl", resourceCulture);
            }
        }
        
        public static string DeviceBroadcastPrivilegeOrganization_Lbl {
            get {
                return ResourceManager.GetString("DeviceBroadcastPrivilegeOrganization_Lbl", resourceCulture);
            }
        }
        
        public static string DeviceBroadcastPrivilegeTotal_Lbl {
            get {
                return ResourceManager.GetString("DeviceBroadcastPrivilegeTotal_Lbl", resourceCulture);
            }
        }
        
        public static string DeviceBuildNumber_Lbl {
            get {
                return ResourceManager.GetString("DeviceBuildNumber_Lbl", resourceCulture);
            }
        }
        
        public static string DeviceEmergencyToneDurationPrivilege10Sec_Lbl {
            get {
                return ResourceManager.GetString("DeviceEmergencyToneDurationPrivilege10Sec_Lbl", resourceCulture);
            }
        }
        
        public static string DeviceEmergencyToneDurationPrivilege3Sec_Lbl {
            get {
                return ResourceManager.GetString("DeviceEmergencyToneDurationPrivilege3Sec_Lbl", resourceCulture);
            }
        }
        
        public static string DeviceErr_Title {
            get {
                return ResourceManager.GetString("DeviceErr_Title", resourceCulture);
            }
        }
        
        public static string DeviceErrConnect_Msg {
            get {
                return ResourceManager.GetString("DeviceErrConnect_Msg", resourceCulture);
            }
        }
        
        public static string DeviceErrRemoved_Msg {
            get {
                return ResourceManager.GetString("DeviceErrRemoved_Msg", resourceCulture);
            }
        }
        
        public static string DeviceFcmPrivilegeAutodetection_Lbl {
            get {
                return ResourceManager.GetString("DeviceFcmPrivilegeAutodetection_Lbl", resourceCulture);
            }
        }
    }
}
