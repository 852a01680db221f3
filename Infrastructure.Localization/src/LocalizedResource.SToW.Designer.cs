namespace Infrastructure.Localization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class LocalizedResource {
        
        /// <summary>
        ///   Looks up a localized string similar to Approve.
        /// </summary>
        public static string SosListApprove_Btn {
            get {
                return ResourceManager.GetString("SosListApprove_Btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call SOS.
        /// </summary>
        public static string SosListCallSos_Btn {
            get {
                return ResourceManager.GetString("SosListCallSos_Btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cleanup.
        /// </summary>
        public static string SosListCleanup_Btn {
            get {
                return ResourceManager.GetString("SosListCleanup_Btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show History.
        /// </summary>
        public static string SosListShowHistory_Btn {
            get {
                return ResourceManager.GetString("SosListShowHistory_Btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string SosListTableDate_Hdr {
            get {
                return ResourceManager.GetString("SosListTableDate_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string SosListTableId_Hdr {
            get {
                return ResourceManager.GetString("SosListTableId_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string SosListTableState_Hdr {
            get {
                return ResourceManager.GetString("SosListTableState_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SOS.
        /// </summary>
        public static string SosSectionInRoleMdcPermissionsHdr_Lbl {
            get {
                return ResourceManager.GetString("SosSectionInRoleMdcPermissionsHdr_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sound.
        /// </summary>
        public static string Sound_Lbl {
            get {
                return ResourceManager.GetString("Sound_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loop.
        /// </summary>
        public static string SoundsLoop_Lbl {
            get {
                return ResourceManager.GetString("SoundsLoop_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        public static string SoundsVolume_Hdr {
            get {
                return ResourceManager.GetString("SoundsVolume_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to español.
        /// </summary>
        public static string SpanishCultureDisplayName_Lbl {
            get {
                return ResourceManager.GetString("SpanishCultureDisplayName_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speaker Boost.
        /// </summary>
        public static string SpeakerBoostRolePermission_Lbl {
            get {
                return ResourceManager.GetString("SpeakerBoostRolePermission_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speaker.
        /// </summary>
        public static string SpeakerTurnOnOffRolePermission_Lbl {
            get {
                return ResourceManager.GetString("SpeakerTurnOnOffRolePermission_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify.
        /// </summary>
        public static string Specify_Lbl {
            get {
                return ResourceManager.GetString("Specify_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search...
        /// </summary>
        public static string Srch_Msg {
            get {
                return ResourceManager.GetString("Srch_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start An Interaction With The Supervisor.
        /// </summary>
        public static string StartAdHoc_Tooltip_Msg {
            get {
                return ResourceManager.GetString("StartAdHoc_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting this App when you sign in.
        /// </summary>
        public static string StartingApp_lbl {
            get {
                return ResourceManager.GetString("StartingApp_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incoming Requests.
        /// </summary>
        public static string StartIxnenixBtn_Content_Lbl {
            get {
                return ResourceManager.GetString("StartIxnenixBtn_Content_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Incoming Data Collection Requests.
        /// </summary>
        public static string StartIxnenixBtn_Description_Tooltip_Msg {
            get {
                return ResourceManager.GetString("StartIxnenixBtn_Description_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incoming Requests.
        /// </summary>
        public static string StartIxnenixBtn_Lbl {
            get {
                return ResourceManager.GetString("StartIxnenixBtn_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Incoming Data Collection Requests.
        /// </summary>
        public static string StartIxnenixBtn_Tooltip_Msg {
            get {
                return ResourceManager.GetString("StartIxnenixBtn_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Recording InteractionLogs.
        /// </summary>
        public static string StartRecordingsBtn_Description_Tooltip_Msg {
            get {
                return ResourceManager.GetString("StartRecordingsBtn_Description_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Recording.
        /// </summary>
        public static string StartRecordingsBtn_Lbl {
            get {
                return ResourceManager.GetString("StartRecordingsBtn_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Recording InteractionLogs.
        /// </summary>
        public static string StartRecordingsBtn_Tooltip_Msg {
            get {
                return ResourceManager.GetString("StartRecordingsBtn_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Time.
        /// </summary>
        public static string StartTime_Lbl {
            get {
                return ResourceManager.GetString("StartTime_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Time *.
        /// </summary>
        public static string StartTimeRequired_Lbl {
            get {
                return ResourceManager.GetString("StartTimeRequired_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Tracking.
        /// </summary>
        public static string StartTracking_ToolTip {
            get {
                return ResourceManager.GetString("StartTracking_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string State_Lbl {
            get {
                return ResourceManager.GetString("State_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acquiring.
        /// </summary>
        public static string StateAcquiring_Lbl {
            get {
                return ResourceManager.GetString("StateAcquiring_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Away.
        /// </summary>
        public static string StateAway_Lbl {
            get {
                return ResourceManager.GetString("StateAway_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad Coverage.
        /// </summary>
        public static string StateBadCoverage_Lbl {
            get {
                return ResourceManager.GetString("StateBadCoverage_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting.
        /// </summary>
        public static string StateConnecting_Lbl {
            get {
                return ResourceManager.GetString("StateConnecting_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnecting.
        /// </summary>
        public static string StateDisconnecting_Lbl {
            get {
                return ResourceManager.GetString("StateDisconnecting_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Not Disturb.
        /// </summary>
        public static string StateDND_Lbl {
            get {
                return ResourceManager.GetString("StateDND_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dormant.
        /// </summary>
        public static string StateDNDdormant_Lbl {
            get {
                return ResourceManager.GetString("StateDNDdormant_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dormant.
        /// </summary>
        public static string StateDormant_Lbl {
            get {
                return ResourceManager.GetString("StateDormant_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Net.
        /// </summary>
        public static string StateNoNet_Lbl {
            get {
                return ResourceManager.GetString("StateNoNet_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Service.
        /// </summary>
        public static string StateNoSer_Lbl {
            get {
                return ResourceManager.GetString("StateNoSer_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline.
        /// </summary>
        public static string StateOffline_Lbl {
            get {
                return ResourceManager.GetString("StateOffline_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On Data Call.
        /// </summary>
        public static string StateOnDataCall_Lbl {
            get {
                return ResourceManager.GetString("StateOnDataCall_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        public static string StateOnline_Lbl {
            get {
                return ResourceManager.GetString("StateOnline_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dormant.
        /// </summary>
        public static string StateOnlineDormant_Lbl {
            get {
                return ResourceManager.GetString("StateOnlineDormant_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On The Phone.
        /// </summary>
        public static string StateOnThePhone_Lbl {
            get {
                return ResourceManager.GetString("StateOnThePhone_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pager Mode Is ON.
        /// </summary>
        public static string StatePagMe_Lbl {
            get {
                return ResourceManager.GetString("StatePagMe_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dormant.
        /// </summary>
        public static string StatePagMeDormant_Lbl {
            get {
                return ResourceManager.GetString("StatePagMeDormant_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutting Down.
        /// </summary>
        public static string StateShuttingDown_Lbl {
            get {
                return ResourceManager.GetString("StateShuttingDown_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync.
        /// </summary>
        public static string StateSync_Lbl {
            get {
                return ResourceManager.GetString("StateSync_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown State.
        /// </summary>
        public static string StateUnknown_Lbl {
            get {
                return ResourceManager.GetString("StateUnknown_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Status_Lbl {
            get {
                return ResourceManager.GetString("Status_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stay Sign In.
        /// </summary>
        public static string StaySignIn_Lbl {
            get {
                return ResourceManager.GetString("StaySignIn_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTT Settings.
        /// </summary>
        public static string StickyPttSettings_Lbl {
            get {
                return ResourceManager.GetString("StickyPttSettings_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mouse-Click.
        /// </summary>
        public static string StickyPttSettingsMouse_Lbl {
            get {
                return ResourceManager.GetString("StickyPttSettingsMouse_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space Bar.
        /// </summary>
        public static string StickyPttSettingsSpacebar_Lbl {
            get {
                return ResourceManager.GetString("StickyPttSettingsSpacebar_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio Can Be Operated By Pressing The Space Bar Instead Of Holding It Down..
        /// </summary>
        public static string StickyPttSettingsSpacebar_Tooltip {
            get {
                return ResourceManager.GetString("StickyPttSettingsSpacebar_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string StopBtn_Lbl {
            get {
                return ResourceManager.GetString("StopBtn_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Recording.
        /// </summary>
        public static string StopBtnRecordings_Lbl {
            get {
                return ResourceManager.GetString("StopBtnRecordings_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Straight.
        /// </summary>
        public static string Straight_Lbl {
            get {
                return ResourceManager.GetString("Straight_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STT.
        /// </summary>
        public static string Stt_Lbl {
            get {
                return ResourceManager.GetString("Stt_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Submitted by.
        /// </summary>
        public static string SubmittedUserName_Lbl {
            get {
                return ResourceManager.GetString("SubmittedUserName_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supervisor.
        /// </summary>
        public static string Supervisor_Lbl {
            get {
                return ResourceManager.GetString("Supervisor_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization is already started. Please try again later..
        /// </summary>
        public static string SyncAlready_Prefix_Msg {
            get {
                return ResourceManager.GetString("SyncAlready_Prefix_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Proceed Request.
        /// </summary>
        public static string SyncAlready_Sufix_Msg {
            get {
                return ResourceManager.GetString("SyncAlready_Sufix_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization Error.
        /// </summary>
        public static string SyncAlready_Title {
            get {
                return ResourceManager.GetString("SyncAlready_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Update.
        /// </summary>
        public static string SyncEmpty_Sufix_Msg {
            get {
                return ResourceManager.GetString("SyncEmpty_Sufix_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nothing To Synchronize.
        /// </summary>
        public static string SyncEmpty_Sufix_Title {
            get {
                return ResourceManager.GetString("SyncEmpty_Sufix_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request Sent Successfully.
        /// </summary>
        public static string SyncGroupSuccess_Sufix_Msg {
            get {
                return ResourceManager.GetString("SyncGroupSuccess_Sufix_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization Finished..
        /// </summary>
        public static string SyncGroupSuccess_Title {
            get {
                return ResourceManager.GetString("SyncGroupSuccess_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to sync.
        /// </summary>
        public static string SyncRetry_Prefix_Msg {
            get {
                return ResourceManager.GetString("SyncRetry_Prefix_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Error.
        /// </summary>
        public static string SyncRetry_Prefix_Title {
            get {
                return ResourceManager.GetString("SyncRetry_Prefix_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to retry.
        /// </summary>
        public static string SyncRetry_Suffix_Msg {
            get {
                return ResourceManager.GetString("SyncRetry_Suffix_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Settings.
        /// </summary>
        public static string SystemSettings_Hdr {
            get {
                return ResourceManager.GetString("SystemSettings_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabbed Document.
        /// </summary>
        public static string TabbedDocument_Lbl {
            get {
                return ResourceManager.GetString("TabbedDocument_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags.
        /// </summary>
        public static string Tags_Lbl {
            get {
                return ResourceManager.GetString("Tags_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Talker.
        /// </summary>
        public static string Talker_Lbl {
            get {
                return ResourceManager.GetString("Talker_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task.
        /// </summary>
        public static string Task_Lbl {
            get {
                return ResourceManager.GetString("Task_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Task List.
        /// </summary>
        public static string TaskListAddNew_Lbl {
            get {
                return ResourceManager.GetString("TaskListAddNew_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Task List Name Is Already Used, Please Use Another One..
        /// </summary>
        public static string TaskListNameIsBusy_Lbl {
            get {
                return ResourceManager.GetString("TaskListNameIsBusy_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Task Name Is Already Used, Please Use Another One..
        /// </summary>
        public static string TaskNameIsBusy_Lbl {
            get {
                return ResourceManager.GetString("TaskNameIsBusy_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks.
        /// </summary>
        public static string TasksHdr_Lbl {
            get {
                return ResourceManager.GetString("TasksHdr_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template.
        /// </summary>
        public static string Template_Lbl {
            get {
                return ResourceManager.GetString("Template_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type Message.
        /// </summary>
        public static string TextChatTypeMessage {
            get {
                return ResourceManager.GetString("TextChatTypeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Settings.
        /// </summary>
        public static string ThemeSettings_Hdr {
            get {
                return ResourceManager.GetString("ThemeSettings_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilts, Shaken, Dropped.
        /// </summary>
        public static string TiltsShakenDropped_Lbl {
            get {
                return ResourceManager.GetString("TiltsShakenDropped_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string Time_Lbl {
            get {
                return ResourceManager.GetString("Time_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Duration.
        /// </summary>
        public static string TimeDuration_Lbl {
            get {
                return ResourceManager.GetString("TimeDuration_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Error.
        /// </summary>
        public static string TimeErr_Title {
            get {
                return ResourceManager.GetString("TimeErr_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeline.
        /// </summary>
        public static string Timeline_Lbl {
            get {
                return ResourceManager.GetString("Timeline_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timer.
        /// </summary>
        public static string Timer_Lbl {
            get {
                return ResourceManager.GetString("Timer_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Stamp.
        /// </summary>
        public static string TimeStamp_Lbl {
            get {
                return ResourceManager.GetString("TimeStamp_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Start Time Greater Than End Time.
        /// </summary>
        public static string TimeStartEndErr_Msg {
            get {
                return ResourceManager.GetString("TimeStartEndErr_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To.
        /// </summary>
        public static string To_Lbl {
            get {
                return ResourceManager.GetString("To_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        public static string Today_Lbl {
            get {
                return ResourceManager.GetString("Today_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update To Group.
        /// </summary>
        public static string ToGroup_Tooltip_Msg {
            get {
                return ResourceManager.GetString("ToGroup_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To.
        /// </summary>
        public static string ToHdr_Lbl {
            get {
                return ResourceManager.GetString("ToHdr_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Hours.
        /// </summary>
        public static string TotalHours_Lbl {
            get {
                return ResourceManager.GetString("TotalHours_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trace.
        /// </summary>
        public static string TraceLogLevel_Lbl {
            get {
                return ResourceManager.GetString("TraceLogLevel_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracking.
        /// </summary>
        public static string Tracking_Lbl {
            get {
                return ResourceManager.GetString("Tracking_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Icon Size (Restart Required).
        /// </summary>
        public static string TrackingIconSize_lbl {
            get {
                return ResourceManager.GetString("TrackingIconSize_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Large.
        /// </summary>
        public static string TrackingIconSizeLargeSize_Lbl {
            get {
                return ResourceManager.GetString("TrackingIconSizeLargeSize_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Small.
        /// </summary>
        public static string TrackingIconSizeSmallSize_Lbl {
            get {
                return ResourceManager.GetString("TrackingIconSizeSmallSize_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transmitting Broadcast.
        /// </summary>
        public static string TransmittingBroadcast_Lbl {
            get {
                return ResourceManager.GetString("TransmittingBroadcast_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Triggers.
        /// </summary>
        public static string Triggers_Lbl {
            get {
                return ResourceManager.GetString("Triggers_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trying To Display A First Image That Is Deleted.
        /// </summary>
        public static string TryDisplayDeletedImage_Msg {
            get {
                return ResourceManager.GetString("TryDisplayDeletedImage_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trying To Export Empty Table Data.
        /// </summary>
        public static string TryExportEmptyTable_Msg {
            get {
                return ResourceManager.GetString("TryExportEmptyTable_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trying To Play A First Audio That Is Deleted.
        /// </summary>
        public static string TryPlayDeletedAudio_Msg {
            get {
                return ResourceManager.GetString("TryPlayDeletedAudio_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Txt.
        /// </summary>
        public static string Txt_Lbl {
            get {
                return ResourceManager.GetString("Txt_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Type_Lbl {
            get {
                return ResourceManager.GetString("Type_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type Name.
        /// </summary>
        public static string TypeName_Lbl {
            get {
                return ResourceManager.GetString("TypeName_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type Tag.
        /// </summary>
        public static string TypeTag_Lbl {
            get {
                return ResourceManager.GetString("TypeTag_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Client Type.
        /// </summary>
        public static string UnknownClientType_Lbl {
            get {
                return ResourceManager.GetString("UnknownClientType_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Contact.
        /// </summary>
        public static string UnknownContact_Lbl {
            get {
                return ResourceManager.GetString("UnknownContact_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Reason.
        /// </summary>
        public static string UnknownReason_Msg {
            get {
                return ResourceManager.GetString("UnknownReason_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unmute.
        /// </summary>
        public static string Unmute_Lbl {
            get {
                return ResourceManager.GetString("Unmute_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unrecognized user.
        /// </summary>
        public static string UnrecognizedUser_Msg {
            get {
                return ResourceManager.GetString("UnrecognizedUser_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect All.
        /// </summary>
        public static string UnselectAllLogSubjectsBtn_Lbl {
            get {
                return ResourceManager.GetString("UnselectAllLogSubjectsBtn_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect All Log Subject For This Role.
        /// </summary>
        public static string UnselectAllLogSubjectsBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("UnselectAllLogSubjectsBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect All.
        /// </summary>
        public static string UnselectAllRolePermissionsBtn_Lbl {
            get {
                return ResourceManager.GetString("UnselectAllRolePermissionsBtn_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect All Role Permissions.
        /// </summary>
        public static string UnselectAllRolePermissionsBtn_Tooltip_Lbl {
            get {
                return ResourceManager.GetString("UnselectAllRolePermissionsBtn_Tooltip_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update All Org Client Files (In System Files) To Have The Latest Software.
        /// </summary>
        public static string UpdateAllOrg_Lbl {
            get {
                return ResourceManager.GetString("UpdateAllOrg_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated At.
        /// </summary>
        public static string UpdatedAt_Lbl {
            get {
                return ResourceManager.GetString("UpdatedAt_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Error Occurred While Updating To This Group,.
        /// </summary>
        public static string UpdateGroupFailure_Part1_Msg {
            get {
                return ResourceManager.GetString("UpdateGroupFailure_Part1_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Updating Group.
        /// </summary>
        public static string UpdateGroupFailure_Title {
            get {
                return ResourceManager.GetString("UpdateGroupFailure_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Account Group Have Been Updated Successfully.
        /// </summary>
        public static string UpdateGroupSuccess_Part1_Msg {
            get {
                return ResourceManager.GetString("UpdateGroupSuccess_Part1_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated Group Successfully.
        /// </summary>
        public static string UpdateGroupSuccess_Title {
            get {
                return ResourceManager.GetString("UpdateGroupSuccess_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Login Password.
        /// </summary>
        public static string UpdateLoginPassword_Lbl {
            get {
                return ResourceManager.GetString("UpdateLoginPassword_Lbl", resourceCulture);
            }
        }

       
        /// <summary>
        ///   Looks up a localized string similar to An Error Occurred While Updating To This Group,.
        /// </summary>
        public static string UpdateOclGroupFailure_Part1_Msg {
            get {
                return ResourceManager.GetString("UpdateOclGroupFailure_Part1_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Updating Group.
        /// </summary>
        public static string UpdateOclGroupFailure_Title {
            get {
                return ResourceManager.GetString("UpdateOclGroupFailure_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your observation group have been updated successfully.
        /// </summary>
        public static string UpdateOclGroupSuccess_Part1_Msg {
            get {
                return ResourceManager.GetString("UpdateOclGroupSuccess_Part1_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated Observation Group Successfully.
        /// </summary>
        public static string UpdateOclGroupSuccess_Title {
            get {
                return ResourceManager.GetString("UpdateOclGroupSuccess_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Error Occurred While Updating To This Role,.
        /// </summary>
        public static string UpdateRoleFailure_Part1_Msg {
            get {
                return ResourceManager.GetString("UpdateRoleFailure_Part1_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Updating Role.
        /// </summary>
        public static string UpdateRoleFailure_Title {
            get {
                return ResourceManager.GetString("UpdateRoleFailure_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Account Role Have Been Updated Successfully.
        /// </summary>
        public static string UpdateRoleSuccess_Part1_Msg {
            get {
                return ResourceManager.GetString("UpdateRoleSuccess_Part1_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated Role Successfully.
        /// </summary>
        public static string UpdateRoleSuccess_Title {
            get {
                return ResourceManager.GetString("UpdateRoleSuccess_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrade.
        /// </summary>
        public static string Upgrade_Lbl {
            get {
                return ResourceManager.GetString("Upgrade_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A New MDC Version Has Been Detected. Would You Like To Download And Install It?.
        /// </summary>
        public static string UpgradeFound_Msg {
            get {
                return ResourceManager.GetString("UpgradeFound_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Upgrade Is Available.
        /// </summary>
        public static string UpgradeFound_Title {
            get {
                return ResourceManager.GetString("UpgradeFound_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrade Version.
        /// </summary>
        public static string UpgradeVersion_Lbl {
            get {
                return ResourceManager.GetString("UpgradeVersion_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Version Could Not Be Updated For All Users In This Organization.
        /// </summary>
        public static string UpgradeVersionApplyFailure_Title {
            get {
                return ResourceManager.GetString("UpgradeVersionApplyFailure_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Version Updated Successfully For All Users In This Organization.
        /// </summary>
        public static string UpgradeVersionApplySuccess_Title {
            get {
                return ResourceManager.GetString("UpgradeVersionApplySuccess_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fail To Applay This Version To Any User Online Had Different Version Number..
        /// </summary>
        public static string UpgradeVersionApplyVersionFailure_ClientTypeCause_Msg {
            get {
                return ResourceManager.GetString("UpgradeVersionApplyVersionFailure_ClientTypeCause_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applay This Software Version Successfully For All Users In This Organization.
        /// </summary>
        public static string UpgradeVersionApplyVersionSuccess_Msg {
            get {
                return ResourceManager.GetString("UpgradeVersionApplyVersionSuccess_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Assets Were Installed On Users On Line BECAUSE  In This Organization Has Offline Users.
        /// </summary>
        public static string UpgradeVersionApplyVersionWarn_OfflineCause_Msg {
            get {
                return ResourceManager.GetString("UpgradeVersionApplyVersionWarn_OfflineCause_Msg", resourceCulture);
            }
        }
        
               /// <summary>
        ///   Looks up a localized string similar to Upload Limit.
        /// </summary>
        public static string UploadLimit_Lbl {
            get {
                return ResourceManager.GetString("UploadLimit_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Default If Record Does Not Exist.
        /// </summary>
        public static string UseDefualtHint_Lbl {
            get {
                return ResourceManager.GetString("UseDefualtHint_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Is Available.
        /// </summary>
        public static string UserAvailable_Lbl {
            get {
                return ResourceManager.GetString("UserAvailable_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Details.
        /// </summary>
        public static string UserDetailsHdr_Lbl {
            get {
                return ResourceManager.GetString("UserDetailsHdr_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signing In Error.
        /// </summary>
        public static string UsernameOrPassError_Title {
            get {
                return ResourceManager.GetString("UsernameOrPassError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Password Was Incorrect, Please Try Again..
        /// </summary>
        public static string UserOrPassIncorrect {
            get {
                return ResourceManager.GetString("UserOrPassIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Priority.
        /// </summary>
        public static string UserPriorityRolePermission_Lbl {
            get {
                return ResourceManager.GetString("UserPriorityRolePermission_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Profile.
        /// </summary>
        public static string UserProfile_Lbl {
            get {
                return ResourceManager.GetString("UserProfile_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users.
        /// </summary>
        public static string Users_Lbl {
            get {
                return ResourceManager.GetString("Users_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Timesheet.
        /// </summary>
        public static string UserTimesheet_Lbl {
            get {
                return ResourceManager.GetString("UserTimesheet_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Is Unavailable.
        /// </summary>
        public static string UserUnAvailable_Lbl {
            get {
                return ResourceManager.GetString("UserUnAvailable_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string Version_Lbl {
            get {
                return ResourceManager.GetString("Version_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Version.
        /// </summary>
        public static string VersionCode_Lbl {
            get {
                return ResourceManager.GetString("VersionCode_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version Format Is Incorrect, Please Insert In Format X.X.X.X.
        /// </summary>
        public static string VersionFormat_Msg {
            get {
                return ResourceManager.GetString("VersionFormat_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Version Number.
        /// </summary>
        public static string VersionNum_Lbl {
            get {
                return ResourceManager.GetString("VersionNum_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical.
        /// </summary>
        public static string Vertical_Lbl {
            get {
                return ResourceManager.GetString("Vertical_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vibrate On Calls.
        /// </summary>
        public static string VibrateOnCallRolePermission_Lbl {
            get {
                return ResourceManager.GetString("VibrateOnCallRolePermission_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vibrate On Groups.
        /// </summary>
        public static string VibrateOnGroupRolePermission_Lbl {
            get {
                return ResourceManager.GetString("VibrateOnGroupRolePermission_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Map.
        /// </summary>
        public static string ViewMapRolePermission_Lbl {
            get {
                return ResourceManager.GetString("ViewMapRolePermission_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visibility Settings.
        /// </summary>
        public static string VisibilitySettingsSectionInRoleMdcPermissionsHdr_Lbl {
            get {
                return ResourceManager.GetString("VisibilitySettingsSectionInRoleMdcPermissionsHdr_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible Days Count.
        /// </summary>
        public static string VisibleDaysCount_Lbl {
            get {
                return ResourceManager.GetString("VisibleDaysCount_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait Answer.
        /// </summary>
        public static string WaitAnswer_Lbl {
            get {
                return ResourceManager.GetString("WaitAnswer_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting To Login.
        /// </summary>
        public static string WaitingToLogin_Msg {
            get {
                return ResourceManager.GetString("WaitingToLogin_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warn.
        /// </summary>
        public static string WarnLogLevel_Lbl {
            get {
                return ResourceManager.GetString("WarnLogLevel_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Week.
        /// </summary>
        public static string Week_Lbl {
            get {
                return ResourceManager.GetString("Week_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Break End.
        /// </summary>
        public static string WfmActivityBreakEndLbl {
            get {
                return ResourceManager.GetString("WfmActivityBreakEndLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Break Start.
        /// </summary>
        public static string WfmActivityBreakStartLbl {
            get {
                return ResourceManager.GetString("WfmActivityBreakStartLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clock In.
        /// </summary>
        public static string WfmActivityClockInLbl {
            get {
                return ResourceManager.GetString("WfmActivityClockInLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clock Out.
        /// </summary>
        public static string WfmActivityClockOutLbl {
            get {
                return ResourceManager.GetString("WfmActivityClockOutLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Completed.
        /// </summary>
        public static string WfmActivityEndMissionlistLbl {
            get {
                return ResourceManager.GetString("WfmActivityEndMissionlistLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan.
        /// </summary>
        public static string WfmActivityScanLbl {
            get {
                return ResourceManager.GetString("WfmActivityScanLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string WfmActivitySendTextLbl {
            get {
                return ResourceManager.GetString("WfmActivitySendTextLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Started.
        /// </summary>
        public static string WfmActivityStartMissionlistLbl {
            get {
                return ResourceManager.GetString("WfmActivityStartMissionlistLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Photo.
        /// </summary>
        public static string WfmActivityTakePictureLbl {
            get {
                return ResourceManager.GetString("WfmActivityTakePictureLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Responses.
        /// </summary>
        public static string WfmActualAnswersHdr_Lbl {
            get {
                return ResourceManager.GetString("WfmActualAnswersHdr_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open WFM Admin Application.
        /// </summary>
        public static string WfmAdmin_Description_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmAdmin_Description_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WFM Admin.
        /// </summary>
        public static string WfmAdmin_Lbl {
            get {
                return ResourceManager.GetString("WfmAdmin_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suggest.
        /// </summary>
        public static string WfmAdmin_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmAdmin_Tooltip_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WFM Admin.
        /// </summary>
        public static string WfmAdminBtn_Lbl {
            get {
                return ResourceManager.GetString("WfmAdminBtn_Lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activity Id does not exist.
        /// </summary>
        public static string WfmApiError_1 {
            get {
                return ResourceManager.GetString("WfmApiError_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This result is no longer available.
        /// </summary>
        public static string WfmApiError_10 {
            get {
                return ResourceManager.GetString("WfmApiError_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Privacy exception has occurred.
        /// </summary>
        public static string WfmApiError_100 {
            get {
                return ResourceManager.GetString("WfmApiError_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activity is closed.
        /// </summary>
        public static string WfmApiError_1000 {
            get {
                return ResourceManager.GetString("WfmApiError_1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User already has open activity..
        /// </summary>
        public static string WfmApiError_1001 {
            get {
                return ResourceManager.GetString("WfmApiError_1001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no Shift for this activity..
        /// </summary>
        public static string WfmApiError_1002 {
            get {
                return ResourceManager.GetString("WfmApiError_1002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Another record has been made in progress. Pull down to refresh..
        /// </summary>
        public static string WfmApiError_1003 {
            get {
                return ResourceManager.GetString("WfmApiError_1003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insufficient Metadata to complete request.
        /// </summary>
        public static string WfmApiError_1004 {
            get {
                return ResourceManager.GetString("WfmApiError_1004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An excess Metadata record was supplied for the audit..
        /// </summary>
        public static string WfmApiError_1005 {
            get {
                return ResourceManager.GetString("WfmApiError_1005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is not a valid Timezone.
        /// </summary>
        public static string WfmApiError_1006 {
            get {
                return ResourceManager.GetString("WfmApiError_1006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Image Id was not found for this activity.
        /// </summary>
        public static string WfmApiError_1007 {
            get {
                return ResourceManager.GetString("WfmApiError_1007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thumbnail already exists for this image.
        /// </summary>
        public static string WfmApiError_1008 {
            get {
                return ResourceManager.GetString("WfmApiError_1008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thumbnail not found for thisimage.
        /// </summary>
        public static string WfmApiError_1009 {
            get {
                return ResourceManager.GetString("WfmApiError_1009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User is not allowed to add a picture to this activity..
        /// </summary>
        public static string WfmApiError_101 {
            get {
                return ResourceManager.GetString("WfmApiError_101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This first image that is deleted..
        /// </summary>
        public static string WfmApiError_1010 {
            get {
                return ResourceManager.GetString("WfmApiError_1010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You don&apos;t have access to set break or meal on another user schedule..
        /// </summary>
        public static string WfmApiError_1011 {
            get {
                return ResourceManager.GetString("WfmApiError_1011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to failed to download thumbnail image for this image. May have failed before or still queued..
        /// </summary>
        public static string WfmApiError_1012 {
            get {
                return ResourceManager.GetString("WfmApiError_1012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Optimization Pendding or Expired, try to Optimize the image again..
        /// </summary>
        public static string WfmApiError_1013 {
            get {
                return ResourceManager.GetString("WfmApiError_1013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wfm message was sent successfully.
        /// </summary>
        public static string WfmApiError_102 {
            get {
                return ResourceManager.GetString("WfmApiError_102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User is not allowed to add a photo to this activity..
        /// </summary>
        public static string WfmApiError_103 {
            get {
                return ResourceManager.GetString("WfmApiError_103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User is not allowed to download audio for this activity..
        /// </summary>
        public static string WfmApiError_104 {
            get {
                return ResourceManager.GetString("WfmApiError_104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User is not allowed to upload audio for this activity..
        /// </summary>
        public static string WfmApiError_105 {
            get {
                return ResourceManager.GetString("WfmApiError_105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User is not allowed to set break or meal.
        /// </summary>
        public static string WfmApiError_106 {
            get {
                return ResourceManager.GetString("WfmApiError_106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User is not allowed to clockin/clockout.
        /// </summary>
        public static string WfmApiError_107 {
            get {
                return ResourceManager.GetString("WfmApiError_107", resourceCulture);
            }
        }
    }
}
