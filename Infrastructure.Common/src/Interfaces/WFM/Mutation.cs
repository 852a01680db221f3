/*
 * Carries mutation results as settable properties with no logic of their own, so each value is
 * whatever is assigned to it and stays null until then. Many mutations share one result type: the
 * clock-in, clock-out and break actions come back as ReportType like the report mutations, and
 * both login mutations return UserLoginOutputType. Many entities have Add, Update, Delete and
 * Softdelete members, but several have only some of them.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Mutation results; each member matches one field of MutationQueryBuilder.
    /// </summary>
    public class Mutation : IMutation
    {
        /// <summary>
        /// The first twenty-four members form eight groups of Add, Update and Delete, one group per
        /// entity; the matching Softdelete member for each group appears further down.
        /// </summary>
        public MissionListType AddMissionList { get; set; }
        public MissionListType UpdateMissionList { get; set; }
        public MissionListType DeleteMissionList { get; set; }
        public MissionTemplateType AddMissionTemplate { get; set; }
        public MissionTemplateType UpdateMissionTemplate { get; set; }
        public MissionTemplateType DeleteMissionTemplate { get; set; }
        public QuestionType AddQuestion { get; set; }
        public QuestionType UpdateQuestion { get; set; }
        public QuestionType DeleteQuestion { get; set; }
        public ReportType AddReport { get; set; }
        public ReportType UpdateReport { get; set; }
        public ReportType DeleteReport { get; set; }
        public MissionType AddMission { get; set; }
        public MissionType UpdateMission { get; set; }
        public MissionType DeleteMission { get; set; }
        public MissionListAssignmentType AddMissionListAssignment { get; set; }
        public MissionListAssignmentType UpdateMissionListAssignment { get; set; }
        public MissionListAssignmentType DeleteMissionListAssignment { get; set; }
        public CheckListType AddCheckList { get; set; }
        public CheckListType UpdateCheckList { get; set; }
        public CheckListType DeleteCheckList { get; set; }
        public DailyUserChecklistType AddDailyUserChecklist { get; set; }
        public DailyUserChecklistType UpdateDailyUserChecklist { get; set; }
        public DailyUserChecklistType DeleteDailyUserChecklist { get; set; }
        /// <summary>
        /// DailyReportChecklist has only an Add member, and its result type spells CheckList with a
        /// capital L, unlike the name here.
        /// </summary>
        public DailyReportCheckListType AddDailyReportChecklist { get; set; }
        /// <summary>
        /// WfmUser has an update result and two delete results, by id and by user id, but no add
        /// result here.
        /// </summary>
        public WfmUserType UpdateWfmUser { get; set; }
        public WfmUserType DeleteWfmUserbyId { get; set; }
        public WfmUserType DeleteWfmUserbyUserId { get; set; }
        /// <summary>
        /// WfmUserLogin and LoginWithImsi both use UserLoginOutputType, so the value is read from
        /// the property that matches the mutation sent.
        /// </summary>
        public UserLoginOutputType WfmUserLogin { get; set; }
        public RefreshTokenOutputType RefreshToken { get; set; }
        /// <summary>
        /// Unlike most members, this is a collection of WfmUserType rather than a single result.
        /// </summary>
        public System.Collections.Generic.ICollection<WfmUserType> MongoUserMapwithOracle { get; set; }
        public UserLoginOutputType LoginWithImsi { get; set; }
        public UserMissionListType UpdateUserMissionList { get; set; }
        public UserMissionListType StartMissionList { get; set; }
        public UserMissionListType EndMissionList { get; set; }
        /// <summary>
        /// The clock and break actions return ReportType, the same type as the report mutations
        /// above.
        /// </summary>
        public ReportType UserClockIn { get; set; }
        public ReportType UserClockOut { get; set; }
        public ReportType UserBreakStart { get; set; }
        public ReportType UserBreakEnd { get; set; }
        public UserMissionType UpdateUserMission { get; set; }
        public UserMissionType DeleteUserMission { get; set; }
        /// <summary>
        /// Start and end share UserMissionType with update and delete, so one
        /// UserMissionTypeQueryBuilder selection serves all of them.
        /// </summary>
        public UserMissionType StartUserMission { get; set; }
        public UserMissionType EndUserMission { get; set; }
        public ApiVersionType AddApiVersion { get; set; }
        /// <summary>
        /// This is a collection of CleanupDetailType rather than a single object, and the builder's
        /// field name MongoCleanup matches this property exactly, capital letter included.
        /// </summary>
        public System.Collections.Generic.ICollection<CleanupDetailType> MongoCleanup { get; set; }
        public UserMissionType SoftdeleteUserMission { get; set; }
        public UserMissionListType SoftdeleteUserMissionList { get; set; }
        /// <summary>
        /// The builder's field names end in a capital ID, softdeleteWfmUserbyID and
        /// softdeleteWfmUserbyUserID, so they differ in case from these two properties.
        /// </summary>
        public WfmUserType SoftdeleteWfmUserbyId { get; set; }
        public WfmUserType SoftdeleteWfmUserbyUserId { get; set; }
        public DailyUserChecklistType SoftdeleteDailyUserChecklist { get; set; }
        public CheckListType SoftdeleteCheckList { get; set; }
        public MissionListAssignmentType SoftdeleteMissionListAssignment { get; set; }
        public MissionType SoftdeleteMission { get; set; }
        public ReportType SoftdeleteReport { get; set; }
        public MissionTemplateType SoftdeleteMissionTemplate { get; set; }
        public QuestionType SoftdeleteQuestion { get; set; }
        public MissionListType SoftdeleteMissionList { get; set; }
        /// <summary>
        /// Add, update and single delete share IncidenceTypesOutputPair, while DeleteIncidence
        /// alone returns IncidenceType.
        /// </summary>
        public IncidenceTypesOutputPair AddSingleIncidence { get; set; }
        public IncidenceTypesOutputPair UpdateSingleIncidence { get; set; }
        public IncidenceType DeleteIncidence { get; set; }
        public IncidenceTypesOutputPair DeleteSingleIncidence { get; set; }
        /// <summary>
        /// Tag suggestions have an add result and two delete results but no update, all typed
        /// TagSuggestionsType.
        /// </summary>
        public TagSuggestionsType AddSingleTagSuggestion { get; set; }
        public TagSuggestionsType DeleteTagSuggestions { get; set; }
        public TagSuggestionsType DeleteSingleTagSuggestion { get; set; }
        public ApiVersionType DeleteApiVersion { get; set; }
        /// <summary>
        /// MissionAssignment has the full set of Add, Update, Delete and Softdelete.
        /// </summary>
        public MissionAssignmentType AddMissionAssignment { get; set; }
        public MissionAssignmentType UpdateMissionAssignment { get; set; }
        public MissionAssignmentType DeleteMissionAssignment { get; set; }
        public MissionAssignmentType SoftdeleteMissionAssignment { get; set; }
        /// <summary>
        /// Location has no update member, and its soft delete below is spelled SoftDeleteLocation
        /// with a capital D, unlike every other Softdelete member.
        /// </summary>
        public LocationType AddLocation { get; set; }
        public LocationType DeleteLocation { get; set; }
        /// <summary>
        /// This shares MissionType with AddMission.
        /// </summary>
        public MissionType AddMissionWithoutTemplate { get; set; }
        public LocationType SoftDeleteLocation { get; set; }
        /// <summary>
        /// Order types for missions and for questions each have add, update and delete results, but
        /// no soft delete.
        /// </summary>
        public OrderedMissionType AddOrderType { get; set; }
        public OrderedMissionType DeleteOrderType { get; set; }
        public OrderedMissionType UpdateOrderType { get; set; }
        public OrderedQuestionType AddQuestionOrderType { get; set; }
        public OrderedQuestionType UpdateQuestionOrderType { get; set; }
        public OrderedQuestionType DeleteQuestionOrderType { get; set; }
        public LeaveType AddLeave { get; set; }
        public LeaveType UpdateLeave { get; set; }
        public LeaveType DeleteLeave { get; set; }
        /// <summary>
        /// CancelLeave is a separate result from DeleteLeave, and both are typed LeaveType.
        /// </summary>
        public LeaveType CancelLeave { get; set; }
        public RequestType AddRequestType { get; set; }
        public RequestType UpdateRequestType { get; set; }
        public RequestType DeleteRequestType { get; set; }
        public LwUserProfileType AddLwUserProfile { get; set; }
        public LwUserProfileType UpdateLwUserProfile { get; set; }
        public LwTrackingDataType AddLwTrackingData { get; set; }
        public LwTrackingDataType UpdateLwTrackingData { get; set; }
        /// <summary>
        /// This returns ReportType, like the other report mutations.
        /// </summary>
        public ReportType AddLwReport { get; set; }
        /// <summary>
        /// This is the only member typed as a plain string instead of a result object.
        /// </summary>
        public string MediaOpenAck { get; set; }
    }
}
