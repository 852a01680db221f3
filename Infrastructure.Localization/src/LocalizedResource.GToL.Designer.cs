namespace Infrastructure.Localization {
    public partial class LocalizedResource {

        public static string GridViewFilterEndsWith_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterEndsWith_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsContainedIn_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsContainedIn_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsEmpty_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsEmpty_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsEqualTo_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsEqualTo_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsGreaterThan_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsGreaterThan_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsGreaterThanOrEqualTo_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsGreaterThanOrEqualTo_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsLessThan_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsLessThan_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsLessThanOrEqualTo_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsLessThanOrEqualTo_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsNotContainedIn_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsNotContainedIn_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsNotEmpty_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsNotEmpty_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsNotEqualTo_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsNotEqualTo_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsNotNull_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsNotNull_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterIsNull_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterIsNull_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterMatchCase_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterMatchCase_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterOr_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterOr_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterSelectAll_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterSelectAll_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterShowRowsWithValueThat_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterShowRowsWithValueThat_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewFilterStartsWith_Lbl {
            get {
                return ResourceManager.GetString("GridViewFilterStartsWith_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewGroupPanelText_Lbl {
            get {
                return ResourceManager.GetString("GridViewGroupPanelText_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewGroupPanelTopText_Lbl {
            get {
                return ResourceManager.GetString("GridViewGroupPanelTopText_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewGroupPanelTopTextGrouped_Lbl {
            get {
                return ResourceManager.GetString("GridViewGroupPanelTopTextGrouped_Lbl", resourceCulture);
            }
        }
        
        public static string GridViewSearchPanelTopText_Lbl {
            get {
                return ResourceManager.GetString("GridViewSearchPanelTopText_Lbl", resourceCulture);
            }
        }
        
        public static string GroupAvailable_Lbl {
            get {
                return ResourceManager.GetString("GroupAvailable_Lbl", resourceCulture);
            }
        }
        
        public static string GroupExpiryDate_Lbl {
            get {
                return ResourceManager.GetString("GroupExpiryDate_Lbl", resourceCulture);
            }
        }
        
        public static string GroupInto_Lbl {
            get {
                return ResourceManager.GetString("GroupInto_Lbl", resourceCulture);
            }
        }
        
        public static string GroupMember_CountErr_Msg {
            get {
                return ResourceManager.GetString("GroupMember_CountErr_Msg", resourceCulture);
            }
        }
        
        public static string GroupMember_EmptyErr_Msg {
            get {
                return ResourceManager.GetString("GroupMember_EmptyErr_Msg", resourceCulture);
            }
        }
        
        public static string GroupMemberAddedToGroup_Title {
            get {
                return ResourceManager.GetString("GroupMemberAddedToGroup_Title", resourceCulture);
            }
        }
        
        public static string GroupMemberErr_Title {
            get {
                return ResourceManager.GetString("GroupMemberErr_Title", resourceCulture);
            }
        }
        
        public static string GroupMembersCount_Lbl {
            get {
                return ResourceManager.GetString("GroupMembersCount_Lbl", resourceCulture);
            }
        }
        
        public static string GroupName_Lbl {
            get {
                return ResourceManager.GetString("GroupName_Lbl", resourceCulture);
            }
        }
        
        public static string Groups_Lbl {
            get {
                return ResourceManager.GetString("Groups_Lbl", resourceCulture);
            }
        }
        
        public static string GroupsBroadcast_Tooltip {
            get {
                return ResourceManager.GetString("GroupsBroadcast_Tooltip", resourceCulture);
            }
        }
        
        public static string GroupSync_Tooltip {
            get {
                return ResourceManager.GetString("GroupSync_Tooltip", resourceCulture);
            }
        }
        
        public static string GroupUnAvailable_Lbl {
            get {
                return ResourceManager.GetString("GroupUnAvailable_Lbl", resourceCulture);
            }
        }
        
        public static string HandledSosReason_Lbl {
            get {
                return ResourceManager.GetString("HandledSosReason_Lbl", resourceCulture);
            }
        }
        
        public static string HardPttButtonRolePermission_Lbl {
            get {
                return ResourceManager.GetString("HardPttButtonRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string HebrewCultureDisplayName_Lbl {
            get {
                return ResourceManager.GetString("HebrewCultureDisplayName_Lbl", resourceCulture);
            }
        }
        
        public static string HelpInfoWindowHdr_Lbl {
            get {
                return ResourceManager.GetString("HelpInfoWindowHdr_Lbl", resourceCulture);
            }
        }
        
        public static string Hide_Lbl {
            get {
                return ResourceManager.GetString("Hide_Lbl", resourceCulture);
            }
        }
        
        public static string Hidefences_Lbl {
            get {
                return ResourceManager.GetString("Hidefences_Lbl", resourceCulture);
            }
        }
        
        public static string High_Lbl {
            get {
                return ResourceManager.GetString("High_Lbl", resourceCulture);
            }
        }
        
        public static string HighSosPriority_Lbl {
            get {
                return ResourceManager.GetString("HighSosPriority_Lbl", resourceCulture);
            }
        }
        
        public static string HighSpeed_Lbl {
            get {
                return ResourceManager.GetString("HighSpeed_Lbl", resourceCulture);
            }
        }
        
        public static string HistoryLimit_Msg {
            get {
                return ResourceManager.GetString("HistoryLimit_Msg", resourceCulture);
            }
        }
        
        public static string HistoryLimit_Title {
            get {
                return ResourceManager.GetString("HistoryLimit_Title", resourceCulture);
            }
        }
        
        public static string Horizontal_Lbl {
            get {
                return ResourceManager.GetString("Horizontal_Lbl", resourceCulture);
            }
        }
        
        public static string Hours_Lbl {
            get {
                return ResourceManager.GetString("Hours_Lbl", resourceCulture);
            }
        }
        
        public static string IAmOkButton_Lbl {
            get {
                return ResourceManager.GetString("IAmOkButton_Lbl", resourceCulture);
            }
        }
        
        public static string IdletimeExpired_Msg {
            get {
                return ResourceManager.GetString("IdletimeExpired_Msg", resourceCulture);
            }
        }
        
        public static string IdletimeExpired_Title {
            get {
                return ResourceManager.GetString("IdletimeExpired_Title", resourceCulture);
            }
        }
        
        public static string IDNotNum_Msg {
            get {
                return ResourceManager.GetString("IDNotNum_Msg", resourceCulture);
            }
        }
        
        public static string IgnoreAccuracy_Lbl {
            get {
                return ResourceManager.GetString("IgnoreAccuracy_Lbl", resourceCulture);
            }
        }
        
        public static string IgnoreAccuracy_Msg {
            get {
                return ResourceManager.GetString("IgnoreAccuracy_Msg", resourceCulture);
            }
        }
        
        public static string IgnoreIfCharging_Lbl {
            get {
                return ResourceManager.GetString("IgnoreIfCharging_Lbl", resourceCulture);
            }
        }
        
        public static string IgnoreWifiOrCell_Lbl {
            get {
                return ResourceManager.GetString("IgnoreWifiOrCell_Lbl", resourceCulture);
            }
        }
        
        public static string IgnoreWifiOrCell_Msg {
            get {
                return ResourceManager.GetString("IgnoreWifiOrCell_Msg", resourceCulture);
            }
        }
        
        public static string ImagesAndTrnasparency_Hdr {
            get {
                return ResourceManager.GetString("ImagesAndTrnasparency_Hdr", resourceCulture);
            }
        }
        
        public static string ImBroadcastRolePermission_Lbl {
            get {
                return ResourceManager.GetString("ImBroadcastRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IMCapabilityRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IMCapabilityRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string ImgDeleted_Msg {
            get {
                return ResourceManager.GetString("ImgDeleted_Msg", resourceCulture);
            }
        }
        
        public static string ImgEditErr_Msg {
            get {
                return ResourceManager.GetString("ImgEditErr_Msg", resourceCulture);
            }
        }
        
        public static string ImgErr_Msg {
            get {
                return ResourceManager.GetString("ImgErr_Msg", resourceCulture);
            }
        }
        
        public static string ImgErr_Title {
            get {
                return ResourceManager.GetString("ImgErr_Title", resourceCulture);
            }
        }
        
        public static string ImgSentFail_Msg {
            get {
                return ResourceManager.GetString("ImgSentFail_Msg", resourceCulture);
            }
        }
        
        public static string IMNotSupported_Message {
            get {
                return ResourceManager.GetString("IMNotSupported_Message", resourceCulture);
            }
        }
        
        public static string IMNotSupported_Title {
            get {
                return ResourceManager.GetString("IMNotSupported_Title", resourceCulture);
            }
        }
        
        public static string ImportFailed_Lbl {
            get {
                return ResourceManager.GetString("ImportFailed_Lbl", resourceCulture);
            }
        }
        
        public static string ImportFromFileBtn_Lbl {
            get {
                return ResourceManager.GetString("ImportFromFileBtn_Lbl", resourceCulture);
            }
        }
        
        public static string ImportLayer_Lbl {
            get {
                return ResourceManager.GetString("ImportLayer_Lbl", resourceCulture);
            }
        }
        
        public static string IMReport_Lbl {
            get {
                return ResourceManager.GetString("IMReport_Lbl", resourceCulture);
            }
        }
        
        public static string ImsiPrivilegeAutodetection_Lbl {
            get {
                return ResourceManager.GetString("ImsiPrivilegeAutodetection_Lbl", resourceCulture);
            }
        }
        
        public static string ImsiPrivilegeImsi1_Lbl {
            get {
                return ResourceManager.GetString("ImsiPrivilegeImsi1_Lbl", resourceCulture);
            }
        }
        
        public static string ImsiPrivilegeImsi2_Lbl {
            get {
                return ResourceManager.GetString("ImsiPrivilegeImsi2_Lbl", resourceCulture);
            }
        }
        
        public static string InCall_Lbl {
            get {
                return ResourceManager.GetString("InCall_Lbl", resourceCulture);
            }
        }
        
        public static string IncomingAdhoc_Lbl {
            get {
                return ResourceManager.GetString("IncomingAdhoc_Lbl", resourceCulture);
            }
        }
        
        public static string IncomingBroadcast_Lbl {
            get {
                return ResourceManager.GetString("IncomingBroadcast_Lbl", resourceCulture);
            }
        }
        
        public static string Info_Title {
            get {
                return ResourceManager.GetString("Info_Title", resourceCulture);
            }
        }
        
        public static string InfoLogLevel_Lbl {
            get {
                return ResourceManager.GetString("InfoLogLevel_Lbl", resourceCulture);
            }
        }
        
        public static string InstallFail_Lbl {
            get {
                return ResourceManager.GetString("InstallFail_Lbl", resourceCulture);
            }
        }
        
        public static string InstallSuccess_Lbl {
            get {
                return ResourceManager.GetString("InstallSuccess_Lbl", resourceCulture);
            }
        }
        
        public static string InterceptionEndSosEvent_Lbl {
            get {
                return ResourceManager.GetString("InterceptionEndSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string InterceptionStartSosEvent_Lbl {
            get {
                return ResourceManager.GetString("InterceptionStartSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string InUse_Lbl {
            get {
                return ResourceManager.GetString("InUse_Lbl", resourceCulture);
            }
        }
        
        public static string InvalidDisplayNameError_Title {
            get {
                return ResourceManager.GetString("InvalidDisplayNameError_Title", resourceCulture);
            }
        }
        
        public static string InvalidFilePath_Msg {
            get {
                return ResourceManager.GetString("InvalidFilePath_Msg", resourceCulture);
            }
        }
        
        public static string InvalidFilePath_Title {
            get {
                return ResourceManager.GetString("InvalidFilePath_Title", resourceCulture);
            }
        }
        
        public static string InvalidGroupNameError_Msg {
            get {
                return ResourceManager.GetString("InvalidGroupNameError_Msg", resourceCulture);
            }
        }
        
        public static string InvalidGroupNameError_Title {
            get {
                return ResourceManager.GetString("InvalidGroupNameError_Title", resourceCulture);
            }
        }
        
        public static string InvalidOclGroupNameError_Msg {
            get {
                return ResourceManager.GetString("InvalidOclGroupNameError_Msg", resourceCulture);
            }
        }
        
        public static string InvalidOclGroupNameError_Title {
            get {
                return ResourceManager.GetString("InvalidOclGroupNameError_Title", resourceCulture);
            }
        }
        
        public static string InvalidPasswordError_Title {
            get {
                return ResourceManager.GetString("InvalidPasswordError_Title", resourceCulture);
            }
        }
        
        public static string InvalidPhoneNumberError_Msg {
            get {
                return ResourceManager.GetString("InvalidPhoneNumberError_Msg", resourceCulture);
            }
        }
        
        public static string InvalidPhoneNumberError_Title {
            get {
                return ResourceManager.GetString("InvalidPhoneNumberError_Title", resourceCulture);
            }
        }
        
        public static string InvalidRoleNameError_Msg {
            get {
                return ResourceManager.GetString("InvalidRoleNameError_Msg", resourceCulture);
            }
        }
        
        public static string InvalidRoleNameError_Title {
            get {
                return ResourceManager.GetString("InvalidRoleNameError_Title", resourceCulture);
            }
        }
        
        public static string InvalidUri_Msg {
            get {
                return ResourceManager.GetString("InvalidUri_Msg", resourceCulture);
            }
        }
        
        public static string IosClientType_Lbl {
            get {
                return ResourceManager.GetString("IosClientType_Lbl", resourceCulture);
            }
        }
        
        public static string IsAdminRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsAdminRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsAmbientListeningRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsAmbientListeningRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsBrandingRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsBrandingRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsBroadcastGroupsRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsBroadcastGroupsRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsBroadcastOrganizationRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsBroadcastOrganizationRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsBroadcastTotalRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsBroadcastTotalRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsEnableDeviceInfoRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsEnableDeviceInfoRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsFileExist_Lbl {
            get {
                return ResourceManager.GetString("IsFileExist_Lbl", resourceCulture);
            }
        }
        
        public static string IsRequired_Lbl {
            get {
                return ResourceManager.GetString("IsRequired_Lbl", resourceCulture);
            }
        }
        
        public static string IsShowMapRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsShowMapRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IsShowWFMUserOnlyFromContactlist_Lbl {
            get {
                return ResourceManager.GetString("IsShowWFMUserOnlyFromContactlist_Lbl", resourceCulture);
            }
        }
        
        public static string IsTracking_Lbl {
            get {
                return ResourceManager.GetString("IsTracking_Lbl", resourceCulture);
            }
        }
        
        public static string IsWfmRolePermission_Lbl {
            get {
                return ResourceManager.GetString("IsWfmRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string IxnenixApiVersion_Lbl {
            get {
                return ResourceManager.GetString("IxnenixApiVersion_Lbl", resourceCulture);
            }
        }
        
        public static string ITOservice_Lbl {
            get {
                return ResourceManager.GetString("ITOservice_Lbl", resourceCulture);
            }
        }
        
        public static string JitterRolePermission_Lbl {
            get {
                return ResourceManager.GetString("JitterRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Joined_Lbl {
            get {
                return ResourceManager.GetString("Joined_Lbl", resourceCulture);
            }
        }
        
        public static string JoinedOutOf_Lbl {
            get {
                return ResourceManager.GetString("JoinedOutOf_Lbl", resourceCulture);
            }
        }
        
        public static string KioskClientType_Lbl {
            get {
                return ResourceManager.GetString("KioskClientType_Lbl", resourceCulture);
            }
        }
        
        public static string LastConversations_Lbl {
            get {
                return ResourceManager.GetString("LastConversations_Lbl", resourceCulture);
            }
        }
        
        public static string LastRegistrationTime_Lbl {
            get {
                return ResourceManager.GetString("LastRegistrationTime_Lbl", resourceCulture);
            }
        }
        
        public static string Latest_Lbl {
            get {
                return ResourceManager.GetString("Latest_Lbl", resourceCulture);
            }
        }
        
        public static string LatestVersion_Lbl {
            get {
                return ResourceManager.GetString("LatestVersion_Lbl", resourceCulture);
            }
        }
        
        public static string Layout_Tooltip_Msg {
            get {
                return ResourceManager.GetString("Layout_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string License_Lbl {
            get {
                return ResourceManager.GetString("License_Lbl", resourceCulture);
            }
        }
        
        public static string LicenseName_Lbl {
            get {
                return ResourceManager.GetString("LicenseName_Lbl", resourceCulture);
            }
        }
        
        public static string LightDispatcherClientType_Lbl {
            get {
                return ResourceManager.GetString("LightDispatcherClientType_Lbl", resourceCulture);
            }
        }
        
        public static string LimitNumberOfFences_Part1_Msg {
            get {
                return ResourceManager.GetString("LimitNumberOfFences_Part1_Msg", resourceCulture);
            }
        }
        
        public static string LimitNumberOfFences_Part3_Msg {
            get {
                return ResourceManager.GetString("LimitNumberOfFences_Part3_Msg", resourceCulture);
            }
        }
        
        public static string LimitNumberOfFences_Title {
            get {
                return ResourceManager.GetString("LimitNumberOfFences_Title", resourceCulture);
            }
        }
        
        public static string LimitNumberOfMapCenterLocations_Msg {
            get {
                return ResourceManager.GetString("LimitNumberOfMapCenterLocations_Msg", resourceCulture);
            }
        }
        
        public static string LimitNumberOfMapCenterLocations_Title {
            get {
                return ResourceManager.GetString("LimitNumberOfMapCenterLocations_Title", resourceCulture);
            }
        }
        
        public static string LimitNumberOfPersonalGroups_Msg {
            get {
                return ResourceManager.GetString("LimitNumberOfPersonalGroups_Msg", resourceCulture);
            }
        }
        
        public static string LimitNumberOfPersonalGroups_Title {
            get {
                return ResourceManager.GetString("LimitNumberOfPersonalGroups_Title", resourceCulture);
            }
        }
        
        public static string LimitSession_Title {
            get {
                return ResourceManager.GetString("LimitSession_Title", resourceCulture);
            }
        }
        
        public static string LimitSessionGeneralExplanation_Part1_Msg {
            get {
                return ResourceManager.GetString("LimitSessionGeneralExplanation_Part1_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionGeneralExplanation_Part2_Msg {
            get {
                return ResourceManager.GetString("LimitSessionGeneralExplanation_Part2_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionGeneralExplanation_Part3_Msg {
            get {
                return ResourceManager.GetString("LimitSessionGeneralExplanation_Part3_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionGeneralExplanation_Part4_Msg {
            get {
                return ResourceManager.GetString("LimitSessionGeneralExplanation_Part4_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionGeneralExplanation_Part5_Msg {
            get {
                return ResourceManager.GetString("LimitSessionGeneralExplanation_Part5_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionOutgoing_Part1_Msg {
            get {
                return ResourceManager.GetString("LimitSessionOutgoing_Part1_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionOutgoing_Part2_Msg {
            get {
                return ResourceManager.GetString("LimitSessionOutgoing_Part2_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionOutgoing_Part3_Msg {
            get {
                return ResourceManager.GetString("LimitSessionOutgoing_Part3_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionOutgoing_Part4_Msg {
            get {
                return ResourceManager.GetString("LimitSessionOutgoing_Part4_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionOutgoing_Part5_Msg {
            get {
                return ResourceManager.GetString("LimitSessionOutgoing_Part5_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionRadio_Part1_Msg {
            get {
                return ResourceManager.GetString("LimitSessionRadio_Part1_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionRadio_Part2_Msg {
            get {
                return ResourceManager.GetString("LimitSessionRadio_Part2_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionSOS_DragAndDropToSosView_Msg {
            get {
                return ResourceManager.GetString("LimitSessionSOS_DragAndDropToSosView_Msg", resourceCulture);
            }
        }
        
        public static string LimitSessionSOS_Msg {
            get {
                return ResourceManager.GetString("LimitSessionSOS_Msg", resourceCulture);
            }
        }
        
        public static string LinuxSDKClientType_Lbl {
            get {
                return ResourceManager.GetString("LinuxSDKClientType_Lbl", resourceCulture);
            }
        }
        
        public static string LiveGPSDt_Lbl {
            get {
                return ResourceManager.GetString("LiveGPSDt_Lbl", resourceCulture);
            }
        }
        
        public static string Loading_Lbl {
            get {
                return ResourceManager.GetString("Loading_Lbl", resourceCulture);
            }
        }
        
        public static string LoadIPRSdata_Lbl {
            get {
                return ResourceManager.GetString("LoadIPRSdata_Lbl", resourceCulture);
            }
        }
        
        public static string LoanWorkerCompatibilityRolePermission_Lbl {
            get {
                return ResourceManager.GetString("LoanWorkerCompatibilityRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Locate_Profile_Lbl {
            get {
                return ResourceManager.GetString("Locate_Profile_Lbl", resourceCulture);
            }
        }
        
        public static string LocateMe_Lbl {
            get {
                return ResourceManager.GetString("LocateMe_Lbl", resourceCulture);
            }
        }
        
        public static string Location_Lbl {
            get {
                return ResourceManager.GetString("Location_Lbl", resourceCulture);
            }
        }
        
        public static string LocationHistoryDefaultFileNameReport_Lbl {
            get {
                return ResourceManager.GetString("LocationHistoryDefaultFileNameReport_Lbl", resourceCulture);
            }
        }
        
        public static string LocationHistoryReportsButton_Lbl {
            get {
                return ResourceManager.GetString("LocationHistoryReportsButton_Lbl", resourceCulture);
            }
        }
        
        public static string LocationHistorySheetNameReport_Lbl {
            get {
                return ResourceManager.GetString("LocationHistorySheetNameReport_Lbl", resourceCulture);
            }
        }
        
        public static string LocationHistoryTableHeader_Lbl {
            get {
                return ResourceManager.GetString("LocationHistoryTableHeader_Lbl", resourceCulture);
            }
        }
        
        public static string LocationHistoryTableLatitude_Hdr {
            get {
                return ResourceManager.GetString("LocationHistoryTableLatitude_Hdr", resourceCulture);
            }
        }
        
        public static string LocationHistoryTableLongitude_Hdr {
            get {
                return ResourceManager.GetString("LocationHistoryTableLongitude_Hdr", resourceCulture);
            }
        }
        
        public static string LocationHistoryTableTimestamp_Hdr {
            get {
                return ResourceManager.GetString("LocationHistoryTableTimestamp_Hdr", resourceCulture);
            }
        }
        
        public static string LocationHistoryTableUserID_Hdr {
            get {
                return ResourceManager.GetString("LocationHistoryTableUserID_Hdr", resourceCulture);
            }
        }
        
        public static string LocationHistoryTableUserName_Hdr {
            get {
                return ResourceManager.GetString("LocationHistoryTableUserName_Hdr", resourceCulture);
            }
        }
        
        public static string LocationNameIsBusy_Lbl {
            get {
                return ResourceManager.GetString("LocationNameIsBusy_Lbl", resourceCulture);
            }
        }
        
        public static string LocationRolePermission_Lbl {
            get {
                return ResourceManager.GetString("LocationRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Locations_Lbl {
            get {
                return ResourceManager.GetString("Locations_Lbl", resourceCulture);
            }
        }
        
        public static string LocationServices_Lbl {
            get {
                return ResourceManager.GetString("LocationServices_Lbl", resourceCulture);
            }
        }
        
        public static string LogDirectory_Lbl {
            get {
                return ResourceManager.GetString("LogDirectory_Lbl", resourceCulture);
            }
        }
        
        public static string Login_Lbl {
            get {
                return ResourceManager.GetString("Login_Lbl", resourceCulture);
            }
        }
        
        public static string LoginAddNewProfileBtn {
            get {
                return ResourceManager.GetString("LoginAddNewProfileBtn", resourceCulture);
            }
        }
        
        public static string LoginEditProfileParametersLnk {
            get {
                return ResourceManager.GetString("LoginEditProfileParametersLnk", resourceCulture);
            }
        }
        
        public static string LoginFail_Title {
            get {
                return ResourceManager.GetString("LoginFail_Title", resourceCulture);
            }
        }
        
        public static string LoginHideUserProfiles_Lbl {
            get {
                return ResourceManager.GetString("LoginHideUserProfiles_Lbl", resourceCulture);
            }
        }
        
        public static string LoginShowUserProfiles_Lbl {
            get {
                return ResourceManager.GetString("LoginShowUserProfiles_Lbl", resourceCulture);
            }
        }
        
        public static string LoginSiteHeaderServers_Lbl {
            get {
                return ResourceManager.GetString("LoginSiteHeaderServers_Lbl", resourceCulture);
            }
        }
        
        public static string Logo_lbl {
            get {
                return ResourceManager.GetString("Logo_lbl", resourceCulture);
            }
        }
        
        public static string LogoAndCompanyName_Hdr {
            get {
                return ResourceManager.GetString("LogoAndCompanyName_Hdr", resourceCulture);
            }
        }
        
        public static string LogOffAndExitRolePermission_Lbl {
            get {
                return ResourceManager.GetString("LogOffAndExitRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Logout_Lbl {
            get {
                return ResourceManager.GetString("Logout_Lbl", resourceCulture);
            }
        }
        
        public static string LogsSettings_Hdr {
            get {
                return ResourceManager.GetString("LogsSettings_Hdr", resourceCulture);
            }
        }
        
        public static string loneWorker_Lbl {
            get {
                return ResourceManager.GetString("loneWorker_Lbl", resourceCulture);
            }
        }
        
        public static string LoneWorkerApiError_title {
            get {
                return ResourceManager.GetString("LoneWorkerApiError_title", resourceCulture);
            }
        }
        
        public static string LoneworkerCapability_Lbl {
            get {
                return ResourceManager.GetString("LoneworkerCapability_Lbl", resourceCulture);
            }
        }
        
        public static string Long_Lbl {
            get {
                return ResourceManager.GetString("Long_Lbl", resourceCulture);
            }
        }
        
        public static string LongPathErr_Msg {
            get {
                return ResourceManager.GetString("LongPathErr_Msg", resourceCulture);
            }
        }
        
        public static string LookAndFeelSectionInRoleMobilePermissionsHdr_Lbl {
            get {
                return ResourceManager.GetString("LookAndFeelSectionInRoleMobilePermissionsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string Low_Lbl {
            get {
                return ResourceManager.GetString("Low_Lbl", resourceCulture);
            }
        }
        
        public static string LowBattery_Lbl {
            get {
                return ResourceManager.GetString("LowBattery_Lbl", resourceCulture);
            }
        }
        
        public static string LowPercentage_Lbl {
            get {
                return ResourceManager.GetString("LowPercentage_Lbl", resourceCulture);
            }
        }
        
        public static string LowPerformanceClientType_Lbl {
            get {
                return ResourceManager.GetString("LowPerformanceClientType_Lbl", resourceCulture);
            }
        }
        
        public static string LowSosPriority_Lbl {
            get {
                return ResourceManager.GetString("LowSosPriority_Lbl", resourceCulture);
            }
        }
        
        public static string LwAlarmRenounced_Lbl {
            get {
                return ResourceManager.GetString("LwAlarmRenounced_Lbl", resourceCulture);
            }
        }
        
        public static string lwEvents_Lbl {
            get {
                return ResourceManager.GetString("lwEvents_Lbl", resourceCulture);
            }
        }
        
        public static string LWServerAdd_lbl {
            get {
                return ResourceManager.GetString("LWServerAdd_lbl", resourceCulture);
            }
        }
        
        public static string LWServerVersion_Lbl {
            get {
                return ResourceManager.GetString("LWServerVersion_Lbl", resourceCulture);
            }
        }
    }
}
