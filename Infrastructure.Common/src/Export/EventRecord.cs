/*
 * Flattens one workforce-management event (an IEventType) into a wide set of string, list and
 * byte-array properties that an IReportRecord export can read. The constructor only stores the
 * event, so Init must be awaited before any property is read. Init copies the fields common to
 * every event, then those of the one kind named by EventObjectReturnType, and logs an error when
 * the event's object is not of that kind. Mission and location events also render a map image on
 * one off-screen RadMap and InformationLayer shared by every record, guarded by a static semaphore
 * and torn down by DisposeMap. Report events load attached images and video thumbnails from local
 * media folders, and the first Init across all records encodes the organisation logo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using System.Threading.Tasks;
using System.Windows;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using System.Windows.Media.Imaging;
using Microsoft.WindowsAPICodePack.Shell;
using Infrastructure.Common.Constants;

namespace Infrastructure.Common.Export
{
    /// <summary>
    /// One record per event; it exposes the union of every event kind's fields, and each Init fills
    /// only the group matching its event's return type. The rest keep their initial values: an
    /// empty string or empty list in the first region, null in the second.
    /// </summary>
    public class EventRecord : IReportRecord
    {
        /// <summary>
        /// Shared by all instances and created lazily by the first Init that needs a map, so later
        /// records redraw on the same control instead of building a new one. Only DisposeMap sets
        /// it back to null.
        /// </summary>
        private static RadMap            _mapInMemory;
        /// <summary>
        /// The layer handed to MapHelper.DrawMapAsync when the shared map is first built. It is
        /// cleared together with the map so that a rebuilt map gets a fresh layer.
        /// </summary>
        private static InformationLayer? _layer;
        /// <summary>
        /// This gate serialises all use of the one shared map and layer across every EventRecord.
        /// Each WaitAsync in Init is paired with a Release that runs once the awaited drawing
        /// completes, whether or not it throws.
        /// </summary>
        private static readonly SemaphoreSlim mapLocker = new(1, 1);
        /// <summary>
        /// The event being flattened. It is read only inside Init.
        /// </summary>
        private readonly        IEventType _sourceEvent;

        #region IEventType union

        /// <summary>
        /// Creator and submitter text of the event's inner object. Several cases assign these from
        /// a ?.Name or SubmittedBy chain, so they can end up null. Init then replaces a null
        /// ObjCreatedBy with a fixed text, but ObjSubmittedBy stays null.
        /// </summary>
        public       string                        ObjCreatedAt     { get; set; } = string.Empty;
        public       string                        ObjCreatedBy     { get; set; } = string.Empty;
        public       string                        ObjSubmittedBy   { get; set; } = string.Empty;
        public       string                        MissionName      { get; set; } = string.Empty;
        public       string                        MissionActivity  { get; set; } = string.Empty;
        public       string                        MissionId        { get; set; } = string.Empty;
        public       string                        MissionDescription { get; set; } = string.Empty;
        public       string                        MissionCheckList { get; set; } = string.Empty;
        public       string                        MissionMapCenterLocation { get; set; } = string.Empty;
        /// <summary>
        /// Built up by Init as one "(latitude, longitude)" line per mission location, each ending
        /// in a newline.
        /// </summary>
        public       string                        MissionLocation  { get; set; } = string.Empty;
        public       string                        CheckListName    { get; set; } = string.Empty;
        public       List<IQuestionType>           Question         { get; set; } = new List<IQuestionType>();
        public       string                        QuestionName     { get; set; } = string.Empty;
        public       string                        QuestionType     { get; set; } = string.Empty;
        public       string                        QuestionExAns    { get; set; } = string.Empty;
        public       string                        QuestionOption   { get; set; } = string.Empty;
        public       string                        MissionListName  { get; set; } = string.Empty;
        public       string                        MissionListDescription { get; set; } = string.Empty;
        public       string                        MissionListMissions { get; set; } = string.Empty;
        public       string                        ReportName       { get; set; } = string.Empty;
        public       string                        ReportType       { get; set; } = string.Empty;
        public       string                        ReportPriority   { get; set; } = string.Empty;
        public       string                        ReportText       { get; set; } = string.Empty;
        /// <summary>
        /// QrList and QrMatchList are filled in step, so index i of the match list describes code
        /// i. NfcList and NfcMatchList follow the same rule.
        /// </summary>
        public       List<string>                  QrList           { get; set; } = new List<string>();
        public       List<string>                  QrMatchList      { get; set; } = new List<string>();
        public       string                        ReportLocation   { get; set; } = string.Empty;
        public       string                        AudioName        { get; set; } = string.Empty;
        public       List<string>                  NfcList          { get; set; } = new List<string>();
        public       List<string>                  NfcMatchList     { get; set; } = new List<string>();
        public       string                        NfcParentId      { get; set; } = string.Empty;
        /// <summary>
        /// Raw file bytes of each JPEG attachment found on disk. Videos holds a PNG thumbnail per
        /// MP4 attachment, not the video itself.
        /// </summary>
        public       List<byte[]>                  Images           { get; set; } = new List<byte[]>();
        public       List<byte[]>                  Videos           { get; set; } = new List<byte[]>();
        public       string                        UserClockName    { get; set; } = string.Empty;
        public       string                        UserClockType    { get; set; } = string.Empty;
        public       string                        UserClockPriority { get; set; } = string.Empty;
        public       string                        UserClockText    { get; set; } = string.Empty;
        public       string                        UserClockLocation { get; set; } = string.Empty;
        public       string                        UserMissionListName { get; set; } = string.Empty;
        public       string                        UserMissionListStartTime { get; set; } = string.Empty;
        public       string                        UserMissionListMissions { get; set; } = string.Empty;
        public       string                        UserName         { get; set; } = string.Empty;
        public       string                        UserAdmin        { get; set; } = string.Empty;
        public       string                        UserOrgId        { get; set; } = string.Empty;
        public       string                        BreakName        { get; set; } = string.Empty;
        public       string                        BreakType        { get; set; } = string.Empty;
        public       string                        BreakPriority    { get; set; } = string.Empty;
        public       string                        BreakDataText    { get; set; } = string.Empty;
        public       string                        BreakDataCreateAt { get; set; } = string.Empty;
        public       string                        BreakLocation    { get; set; } = string.Empty;
        public       string                        StartEndMissionListName { get; set; } = string.Empty;
        public       string                        StartEndMissionListType { get; set; } = string.Empty;
        public       string                        StartEndMissionListPriority { get; set; } = string.Empty;
        public       string                        StartEndMissionListDataText { get; set; } = string.Empty;
        public       string                        StartEndMissionListLocation { get; set; } = string.Empty;
        public       List<ChecklistOutputPair>     CheckListAns     { get; set; } = new List<ChecklistOutputPair>();
        public       string                        DailyUserId      { get; set; } = string.Empty;
        public       string                        DailyUserMission { get; set; } = string.Empty;
        public       string                        UserMissionName  { get; set; } = string.Empty;
        public       string                        UserMissionActivity { get; set; } = string.Empty;
        public       string                        UserMissionStatus { get; set; } = string.Empty;
        public       string                        UserMissionUserName { get; set; } = string.Empty;
        public       string                        UserMissionStartTime { get; set; } = string.Empty;
        public       string                        UserMissionEndTime { get; set; } = string.Empty;
        public       string                        MissionListAssignmentName { get; set; } = string.Empty;
        public       string                        MissionListAssignmentMissionList { get; set; } = string.Empty;
        public       string                        MissionListAssignmentUsers { get; set; } = string.Empty;
        public       string                        Location         { get; set; } = string.Empty;
        public       string                        LocationName     { get; set; } = string.Empty;
        public       string                        LocationDescription { get; set; } = string.Empty;
        public       string                        LocationText     { get; set; } = string.Empty;


        #endregion

        /// <summary>
        /// Only stores the event and does no work. Every derived property stays at its initial
        /// value until Init has been awaited.
        /// </summary>
        public EventRecord(IEventType eventRecord)
        {
            _sourceEvent = eventRecord;
        }

        /// <summary>
        /// Tears down the shared map so the next Init that needs one builds a new map and layer. It
        /// takes the same gate as Init, so it waits until any drawing in progress has released it.
        /// </summary>
        public static async Task DisposeMap()
        {
            await mapLocker.WaitAsync();
            if (_mapInMemory != null)
            {
                // RadMap is a WPF control, so the disposal and the clearing of both static
                // references are handed to the UI thread through OnUiThread rather than run on the
                // caller's thread.
                ThreadAwareBindableBase.OnUiThread
                (
                    () =>
                    {
                        _mapInMemory?.Dispose();
                        _layer      =  null;
                        _mapInMemory = null;
                    }
                );
            }

            mapLocker.Release();
        }
        
        /// <summary>
        /// Fills this record from the event. It must be awaited, because the map drawing and the
        /// media loading finish asynchronously, and reading properties before it completes shows
        /// partial data.
        /// </summary>
        public async Task Init()
        {
            // This switch has only a default label, so its body runs for every return type,
            // including null. The inner switch is the one that actually selects a case.
            switch (_sourceEvent.EventObjectReturnType)
            {
                default:

                    // These common fields are set for every event kind. ReportCreateTime is the
                    // moment of this call, not a value taken from the event.
                    EventType      = _sourceEvent.EventObjectReturnType?.ToString();
                    EventRemark    = _sourceEvent.EventRemarks.FriendlyString();
                    ReportCreateTime = DateTime.Now.ToString(UIElements.DateTimeStringFormat);
                    EventSubmittedBy = _sourceEvent.CreatedUser?.Name;
                    EventCreatedAt = _sourceEvent.CreatedAt?.ToString(UIElements.DateTimeStringFormat);

                    switch (_sourceEvent.EventObjectReturnType)
                    {
                        case EventObjectReturnType.MissionType:

                            // In every case, the pattern check guards against an event whose
                            // object does not match its declared return type. The non-matching
                            // path logs and leaves the case-specific fields at their initial
                            // values.
                            if (_sourceEvent.EventObject is IMissionType mission)
                            {
                                MissionName        = mission.Name ?? string.Empty;
                                MissionDescription = mission.Description ?? string.Empty;
                                MissionActivity    = mission.Activity?.ToString() ?? string.Empty;
                                ObjCreatedAt       = mission.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                // MissionId doubles as QrId and, when NFC codes exist, as
                                // NfcParentId, so the QR and NFC tables of the export are keyed by
                                // the mission.
                                MissionId          = mission.Id?.ToString();
                                MissionCheckList   = mission.Checklist?.Name ?? string.Empty;
                                ObjCreatedBy        = mission.CreatedUser?.Name;

                                if (mission.Checklist?.Questions != null)
                                {
                                    Question.AddRange(mission.Checklist.Questions);
                                }

                                QrId = MissionId;

                                // Mission QR codes carry no scan result, so each one is paired
                                // with the fixed text "Match". This keeps QrList and QrMatchList
                                // the same length.
                                foreach (var qrCode in mission.PrQrCodeCollection)
                                {
                                    QrList.Add(qrCode);
                                    QrMatchList.Add("Match");
                                }

                                if (mission?.NfcCollection.Count > 0)
                                {
                                    NfcParentId = MissionId;
                                }

                                foreach (var nfcCode in mission?.NfcCollection)
                                {
                                    NfcList.Add(nfcCode);
                                    NfcMatchList.Add("Match");
                                }

                                // Appends one line per point. For example, points (1, 2) and (3,
                                // 4) give "(1, 2)\n(3, 4)\n".
                                foreach (var missionLocation in mission.Location)
                                {
                                    MissionLocation =
                                        $"{MissionLocation}({missionLocation.Latitude}, {missionLocation.Longitude})\n";
                                }

                                // A map image is drawn only when the mission has at least one
                                // location in LocationCollection. Without one,
                                // MissionLocationImage, LocationLink and MissionMapCenterLocation
                                // stay null.
                                if (mission.LocationCollection.Any())
                                {
                                    // Takes the gate before touching the shared map, and the
                                    // finally releases it even if drawing throws. Without the
                                    // gate, two records could draw on the same map at once and
                                    // read each other's centre.
                                    await mapLocker.WaitAsync();
                                    try
                                    {
                                    // Dispatcher.Invoke runs the async lambda on the UI thread and
                                    // returns the Task it starts. Awaiting that Task keeps the
                                    // gate held until the drawing and the centre reads have
                                    // finished, not merely until the lambda first yields.
                                    await (Application.Current.Dispatcher.Invoke(async () =>
                                    {
                                        _layer ??= new InformationLayer();
                                        // The map is built once at 1900 by 710 and then reused.
                                        // Each record only redraws its own locations on it.
                                        _mapInMemory ??= await MapHelper.DrawMapAsync(new Size(1900, 710), _layer);
                                        MissionLocationImage  = await MapHelper.DrawLocationsAsync(_mapInMemory, mission.LocationCollection);
                                        // The centre is read after DrawLocationsAsync, so the link
                                        // and the centre text reflect the map as positioned for
                                        // this mission's locations. The link places the latitude
                                        // and longitude at zoom level 15.
                                        LocationLink          = $"https://www.google.com/maps/@{_mapInMemory.Center.Latitude},{_mapInMemory.Center.Longitude},15z";
                                        MissionMapCenterLocation = $"({_mapInMemory.Center.Latitude}, {_mapInMemory.Center.Longitude})";

                                    }));
                                    }
                                    finally
                                    {
                                        mapLocker.Release();
                                    }
                                }
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.CheckListType:

                            if (_sourceEvent.EventObject is ICheckListType checkList)
                            {
                                // The Id is turned into a string without a null-conditional
                                // operator, unlike the other cases.
                                CheckListId = checkList.Id.ToString();
                                CheckListName = checkList.Name ?? string.Empty;
                                ObjCreatedAt  = checkList.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                ObjCreatedBy   = checkList.CreatedUser?.Name;

                                // This break leaves the CheckListType case, not a loop. A
                                // checklist without questions gets its name and creator fields but
                                // an empty Question list.
                                if(checkList.Questions == null) break;
                                Question.AddRange(checkList.Questions);
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.QuestionType:
                            if (_sourceEvent.EventObject is IQuestionType question)
                            {
                                QuestionName      = question.Question ?? string.Empty;
                                ObjCreatedAt        = question.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                ObjCreatedBy         = question.CreatedUser?.Name;

                                // Each option is appended with a trailing newline. For example,
                                // options ["A", "B"] give "A\nB\n". Expected answers below are
                                // joined the same way.
                                if (question.Options != null)
                                {
                                    foreach (var option in question.Options)
                                    {
                                        QuestionOption += option + "\n";
                                    }
                                }

                                if (question.ExpectedAns != null)
                                {
                                    foreach (var ans in question.ExpectedAns)
                                    {
                                        QuestionExAns += ans + "\n";
                                    }
                                }

                                QuestionType = question.QuestionsType?.ToString();
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.MissionListType:

                            if (_sourceEvent.EventObject is IMissionListType missionList)
                            {
                                ObjCreatedAt         = missionList.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                MissionListName        = missionList.Name ?? string.Empty;
                                MissionListDescription = missionList.Description ?? string.Empty;
                                ObjCreatedBy         = missionList.CreatedUser?.Name;

                                // With no missions, the case ends here and MissionListMissions
                                // stays empty.
                                if (missionList.Missions == null) break;
                                // Enumerates a copy of the mission collection, so the loop walks a
                                // snapshot rather than the source collection. Each name is added
                                // as one line.
                                foreach (var listedMission in new List<IMissionType>(missionList.Missions))
                                {
                                    MissionListMissions = MissionListMissions + listedMission.Name + "\n";
                                }
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.MissionListAssignmentType:

                            if (_sourceEvent.EventObject is IMissionListAssignmentType missionListAssignment)
                            {
                                ObjCreatedAt         = missionListAssignment.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                MissionListAssignmentName = missionListAssignment.MissionList?.Name ?? string.Empty;
                                // MissionListAssignmentUsers starts as an empty string, so it
                                // becomes one name per line. MissionListAssignmentMissionList is
                                // not assigned in this case.
                                foreach (var user in missionListAssignment.Users)
                                {
                                    MissionListAssignmentUsers = MissionListAssignmentUsers + user.Name + "\n";
                                }

                                ObjCreatedBy = missionListAssignment.CreatedUser?.Name;
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.MissionAssignmentType:

                            if (_sourceEvent.EventObject is IMissionAssignmentType missionAssignment)
                            {
                                ObjCreatedAt = missionAssignment.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                ObjCreatedBy  = missionAssignment.CreatedUser?.Name;

                                // These properties start as null. The user loop still works,
                                // because C# string concatenation treats null as empty: users
                                // "Ann" and "Bo" give "Ann\nBo\n". With null Users, the loop runs
                                // over an empty list and MissionAssignmentUsers stays null.
                                MissionAssignmentName = missionAssignment.Mission?.Name;
                                MissionAssignmentActivity = missionAssignment.Mission?.Activity?.ToString();
                                MissionAssignmentPriority = missionAssignment.Priority?.ToString();
                                MissionAssignmentStartTime = missionAssignment.StartTime?.ToString();
                                MissionAssignmentEndTime = missionAssignment.EndTime?.ToString();
                                foreach (var user in missionAssignment.Users??new List<WfmUserType>())
                                {
                                    MissionAssignmentUsers = MissionAssignmentUsers + user.Name + "\n";
                                }
                            }

                            break;

                        case EventObjectReturnType.ReportType:


                            if (_sourceEvent.EventObject is IReportType report)
                            {
                                // Used below to pick between the activity-specific field groups
                                // and the generic report fields.
                                var reportMission = report.Usermission?.Mission;

                                ReportId = report.Id?.ToString();
                                ObjSubmittedBy = report.SubmittedBy;
                                ObjCreatedAt = report.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                // A report's QR and NFC tables are keyed by the report id. Each
                                // entry's match column takes the scan status reported for that
                                // code.
                                QrId = report.Id?.ToString();

                                foreach (var qr in report.QrDetail)
                                {
                                    QrList.Add(qr?.QrCode);
                                    QrMatchList.Add(qr?.QrStatus.ToString());
                                }

                                // NfcParentId is set only when at least one NFC detail exists, so
                                // an empty NFC section has no parent id.
                                if (report != null && report.NfcDetail.Count > 0)
                                {
                                    NfcParentId = report.Id?.ToString();
                                }


                                foreach (var nfc in report?.NfcDetail)
                                {
                                    NfcList.Add(nfc?.NfcCode);
                                    NfcMatchList.Add(nfc?.NfcStatus.ToString());
                                }

                                if (report.Media.Count > 0)
                                {
                                    // The media loading is awaited, so Images, Videos and
                                    // AudioName are complete when Init returns.
                                    await AddImages(report.Media);
                                }

                                // When the report belongs to a mission, the mission's creator
                                // replaces ObjCreatedBy. The mission's activity then chooses which
                                // field group receives the report's name, priority, text and
                                // location.
                                if (reportMission != null)
                                {
                                    ObjCreatedBy = reportMission.CreatedUser?.Name;
                                    // This break ends the whole ReportType case. A report whose
                                    // mission has no activity fills none of the activity groups
                                    // and none of the generic report fields below.
                                    if (reportMission.Activity == null) break;
                                    switch (reportMission.Activity)
                                    {
                                        case Activity.BreakEnd:
                                        case Activity.BreakStart:
                                            BreakName = report.Name ?? string.Empty;
                                            BreakType = reportMission.Activity.ToString();
                                            BreakDataText = report.TextData ?? string.Empty;
                                            BreakPriority = report.Priority?.ToString();
                                            BreakDataCreateAt = report.CreatedAt?.ToString(UIElements.DateTimeStringFormat);

                                            // Break reports list every location point, one line
                                            // each, while the link uses only the first point. For
                                            // example, points (1, 2) and (3, 4) give "(1, 2)\n(3,
                                            // 4)\n" with a link on (1, 2).
                                            foreach (var breakLocation in report.Location)
                                            {
                                                BreakLocation = $"{BreakLocation}({breakLocation.Latitude}, {breakLocation.Longitude})\n";
                                            }

                                            if (report.Location.Count > 0)
                                            {
                                                LocationLink = $"https://www.google.com/maps/@{report.Location.ElementAt(0).Latitude},{report.Location.ElementAt(0).Longitude},15z";
                                            }
                                            break;


                                        case Activity.ClockIn:
                                        case Activity.ClockOut:
                                            UserClockName = report.Name ?? string.Empty;
                                            UserClockPriority = report.Priority?.ToString();
                                            UserClockText = report.TextData ?? string.Empty;
                                            UserClockType = reportMission.Activity.ToString();
                                            // Here break leaves only the inner activity switch, so
                                            // the outer break after the switch still ends the
                                            // case. Clock reports use only the first location
                                            // point, written longitude first.
                                            if (report.Location == null || report.Location.Count <= 0) break;
                                            UserClockLocation = "(" + report.Location.ElementAt(0).Longitude + ", " +
                                                                report.Location.ElementAt(0).Latitude + ")";
                                            LocationLink = $"https://www.google.com/maps/@{report.Location.ElementAt(0).Latitude},{report.Location.ElementAt(0).Longitude},15z";

                                            break;

                                        case Activity.StartMissionlist:
                                        case Activity.EndMissionlist:
                                            StartEndMissionListName = report.Name ?? string.Empty;
                                            StartEndMissionListPriority = report.Priority?.ToString() ?? string.Empty;
                                            StartEndMissionListType = reportMission.Activity.ToString();
                                            StartEndMissionListDataText = report.TextData ?? string.Empty;

                                            if (report.Location == null || report.Location.Count <= 0) break;
                                                StartEndMissionListLocation = "(" +
                                                                          report.Location.ElementAt(0).Longitude +
                                                                          ", " +
                                                                          report.Location.ElementAt(0).Latitude + ")";
                                                LocationLink = $"https://www.google.com/maps/@{report.Location.ElementAt(0).Latitude},{report.Location.ElementAt(0).Longitude},15z";
                                            break;

                                        // Any other activity fills the same generic report fields
                                        // used for reports without a mission.
                                        default:
                                            ReportName = report.Name ?? string.Empty;
                                            ReportPriority = report.Priority?.ToString() ?? string.Empty;
                                            ReportType = report.ReportsType;
                                            ReportText = report.TextData ?? string.Empty;

                                            if (report.Location == null || report.Location.Count <= 0) break;
                                            ReportLocation = "(" + report.Location.ElementAt(0).Longitude +
                                                             ", " + report.Location.ElementAt(0).Latitude + ")";
                                            LocationLink = $"https://www.google.com/maps/@{report.Location.ElementAt(0).Latitude},{report.Location.ElementAt(0).Longitude},15z";
                                            break;

                                    }
                                    // Ends the ReportType case after the activity switch. As a
                                    // result, the generic assignments that follow run only when
                                    // the report has no user mission or that mission is null.
                                    break;
                                }

                                // These generic assignments apply to reports not tied to a
                                // mission. Here the report's own creator is used for ObjCreatedBy.
                                ObjCreatedBy = report.CreatedUser?.Name;
                                ReportName = report.Name ?? string.Empty;
                                ReportPriority = report.Priority?.ToString()??string.Empty;
                                ReportType = report.ReportsType ?? string.Empty;
                                ReportText = report.TextData ?? string.Empty;
                                ObjCreatedAt = report.CreatedAt?.ToString(UIElements.DateTimeStringFormat);



                                // Without location points the case ends here, leaving
                                // ReportLocation empty and LocationLink null.
                                if (report.Location == null || report.Location.Count <= 0)
                                {
                                    break;
                                }

                                ReportLocation  = "(" + report.Location.ElementAt(0).Longitude +
                                                   ", " + report.Location.ElementAt(0).Latitude + ")";
                                LocationLink = $"https://www.google.com/maps/@{report.Location.ElementAt(0).Latitude},{report.Location.ElementAt(0).Longitude},15z";
                                break;
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.UserMissionListType:

                            if (_sourceEvent.EventObject is IUserMissionListType userMissionList)
                            {
                                UserMissionListName = userMissionList.MissionList?.Name??string.Empty;
                                UserMissionListStartTime = userMissionList.StartTime?.ToString();
                                ObjCreatedBy = userMissionList.CreatedUser?.Name;
                                ObjSubmittedBy = userMissionList.SubmittedBy;
                                if (userMissionList.Missions != null)
                                {
                                    // Copies the mission collection before enumerating it, as in
                                    // the MissionListType case. Each mission name becomes one
                                    // line.
                                    foreach (var listedMission in new List<IMissionType>(userMissionList.Missions))
                                    {
                                        UserMissionListMissions = UserMissionListMissions + listedMission.Name + "\n";
                                    }
                                }

                                ObjCreatedAt  = userMissionList.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.WFMUserType:

                            // A user record sets no ObjCreatedBy, so that field keeps its
                            // empty-string initial value. The null fallback at the end of Init
                            // therefore does not apply to it.
                            if (_sourceEvent.EventObject is IWfmUserType wfmUser)
                            {
                                UserName       = wfmUser.Name ?? string.Empty;
                                UserAdmin      = wfmUser.IsAdmin?.ToString();
                                UserOrgId      = wfmUser.OrgId?.ToString();
                                ObjCreatedAt     = wfmUser.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }



                            break;

                        case EventObjectReturnType.DailyUserCheckListType:

                            if (_sourceEvent.EventObject is IDailyUserChecklistType dailyUserCheckListType)
                            {
                                ObjCreatedAt = dailyUserCheckListType.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                DailyUserId = dailyUserCheckListType.Id?.ToString();
                                DailyUserMission = dailyUserCheckListType.UserMission?.Mission?.Name;
                                ObjCreatedBy = dailyUserCheckListType.CreatedUser?.Name;
                                ObjSubmittedBy = dailyUserCheckListType.SubmittedBy;
                                // Without checklist answers the case ends here, with CheckListAns
                                // empty.
                                if (dailyUserCheckListType.ChecklistAnswer==null)break;
                                CheckListAns.AddRange(dailyUserCheckListType.ChecklistAnswer);
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.UserMissionType:
                            if (_sourceEvent.EventObject is IUserMissionType userMission)
                            {
                                ObjCreatedAt = userMission.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                UserMissionName   = userMission.Mission?.Name;
                                UserMissionActivity = userMission.Mission?.Activity?.ToString();
                                UserMissionStatus = userMission.MissionStatus?.ToString();
                                UserMissionUserName = userMission.User?.Name;
                                UserMissionStartTime = userMission.StartTime?.ToString();
                                UserMissionEndTime = userMission.EndTime?.ToString();
                                ObjCreatedBy  = userMission.CreatedUser?.Name;
                                ObjSubmittedBy = userMission.SubmittedBy;
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject", "Init");
                            }

                            break;

                        case EventObjectReturnType.LocationType:
                            if (_sourceEvent.EventObject is ILocationType location)
                            {
                                // A location event without points is logged and skipped entirely,
                                // so none of its fields are set and no map is drawn.
                                if (location.Location == null || !location.Location.Any())
                                {
                                    LoggerHelper.Error("EventObjectReturnType doesn't match EventObject, or empty location data", "Init");
                                    break;
                                }
                                
                                ObjCreatedAt   = location.CreatedAt?.ToString(UIElements.DateTimeStringFormat);
                                LocationName   = location.Name ?? string.Empty;
                                LocationDescription = location.Description ?? string.Empty;
                                // The link and the "(longitude, latitude)" text both use the first
                                // point only.
                                LocationLink = location.Location?.Any() == true ? $"https://www.google.com/maps/@{location.Location.ElementAt(0).Latitude},{location.Location.ElementAt(0).Longitude},15z" : string.Empty;
                                LocationText = location.Location?.Any() != true ? string.Empty : "(" + location.Location.ElementAt(0).Longitude +
                                    ", " + location.Location.ElementAt(0).Latitude + ")";
                                ObjCreatedBy = location.CreatedUser?.Name;

                                // Draws on the shared map under the same gate and UI-thread
                                // pattern as the mission case. The returned Task is awaited so the
                                // gate is released only after LocationImage has been set.
                                await mapLocker.WaitAsync();
                                try
                                {
                                await Application.Current.Dispatcher.Invoke(async () =>
                                {
                                    _layer ??= new InformationLayer();
                                    _mapInMemory ??= await MapHelper.DrawMapAsync(new Size(1900, 710), _layer);
                                    LocationImage = await MapHelper.DrawLocationAsync(_mapInMemory, location);
                                });
                                }
                                finally
                                {
                                    mapLocker.Release();
                                }
                            }
                            else
                            {
                                LoggerHelper.Error("EventObjectReturnType doesn't match EventObject, or empty location data", "Init");
                            }

                            break;
                    }

                    break;
            }

            // Covers cases whose creator lookup ended in null, such as a missing CreatedUser. A
            // field still at its empty-string initial value is left as it is.
            ObjCreatedBy ??= "Not Supported";

            // Only the first record to reach this point across all instances sees a zero counter,
            // raises it to 1 and encodes the logo. Records initialised later leave
            // OrganizationImage null, and nothing shown resets the counter.
            if (Interlocked.Read(ref OrganizationImageCounter) == 0)
            {
                Interlocked.Increment(ref OrganizationImageCounter);
                OrganizationLogo();
            }
        }

        /// <summary>
        /// Produces OrganizationImage as PNG bytes from the "MTIconBitmap" application resource. It
        /// does so only when that resource holds a Uri that differs from the application's built-in
        /// icon; otherwise OrganizationImage is left unset.
        /// </summary>
        private void OrganizationLogo()
        {
            if (new Uri("pack://application:,,,/Images/GalteTro_icon.ico") is {} uri &&
                (Uri)Application.Current.Resources["MTIconBitmap"] is {} logoLink && !logoLink.Equals(uri))
            {
                // The logo is re-encoded as PNG whatever format its Uri points to, so the export
                // always receives PNG bytes.
                BitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(logoLink));
                using var stream = new MemoryStream();
                encoder.Save(stream);
                OrganizationImage = stream.ToArray();
            }
        }

        /// <summary>
        /// Walks the report's media in order and sorts each item by its MediaType text, which is
        /// compared against the enum member names. JPEG files are read into Images and MP4 files
        /// become PNG thumbnails in Videos. Every item's name, whatever its type, is appended to
        /// AudioName.
        /// </summary>
        private async Task AddImages(ICollection<MediaReportOutputPair> media)
        {
            for (int i = 0; i < media.Count; i++)
            {
                if (media.ElementAt(i).MediaType == MediaType.imageJpeg.ToString())
                {
                    // Attachments are looked up by name in the local image folder. A file missing
                    // on disk is logged and skipped, so Images can hold fewer entries than the
                    // report has images.
                    var imagePath = Path.Combine(AccessControlHelper.GetLocalFolder(MediaFolder.WfmImageFiles.ToString()), media.ElementAt(i).Name);
                    if (File.Exists(imagePath))
                    {
                        using var fs = File.Open(imagePath, FileMode.Open);
                        byte[] imageBytes = new byte[fs.Length];
                        // The buffer is sized to the whole file and filled in a single read, so
                        // the file is not read in chunks here.
                        await fs.ReadAsync(imageBytes, 0, (int)fs.Length);
                        Images.Add(imageBytes);
                    }
                    else
                    {
                        LoggerHelper.Error("image file not found", nameof(AddImages));
                    }
                }

                if (media.ElementAt(i).MediaType == MediaType.videoMp4.ToString())
                {
                    var videoPath = Path.Combine(AccessControlHelper.GetLocalFolder(MediaFolder.WfmVideoFiles.ToString()), media.ElementAt(i).Name);
                    if (File.Exists(videoPath))
                    {
                        // Only a large thumbnail taken through the Windows Shell is kept, not the
                        // video content. It is saved as PNG into the Videos list.
                        var bitmap = ShellFile.FromFilePath(videoPath).Thumbnail.LargeBitmap;
                        using (MemoryStream memory = new MemoryStream())
                        {
                            bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                            Videos.Add(memory.ToArray());
                        }
                    }
                    else
                    {
                        LoggerHelper.Error("video file not found", nameof(AddImages));
                    }
                }

                // Runs for every media item, so AudioName ends up listing all attachment names one
                // per line. For example, "a.jpg" and "b.mp4" give "a.jpg\nb.mp4\n".
                AudioName = AudioName + media.ElementAt(i).Name + "\n";
            }
        }

        #region IEventType union

        /// <summary>
        /// Properties in this region have no initializer, so any that Init does not assign stay
        /// null.
        /// </summary>
        public byte[] OrganizationImage { get; set; }
        public string EventType { get; set; }
        public string EventCreatedAt { get; set; }
        public string EventRemark { get; set; }
        public string ReportCreateTime { get; set; }
        public string EventSubmittedBy { get; set; }
        public byte[] MissionLocationImage { get; set; }
        public string CheckListId { get; set; }
        public string MissionAssignmentName { get; set; }
        public string MissionAssignmentActivity { get; set; }
        public string MissionAssignmentPriority { get; set; }
        public string MissionAssignmentStartTime { get; set; }
        public string MissionAssignmentEndTime { get; set; }
        public string MissionAssignmentUsers { get; set; }
        public string ReportId { get; set; }
        public string QrId { get; set; }
        public string LocationLink { get; set; }
        public byte[] LocationImage { get; set; }
        /// <summary>
        /// A process-wide flag read and raised through Interlocked in Init. Once it is non-zero, no
        /// further record encodes the organisation logo.
        /// </summary>
        public static long OrganizationImageCounter;

        #endregion
    }

}
