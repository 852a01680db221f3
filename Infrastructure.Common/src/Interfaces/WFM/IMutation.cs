/*
 * Declares one settable slot per named data operation, typed by the value that operation holds. It
 * covers create, update, delete and soft delete for missions, lists, templates, questions,
 * reports, checklists, assignments, locations, orderings, leaves and request types. It also covers
 * login, token refresh, clock and break events, and user mission start and end. Every member is a
 * plain get/set property.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IMutation
    {
        /// <summary>
        /// Each entity usually has Add, Update and Delete slots of the same type; the soft-delete
        /// variants further down reuse that type.
        /// </summary>
        MissionListType AddMissionList { get; set; }
        MissionListType UpdateMissionList { get; set; }
        MissionListType DeleteMissionList { get; set; }
        MissionTemplateType AddMissionTemplate { get; set; }
        MissionTemplateType UpdateMissionTemplate { get; set; }
        MissionTemplateType DeleteMissionTemplate { get; set; }
        QuestionType AddQuestion { get; set; }
        QuestionType UpdateQuestion { get; set; }
        QuestionType DeleteQuestion { get; set; }
        ReportType AddReport { get; set; }
        ReportType UpdateReport { get; set; }
        ReportType DeleteReport { get; set; }
        /// <summary>
        /// AddMission, UpdateMission, DeleteMission, SoftdeleteMission and
        /// AddMissionWithoutTemplate all hold MissionType, so the type alone does not show which
        /// operation filled a value.
        /// </summary>
        MissionType AddMission { get; set; }
        MissionType UpdateMission { get; set; }
        MissionType DeleteMission { get; set; }
        MissionListAssignmentType AddMissionListAssignment { get; set; }
        MissionListAssignmentType UpdateMissionListAssignment { get; set; }
        MissionListAssignmentType DeleteMissionListAssignment { get; set; }
        CheckListType AddCheckList { get; set; }
        CheckListType UpdateCheckList { get; set; }
        CheckListType DeleteCheckList { get; set; }
        DailyUserChecklistType AddDailyUserChecklist { get; set; }
        DailyUserChecklistType UpdateDailyUserChecklist { get; set; }
        DailyUserChecklistType DeleteDailyUserChecklist { get; set; }
        /// <summary>
        /// AddDailyReportChecklist has no matching update or delete slot in this interface.
        /// </summary>
        DailyReportCheckListType AddDailyReportChecklist { get; set; }
        /// <summary>
        /// User slots hold WfmUserType; deletion comes in two forms, by Id and by UserId, and each
        /// has a soft-delete twin below.
        /// </summary>
        WfmUserType UpdateWfmUser { get; set; }
        WfmUserType DeleteWfmUserbyId { get; set; }
        WfmUserType DeleteWfmUserbyUserId { get; set; }
        /// <summary>
        /// WfmUserLogin and LoginWithImsi share UserLoginOutputType, while RefreshToken holds only
        /// the new token.
        /// </summary>
        UserLoginOutputType WfmUserLogin { get; set; }
        RefreshTokenOutputType RefreshToken { get; set; }
        /// <summary>
        /// This is one of only two collection-valued slots; the other is MongoCleanup.
        /// </summary>
        System.Collections.Generic.ICollection<WfmUserType> MongoUserMapwithOracle { get; set; }
        UserLoginOutputType LoginWithImsi { get; set; }
        UserMissionListType UpdateUserMissionList { get; set; }
        UserMissionListType StartMissionList { get; set; }
        UserMissionListType EndMissionList { get; set; }
        /// <summary>
        /// Clock-in, clock-out, break start and break end are each stored as a ReportType, the same
        /// type AddReport uses.
        /// </summary>
        ReportType UserClockIn { get; set; }
        ReportType UserClockOut { get; set; }
        ReportType UserBreakStart { get; set; }
        ReportType UserBreakEnd { get; set; }
        UserMissionType UpdateUserMission { get; set; }
        UserMissionType DeleteUserMission { get; set; }
        UserMissionType StartUserMission { get; set; }
        UserMissionType EndUserMission { get; set; }
        ApiVersionType AddApiVersion { get; set; }
        System.Collections.Generic.ICollection<CleanupDetailType> MongoCleanup { get; set; }
        UserMissionType SoftdeleteUserMission { get; set; }
        UserMissionListType SoftdeleteUserMissionList { get; set; }
        WfmUserType SoftdeleteWfmUserbyId { get; set; }
        WfmUserType SoftdeleteWfmUserbyUserId { get; set; }
        DailyUserChecklistType SoftdeleteDailyUserChecklist { get; set; }
        CheckListType SoftdeleteCheckList { get; set; }
        MissionListAssignmentType SoftdeleteMissionListAssignment { get; set; }
        MissionType SoftdeleteMission { get; set; }
        ReportType SoftdeleteReport { get; set; }
        MissionTemplateType SoftdeleteMissionTemplate { get; set; }
        QuestionType SoftdeleteQuestion { get; set; }
        MissionListType SoftdeleteMissionList { get; set; }
        /// <summary>
        /// The single-incidence slots hold IncidenceTypesOutputPair, but DeleteIncidence holds
        /// IncidenceType, so DeleteIncidence and DeleteSingleIncidence differ in type.
        /// </summary>
        IncidenceTypesOutputPair AddSingleIncidence { get; set; }
        IncidenceTypesOutputPair UpdateSingleIncidence { get; set; }
        IncidenceType DeleteIncidence { get; set; }
        IncidenceTypesOutputPair DeleteSingleIncidence { get; set; }
        TagSuggestionsType AddSingleTagSuggestion { get; set; }
        TagSuggestionsType DeleteTagSuggestions { get; set; }
        TagSuggestionsType DeleteSingleTagSuggestion { get; set; }
        ApiVersionType DeleteApiVersion { get; set; }
        MissionAssignmentType AddMissionAssignment { get; set; }
        MissionAssignmentType UpdateMissionAssignment { get; set; }
        MissionAssignmentType DeleteMissionAssignment { get; set; }
        MissionAssignmentType SoftdeleteMissionAssignment { get; set; }
        LocationType AddLocation { get; set; }
        LocationType DeleteLocation { get; set; }
        MissionType AddMissionWithoutTemplate { get; set; }
        LocationType SoftDeleteLocation { get; set; }
        /// <summary>
        /// Ordering slots use OrderedMissionType for missions and OrderedQuestionType for
        /// questions, each with add, update and delete.
        /// </summary>
        OrderedMissionType AddOrderType { get; set; }
        OrderedMissionType DeleteOrderType { get; set; }
        OrderedMissionType UpdateOrderType { get; set; }
        OrderedQuestionType AddQuestionOrderType { get; set; }
        OrderedQuestionType UpdateQuestionOrderType { get; set; }
        OrderedQuestionType DeleteQuestionOrderType { get; set; }
        /// <summary>
        /// Leave has a CancelLeave slot in addition to add, update and delete, all typed LeaveType.
        /// </summary>
        LeaveType AddLeave { get; set; }
        LeaveType UpdateLeave { get; set; }
        LeaveType DeleteLeave { get; set; }
        LeaveType CancelLeave { get; set; }
        RequestType AddRequestType { get; set; }
        RequestType UpdateRequestType { get; set; }
        RequestType DeleteRequestType { get; set; }
        /// <summary>
        /// The Lw slots have add and update only; AddLwReport is typed ReportType like the other
        /// report slots.
        /// </summary>
        LwUserProfileType AddLwUserProfile { get; set; }
        LwUserProfileType UpdateLwUserProfile { get; set; }
        LwTrackingDataType AddLwTrackingData { get; set; }
        LwTrackingDataType UpdateLwTrackingData { get; set; }
        ReportType AddLwReport { get; set; }
        /// <summary>
        /// MediaOpenAck is the only plain string slot.
        /// </summary>
        string MediaOpenAck { get; set; }
    }
}
