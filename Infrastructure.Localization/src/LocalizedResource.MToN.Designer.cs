namespace Infrastructure.Localization {
    public partial class LocalizedResource {

        public static string MacOsType_Lbl {
            get {
                return ResourceManager.GetString("MacOsType_Lbl", resourceCulture);
            }
        }
        
        public static string MajorTime_Lbl {
            get {
                return ResourceManager.GetString("MajorTime_Lbl", resourceCulture);
            }
        }
        
        public static string Manage_ToolTip {
            get {
                return ResourceManager.GetString("Manage_ToolTip", resourceCulture);
            }
        }
        
        public static string ManageContactAddContactError_Msg {
            get {
                return ResourceManager.GetString("ManageContactAddContactError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactAddContactError_Title {
            get {
                return ResourceManager.GetString("ManageContactAddContactError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactAddGroupError_Msg {
            get {
                return ResourceManager.GetString("ManageContactAddGroupError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactAddGroupError_Title {
            get {
                return ResourceManager.GetString("ManageContactAddGroupError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactAddOclGroupError_Msg {
            get {
                return ResourceManager.GetString("ManageContactAddOclGroupError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactAddOclGroupError_Title {
            get {
                return ResourceManager.GetString("ManageContactAddOclGroupError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactApplyContactsError_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyContactsError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyContactsSuccess_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyContactsSuccess_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyError_Title {
            get {
                return ResourceManager.GetString("ManageContactApplyError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactApplyGroupsError_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyGroupsError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyGroupsSuccess_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyGroupsSuccess_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyLicenseError_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyLicenseError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyLicenseSuccess_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyLicenseSuccess_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyLogError_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyLogError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyLogSubjectMaskEmptyError_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyLogSubjectMaskEmptyError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyLogSuccess_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyLogSuccess_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyOclGroupsError_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyOclGroupsError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyOclGroupsSuccess_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyOclGroupsSuccess_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyRoleError_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyRoleError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactApplyRoleSuccess_Msg {
            get {
                return ResourceManager.GetString("ManageContactApplyRoleSuccess_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactContactsTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageContactContactsTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactDetailsTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageContactDetailsTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactDetailsTitle_Lbl {
            get {
                return ResourceManager.GetString("ManageContactDetailsTitle_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactDeviceInfo_Lbl {
            get {
                return ResourceManager.GetString("ManageContactDeviceInfo_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactDeviceInfoTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageContactDeviceInfoTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactInvalidDisplayNameError_Msg {
            get {
                return ResourceManager.GetString("ManageContactInvalidDisplayNameError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactInvalidPasswordError_Msg {
            get {
                return ResourceManager.GetString("ManageContactInvalidPasswordError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactLicenseTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageContactLicenseTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactLoadContactDetailsError_Msg {
            get {
                return ResourceManager.GetString("ManageContactLoadContactDetailsError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactLoadContactDetailsError_Title {
            get {
                return ResourceManager.GetString("ManageContactLoadContactDetailsError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactLoadContactsError_Msg {
            get {
                return ResourceManager.GetString("ManageContactLoadContactsError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactLoadError_Title {
            get {
                return ResourceManager.GetString("ManageContactLoadError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactLoadGroupsError_Msg {
            get {
                return ResourceManager.GetString("ManageContactLoadGroupsError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactLoadLicenseError_Msg {
            get {
                return ResourceManager.GetString("ManageContactLoadLicenseError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactLoadOclGroupsError_Msg {
            get {
                return ResourceManager.GetString("ManageContactLoadOclGroupsError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactLoadRoleError_Msg {
            get {
                return ResourceManager.GetString("ManageContactLoadRoleError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactLogTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageContactLogTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactOclGroupsTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageContactOclGroupsTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactRemoveContactError_Msg {
            get {
                return ResourceManager.GetString("ManageContactRemoveContactError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactRemoveContactError_Title {
            get {
                return ResourceManager.GetString("ManageContactRemoveContactError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactRemoveGroupError_Msg {
            get {
                return ResourceManager.GetString("ManageContactRemoveGroupError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactRemoveGroupError_Title {
            get {
                return ResourceManager.GetString("ManageContactRemoveGroupError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactRemoveOclGroupError_Msg {
            get {
                return ResourceManager.GetString("ManageContactRemoveOclGroupError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactRemoveOclGroupError_Title {
            get {
                return ResourceManager.GetString("ManageContactRemoveOclGroupError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactRenameDisplayNameError_Title {
            get {
                return ResourceManager.GetString("ManageContactRenameDisplayNameError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactRenamePasswordError_Title {
            get {
                return ResourceManager.GetString("ManageContactRenamePasswordError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactRetrieveContactDataError_Msg {
            get {
                return ResourceManager.GetString("ManageContactRetrieveContactDataError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactRetrieveRoleDataError_Msg {
            get {
                return ResourceManager.GetString("ManageContactRetrieveRoleDataError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactRoleTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageContactRoleTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageContactUpdateDisplayNameError_Msg {
            get {
                return ResourceManager.GetString("ManageContactUpdateDisplayNameError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactUpdateGroupError_Msg {
            get {
                return ResourceManager.GetString("ManageContactUpdateGroupError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactUpdateGroupError_Title {
            get {
                return ResourceManager.GetString("ManageContactUpdateGroupError_Title", resourceCulture);
            }
        }
        
        public static string ManageContactUpdateNotStrongPasswordError_Msg {
            get {
                return ResourceManager.GetString("ManageContactUpdateNotStrongPasswordError_Msg", resourceCulture);
            }
        }
        
        public static string ManageContactUpdatePasswordError_Msg {
            get {
                return ResourceManager.GetString("ManageContactUpdatePasswordError_Msg", resourceCulture);
            }
        }
        
        public static string ManagedContactName_Tb {
            get {
                return ResourceManager.GetString("ManagedContactName_Tb", resourceCulture);
            }
        }
        
        public static string ManageLoadError_Msg {
            get {
                return ResourceManager.GetString("ManageLoadError_Msg", resourceCulture);
            }
        }
        
        public static string ManageMdcUserManageOclGroupsTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageMdcUserManageOclGroupsTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageMdcUserManageRolesTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageMdcUserManageRolesTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageMdcUserName_Tb {
            get {
                return ResourceManager.GetString("ManageMdcUserName_Tb", resourceCulture);
            }
        }
        
        public static string ManageMdcUserUpgradeVersionTabHeader_Lbl {
            get {
                return ResourceManager.GetString("ManageMdcUserUpgradeVersionTabHeader_Lbl", resourceCulture);
            }
        }
        
        public static string ManageOrganizationBtn_Description_Tooltip_Msg {
            get {
                return ResourceManager.GetString("ManageOrganizationBtn_Description_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string ManageOrganizationBtn_Lbl {
            get {
                return ResourceManager.GetString("ManageOrganizationBtn_Lbl", resourceCulture);
            }
        }
        
        public static string ManageOrganizationBtn_Tooltip_Msg {
            get {
                return ResourceManager.GetString("ManageOrganizationBtn_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string ManageOrganizationRetrieveGroupDataError_Msg {
            get {
                return ResourceManager.GetString("ManageOrganizationRetrieveGroupDataError_Msg", resourceCulture);
            }
        }
        
        public static string ManageOrganizationRetrieveOclGroupDataError_Msg {
            get {
                return ResourceManager.GetString("ManageOrganizationRetrieveOclGroupDataError_Msg", resourceCulture);
            }
        }
        
        public static string ManageSubscriberViewHdr_Part1_Lbl {
            get {
                return ResourceManager.GetString("ManageSubscriberViewHdr_Part1_Lbl", resourceCulture);
            }
        }
        
        public static string ManDownGraceTimeRolePermission_Lbl {
            get {
                return ResourceManager.GetString("ManDownGraceTimeRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string ManDownRolePermission_Lbl {
            get {
                return ResourceManager.GetString("ManDownRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string ManDownSensitivityRolePermission_Lbl {
            get {
                return ResourceManager.GetString("ManDownSensitivityRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Map_Lbl {
            get {
                return ResourceManager.GetString("Map_Lbl", resourceCulture);
            }
        }
        
        public static string MapCenterLocation_Part1_coordinates_Tooltip_Msg {
            get {
                return ResourceManager.GetString("MapCenterLocation_Part1_coordinates_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string MapCenterLocation_Part2_zoomLevel_Tooltip_Msg {
            get {
                return ResourceManager.GetString("MapCenterLocation_Part2_zoomLevel_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string MapCenterLocations_Lbl {
            get {
                return ResourceManager.GetString("MapCenterLocations_Lbl", resourceCulture);
            }
        }
        
        public static string MapDraw_Lbl {
            get {
                return ResourceManager.GetString("MapDraw_Lbl", resourceCulture);
            }
        }
        
        public static string MapDrawRadius_Lbl {
            get {
                return ResourceManager.GetString("MapDrawRadius_Lbl", resourceCulture);
            }
        }
        
        public static string MapMapScaleKilometerFormat_Lbl {
            get {
                return ResourceManager.GetString("MapMapScaleKilometerFormat_Lbl", resourceCulture);
            }
        }
        
        public static string MapMapScaleMeterFormat_Lbl {
            get {
                return ResourceManager.GetString("MapMapScaleMeterFormat_Lbl", resourceCulture);
            }
        }
        
        public static string MapMapScaleMileFormat_Lbl {
            get {
                return ResourceManager.GetString("MapMapScaleMileFormat_Lbl", resourceCulture);
            }
        }
        
        public static string MapMarkerHoverMode_Lbl {
            get {
                return ResourceManager.GetString("MapMarkerHoverMode_Lbl", resourceCulture);
            }
        }
        
        public static string MapMarkerMode_lbl {
            get {
                return ResourceManager.GetString("MapMarkerMode_lbl", resourceCulture);
            }
        }
        
        public static string MapMarkerPermanentMode_Lbl {
            get {
                return ResourceManager.GetString("MapMarkerPermanentMode_Lbl", resourceCulture);
            }
        }
        
        public static string MapOsmHumanitarianCommand_Lbl {
            get {
                return ResourceManager.GetString("MapOsmHumanitarianCommand_Lbl", resourceCulture);
            }
        }
        
        public static string MapOsmStandardCommand_Lbl {
            get {
                return ResourceManager.GetString("MapOsmStandardCommand_Lbl", resourceCulture);
            }
        }
        
        public static string MapPresetZoomLevelCity_Lbl {
            get {
                return ResourceManager.GetString("MapPresetZoomLevelCity_Lbl", resourceCulture);
            }
        }
        
        public static string MapPresetZoomLevelNeighborhood_Lbl {
            get {
                return ResourceManager.GetString("MapPresetZoomLevelNeighborhood_Lbl", resourceCulture);
            }
        }
        
        public static string MapPresetZoomLevelRegion_Lbl {
            get {
                return ResourceManager.GetString("MapPresetZoomLevelRegion_Lbl", resourceCulture);
            }
        }
        
        public static string MapPresetZoomLevelState_Lbl {
            get {
                return ResourceManager.GetString("MapPresetZoomLevelState_Lbl", resourceCulture);
            }
        }
        
        public static string MapPresetZoomLevelWorld_Lbl {
            get {
                return ResourceManager.GetString("MapPresetZoomLevelWorld_Lbl", resourceCulture);
            }
        }
        
        public static string MapProvider_Title {
            get {
                return ResourceManager.GetString("MapProvider_Title", resourceCulture);
            }
        }
        
        public static string MapSettings_Hdr {
            get {
                return ResourceManager.GetString("MapSettings_Hdr", resourceCulture);
            }
        }
        
        public static string Max_Lbl {
            get {
                return ResourceManager.GetString("Max_Lbl", resourceCulture);
            }
        }
        
        public static string MaximizeBtn_Tooltip_Msg {
            get {
                return ResourceManager.GetString("MaximizeBtn_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string MaxPrivateGroupSizeRolePermission_Lbl {
            get {
                return ResourceManager.GetString("MaxPrivateGroupSizeRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string MDC1000ClientType_Lbl {
            get {
                return ResourceManager.GetString("MDC1000ClientType_Lbl", resourceCulture);
            }
        }
        
        public static string MDC2000ClientType_Lbl {
            get {
                return ResourceManager.GetString("MDC2000ClientType_Lbl", resourceCulture);
            }
        }
        
        public static string MdcRecordingRolePermission_Lbl {
            get {
                return ResourceManager.GetString("MdcRecordingRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string MdcUserPriorityRolePermission_Lbl {
            get {
                return ResourceManager.GetString("MdcUserPriorityRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Meal_Lbl {
            get {
                return ResourceManager.GetString("Meal_Lbl", resourceCulture);
            }
        }
        
        public static string MealEnd_Lbl {
            get {
                return ResourceManager.GetString("MealEnd_Lbl", resourceCulture);
            }
        }
        
        public static string MealStart_Lbl {
            get {
                return ResourceManager.GetString("MealStart_Lbl", resourceCulture);
            }
        }
        
        public static string Media_Lbl {
            get {
                return ResourceManager.GetString("Media_Lbl", resourceCulture);
            }
        }
        
        public static string MediumSosPriority_Lbl {
            get {
                return ResourceManager.GetString("MediumSosPriority_Lbl", resourceCulture);
            }
        }
        
        public static string Members_Lbl {
            get {
                return ResourceManager.GetString("Members_Lbl", resourceCulture);
            }
        }
        
        public static string MessagingFeaturesSectionInRoleMobilePermissionsHdr_Lbl {
            get {
                return ResourceManager.GetString("MessagingFeaturesSectionInRoleMobilePermissionsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string MicMuted_Lbl {
            get {
                return ResourceManager.GetString("MicMuted_Lbl", resourceCulture);
            }
        }
        
        public static string Min_Lbl {
            get {
                return ResourceManager.GetString("Min_Lbl", resourceCulture);
            }
        }
        
        public static string MinimizeBtn_Tooltip_Msg {
            get {
                return ResourceManager.GetString("MinimizeBtn_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string MinorTime_Lbl {
            get {
                return ResourceManager.GetString("MinorTime_Lbl", resourceCulture);
            }
        }
        
        public static string MinPTT_Lbl {
            get {
                return ResourceManager.GetString("MinPTT_Lbl", resourceCulture);
            }
        }
        
        public static string Minutes_Lbl {
            get {
                return ResourceManager.GetString("Minutes_Lbl", resourceCulture);
            }
        }
        
        public static string MinutesEnd_Lbl {
            get {
                return ResourceManager.GetString("MinutesEnd_Lbl", resourceCulture);
            }
        }
        
        public static string MinutesStart_Lbl {
            get {
                return ResourceManager.GetString("MinutesStart_Lbl", resourceCulture);
            }
        }
        
        public static string MissedCall_Lbl {
            get {
                return ResourceManager.GetString("MissedCall_Lbl", resourceCulture);
            }
        }
        
        public static string MissionList_Lbl {
            get {
                return ResourceManager.GetString("MissionList_Lbl", resourceCulture);
            }
        }
        
        public static string MissionListAssignmentHdr_Lbl {
            get {
                return ResourceManager.GetString("MissionListAssignmentHdr_Lbl", resourceCulture);
            }
        }
        
        public static string MissionListHdr_Lbl {
            get {
                return ResourceManager.GetString("MissionListHdr_Lbl", resourceCulture);
            }
        }
        
        public static string MissionListName_Lbl {
            get {
                return ResourceManager.GetString("MissionListName_Lbl", resourceCulture);
            }
        }
        
        public static string MissionName_Lbl {
            get {
                return ResourceManager.GetString("MissionName_Lbl", resourceCulture);
            }
        }
        
        public static string Missions_Lbl {
            get {
                return ResourceManager.GetString("Missions_Lbl", resourceCulture);
            }
        }
        
        public static string MissionTemplateHdr_Lbl {
            get {
                return ResourceManager.GetString("MissionTemplateHdr_Lbl", resourceCulture);
            }
        }
        
        public static string MissionTemplates_Lbl {
            get {
                return ResourceManager.GetString("MissionTemplates_Lbl", resourceCulture);
            }
        }
        
        public static string MobileClientType_Lbl {
            get {
                return ResourceManager.GetString("MobileClientType_Lbl", resourceCulture);
            }
        }
        
        public static string MobileConsoleType_Lbl {
            get {
                return ResourceManager.GetString("MobileConsoleType_Lbl", resourceCulture);
            }
        }
        
        public static string GalteTroCopyRight_Lbl {
            get {
                return ResourceManager.GetString("GalteTroCopyRight_Lbl", resourceCulture);
            }
        }
        
        public static string MonitorToolClientType_Lbl {
            get {
                return ResourceManager.GetString("MonitorToolClientType_Lbl", resourceCulture);
            }
        }
        
        public static string Month_Lbl {
            get {
                return ResourceManager.GetString("Month_Lbl", resourceCulture);
            }
        }
        
        public static string MonthBeforeDayShortDatePatternInitialLbl {
            get {
                return ResourceManager.GetString("MonthBeforeDayShortDatePatternInitialLbl", resourceCulture);
            }
        }
        
        public static string MoreAccurteLocationRolePermission_Lbl {
            get {
                return ResourceManager.GetString("MoreAccurteLocationRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string MostUsed_Lbl {
            get {
                return ResourceManager.GetString("MostUsed_Lbl", resourceCulture);
            }
        }
        
        public static string MsgFrom_Lbl {
            get {
                return ResourceManager.GetString("MsgFrom_Lbl", resourceCulture);
            }
        }
        
        public static string MsgTo_Lbl {
            get {
                return ResourceManager.GetString("MsgTo_Lbl", resourceCulture);
            }
        }
        
        public static string MtBlueTheme_Lbl {
            get {
                return ResourceManager.GetString("MtBlueTheme_Lbl", resourceCulture);
            }
        }
        
        public static string MultiChannalRolePermission_Lbl {
            get {
                return ResourceManager.GetString("MultiChannalRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string MultimediaMessagingRolePermission_Lbl {
            get {
                return ResourceManager.GetString("MultimediaMessagingRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string Mute_Lbl {
            get {
                return ResourceManager.GetString("Mute_Lbl", resourceCulture);
            }
        }
        
        public static string Mute_MuteAll_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("Mute_MuteAll_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string Mute_UnmuteAll_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("Mute_UnmuteAll_Tooltip_Lbl", resourceCulture);
            }
        }
        
        public static string MuteEmergencyIncomingPttToneRolePermission_Lbl {
            get {
                return ResourceManager.GetString("MuteEmergencyIncomingPttToneRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string MyContacts_Lbl {
            get {
                return ResourceManager.GetString("MyContacts_Lbl", resourceCulture);
            }
        }
        
        public static string MyGroups_Lbl {
            get {
                return ResourceManager.GetString("MyGroups_Lbl", resourceCulture);
            }
        }
        
        public static string MyMaps_Lbl {
            get {
                return ResourceManager.GetString("MyMaps_Lbl", resourceCulture);
            }
        }
        
        public static string MyMutedContacts_Lbl {
            get {
                return ResourceManager.GetString("MyMutedContacts_Lbl", resourceCulture);
            }
        }
        
        public static string MyOclGroups_Lbl {
            get {
                return ResourceManager.GetString("MyOclGroups_Lbl", resourceCulture);
            }
        }
        
        public static string Name_Lbl {
            get {
                return ResourceManager.GetString("Name_Lbl", resourceCulture);
            }
        }
        
        public static string NameAlreadyExist_Msg {
            get {
                return ResourceManager.GetString("NameAlreadyExist_Msg", resourceCulture);
            }
        }
        
        public static string NearUser_Lbl {
            get {
                return ResourceManager.GetString("NearUser_Lbl", resourceCulture);
            }
        }
        
        public static string NewGroupMember_CouneErr_Msg {
            get {
                return ResourceManager.GetString("NewGroupMember_CouneErr_Msg", resourceCulture);
            }
        }
        
        public static string NewGroupMember_EmptyErr_Msg {
            get {
                return ResourceManager.GetString("NewGroupMember_EmptyErr_Msg", resourceCulture);
            }
        }
        
        public static string NewPassword_Lbl {
            get {
                return ResourceManager.GetString("NewPassword_Lbl", resourceCulture);
            }
        }
        
        public static string NewSosState_Lbl {
            get {
                return ResourceManager.GetString("NewSosState_Lbl", resourceCulture);
            }
        }
        
        public static string Nfc_Lbl {
            get {
                return ResourceManager.GetString("Nfc_Lbl", resourceCulture);
            }
        }
        
        public static string NfcScan_Lbl {
            get {
                return ResourceManager.GetString("NfcScan_Lbl", resourceCulture);
            }
        }
        
        public static string NfcValidation_Lbl {
            get {
                return ResourceManager.GetString("NfcValidation_Lbl", resourceCulture);
            }
        }
        
        public static string No__Lbl {
            get {
                return ResourceManager.GetString("No._Lbl", resourceCulture);
            }
        }
        
        public static string No_Lbl {
            get {
                return ResourceManager.GetString("No_Lbl", resourceCulture);
            }
        }
        
        public static string NoChat_Lbl {
            get {
                return ResourceManager.GetString("NoChat_Lbl", resourceCulture);
            }
        }
        
        public static string NoContactSelect_Lbl {
            get {
                return ResourceManager.GetString("NoContactSelect_Lbl", resourceCulture);
            }
        }
        
        public static string NoDeleteOCL_Msg {
            get {
                return ResourceManager.GetString("NoDeleteOCL_Msg", resourceCulture);
            }
        }
        
        public static string NoDrawPermission_Title {
            get {
                return ResourceManager.GetString("NoDrawPermission_Title", resourceCulture);
            }
        }
        
        public static string noGps_Lbl {
            get {
                return ResourceManager.GetString("noGps_Lbl", resourceCulture);
            }
        }
        
        public static string NoGPSCap_Lbl {
            get {
                return ResourceManager.GetString("NoGPSCap_Lbl", resourceCulture);
            }
        }
        
        public static string NoGPSCapLicense_Lbl {
            get {
                return ResourceManager.GetString("NoGPSCapLicense_Lbl", resourceCulture);
            }
        }
        
        public static string NoGPSCapNet_Lbl {
            get {
                return ResourceManager.GetString("NoGPSCapNet_Lbl", resourceCulture);
            }
        }
        
        public static string NoGPSCapSatellite_Lbl {
            get {
                return ResourceManager.GetString("NoGPSCapSatellite_Lbl", resourceCulture);
            }
        }
        
        public static string NoGPSCapSettings_Lbl {
            get {
                return ResourceManager.GetString("NoGPSCapSettings_Lbl", resourceCulture);
            }
        }
        
        public static string NoGPSDt_Lbl {
            get {
                return ResourceManager.GetString("NoGPSDt_Lbl", resourceCulture);
            }
        }
        
        public static string NoInfoArrivalFromDevice_Lbl {
            get {
                return ResourceManager.GetString("NoInfoArrivalFromDevice_Lbl", resourceCulture);
            }
        }
        
        public static string NoInfoArrivalFromDeviceErrorExplanation_Lbl {
            get {
                return ResourceManager.GetString("NoInfoArrivalFromDeviceErrorExplanation_Lbl", resourceCulture);
            }
        }
        
        public static string NoiseSuppressionRolePermission_Lbl {
            get {
                return ResourceManager.GetString("NoiseSuppressionRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string NoJoin_Lbl {
            get {
                return ResourceManager.GetString("NoJoin_Lbl", resourceCulture);
            }
        }
        
        public static string NoLocation_Lbl {
            get {
                return ResourceManager.GetString("NoLocation_Lbl", resourceCulture);
            }
        }
        
        public static string NoMem_Lbl {
            get {
                return ResourceManager.GetString("NoMem_Lbl", resourceCulture);
            }
        }
        
        public static string NoMovement_Lbl {
            get {
                return ResourceManager.GetString("NoMovement_Lbl", resourceCulture);
            }
        }
        
        public static string None_Lbl {
            get {
                return ResourceManager.GetString("None_Lbl", resourceCulture);
            }
        }
        
        public static string NoneSosEvent_Lbl {
            get {
                return ResourceManager.GetString("NoneSosEvent_Lbl", resourceCulture);
            }
        }
        
        public static string NonGoogleClientType_Lbl {
            get {
                return ResourceManager.GetString("NonGoogleClientType_Lbl", resourceCulture);
            }
        }
        
        public static string NoPermit_Title {
            get {
                return ResourceManager.GetString("NoPermit_Title", resourceCulture);
            }
        }
        
        public static string NoPermitAddToGroup_Msg {
            get {
                return ResourceManager.GetString("NoPermitAddToGroup_Msg", resourceCulture);
            }
        }
        
        public static string NoPermitExportToSameFileWhenFileAlreadyOpen_prefix_Msg {
            get {
                return ResourceManager.GetString("NoPermitExportToSameFileWhenFileAlreadyOpen_prefix_Msg", resourceCulture);
            }
        }
        
        public static string NoPermitExportToSameFileWhenFileAlreadyOpen_suffix_Msg {
            get {
                return ResourceManager.GetString("NoPermitExportToSameFileWhenFileAlreadyOpen_suffix_Msg", resourceCulture);
            }
        }
        
        public static string NoPttIm_Lbl {
            get {
                return ResourceManager.GetString("NoPttIm_Lbl", resourceCulture);
            }
        }
        
        public static string NoRes_Msg {
            get {
                return ResourceManager.GetString("NoRes_Msg", resourceCulture);
            }
        }
        
        public static string Normal_Lbl {
            get {
                return ResourceManager.GetString("Normal_Lbl", resourceCulture);
            }
        }
        
        public static string NotAdmin_Msg {
            get {
                return ResourceManager.GetString("NotAdmin_Msg", resourceCulture);
            }
        }
        
        public static string NotAdmin_Title {
            get {
                return ResourceManager.GetString("NotAdmin_Title", resourceCulture);
            }
        }
        
        public static string NotAvailable_Lbl {
            get {
                return ResourceManager.GetString("NotAvailable_Lbl", resourceCulture);
            }
        }
        
        public static string NotFound_Title {
            get {
                return ResourceManager.GetString("NotFound_Title", resourceCulture);
            }
        }
        
        public static string NotifyOnEnter {
            get {
                return ResourceManager.GetString("NotifyOnEnter", resourceCulture);
            }
        }
        
        public static string NotifyOnLeave {
            get {
                return ResourceManager.GetString("NotifyOnLeave", resourceCulture);
            }
        }
        
        public static string NoWifiCellularLocation_Lbl {
            get {
                return ResourceManager.GetString("NoWifiCellularLocation_Lbl", resourceCulture);
            }
        }
    }
}
