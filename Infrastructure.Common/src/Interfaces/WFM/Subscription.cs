/*
 * Deserialization target for subscription payloads, holding one reference-typed property per live
 * feed. Newtonsoft.Json binds each property by its own name, ignoring case, with AllEvent as the
 * one exception mapped through an explicit key. Any property whose key is absent from a payload
 * keeps its default of null.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Live update feeds; each member matches one field of SubscriptionQueryBuilder.
    /// </summary>
    public class Subscription : ISubscription
    {
        /// <summary>
        /// Families follow Subscription, New, Update and Delete prefixes, but not every family
        /// declares all four; MissionList and its assignments have the full set.
        /// </summary>
        public MissionListType SubscriptionMissionList { get; set; }
        public MissionListType NewMissionList { get; set; }
        public MissionListType UpdateMissionList { get; set; }
        public MissionListType DeleteMissionList { get; set; }
        public MissionListAssignmentType SubscriptionMissionListAssignment { get; set; }
        public MissionListAssignmentType NewMissionListAssignment { get; set; }
        public MissionListAssignmentType UpdateMissionListAssignment { get; set; }
        public MissionListAssignmentType DeleteMissionListAssignment { get; set; }
        /// <summary>
        /// SubscriptionMission and NewMission use MissionTemplateType, while UpdateMission,
        /// DeleteMission and NewMissionWithoutTemplate use MissionType.
        /// </summary>
        public MissionTemplateType SubscriptionMission { get; set; }
        public MissionTemplateType NewMission { get; set; }
        public MissionType UpdateMission { get; set; }
        public MissionType DeleteMission { get; set; }
        public MissionType NewMissionWithoutTemplate { get; set; }
        public MissionTemplateType SubscriptionMissionTemplate { get; set; }
        public MissionTemplateType NewMissionTemplate { get; set; }
        public MissionTemplateType UpdateMissionTemplate { get; set; }
        public MissionTemplateType DeleteMissionTemplate { get; set; }
        public WfmUserType AddWfmUser { get; set; }
        public WfmUserType UpdateWfmUser { get; set; }
        /// <summary>
        /// Single-incidence feeds carry IncidenceTypesOutputPair, whereas DeleteIncidence below
        /// carries a bare IncidenceType.
        /// </summary>
        public IncidenceTypesOutputPair SubscriptionIncidence { get; set; }
        public IncidenceTypesOutputPair NewSingleIncidence { get; set; }
        public IncidenceTypesOutputPair UpdateSingleIncidence { get; set; }
        public IncidenceTypesOutputPair DeleteSingleIncidence { get; set; }
        public IncidenceType DeleteIncidence { get; set; }
        public ReportType NewReport { get; set; }
        /// <summary>
        /// Sits apart from AddWfmUser and UpdateWfmUser; declaration order has no effect on
        /// name-based binding.
        /// </summary>
        public WfmUserType DeleteWfmUser { get; set; }
        public MissionAssignmentType SubscriptionMissionAssignment { get; set; }
        public MissionAssignmentType NewMissionAssignment { get; set; }
        public MissionAssignmentType UpdateMissionAssignment { get; set; }
        public MissionAssignmentType DeleteMissionAssignment { get; set; }
        /// <summary>
        /// Location feeds declare subscribe, new and delete members but no update.
        /// </summary>
        public LocationType SubscriptionLocation { get; set; }
        public LocationType NewLocation { get; set; }
        public LocationType DeleteLocation { get; set; }
        /// <summary>
        /// Same three-member pattern as locations, using OrderedMissionType; the question-order
        /// feeds below add update but have no subscribe member.
        /// </summary>
        public OrderedMissionType SubscriptionOrderType { get; set; }
        public OrderedMissionType NewOrderType { get; set; }
        public OrderedMissionType DeleteOrderType { get; set; }
        public OrderedQuestionType NewQuestionOrderType { get; set; }
        public OrderedQuestionType UpdateQuestionOrderType { get; set; }
        public OrderedQuestionType DeleteQuestionOrderType { get; set; }
        public QuestionType UpdateQuestion { get; set; }
        public QuestionType NewQuestion { get; set; }
        public QuestionType DeleteQuestion { get; set; }
        public CheckListType NewCheckList { get; set; }
        public CheckListType UpdateCheckList { get; set; }
        public CheckListType DeleteCheckList { get; set; }
        /// <summary>
        /// Default matching would look for "AllEvent" and miss the underscored key, leaving the
        /// property null, so the attribute names the key exactly.
        /// </summary>
        [JsonProperty("All_Event")]
        public EventType AllEvent { get; set; }
        /// <summary>
        /// Tags have only this updated feed, with no new or delete counterpart.
        /// </summary>
        public TagsType TagsUpdated { get; set; }
        public LeaveType NewLeave { get; set; }
        public LeaveType UpdateLeave { get; set; }
        public LeaveType DeleteLeave { get; set; }
        public RequestType SubscriptionRequestType { get; set; }
        public RequestType NewRequestType { get; set; }
        public RequestType DeleteRequestType { get; set; }
        /// <summary>
        /// Lone-worker profile and tracking feeds have new and update members but none for delete
        /// or subscribe.
        /// </summary>
        public LwUserProfileType NewLoneWorkerType { get; set; }
        public LwUserProfileType UpdateLoneWorkerType { get; set; }
        public LwTrackingDataType NewLoneWorkerTrackingDataType { get; set; }
        public LwTrackingDataType UpdateLoneWorkerTrackingDataType { get; set; }
    }
}
