/*
 * Declares a root container with one settable property per named result. Most properties are
 * collections of record types, a few are single objects, and several are plain strings that carry
 * their payload unparsed. The interface holds no logic, so filling and reading these properties is
 * left wholly to implementers and callers, and any of them may be null until set.
 */
using Infrastructure.Common.Interfaces;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IWfmAppSchema
    {
        ICollection<MissionListType> MissionList { get; set; }
        ICollection<MissionTemplateType> MissionTemplates { get; set; }
        ICollection<QuestionType> Question { get; set; }
        ICollection<ReportType> Reports { get; set; }
        ICollection<MissionType> Missions { get; set; }
        ICollection<MissionListAssignmentType> MissionListAssignments { get; set; }
        ICollection<CheckListType> Checklist { get; set; }
        ICollection<DailyUserChecklistType> DailyUserChecklist { get; set; }
        /// <summary>
        /// Same element type as DailyUserChecklist, so items can move between the two lists without
        /// conversion.
        /// </summary>
        ICollection<DailyUserChecklistType> DailyReportChecklist { get; set; }
        ICollection<FacilityType> Facility { get; set; }
        ICollection<SiteType> Site { get; set; }
        ICollection<ClientType> Client { get; set; }
        ICollection<WfmUserType> WfmUsers { get; set; }
        ICollection<BranchType> Branch { get; set; }
        ICollection<AreaType> Area { get; set; }
        ICollection<UserMissionListType> UserMissionList { get; set; }
        ICollection<UserMissionType> UserMission { get; set; }
        /// <summary>
        /// A string, not a record type, so media data reaches callers as raw text that they must
        /// interpret themselves.
        /// </summary>
        string GetMedia { get; set; }
        ICollection<EventType> Events { get; set; }
        string GetEventsSourceObject { get; set; }
        ApiVersionType GetApiVersion { get; set; }
        ConfigrationType WfmConfigrations { get; set; }
        ICollection<ResellerType> Resellers { get; set; }
        /// <summary>
        /// OrganizationsByResellerId and OrganizationsByUserId hold the same element type; only the
        /// property chosen tells which lookup filled it.
        /// </summary>
        ICollection<OrganizationType> OrganizationsByResellerId { get; set; }
        ICollection<SubscriberType> Subscribers { get; set; }
        ICollection<OrganizationType> OrganizationsByUserId { get; set; }
        ICollection<WfmUserStatusCountType> WfmUserStatusCount { get; set; }
        string WfmUserStatusDetails { get; set; }
        string WfmUserHistorySummary { get; set; }
        /// <summary>
        /// Same element type as Resellers; the two are separate properties and this interface does
        /// not keep them in sync.
        /// </summary>
        ICollection<ResellerType> Resellers1 { get; set; }
        string MongoDbSizeDetails { get; set; }
        ICollection<UserActivitySummaryType> UserActivitySummary { get; set; }
        ICollection<AllMissionAssignmentType> AllMissionAssignments { get; set; }
        ICollection<MissionAssignmentType> MissionAssignments { get; set; }
        ICollection<IncidenceType> Incidences { get; set; }
        /// <summary>
        /// UserMission, UserMissionBytoday and UserMissionsByDate all hold UserMissionType, so one
        /// handler can process any of them.
        /// </summary>
        ICollection<UserMissionType> UserMissionBytoday { get; set; }
        ICollection<LocationType> Locations { get; set; }
        ICollection<TagSuggestionsType> TagSuggestions { get; set; }
        ICollection<OrderedMissionType> Ordertypes { get; set; }
        string SendNotification { get; set; }
        ICollection<UserTimeSheetType> UserTimeSheet { get; set; }
        ICollection<LeaveType> LeaveApplications { get; set; }
        ICollection<RequestType> RequestTypes { get; set; }
        LwUserProfileType LwUserProfile { get; set; }
        ICollection<LwTrackingDataType> LwUserTrackingData { get; set; }
        ICollection<OrderedQuestionType> OrderedQuestion { get; set; }
        ICollection<LwUserConfigHistoryType> LwUserConfigHistory { get; set; }
        DashboardData DashBoardData { get; set; }
        ICollection<UserMissionType> UserMissionsByDate { get; set; }
        ICollection<UserLocationType> UserLocations { get; set; }
        ICollection<UserTimeSheetByDayType> UserTimeSheetByDay { get; set; }
    }
}
