/*
 * Declares one settable slot per named event, typed by the value each carries. Subscription, New,
 * Update and Delete slots cover mission lists, assignments, missions, templates, incidences,
 * locations, orderings, questions, checklists, leaves, request types and Lw records, plus user
 * slots, AllEvent and TagsUpdated.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ISubscription
    {
        MissionListType SubscriptionMissionList { get; set; }
        MissionListType NewMissionList { get; set; }
        MissionListType UpdateMissionList { get; set; }
        MissionListType DeleteMissionList { get; set; }
        MissionListAssignmentType SubscriptionMissionListAssignment { get; set; }
        MissionListAssignmentType NewMissionListAssignment { get; set; }
        MissionListAssignmentType UpdateMissionListAssignment { get; set; }
        MissionListAssignmentType DeleteMissionListAssignment { get; set; }
        /// <summary>
        /// SubscriptionMission and NewMission hold MissionTemplateType, while UpdateMission,
        /// DeleteMission and NewMissionWithoutTemplate hold MissionType, so code reading mission
        /// events must handle both types.
        /// </summary>
        MissionTemplateType SubscriptionMission { get; set; }
        MissionTemplateType NewMission { get; set; }
        MissionType UpdateMission { get; set; }
        MissionType DeleteMission { get; set; }
        MissionType NewMissionWithoutTemplate { get; set; }
        MissionTemplateType SubscriptionMissionTemplate { get; set; }
        MissionTemplateType NewMissionTemplate { get; set; }
        MissionTemplateType UpdateMissionTemplate { get; set; }
        MissionTemplateType DeleteMissionTemplate { get; set; }
        /// <summary>
        /// User events use AddWfmUser, UpdateWfmUser and DeleteWfmUser rather than the New prefix;
        /// DeleteWfmUser is declared apart from the other two.
        /// </summary>
        WfmUserType AddWfmUser { get; set; }
        WfmUserType UpdateWfmUser { get; set; }
        IncidenceTypesOutputPair SubscriptionIncidence { get; set; }
        IncidenceTypesOutputPair NewSingleIncidence { get; set; }
        IncidenceTypesOutputPair UpdateSingleIncidence { get; set; }
        IncidenceTypesOutputPair DeleteSingleIncidence { get; set; }
        /// <summary>
        /// DeleteIncidence holds IncidenceType, while the single-incidence slots hold
        /// IncidenceTypesOutputPair.
        /// </summary>
        IncidenceType DeleteIncidence { get; set; }
        /// <summary>
        /// NewReport is the only report slot; there is no update or delete for reports here.
        /// </summary>
        ReportType NewReport { get; set; }
        WfmUserType DeleteWfmUser { get; set; }
        MissionAssignmentType SubscriptionMissionAssignment { get; set; }
        MissionAssignmentType NewMissionAssignment { get; set; }
        MissionAssignmentType UpdateMissionAssignment { get; set; }
        MissionAssignmentType DeleteMissionAssignment { get; set; }
        LocationType SubscriptionLocation { get; set; }
        LocationType NewLocation { get; set; }
        LocationType DeleteLocation { get; set; }
        /// <summary>
        /// Mission ordering has no update slot and question ordering has no Subscription slot,
        /// unlike most other groups.
        /// </summary>
        OrderedMissionType SubscriptionOrderType { get; set; }
        OrderedMissionType NewOrderType { get; set; }
        OrderedMissionType DeleteOrderType { get; set; }
        OrderedQuestionType NewQuestionOrderType { get; set; }
        OrderedQuestionType UpdateQuestionOrderType { get; set; }
        OrderedQuestionType DeleteQuestionOrderType { get; set; }
        QuestionType UpdateQuestion { get; set; }
        QuestionType NewQuestion { get; set; }
        QuestionType DeleteQuestion { get; set; }
        CheckListType NewCheckList { get; set; }
        CheckListType UpdateCheckList { get; set; }
        CheckListType DeleteCheckList { get; set; }
        /// <summary>
        /// AllEvent and TagsUpdated stand alone, with no New, Update or Delete siblings.
        /// </summary>
        EventType AllEvent { get; set; }
        TagsType TagsUpdated { get; set; }
        LeaveType NewLeave { get; set; }
        LeaveType UpdateLeave { get; set; }
        LeaveType DeleteLeave { get; set; }
        RequestType SubscriptionRequestType { get; set; }
        RequestType NewRequestType { get; set; }
        RequestType DeleteRequestType { get; set; }
        LwUserProfileType NewLoneWorkerType { get; set; }
        LwUserProfileType UpdateLoneWorkerType { get; set; }
        LwTrackingDataType NewLoneWorkerTrackingDataType { get; set; }
        LwTrackingDataType UpdateLoneWorkerTrackingDataType { get; set; }
    }
}
