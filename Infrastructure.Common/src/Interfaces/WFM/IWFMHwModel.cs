/*
 * Declares the contracts that the response models implement: a root contract listing the top-level
 * fields a query result can hold, plus entity contracts for mission lists, missions, checklists,
 * questions, users, ordered questions, locations and attachments. JsonProperty attributes give the
 * wire key wherever it differs from the member name, such as snake_case keys or "_id". Entities
 * carry references and expanded objects side by side: an id collection next to the resolved list,
 * or a CreatedBy string next to a CreatedUser object. Value-type members are nullable, so a key
 * missing from the response reads as null rather than 0 or false.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	/// <summary>
	/// Shape of the query response root. Each member's JSON name must match the one on
	/// WfmAppSchema.
	/// </summary>
	public interface IWfmAppSchema
	{
		/// <summary>
		/// Each member here is one top-level result field. Json.NET leaves a member null when its
		/// key is absent, so a null collection means the field was not in the response, not that it
		/// was empty.
		/// </summary>
		ICollection<MissionListType> MissionList { get; set; }
		ICollection<MissionTemplateType> MissionTemplates { get; set; }
		/// <summary>
		/// The name is singular, but the member holds a collection of QuestionType, as Facility,
		/// Site, Client, Branch and Area below also do.
		/// </summary>
		ICollection<QuestionType> Question { get; set; }
		ICollection<ReportType> Reports { get; set; }
		ICollection<MissionType> Missions { get; set; }
		ICollection<MissionListAssignmentType> MissionListAssignments { get; set; }
		ICollection<CheckListType> Checklist { get; set; }
		ICollection<DailyUserChecklistType> DailyUserChecklist { get; set; }
		/// <summary>
		/// This member shares its element type with DailyUserChecklist above but binds its own key,
		/// so the two lists stay separate.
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
		/// The implementing class repeats this attribute; change both together.
		/// </summary>
		[JsonProperty("get_media")]
		string GetMedia { get; set; }
		ICollection<EventType> Events { get; set; }
		/// <summary>
		/// The value stays a raw string, with no structure imposed here; callers must parse it
		/// themselves.
		/// </summary>
		string GetEventsSourceObject { get; set; }
		/// <summary>
		/// This member and WfmConfigrations hold a single object, not a collection.
		/// </summary>
		ApiVersionType GetApiVersion { get; set; }
		ConfigrationType WfmConfigrations { get; set; }
		ICollection<ResellerType> Resellers { get; set; }
		ICollection<OrganizationType> OrganizationsByResellerId { get; set; }
		ICollection<SubscriberType> Subscribers { get; set; }
		/// <summary>
		/// Same element type as OrganizationsByResellerId, filled from a different top-level field.
		/// </summary>
		ICollection<OrganizationType> OrganizationsByUserId { get; set; }
		ICollection<WfmUserStatusCountType> WfmUserStatusCount { get; set; }
		/// <summary>
		/// These string members arrive unparsed, like GetEventsSourceObject.
		/// </summary>
		string WfmUserStatusDetails { get; set; }
		string WfmUserHistorySummary { get; set; }
		ICollection<ResellerType> Resellers1 { get; set; }
		string MongoDbSizeDetails { get; set; }
		ICollection<UserActivitySummaryType> UserActivitySummary { get; set; }
		ICollection<AllMissionAssignmentType> AllMissionAssignments { get; set; }
		ICollection<MissionAssignmentType> MissionAssignments { get; set; }

		ICollection<IncidenceType> Incidences { get; set; }
		/// <summary>
		/// UserMission, UserMissionBytoday and UserMissionsByDate all hold UserMissionType and
		/// differ only in the key they bind.
		/// </summary>
		ICollection<UserMissionType> UserMissionBytoday { get; set; }
		ICollection<LocationType> Locations { get; set; }
		ICollection<TagSuggestionsType> TagSuggestions { get; set; }
		/// <summary>
		/// Despite the name, the elements are OrderedMissionType.
		/// </summary>
		ICollection<OrderedMissionType> Ordertypes { get; set; }
		string SendNotification { get; set; }
		ICollection<UserTimeSheetType> UserTimeSheet { get; set; }
		ICollection<LeaveType> LeaveApplications { get; set; }
		ICollection<RequestType> RequestTypes { get; set; }
		/// <summary>
		/// Holds one profile object, while LwUserTrackingData below holds a list.
		/// </summary>
		LwUserProfileType LwUserProfile { get; set; }
		ICollection<LwTrackingDataType> LwUserTrackingData { get; set; }
		ICollection<OrderedQuestionType> OrderedQuestion { get; set; }
		/// <summary>
		/// The name must stay "LW_UserConfigHistory" here and on the class alike.
		/// </summary>
		[JsonProperty("LW_UserConfigHistory")]
		ICollection<LwUserConfigHistoryType> LwUserConfigHistory { get; set; }
		DashboardData DashBoardData { get; set; }
		ICollection<UserMissionType> UserMissionsByDate { get; set; }
		ICollection<UserLocationType> UserLocations { get; set; }
		ICollection<UserTimeSheetByDayType> UserTimeSheetByDay { get; set; }
	}

	/// <summary>
	/// Contract for mission lists. Attributes here mirror those on MissionListType and must be kept
	/// identical.
	/// </summary>
	public interface IMissionListType
	{
		/// <summary>
		/// Typed object, so the deserialized value keeps whatever JSON type the service sends.
		/// </summary>
		[JsonProperty("_id")]
		object Id { get; set; }

		/// <summary>
		/// These are references only; Missions on the next line holds the expanded objects, when
		/// they are returned.
		/// </summary>
		[JsonProperty("mission_ids")]
		ICollection<object> MissionIds { get; set; }
		ICollection<MissionType> Missions { get; set; }

		/// <summary>
		/// The ordered pair mirrors the plain pair above: ids here, expanded OrderedMissionType
		/// entries below.
		/// </summary>
		[JsonProperty("ordered_mission_ids")]
		ICollection<object> OrderedMissionIds { get; set; }

		[JsonProperty("ordered_missions")]
		ICollection<OrderedMissionType> OrderedMissions { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        /// <summary>
        /// This is null when the key is absent, so treat null as "not given" rather than as a
        /// default order.
        /// </summary>
        OrderTypeEnum? Order { get; set; }

        bool? Acknowledge { get; set; }

		DateTimeOffset? CreatedAt { get; set; }

		DateTimeOffset? UpdatedAt { get; set; }

		DateTimeOffset? DeletedAt { get; set; }

        [JsonProperty("org_id")]
		int? OrgId { get; set; }

        /// <summary>
        /// CreatedBy holds the identifier string, while CreatedUser holds the expanded user, which
        /// is filled only when returned. The same pairing applies to Updated and Deleted.
        /// </summary>
        string CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }

        string UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }

        string DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }

        /// <summary>
        /// Nullable, so an absent flag is null, not false. Test for true explicitly.
        /// </summary>
        bool? IsDeleted { get; set; }

		ICollection<string> Tags { get; set; }
	}

	/// <summary>
	/// Contract for missions. Single-value and collection variants of location, QR code and NFC sit
	/// side by side, as in MissionType.
	/// </summary>
	public interface IMissionType
	{
		[JsonProperty("_id")]
		object Id { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		/// <summary>
		/// Typed object here, but the user contract types its StartTime as string.
		/// </summary>
		object StartTime { get; set; }
		/// <summary>
		/// The reference id; Checklist below is the expanded form.
		/// </summary>
		[JsonProperty("checklist_id")]
		object ChecklistId { get; set; }
		CheckListType Checklist { get; set; }
		Activity? Activity { get; set; }
		TaskCategoryEnum? BreakCategory { get; set; }
		/// <summary>
		/// Must match the "PR_QRCode" key used by MissionType.
		/// </summary>
		[JsonProperty("PR_QRCode")]
		string PrQrCode { get; set; }
		string Nfc { get; set; }
		bool? Acknowledge { get; set; }

		ICollection<string> Tags { get; set; }

		DateTimeOffset? CreatedAt { get; set; }

		DateTimeOffset? UpdatedAt { get; set; }

		DateTimeOffset? DeletedAt { get; set; }
		/// <summary>
		/// Nullable; no unit is fixed by this contract.
		/// </summary>
		int? Duration { get; set; }
		/// <summary>
		/// Points are LocationOutputPair values, whereas LocationCollection below holds full
		/// LocationType records. The two are not interchangeable.
		/// </summary>
		ICollection<LocationOutputPair> Location { get; set; }
        
        [JsonProperty("org_id")]
		int? OrgId { get; set; }

        string CreatedBy { get; set; }

        WfmUserType CreatedUser { get; set; }

        string UpdatedBy { get; set; }

        WfmUserType UpdatedUser { get; set; }

        string DeletedBy { get; set; }

        WfmUserType DeletedUser { get; set; }

        bool? IsDeleted { get; set; }
        ICollection<LocationType> LocationCollection { get; set; }
        /// <summary>
        /// Must match the "PR_QRCodeCollection" key used by MissionType.
        /// </summary>
        [JsonProperty("PR_QRCodeCollection")]
        ICollection<string> PrQrCodeCollection { get; set; }
        ICollection<string> NfcCollection { get; set; }
        /// <summary>
        /// The string id and the expanded SupervisorUser follow the same pairing as CreatedBy and
        /// CreatedUser.
        /// </summary>
        string SupervisorId { get; set; }
        WfmUserType SupervisorUser { get; set; }
        /// <summary>
        /// Each entry is a reference holding id, type and name.
        /// </summary>
        ICollection<MediaReportOutputPair> Attachments { get; set; }
    }

	/// <summary>
	/// Contract for checklists. It lists both the plain question ids and the ordered question ids.
	/// </summary>
	public interface ICheckListType
	{
		[JsonProperty("_id")]
		object Id { get; set; }

        string Name { get; set; }

		/// <summary>
		/// The name is singular, but the member holds a collection of question ids; Questions holds
		/// the expanded objects.
		/// </summary>
		[JsonProperty("question_id")]
		ICollection<object> QuestionId { get; set; }
		ICollection<QuestionType> Questions { get; set; }

        OrderTypeEnum? Order { get; set; }

		DateTimeOffset? CreatedAt { get; set; }

		DateTimeOffset? UpdatedAt { get; set; }

		DateTimeOffset? DeletedAt { get; set; }

		[JsonProperty("org_id")]
		int? OrgId { get; set; }

        string CreatedBy { get; set; }

        WfmUserType CreatedUser { get; set; }

        string UpdatedBy { get; set; }

        WfmUserType UpdatedUser { get; set; }

        string DeletedBy { get; set; }

        WfmUserType DeletedUser { get; set; }

        bool? IsDeleted { get; set; }

		ICollection<string> Tags { get; set; }

		/// <summary>
		/// The key's mixed casing must be kept as written.
		/// </summary>
		[JsonProperty("OrderedQuestion_ids")]
		ICollection<object> OrderedQuestionIds { get; set; }

		/// <summary>
		/// Expanded entries matching OrderedQuestionIds, each with its own repetition bounds and
		/// position.
		/// </summary>
		ICollection<OrderedQuestionType> OrderedQuestions { get; set; }
	}

	/// <summary>
	/// Contract for checklist questions.
	/// </summary>
	public interface IQuestionType
	{
		[JsonProperty("_id")]
		object Id { get; set; }

        string Question { get; set; }

		[JsonProperty("is_required")]
		bool? IsRequired { get; set; }
		/// <summary>
		/// The question kind as a nullable enum; a value absent from the response reads as null.
		/// </summary>
		QuestionEnum? QuestionsType { get; set; }
		ICollection<string> Options { get; set; }

		/// <summary>
		/// Free strings, not indexes into Options.
		/// </summary>
		ICollection<string> ExpectedAns { get; set; }
		DateTimeOffset? CreatedAt { get; set; }
		DateTimeOffset? UpdatedAt { get; set; }
		DateTimeOffset? DeletedAt { get; set; }

		[JsonProperty("org_id")]
		int? OrgId { get; set; }

        string CreatedBy { get; set; }

        WfmUserType CreatedUser { get; set; }

        string UpdatedBy { get; set; }

        WfmUserType UpdatedUser { get; set; }

        string DeletedBy { get; set; }

        WfmUserType DeletedUser { get; set; }

        bool? IsDeleted { get; set; }

		ICollection<string> Tags { get; set; }
	}

	/// <summary>
	/// Contract for field users. UserId is distinct from the record Id.
	/// </summary>
	public interface IWfmUserType
	{
		[JsonProperty("_id")]
		object Id { get; set; }

		/// <summary>
		/// A string, while Id is typed object; the two are separate identifiers.
		/// </summary>
		[JsonProperty("user_id")]
		string UserId { get; set; }

        [JsonProperty("org_id")]
		int? OrgId { get; set; }
		/// <summary>
		/// StartTime and EndTime are plain strings here, with no time parsing.
		/// </summary>
		string StartTime { get; set; }
		string EndTime { get; set; }

		[JsonProperty("mission_id")]
		ICollection<object> MissionId { get; set; }

		[JsonProperty("group_id")]
		ICollection<string> GroupId { get; set; }

		[JsonProperty("rule_id")]
		ICollection<string> RuleId { get; set; }

		[JsonProperty("location_id")]
		ICollection<string> LocationId { get; set; }

		/// <summary>
		/// AreaId and MissionId hold object elements, while GroupId, RuleId and LocationId hold
		/// strings.
		/// </summary>
		[JsonProperty("area_id")]
		ICollection<object> AreaId { get; set; }

		ICollection<string> AvailabilityTime { get; set; }

		string Name { get; set; }

		[JsonProperty("phone_number")]
		string PhoneNumber { get; set; }

		[JsonProperty("current_token")]
		string CurrentToken { get; set; }

		[JsonProperty("is_admin")]
		bool? IsAdmin { get; set; }

		DateTimeOffset? CreatedAt { get; set; }

		DateTimeOffset? UpdatedAt { get; set; }

		DateTimeOffset? DeletedAt { get; set; }

		/// <summary>
		/// Only the id strings appear for audit here; this contract has no CreatedBy and no
		/// expanded WfmUserType members.
		/// </summary>
		string UpdatedBy { get; set; }

		string DeletedBy { get; set; }

		bool? IsDeleted { get; set; }

		[JsonProperty("device_full_name")]
		string DeviceFullName { get; set; }

		/// <summary>
		/// Typed object, not DateTimeOffset?, matching WfmUserType.
		/// </summary>
		object HardDeletedAt { get; set; }
	}

	/// <summary>
	/// Contract for ordered questions. The min and max repetition bounds and the position are all
	/// optional.
	/// </summary>
	public interface IOrderedQuestionType
	{
		[JsonProperty("_id")]
		object Id { get; set; }
		/// <summary>
		/// The reference id; Question on the next line is the expanded object.
		/// </summary>
		[JsonProperty("question_id")]
		object QuestionId { get; set; }
		QuestionType Question { get; set; }
		/// <summary>
		/// MinTimes and MaxTimes are independent nullable ints, and no ordering between them is
		/// enforced.
		/// </summary>
		[JsonProperty("min_times")]
		int? MinTimes { get; set; }
		[JsonProperty("max_times")]
		int? MaxTimes { get; set; }
		/// <summary>
		/// The position within the checklist; it is nullable, so callers that sort must handle
		/// null.
		/// </summary>
		[JsonProperty("serial_number")]
		int? SerialNumber { get; set; }
		DateTimeOffset? CreatedAt { get; set; }
		DateTimeOffset? UpdatedAt { get; set; }
		DateTimeOffset? DeletedAt { get; set; }
		[JsonProperty("org_id")]
		int? OrgId { get; set; }
        string CreatedBy { get; set; }

        WfmUserType CreatedUser { get; set; }

        string UpdatedBy { get; set; }

        WfmUserType UpdatedUser { get; set; }

        string DeletedBy { get; set; }

        WfmUserType DeletedUser { get; set; }

        bool? IsDeleted { get; set; }
	}

    /// <summary>
    /// Contract for a coordinate pair whose parts may each be null.
    /// </summary>
    public interface ILocationOutputPair
    {
        /// <summary>
        /// Decimal keeps coordinates exact, and each part is null when absent rather than 0.
        /// </summary>
        decimal? Latitude { get; set; }
        decimal? Longitude { get; set; }
    }

    /// <summary>
    /// Contract for named areas made of point lists.
    /// </summary>
    public interface ILocationType
    {
        [JsonProperty("_id")]
        object Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// A list of coordinate pairs describing the area, distinct from MapCenter.
        /// </summary>
        ICollection<LocationOutputPair> Location { get; set; }
        [JsonProperty("zoom_level")]
        int? ZoomLevel { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        DateTimeOffset? DeletedAt { get; set; }
        [JsonProperty("org_id")]
        int? OrgId { get; set; }
        string CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        string UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        string DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        bool? IsDeleted { get; set; }
        /// <summary>
        /// MapCenter is a single pair; Radius is a nullable decimal alongside it.
        /// </summary>
        LocationOutputPair MapCenter { get; set; }
        decimal? Radius { get; set; }
    }

    /// <summary>
    /// Contract for an attachment reference that holds id, type and name only.
    /// </summary>
    public interface IMediaReportOutputPair
    {
        /// <summary>
        /// Both keys are snake_case on the wire, while Name binds by its own name.
        /// </summary>
        [JsonProperty("media_id")]
        string MediaId { get; set; }
        [JsonProperty("media_type")]
        string MediaType { get; set; }
        string Name { get; set; }
    }
}
