/*
 * Turns an enum value of any type into the text a user interface shows for it, through a single
 * extension method with no fields and no shared state. Control runs down a chain of type tests,
 * and the first match selects a switch on that enum's members. Each case returns one of four
 * things: a resource key passed through Localize(), a fixed text, a date preview, or the member
 * name. Nothing is stored between calls, so the result depends only on the value, on what
 * Localize() returns for the key and, for date patterns, on the clock.
 */
using Infrastructure.Common.Constants;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.LW;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Priority = Infrastructure.Common.Interfaces.WFM.Priority;
using Infrastructure.Localization;
using IprsHandler;
using System;

namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Maps enum values from many unrelated types to localized display labels. Each branch tests
    /// one concrete enum type, so the order of branches only decides how many type checks run
    /// before a match, not which label wins. Types not listed here fall through to their plain
    /// ToString name.
    /// </summary>
    public static class EnumExtention
    {
        /// <summary>
        /// Precondition: e must not be null. A null argument fails every "is" test, reaches the
        /// final else and throws NullReferenceException there. Most labels come from Localize() on
        /// a resource key, so the text follows the current UI language at the moment of the call. A
        /// caller that caches the result keeps the old language after a switch.
        /// </summary>
        public static string FriendlyString(this Enum e)
        {
            // Log levels. Error uses the general "Error_Lbl" key, not a log-level-specific one, so
            // renaming or retranslating that key also changes every other place that shows it.
            if (e is LogLevel logLevel)
            {
                // Every path here, the default included, goes through Localize(), so a log level
                // never reaches the UI as a raw member name or number.
                switch (logLevel)
                {
                    case LogLevel.Trace:
                        return "TraceLogLevel_Lbl".Localize();
                    case LogLevel.Debug:
                        return "DebugLogLevel_Lbl".Localize();
                    case LogLevel.Info:
                        return "InfoLogLevel_Lbl".Localize();
                    case LogLevel.Warn:
                        return "WarnLogLevel_Lbl".Localize();
                    case LogLevel.Error:
                        return "Error_Lbl".Localize();
                    case LogLevel.Fatal:
                        return "FatalLogLevel_Lbl".Localize();
                    default:
                        // An unlisted log level is shown as Trace, so the UI cannot tell it apart
                        // from a real Trace value.
                        return "TraceLogLevel_Lbl".Localize();
                }
            }
            else if (e is MapMarkerMode mode)
            {
                switch (mode)
                {
                    case MapMarkerMode.Hover:
                        return "MapMarkerHoverMode_Lbl".Localize();
                    case MapMarkerMode.Permanent:
                        return "MapMarkerPermanentMode_Lbl".Localize();
                    default:
                        // Any value other than Permanent shows as Hover, which matches the Hover
                        // case.
                        return "MapMarkerHoverMode_Lbl".Localize();
                }
            }
            else if (e is PTXCallType pTXCallType)
            {
                // Several call types share keys with other branches. Radio and Conference use the
                // same keys as GroupType.Talk and GroupType.Conference below, and AdHoc uses the
                // same key as TaskCategoryEnum.AdHoc. Editing one of those resource texts changes
                // all of the matching labels at once.
                switch (pTXCallType)
                {
                    case PTXCallType.Private:
                        return "Private_Lbl".Localize();
                    case PTXCallType.Radio:
                        return "Radio_Lbl".Localize();
                    case PTXCallType.Conference:
                        return "Conference_Lbl".Localize();
                    case PTXCallType.PersonalGroup:
                        // PersonalGroup shares the "PrivateGroup_Lbl" key with GroupType.PGroup
                        // further down, so both lists always show the same text.
                        return "PrivateGroup_Lbl".Localize();
                    case PTXCallType.AdHoc:
                        return "AdHoc_Lbl".Localize();
                    case PTXCallType.SOS:
                        return "SOS_Lbl".Localize();
                    case PTXCallType.ContactList:
                        return "Contacts_Lbl".Localize();
                    // GroupBroadcast reads a key named for a role-permission label rather than a
                    // call-type key, so its text is tied to that key; rewording it for call types
                    // rewords anything else bound to the same key.
                    case PTXCallType.GroupBroadcast:
                        return "BroadcastGroupsRolePermission_Lbl".Localize();
                    // OrganizationBroadcast and TotalBroadcast map to the same key. In a list that
                    // shows both, the two entries cannot be told apart by their text.
                    case PTXCallType.OrganizationBroadcast:
                        return "Broadcast_Lbl".Localize();
                    case PTXCallType.TotalBroadcast:
                        return "Broadcast_Lbl".Localize();
                    default:
                        // An unlisted call type yields an empty string, not a fallback label.
                        // Bindings and sorting must cope with a blank label.
                        return "";
                }
            }
            else if (e is GpsDataState dataState)
            {
                // Unlike the call-type branch above, this switch never yields an empty string,
                // because every path returns a localized key.
                switch (dataState)
                {
                    case GpsDataState.NoData:
                        return "NoGPSDt_Lbl".Localize();
                    case GpsDataState.OldData:
                        return "OldGPSDt_Lbl".Localize();
                    // The three NoCapability members each have a separate key, so they stay
                    // distinct in the UI, and none of them falls back to the no-data label.
                    case GpsDataState.NoCapabilityChipOff:
                        return "NoGPSCapSatellite_Lbl".Localize();
                    case GpsDataState.NoCapabilityLicenseOff:
                        return "NoGPSCapLicense_Lbl".Localize();
                    case GpsDataState.NoCapabilitySettingsOff:
                        return "NoGPSCapSettings_Lbl".Localize();
                    case GpsDataState.LiveData:
                        return "LiveGPSDt_Lbl".Localize();
                    default:
                        // The fallback reuses the NoData key, so a value outside the six listed
                        // reads as "no GPS data" and cannot be told apart from a real NoData.
                        return "NoGPSDt_Lbl".Localize();
                }
            }
            else if (e is UIOverallState uIOverallState)
            {
                // Offline, Online, PagMe and DND use the same keys as the matching UserState
                // members in the next branch. An overall state and a user state with the same
                // member name therefore always display identical text.
                switch (uIOverallState)
                {
                    case UIOverallState.Offline:
                        return "StateOffline_Lbl".Localize();
                    case UIOverallState.Disconnecting:
                        return "StateDisconnecting_Lbl".Localize();
                    case UIOverallState.ShuttingDown:
                        return "StateShuttingDown_Lbl".Localize();
                    // Acquiring, Connecting, Sync, Disconnecting and ShuttingDown have keys used
                    // nowhere else in this method, so changing those texts affects overall states
                    // alone.
                    case UIOverallState.Acquiring:
                        return "StateAcquiring_Lbl".Localize();
                    case UIOverallState.Connecting:
                        return "StateConnecting_Lbl".Localize();
                    case UIOverallState.Sync:
                        return "StateSync_Lbl".Localize();
                    case UIOverallState.Online:
                        return "StateOnline_Lbl".Localize();
                    case UIOverallState.PagMe:
                        return "StatePagMe_Lbl".Localize();
                    case UIOverallState.DND:
                        return "StateDND_Lbl".Localize();
                    case UIOverallState.NoNet:
                        return "StateNoNet_Lbl".Localize();
                    // NoNet and NoSer are separate keys, and only NoSer doubles as the fallback
                    // for unlisted states.
                    case UIOverallState.NoSer:
                        return "StateNoSer_Lbl".Localize();
                    default:
                        // An unlisted overall state shows as NoSer, the same text as a real NoSer
                        // value.
                        return "StateNoSer_Lbl".Localize();
                }
            }
            else if (e is UserState userState)
            {
                // Apart from "StateUnknown_Lbl", every key in this branch comes from the
                // overall-state set above, so user states have no texts of their own except the
                // unknown one.
                switch (userState)
                {
                    case UserState.Offline:
                        return "StateOffline_Lbl".Localize();
                    case UserState.Online:
                        return "StateOnline_Lbl".Localize();
                    case UserState.PagMe:
                        return "StatePagMe_Lbl".Localize();
                    case UserState.DND:
                        return "StateDND_Lbl".Localize();
                    case UserState.Unknown:
                        return "StateUnknown_Lbl".Localize();
                    default:
                        // Unknown and any unlisted user state share one label.
                        return "StateUnknown_Lbl".Localize();
                }
            }
            else if (e is PTXChatState pTXChatState)
            {
                // All four named states and the fallback go through Localize(). Because the
                // fallback is the Failed key, a member added to the enum without a case here would
                // look like a failure in the UI.
                switch (pTXChatState)
                {
                    case PTXChatState.Available:
                        return "ChatAvailable_Lbl".Localize();
                    case PTXChatState.Unavailable:
                        return "ChatUnavailable_Lbl".Localize();
                    case PTXChatState.Ready:
                        return "ChatReady_Lbl".Localize();
                    case PTXChatState.Failed:
                        return "ChatFailed_Lbl".Localize();
                    default:
                        // An unlisted chat state is shown as Failed.
                        return "ChatFailed_Lbl".Localize();
                }
            }
            else if (e is GroupState groupState)
            {
                // Only Unavailable is tested. Every other GroupState value, whether a defined
                // member or not, reaches the Available label.
                if (groupState == GroupState.Unavailable)
                {
                    return "GroupUnAvailable_Lbl".Localize();
                }
                return "GroupAvailable_Lbl".Localize();
            }
            else if (e is SosActionType type)
            {
                // The event labels come in three families: plain SOS, ManDown and LoneWorkerSos.
                // Each family has received, approved, renounced, cleared and cancel steps, with
                // its own key per step. A new step needs one case in every family that should show
                // it.
                switch (type)
                {
                    // None has a localized label of its own here, whereas the default prints the
                    // raw member name.
                    case SosActionType.None:
                        return "NoneSosEvent_Lbl".Localize();
                    case SosActionType.Received:
                        return "ReceivedSosEvent_Lbl".Localize();
                    case SosActionType.Approved:
                        return "ApprovedSosEvent_Lbl".Localize();
                    // The renounced keys break the "...SosEvent_Lbl" naming used by the
                    // neighbouring cases. A search by that pattern misses AlarmRenounced_Lbl,
                    // AlarmManDownRenounced_Lbl and LwAlarmRenounced_Lbl.
                    case SosActionType.Renounced:
                        return "AlarmRenounced_Lbl".Localize();
                    case SosActionType.Cleared:
                        return "ClearedSosEvent_Lbl".Localize();
                    case SosActionType.Cancel:
                        return "CancelSosEvent_Lbl".Localize();
                    // The overheat alerts and the interception and permission pairs are members of
                    // the same enum as the SOS steps, so they are labelled in this switch too.
                    // None of them has a ManDown or lone-worker variant here.
                    case SosActionType.CpuOverheatAlert:
                        return "DeviceOverheatByCpuAlert_Lbl".Localize();
                    case SosActionType.BatteryOverheatAlert:
                        return "DeviceOverheatByBatteryAlert_Lbl".Localize();
                    case SosActionType.InterceptionStarted:
                        return "InterceptionStartSosEvent_Lbl".Localize();
                    case SosActionType.InterceptionEnded:
                        return "InterceptionEndSosEvent_Lbl".Localize();
                    case SosActionType.PermissionLost:
                        return "PermissionLostSosEvent_Lbl".Localize();
                    case SosActionType.PermissionFixed:
                        return "PermissionFixedSosEvent_Lbl".Localize();
                    case SosActionType.ManDownReceived:
                        return "ReceivedManDownSosEvent_Lbl".Localize();
                    case SosActionType.ManDownApproved:
                        return "ApprovedManDownSosEvent_Lbl".Localize();
                    case SosActionType.ManDownRenounced:
                        return "AlarmManDownRenounced_Lbl".Localize();
                    case SosActionType.ManDownCleared:
                        return "ClearedManDownSosEvent_Lbl".Localize();
                    case SosActionType.ManDownCancel:
                        return "CancelManDownSosEvent_Lbl".Localize();
                    // Lone-worker keys shorten the family name to "Lw". It sits mid-key in
                    // ReceivedLwSosEvent_Lbl and at the start in LwAlarmRenounced_Lbl, so both
                    // positions must be kept as written.
                    case SosActionType.LoneWorkerSosReceived:
                        return "ReceivedLwSosEvent_Lbl".Localize();
                    case SosActionType.LoneWorkerSosApproved:
                        return "ApprovedLwSosEvent_Lbl".Localize();
                    case SosActionType.LoneWorkerSosRenounced:
                        return "LwAlarmRenounced_Lbl".Localize();
                    case SosActionType.LoneWorkerSosCleared:
                        return "ClearedLwSosEvent_Lbl".Localize();
                    case SosActionType.LoneWorkerSosCancel:
                        return "CancelLwSosEvent_Lbl".Localize();
                    default:
                        // An unlisted event shows its enum member name, or its number if it is not
                        // a defined member, without localization.
                        return e.ToString();
                }
            }
            else if (e is ClientType clientType)
            {
                // Every path here, the default included, returns a localized key, so no raw member
                // name or number can reach the UI for a client type.
                switch (clientType)
                {
                    case ClientType.Client:
                        return "ClientClientType_Lbl".Localize();
                    case ClientType.Android:
                        return "AndroidClientType_Lbl".Localize();
                    case ClientType.Screenless:
                        return "ScreenlessClientType_Lbl".Localize();
                    case ClientType.Site:
                        return "SiteClientType_Lbl".Localize();
                    case ClientType.Diagnostic:
                        return "DiagnosticClientType_Lbl".Localize();
                    case ClientType.Dummy:
                        return "DummyClientType_Lbl".Localize();
                    // The key for PC is "MDC2000ClientType_Lbl", which does not follow the member
                    // name, so it is found by searching for MDC2000 rather than PC. PCClient
                    // further down is a separate member with its own key.
                    case ClientType.PC:
                        return "MDC2000ClientType_Lbl".Localize();
                    case ClientType.Mobile:
                        return "MobileClientType_Lbl".Localize();
                    case ClientType.NonGoogle:
                        return "NonGoogleClientType_Lbl".Localize();
                    case ClientType.LowPerformance:
                        return "LowPerformanceClientType_Lbl".Localize();
                    case ClientType.IOS:
                        return "IosClientType_Lbl".Localize();
                    case ClientType.LightDispatcher:
                        return "LightDispatcherClientType_Lbl".Localize();
                    case ClientType.WindowsSDK:
                        return "WindowsSDKClientType_Lbl".Localize();
                    case ClientType.LinuxSDK:
                        return "LinuxSDKClientType_Lbl".Localize();
                    case ClientType.MDC1000:
                        return "MDC1000ClientType_Lbl".Localize();
                    case ClientType.PCClient:
                        return "PCClientClientType_Lbl".Localize();
                    case ClientType.MonitorTool:
                        return "MonitorToolClientType_Lbl".Localize();
                    case ClientType.Google:
                        return "GoogleClientType_Lbl".Localize();
                    case ClientType.Kiosk:
                        return "KioskClientType_Lbl".Localize();
                    // All is a selectable value with its own generic "All_Lbl" key. Filters that
                    // offer it get the shared "All" wording.
                    case ClientType.All:
                        return "All_Lbl".Localize();
                    // Unknown and the default share "UnknownClientType_Lbl". OsType and
                    // GpsPositionMethod below use the same key for their Unknown members and
                    // defaults, so six paths across three enums show the same "unknown" text.
                    case ClientType.Unknown:
                        return "UnknownClientType_Lbl".Localize();
                    default:
                        return "UnknownClientType_Lbl".Localize();
                }
            }
            else if (e is OsType oSType)
            {
                // Operating systems reuse client-type keys. Android and IOS show the same text as
                // the matching client types, Windows shows the WindowsSDK client text, and Linux
                // the LinuxSDK client text. Only Mac has a key of its own, "MacOsType_Lbl".
                switch (oSType)
                {
                    case OsType.Unknown:
                        return "UnknownClientType_Lbl".Localize();
                    case OsType.Android:
                        return "AndroidClientType_Lbl".Localize();
                    case OsType.IOS:
                        return "IosClientType_Lbl".Localize();
                    case OsType.Windows:
                        return "WindowsSDKClientType_Lbl".Localize();
                    case OsType.Linux:
                        return "LinuxSDKClientType_Lbl".Localize();
                    case OsType.Mac:
                        return "MacOsType_Lbl".Localize();
                    default:
                        return "UnknownClientType_Lbl".Localize();
                }
            }
            else if (e is GroupType groupType)
            {
                // Undefined, TotalBroadcast and GroupsBroadcast return fixed English text without
                // Localize(), so they stay in English whatever the UI language is. The broadcast
                // members of PTXCallType, by contrast, use the localized "Broadcast_Lbl".
                switch (groupType)
                {
                    case GroupType.Undefined:
                        return "Undefined";
                    case GroupType.Conference:
                        return "Conference_Lbl".Localize();
                    // Talk takes the radio key, so a talk group shows the same text as
                    // PTXCallType.Radio.
                    case GroupType.Talk:
                        return "Radio_Lbl".Localize();
                    case GroupType.PGroup:
                        return "PrivateGroup_Lbl".Localize();
                    case GroupType.OclGroup:
                        return "OclGroup_Lbl".Localize();
                    case GroupType.TotalBroadcast:
                        return "Broadcast Organization";
                    case GroupType.GroupsBroadcast:
                        return "Broadcast Groups";
                    default:
                        // An unlisted group type is shown as a Talk (radio) group.
                        return "Radio_Lbl".Localize();
                }
            }
            else if (e is FenceMode fenceMode)
            {
                // The fence keys have no "_Lbl" suffix. They must exist in the resources under
                // exactly these names.
                switch (fenceMode)
                {
                    case FenceMode.NotifyOnEnter:
                        return "NotifyOnEnter".Localize();
                    case FenceMode.NotifyOnLeave:
                        return "NotifyOnLeave".Localize();
                    default:
                        // Any value other than NotifyOnLeave shows as NotifyOnEnter.
                        return "NotifyOnEnter".Localize();
                }
            }
            else if (e is IxnenixConsoleType ixnenixConsoleType)
            {
                // Web returns the fixed text "IXNENIX" without localization. Unlisted console types
                // are shown as Mobile.
                switch (ixnenixConsoleType)
                {
                    case IxnenixConsoleType.Web:
                        return "IXNENIX";
                    case IxnenixConsoleType.Dispatcher:
                        return "DispatcherConsoleType_Lbl".Localize();
                    case IxnenixConsoleType.Mobile:
                        return "MobileConsoleType_Lbl".Localize();
                    default:
                        return "MobileConsoleType_Lbl".Localize();
                }
            }
            else if (e is TrackingIconSize trackingIconSize)
            {
                switch (trackingIconSize)
                {
                    case TrackingIconSize.Small:
                        return "TrackingIconSizeSmallSize_Lbl".Localize();
                    case TrackingIconSize.Large:
                        return "TrackingIconSizeLargeSize_Lbl".Localize();
                    default:
                        // Any value other than Small shows as Large.
                        return "TrackingIconSizeLargeSize_Lbl".Localize();
                }
            }
            else if (e is GpsPositionMethod gpsPositionMethod)
            {
                // Unknown and unlisted position methods reuse the client-type "unknown" key, so
                // they show the same text as an unknown client.
                switch (gpsPositionMethod)
                {
                    case GpsPositionMethod.Unknown:
                        return "UnknownClientType_Lbl".Localize();
                    case GpsPositionMethod.Satellite:
                        // Satellite uses a key matching its member name. WifiOrNetwork reads the
                        // shorter "WifiOrNet_Lbl", so for that member the key cannot be found by
                        // its name.
                        return "Satellite_Lbl".Localize();
                    case GpsPositionMethod.WifiOrNetwork:
                        return "WifiOrNet_Lbl".Localize();
                    default:
                        return "UnknownClientType_Lbl".Localize();
                }
            }
            else if (e is IMArchiveStatus iMArchiveStatus)
            {
                // Sent and Delivered read the abbreviated keys "Snt_Lbl" and "Dlvr_Lbl", while
                // Read uses the full word. Only these three statuses are translated.
                switch (iMArchiveStatus)
                {
                    case IMArchiveStatus.Sent:
                        return "Snt_Lbl".Localize();
                    case IMArchiveStatus.Delivered:
                        return "Dlvr_Lbl".Localize();
                    case IMArchiveStatus.Read:
                        return "Read_Lbl".Localize();
                    default:
                        // An unlisted archive status shows its enum member name.
                        return iMArchiveStatus.ToString();
                }
            }
            else if (e is ShortDatePatterns shortDatePatterns)
            {
                // Each case reads DateTime.Now at call time, so the preview shows the date of the
                // call, and a label that is cached keeps showing an older date. The label is built
                // as the localized prefix, then " = ", then the formatted date. All three prefix
                // keys end in "InitialLbl" with no underscore.
                switch (shortDatePatterns)
                {
                    case ShortDatePatterns.Default:
                        // Default formats with the shared ShortDateStringFormat constant, so this
                        // preview follows whatever that constant is set to.
                        return $"{"DefaultShortDatePatternInitialLbl".Localize()} = {DateTime.Now.ToString(Infrastructure.Common.Constants.UIElements.ShortDateStringFormat)}";
                    case ShortDatePatterns.MonthBeforeDay:
                        // In a .NET custom format string, "/" is the date-separator placeholder,
                        // so "MM/dd/yyyy" prints the current culture's separator; under a culture
                        // that uses "." the sample reads with dots. MonthBeforeDay puts the
                        // two-digit month first and DayBeforeMonth the two-digit day first, each
                        // followed by the four-digit year. Both patterns are written in place.
                        return $"{"MonthBeforeDayShortDatePatternInitialLbl".Localize()} = {DateTime.Now.ToString("MM/dd/yyyy")}";
                    case ShortDatePatterns.DayBeforeMonth:
                        return $"{"DayBeforeMonthShortDatePatternInitialLbl".Localize()} = {DateTime.Now.ToString("dd/MM/yyyy")}";
                    default:
                        // An unlisted pattern shows only the sample date, with no localized prefix
                        // and no " = ".
                        return $"{DateTime.Now.ToString(Infrastructure.Common.Constants.UIElements.ShortDateStringFormat)}";
                }
            }
            else if (e is Activity activity)
            {
                // None uses the generic "None_Lbl" key, which TaskCategoryEnum.None also uses, so
                // the two show the same word. The other activity keys follow the form
                // "WfmActivity" + member name + "Lbl".
                switch (activity)
                {
                    case Activity.None:
                        return "None_Lbl".Localize();
                    case Activity.StartMissionlist:
                        return "WfmActivityStartMissionlistLbl".Localize();
                    case Activity.EndMissionlist:
                        return "WfmActivityEndMissionlistLbl".Localize();
                    case Activity.TakePicture:
                        return "WfmActivityTakePictureLbl".Localize();
                    case Activity.SendText:
                        return "WfmActivitySendTextLbl".Localize();
                    case Activity.Scan:
                        return "WfmActivityScanLbl".Localize();
                    case Activity.ClockIn:
                        return "WfmActivityClockInLbl".Localize();
                    case Activity.BreakStart:
                        return "WfmActivityBreakStartLbl".Localize();
                    case Activity.BreakEnd:
                        return "WfmActivityBreakEndLbl".Localize();
                    case Activity.ClockOut:
                        return "WfmActivityClockOutLbl".Localize();
                    default:
                        // From here on, most workforce enums fall back to the member name through
                        // e.ToString(), not to a localized label.
                        return e.ToString();
                }
            }
            else if (e is QuestionEnum questionEnum)
            {
                // The workforce keys from here on mostly end in "Lbl" with no underscore, as in
                // "WfmQuestionEnumYesNoLbl". Generic keys such as "None_Lbl" and "Completed_Lbl"
                // keep "_Lbl", and a key written with the other ending is a different resource
                // key.
                switch (questionEnum)
                {
                    case QuestionEnum.YesNo:
                        return "WfmQuestionEnumYesNoLbl".Localize();
                    case QuestionEnum.MultipleChoice:
                        return "WfmQuestionEnumMultipleChoiceLbl".Localize();
                    case QuestionEnum.TextInput:
                        return "WfmQuestionEnumTextInputLbl".Localize();
                    case QuestionEnum.SingleChoice:
                        return "WfmQuestionEnumSingleChoiceLbl".Localize();
                    default:
                        return e.ToString();
                }

            }
            else if (e is Priority priority)
            {
                // Priority here is the alias from the using directive at the top, so this test
                // matches only the WFM Priority enum. An enum named Priority in another namespace
                // is not matched by any branch and falls through to ToString.
                switch (priority)
                {
                    case Priority.High:
                        return "WfmPriorityEnumHighLbl".Localize();
                    case Priority.Moderate:
                        return "WfmPriorityEnumModerateLbl".Localize();
                    case Priority.Low:
                        return "WfmPriorityEnumLowLbl".Localize();
                    default:
                        return e.ToString();
                }
            }
            else if (e is MissionStatus missionStatus)
            {
                switch (missionStatus)
                {
                    // Completed uses the generic "Completed_Lbl" key rather than a
                    // "WfmMissionStatusEnum..." key, so its text is shared with any other use of
                    // that key. Pending and InProgress have WFM-specific keys.
                    case MissionStatus.Pending:
                        return "WfmMissionStatusEnumPendingLbl".Localize();
                    case MissionStatus.InProgress:
                        return "WfmMissionStatusEnumInProgressLbl".Localize();
                    case MissionStatus.Completed:
                        return "Completed_Lbl".Localize();
                    default:
                        return e.ToString();
                }
            }
            else if (e is EventRemarksType eventRemarksType)
            {
                switch (eventRemarksType)
                {
                    // Most keys here join the prefix "SelectableWfmEventRemarkName_", the member
                    // name with its underscores removed, and "Lbl"; Mission_Added becomes
                    // "SelectableWfmEventRemarkName_MissionAddedLbl". Some members differ:
                    // New_Report_Is_Added drops "Is" and becomes "...NewReportAddedLbl". Keys
                    // therefore cannot be built from member names by a fixed rule.
                    case EventRemarksType.User_Break_Ended:
                        return "SelectableWfmEventRemarkName_UserBreakEndedLbl".Localize();
                    case EventRemarksType.User_Break_Started:
                        return "SelectableWfmEventRemarkName_UserBreakStartedLbl".Localize();
                    case EventRemarksType.CheckList_Added:
                        return "SelectableWfmEventRemarkName_CheckListAddedLbl".Localize();
                    case EventRemarksType.CheckList_Updated:
                        return "SelectableWfmEventRemarkName_CheckListUpdatedLbl".Localize();
                    case EventRemarksType.CheckList_Deleted:
                        return "SelectableWfmEventRemarkName_CheckListDeletedLbl".Localize();
                    case EventRemarksType.Mission_Added:
                        return "SelectableWfmEventRemarkName_MissionAddedLbl".Localize();
                    case EventRemarksType.Mission_Updated:
                        return "SelectableWfmEventRemarkName_MissionUpdatedLbl".Localize();
                    case EventRemarksType.Mission_Deleted:
                        return "SelectableWfmEventRemarkName_MissionDeletedLbl".Localize();
                    case EventRemarksType.MissionList_Added:
                        return "SelectableWfmEventRemarkName_MissionListAddedLbl".Localize();
                    case EventRemarksType.MissionList_Updated:
                        return "SelectableWfmEventRemarkName_MissionListUpdatedLbl".Localize();
                    case EventRemarksType.MissionList_Deleted:
                        return "SelectableWfmEventRemarkName_MissionListDeletedLbl".Localize();
                    case EventRemarksType.User_ClockOut:
                        return "SelectableWfmEventRemarkName_UserClockOutLbl".Localize();
                    case EventRemarksType.User_ClockIn:
                        return "SelectableWfmEventRemarkName_UserClockInLbl".Localize();
                    case EventRemarksType.New_Report_Is_Added:
                        return "SelectableWfmEventRemarkName_NewReportAddedLbl".Localize();
                    case EventRemarksType.Report_Updated:
                        return "SelectableWfmEventRemarkName_ReportUpdatedLbl".Localize();
                    case EventRemarksType.Report_Deleted:
                        return "SelectableWfmEventRemarkName_ReportDeletedLbl".Localize();
                    case EventRemarksType.User_MissionList_Started:
                        return "SelectableWfmEventRemarkName_UserMissionListStartedLbl".Localize();
                    case EventRemarksType.User_MissionList_Ended:
                        return "SelectableWfmEventRemarkName_UserMissionListEndedLbl".Localize();
                    case EventRemarksType.User_MissionList_Deleted:
                        return "SelectableWfmEventRemarkName_UserMissionListDeletedLbl".Localize();
                    case EventRemarksType.UserMission_Started:
                        return "SelectableWfmEventRemarkName_UserMissionStartedLbl".Localize();
                    case EventRemarksType.UserMission_Ended:
                        return "SelectableWfmEventRemarkName_UserMissionEndedLbl".Localize();
                    case EventRemarksType.UserMission_Updated:
                        // The key is spelled "Uptaded" and must match the resource entry character
                        // for character, or Localize() will not find it.
                        return "SelectableWfmEventRemarkName_UserMissionUptadedLbl".Localize();
                    case EventRemarksType.UserMission_Deleted:
                        return "SelectableWfmEventRemarkName_UserMissionDeletedLbl".Localize();
                    case EventRemarksType.Daily_User_CheckList_Added:
                        return "SelectableWfmEventRemarkName_DailyUserCheckListAddedLbl".Localize();
                    case EventRemarksType.Daily_User_CheckList_Updated:
                        return "SelectableWfmEventRemarkName_DailyUserCheckListUpdatedLbl".Localize();
                    case EventRemarksType.Daily_User_CheckList_Deleted:
                        return "SelectableWfmEventRemarkName_DailyUserCheckListDeletedLbl".Localize();
                    case EventRemarksType.Question_Added:
                        return "SelectableWfmEventRemarkName_QuestionAddedLbl".Localize();
                    case EventRemarksType.Question_Updated:
                        return "SelectableWfmEventRemarkName_QuestionUpdatedLbl".Localize();
                    case EventRemarksType.Question_Deleted:
                        return "SelectableWfmEventRemarkName_QuestionDeletedLbl".Localize();
                    // WFM_User members keep "WFM" in capitals inside their keys, as in
                    // "SelectableWfmEventRemarkName_WFMUserAddedLbl", while the prefix writes
                    // "Wfm". Both spellings must stay exactly as written.
                    case EventRemarksType.WFM_User_Added:
                        return "SelectableWfmEventRemarkName_WFMUserAddedLbl".Localize();
                    case EventRemarksType.WFM_User_Updated:
                        return "SelectableWfmEventRemarkName_WFMUserUpdatedLbl".Localize();
                    case EventRemarksType.WFM_User_Deleted:
                        return "SelectableWfmEventRemarkName_WFMUserDeletedLbl".Localize();
                    case EventRemarksType.MissionTemplate_Added:
                        return "SelectableWfmEventRemarkName_MissionTemplateAddedLbl".Localize();
                    case EventRemarksType.MissionTemplate_Updated:
                        return "SelectableWfmEventRemarkName_MissionTemplateUpdatedLbl".Localize();
                    case EventRemarksType.MissionTemplate_Deleted:
                        return "SelectableWfmEventRemarkName_MissionTemplateDeletedLbl".Localize();
                    case EventRemarksType.MissionList_Assignment_Added:
                        return "SelectableWfmEventRemarkName_MissionListAssignmentAddedLbl".Localize();
                    case EventRemarksType.MissionList_Assignment_Updated:
                        return "SelectableWfmEventRemarkName_MissionListAssignmentUpdatedLbl".Localize();
                    case EventRemarksType.MissionList_Assignment_Deleted:
                        return "SelectableWfmEventRemarkName_MissionListAssignmentDeletedLbl".Localize();
                    case EventRemarksType.Mission_Assignment_Added:
                        return "SelectableWfmEventRemarkName_MissionAssignmentAddedLbl".Localize();
                    case EventRemarksType.Mission_Assignment_Updated:
                        return "SelectableWfmEventRemarkName_MissionAssignmentUpdatedLbl".Localize();
                    case EventRemarksType.Mission_Assignment_Deleted:
                        return "SelectableWfmEventRemarkName_MissionAssignmentDeletedLbl".Localize();
                    // This key follows the same pattern, with every underscore of
                    // User_MissionList_ProgressValue_Updated removed.
                    case EventRemarksType.User_MissionList_ProgressValue_Updated:
                        return "SelectableWfmEventRemarkName_UserMissionListProgressValueUpdatedLbl".Localize();
                    case EventRemarksType.Location_Added:
                        return "SelectableWfmEventRemarkName_LocationAddedLbl".Localize();
                    case EventRemarksType.Location_Updated:
                        return "SelectableWfmEventRemarkName_LocationUpdatedLbl".Localize();
                    case EventRemarksType.Location_Deleted:
                        return "SelectableWfmEventRemarkName_LocationDeletedLbl".Localize();
                    case EventRemarksType.OrderType_Added:
                        // OrderType events are labelled with the "OrderedMission" keys.
                        return "SelectableWfmEventRemarkName_OrderedMissionAddedLbl".Localize();
                    case EventRemarksType.OrderType_Updated:
                        return "SelectableWfmEventRemarkName_OrderedMissionUpdatedLbl".Localize();
                    case EventRemarksType.Question_Order_Added:
                        // Question_Order_Delete maps to the "OrderedQuestionDeleted" key.
                        // Question_Order has no update case, so any other value falls to the
                        // member name.
                        return "SelectableWfmEventRemarkName_OrderedQuestionAddedLbl".Localize();
                    case EventRemarksType.Question_Order_Delete:
                        return "SelectableWfmEventRemarkName_OrderedQuestionDeletedLbl".Localize();
                    // Members without a case here show their raw name as written in the enum,
                    // underscores included, instead of a label.
                    default:
                        return e.ToString();
                }
            }
            else if (e is TaskCategoryEnum taskCategoryEnum)
            {
                // None and AdHoc use generic keys shared with Activity.None and PTXCallType.AdHoc.
                // Meal and Rest have their own keys, separate from the MealStart, MealEnd,
                // RestStart and RestEnd keys of the timesheet branch.
                switch (taskCategoryEnum)
                {
                    case TaskCategoryEnum.None:
                        return "None_Lbl".Localize();
                    case TaskCategoryEnum.AdHoc:
                        return "AdHoc_Lbl".Localize();
                    case TaskCategoryEnum.Meal:
                        return "Meal_Lbl".Localize();
                    case TaskCategoryEnum.Rest:
                        return "Rest_Lbl".Localize();
                    default:
                        return e.ToString();
                }
            }
            else if (e is OrderTypeEnum orderTypeEnum)
            {
                // All four order types use generic keys ending in "_Lbl", and unlisted ones show
                // their member name.
                switch (orderTypeEnum)
                {
                    case OrderTypeEnum.Free:
                        return "Free_Lbl".Localize();
                    case OrderTypeEnum.Random:
                        return "Random_Lbl".Localize();
                    case OrderTypeEnum.Reverse:
                        return "Reverse_Lbl".Localize();
                    case OrderTypeEnum.Straight:
                        return "Straight_Lbl".Localize();
                    default:
                        return e.ToString();
                }
            }

            else if (e is UserTimeSheetActivityEnum userTimeSheetActivityEnum)
            {
                // ClockIn and ClockOut reuse the Activity keys "WfmActivityClockInLbl" and
                // "WfmActivityClockOutLbl", so the timesheet and activity lists always show the
                // same clock texts. The start and end pairs for AdHoc, Meal and Rest use their own
                // "_Lbl" keys.
                switch (userTimeSheetActivityEnum)
                {
                    case UserTimeSheetActivityEnum.ClockIn:
                        return "WfmActivityClockInLbl".Localize();
                    case UserTimeSheetActivityEnum.ClockOut:
                        return "WfmActivityClockOutLbl".Localize();
                    case UserTimeSheetActivityEnum.AdHocStart:
                        return "AdHocStart_Lbl".Localize();
                    case UserTimeSheetActivityEnum.AdHocEnd:
                        return "AdHocEnd_Lbl".Localize();
                    case UserTimeSheetActivityEnum.MealStart:
                        return "MealStart_Lbl".Localize();
                    case UserTimeSheetActivityEnum.MealEnd:
                        return "MealEnd_Lbl".Localize();
                    case UserTimeSheetActivityEnum.RestStart:
                        return "RestStart_Lbl".Localize();
                    case UserTimeSheetActivityEnum.RestEnd:
                        return "RestEnd_Lbl".Localize();
                    default:
                        return e.ToString();
                }

            }
            else if (e is SegmentType segmentType)
            {
                // Only Work and Break have labels; any other segment shows its member name.
                switch (segmentType)
                {
                    case SegmentType.Work:
                        return "Work_Lbl".Localize();
                    case SegmentType.Break:
                        return "Break_Lbl".Localize();
                    default:
                        return e.ToString();
                }
            }
            // Alarm Trigger Type
            else if (e is EnumType enumType)
            {
                // Most keys here repeat the member name with "_Lbl" appended, so QrScan gives
                // "QrScan_Lbl". NoMovemen is the exception: its key is "NoMovement_Lbl", so a
                // search by member name will not find it.
                switch (enumType)
                {
                    case EnumType.NoLocation:
                        return "NoLocation_Lbl".Localize();
                    case EnumType.EmergencyButtonDoublePress:
                        return "EmergencyButtonDoublePress_Lbl".Localize();
                    case EnumType.QrScan:
                        return "QrScan_Lbl".Localize();
                    case EnumType.NfcScan:
                        return "NfcScan_Lbl".Localize();
                    case EnumType.FingerprintScan:
                        return "FingerprintScan_Lbl".Localize();
                    case EnumType.AllowManualDeactivation:
                        return "AllowManualDeactivation_Lbl".Localize();
                    case EnumType.BatteryHighTemperature:
                        return "BatteryHighTemperature_Lbl".Localize();
                    case EnumType.HighSpeed:
                        return "HighSpeed_Lbl".Localize();
                    case EnumType.IAmOkButton:
                        return "IAmOkButton_Lbl".Localize();
                    case EnumType.IsTracking:
                        return "IsTracking_Lbl".Localize();
                    case EnumType.LowBattery:
                        return "LowBattery_Lbl".Localize();
                    case EnumType.NoMovemen:
                        return "NoMovement_Lbl".Localize();
                    case EnumType.NoPttIm:
                        return "NoPttIm_Lbl".Localize();
                    case EnumType.OffLine:
                        return "OffLine_Lbl".Localize();
                    case EnumType.OnScreenButton:
                        return "OnScreenButton_Lbl".Localize();
                    case EnumType.PreAlarmTime:
                        return "PreAlarmTime_Lbl".Localize();
                    case EnumType.TiltsShakenDropped:
                        return "TiltsShakenDropped_Lbl".Localize();
                    case EnumType.WrongPinCode:
                        return "WrongPinCode_Lbl".Localize();
                    default:
                        // Shows the member name, or the number for a value that is not a defined
                        // member, without localization.
                        return e.ToString();
                }
            }
            else
                return e.ToString();
        }
    }
}
