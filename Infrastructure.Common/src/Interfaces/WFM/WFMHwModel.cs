/*
 * Defines data shapes for a GraphQL client: three input classes that record which properties a
 * caller has set, and plain classes that Newtonsoft.Json fills from query results. For the inputs,
 * each property setter stores the GraphQL field name together with the value in a private
 * InputPropertyInfo. The explicit IGraphQlInputObject.GetPropertyValues later yields only those
 * stored entries, in declaration order, for the query builder to write out. For the results,
 * WfmAppSchema is the root with one member per query field, and the other types nest inside it,
 * linked by id fields, expanded objects and JsonProperty mappings of snake_case keys.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	/// <summary>
	/// Input object for an NFC scan step. A field is sent only if its property setter ran at least
	/// once, so leaving a property alone leaves it out of the query instead of sending a default.
	/// </summary>
	public class NfcScanInputType : IGraphQlInputObject
	{
        /// <summary>
        /// Each backing field pairs the GraphQL field name with the value. Its Name stays unset
        /// until the matching setter runs, and GetPropertyValues uses that as the was-assigned
        /// flag.
        /// </summary>
        private InputPropertyInfo _timer;
        private InputPropertyInfo _numberOfRepetitiveAlarms;
        private InputPropertyInfo _isTracking;
        private InputPropertyInfo _values;
        private InputPropertyInfo _attempts;
	    /// <summary>
	    /// The converter attribute sends JSON reading and writing of the wrapped parameter through
	    /// QueryBuilderParameterConverter. The GraphQL field name used by the query builder is the
	    /// lowercase string in the setter, not the property name.
	    /// </summary>
	    [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            // Each assignment replaces the whole entry, so setting twice keeps only the last value
            // and never yields a duplicate field. Assigning null still stores the name, so the
            // field is yielded with a null value instead of being left out.
            set { _timer = new InputPropertyInfo { Name = "timer", Value = value }; }
            // Reads back the stored value by casting it to the property's type. It returns
            // whatever the setter stored, with no default applied.
            get { return (QueryBuilderParameter<int?>)_timer.Value; }
		}
	    /// <summary>
	    /// JsonProperty gives the JSON key number_of_repetitive_alarms, which is the same string
	    /// the setter below writes as the GraphQL name.
	    /// </summary>
	    [JsonProperty("number_of_repetitive_alarms")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
            get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		}
	    [JsonProperty("is_tracking")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IsTracking
        {
            set { _isTracking = new InputPropertyInfo { Name = "is_tracking", Value = value }; }
            get { return (QueryBuilderParameter<bool?>)_isTracking.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Values
        {
            set { _values = new InputPropertyInfo { Name = "values", Value = value }; }
            get { return (QueryBuilderParameter<string>)_values.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Attempts
        {
            set { _attempts = new InputPropertyInfo { Name = "attempts", Value = value }; }
            get { return (QueryBuilderParameter<int?>)_attempts.Value; }
		}
        /// <summary>
        /// Explicit interface implementation, so callers must go through IGraphQlInputObject to
        /// enumerate. Output order is fixed by these checks, not by the order of assignment:
        /// setting Attempts and then Timer still yields timer first and attempts last.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // A non-null Name means the setter ran, since every setter writes a literal name;
            // untouched fields are skipped.
            if (_timer.Name != null)
                yield return _timer;
            if (_numberOfRepetitiveAlarms.Name != null)
                yield return _numberOfRepetitiveAlarms;
            if (_isTracking.Name != null)
                yield return _isTracking;
            if (_values.Name != null)
                yield return _values;
            if (_attempts.Name != null)
                yield return _attempts;
        }
	}

	/// <summary>
	/// Input object for a fingerprint scan, with the same five fields, wire names and behaviour as
	/// NfcScanInputType. The two classes share no code, so an edit to one leaves the other
	/// unchanged.
	/// </summary>
	public class FingerPrintScanInputType : IGraphQlInputObject
	{
        private InputPropertyInfo _timer;
        private InputPropertyInfo _numberOfRepetitiveAlarms;
        private InputPropertyInfo _isTracking;
        private InputPropertyInfo _values;
        private InputPropertyInfo _attempts;
	    [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            set { _timer = new InputPropertyInfo { Name = "timer", Value = value }; }
            get { return (QueryBuilderParameter<int?>)_timer.Value; }
		}
	    [JsonProperty("number_of_repetitive_alarms")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
            get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		}
	    [JsonProperty("is_tracking")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IsTracking
        {
            set { _isTracking = new InputPropertyInfo { Name = "is_tracking", Value = value }; }
            get { return (QueryBuilderParameter<bool?>)_isTracking.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Values
        {
            set { _values = new InputPropertyInfo { Name = "values", Value = value }; }
            get { return (QueryBuilderParameter<string>)_values.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Attempts
        {
            set { _attempts = new InputPropertyInfo { Name = "attempts", Value = value }; }
            get { return (QueryBuilderParameter<int?>)_attempts.Value; }
		}
        /// <summary>
        /// Yields in the same fixed order as the NFC variant (timer, number_of_repetitive_alarms,
        /// is_tracking, values, attempts), each only if assigned.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_timer.Name != null)
                yield return _timer;
            if (_numberOfRepetitiveAlarms.Name != null)
                yield return _numberOfRepetitiveAlarms;
            if (_isTracking.Name != null)
                yield return _isTracking;
            if (_values.Name != null)
                yield return _values;
            if (_attempts.Name != null)
                yield return _attempts;
        }
	}

	/// <summary>
	/// Input object describing one device sensor. All ten properties carry strings, including
	/// numeric-sounding ones such as power, resolution and max_range, so numbers must be turned
	/// into strings before they are assigned.
	/// </summary>
	public class SensorInputType : IGraphQlInputObject
	{
        private InputPropertyInfo _name;
        private InputPropertyInfo _vendor;
        private InputPropertyInfo _power;
        private InputPropertyInfo _resolution;
        private InputPropertyInfo _maxRange;
        private InputPropertyInfo _minDelay;
        private InputPropertyInfo _type;
        private InputPropertyInfo _maxDelay;
        private InputPropertyInfo _reportingMode;
        private InputPropertyInfo _isWakeUpSensor;
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Name
        {
            set { _name = new InputPropertyInfo { Name = "name", Value = value }; }
            get { return (QueryBuilderParameter<string>)_name.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Vendor
        {
            set { _vendor = new InputPropertyInfo { Name = "vendor", Value = value }; }
            get { return (QueryBuilderParameter<string>)_vendor.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Power
        {
            set { _power = new InputPropertyInfo { Name = "power", Value = value }; }
            get { return (QueryBuilderParameter<string>)_power.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Resolution
        {
            set { _resolution = new InputPropertyInfo { Name = "resolution", Value = value }; }
            get { return (QueryBuilderParameter<string>)_resolution.Value; }
		}
	    [JsonProperty("max_range")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> MaxRange
        {
            set { _maxRange = new InputPropertyInfo { Name = "max_range", Value = value }; }
            get { return (QueryBuilderParameter<string>)_maxRange.Value; }
		}
	    [JsonProperty("min_delay")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> MinDelay
        {
            set { _minDelay = new InputPropertyInfo { Name = "min_delay", Value = value }; }
            get { return (QueryBuilderParameter<string>)_minDelay.Value; }
		}
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Type
        {
            set { _type = new InputPropertyInfo { Name = "type", Value = value }; }
            get { return (QueryBuilderParameter<string>)_type.Value; }
		}
	    [JsonProperty("max_delay")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> MaxDelay
        {
            set { _maxDelay = new InputPropertyInfo { Name = "max_delay", Value = value }; }
            get { return (QueryBuilderParameter<string>)_maxDelay.Value; }
		}
	    [JsonProperty("reporting_mode")]
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> ReportingMode
        {
            set { _reportingMode = new InputPropertyInfo { Name = "reporting_mode", Value = value }; }
            get { return (QueryBuilderParameter<string>)_reportingMode.Value; }
		}
	    /// <summary>
	    /// This field has no JsonProperty, unlike the other multiword fields here. Its GraphQL name
	    /// is camelCase isWakeUpSensor instead of snake_case, and its value is a string, not a
	    /// bool.
	    /// </summary>
	    [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> IsWakeUpSensor
        {
            set { _isWakeUpSensor = new InputPropertyInfo { Name = "isWakeUpSensor", Value = value }; }
            get { return (QueryBuilderParameter<string>)_isWakeUpSensor.Value; }
		}
        /// <summary>
        /// Yields up to ten entries in declaration order, from name to isWakeUpSensor. With nothing
        /// assigned, the sequence is empty.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_name.Name != null)
                yield return _name;
            if (_vendor.Name != null)
                yield return _vendor;
            if (_power.Name != null)
                yield return _power;
            if (_resolution.Name != null)
                yield return _resolution;
            if (_maxRange.Name != null)
                yield return _maxRange;
            if (_minDelay.Name != null)
                yield return _minDelay;
            if (_type.Name != null)
                yield return _type;
            if (_maxDelay.Name != null)
                yield return _maxDelay;
            if (_reportingMode.Name != null)
                yield return _reportingMode;
            if (_isWakeUpSensor.Name != null)
                yield return _isWakeUpSensor;
        }
	}

	/// <summary>
	/// Root of a query response. Newtonsoft fills only the members whose keys appear in the
	/// returned data, so any field missing from the response stays null. Most members are
	/// collections of the output types below. A few, such as GetMedia, SendNotification and
	/// MongoDbSizeDetails, are plain strings that hold the field's scalar result.
	/// </summary>
	public class WfmAppSchema : IWfmAppSchema
	{
		public ICollection<MissionListType> MissionList { get; set; }

		public ICollection<MissionTemplateType> MissionTemplates { get; set; }

		public ICollection<QuestionType> Question { get; set; }

		public ICollection<ReportType> Reports { get; set; }

		public ICollection<MissionType> Missions { get; set; }

		public ICollection<MissionListAssignmentType> MissionListAssignments { get; set; }

		public ICollection<CheckListType> Checklist { get; set; }

		public ICollection<DailyUserChecklistType> DailyUserChecklist { get; set; }

		/// <summary>
		/// Uses the same element type as DailyUserChecklist, so both fields deserialize into
		/// identical shapes under different keys.
		/// </summary>
		public ICollection<DailyUserChecklistType> DailyReportChecklist { get; set; }

		public ICollection<FacilityType> Facility { get; set; }

		public ICollection<SiteType> Site { get; set; }

		public ICollection<ClientType> Client { get; set; }

		public ICollection<WfmUserType> WfmUsers { get; set; }

		public ICollection<BranchType> Branch { get; set; }

		public ICollection<AreaType> Area { get; set; }

		public ICollection<UserMissionListType> UserMissionList { get; set; }

		public ICollection<UserMissionType> UserMission { get; set; }
		/// <summary>
		/// Maps the snake_case key get_media. Members without JsonProperty fall back to the
		/// serializer's default naming.
		/// </summary>
		[JsonProperty("get_media")]
		public string GetMedia { get; set; }

		public ICollection<EventType> Events { get; set; }

		public string GetEventsSourceObject { get; set; }

		public ApiVersionType GetApiVersion { get; set; }

		public ConfigrationType WfmConfigrations { get; set; }

		public ICollection<ResellerType> Resellers { get; set; }

		/// <summary>
		/// OrganizationsByResellerId and OrganizationsByUserId share OrganizationType and differ
		/// only in which query field fills them.
		/// </summary>
		public ICollection<OrganizationType> OrganizationsByResellerId { get; set; }

		public ICollection<SubscriberType> Subscribers { get; set; }

		public ICollection<OrganizationType> OrganizationsByUserId { get; set; }

		public ICollection<WfmUserStatusCountType> WfmUserStatusCount { get; set; }

		public string WfmUserStatusDetails { get; set; }

		public string WfmUserHistorySummary { get; set; }

		/// <summary>
		/// Resellers1 holds the same element type as Resellers under a separate key.
		/// </summary>
		public ICollection<ResellerType> Resellers1 { get; set; }

		public string MongoDbSizeDetails { get; set; }

		public ICollection<UserActivitySummaryType> UserActivitySummary { get; set; }

		public ICollection<AllMissionAssignmentType> AllMissionAssignments { get; set; }

		public ICollection<MissionAssignmentType> MissionAssignments { get; set; }

		public ICollection<IncidenceType> Incidences { get; set; }

		public ICollection<UserMissionType> UserMissionBytoday { get; set; }

		public ICollection<LocationType> Locations { get; set; }

		public ICollection<TagSuggestionsType> TagSuggestions { get; set; }

		public ICollection<OrderedMissionType> Ordertypes { get; set; }

		public string SendNotification { get; set; }

		public ICollection<UserTimeSheetType> UserTimeSheet { get; set; }

		public ICollection<LeaveType> LeaveApplications { get; set; }

		public ICollection<RequestType> RequestTypes { get; set; }

		public LwUserProfileType LwUserProfile { get; set; }

		public ICollection<LwTrackingDataType> LwUserTrackingData { get; set; }

		public ICollection<OrderedQuestionType> OrderedQuestion { get; set; }
		/// <summary>
		/// The key LW_UserConfigHistory keeps its uppercase prefix and underscore, so this member
		/// needs an explicit mapping.
		/// </summary>
		[JsonProperty("LW_UserConfigHistory")]
		public ICollection<LwUserConfigHistoryType> LwUserConfigHistory { get; set; }

		public DashboardData DashBoardData { get; set; }

		public ICollection<UserMissionType> UserMissionsByDate { get; set; }

		public ICollection<UserLocationType> UserLocations { get; set; }

		public ICollection<UserTimeSheetByDayType> UserTimeSheetByDay { get; set; }
	}


	/// <summary>
	/// A named list of missions. The raw id lists and the expanded collections (mission_ids and
	/// Missions, ordered_mission_ids and ordered_missions) are separate members filled
	/// independently, and nothing here keeps them in sync. The same applies to each id string such
	/// as CreatedBy beside its user object.
	/// </summary>
	public class MissionListType : IMissionListType
	{
		/// <summary>
		/// Declared as object so the _id token deserializes whatever its JSON type is, instead of
		/// being forced into one fixed type.
		/// </summary>
		[JsonProperty("_id")]
		public object Id { get; set; }

		[JsonProperty("mission_ids")]
		public ICollection<object> MissionIds { get; set; }

		public ICollection<MissionType> Missions { get; set; }

		[JsonProperty("ordered_mission_ids")]
		public ICollection<object> OrderedMissionIds { get; set; }

		[JsonProperty("ordered_missions")]
		public ICollection<OrderedMissionType> OrderedMissions { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

		/// <summary>
		/// Nullable value types here and below let an absent or null key stay null. That way a
		/// missing field is not mistaken for a real zero, false or the first enum value.
		/// </summary>
		public OrderTypeEnum? Order { get; set; }

        public bool? Acknowledge { get; set; }

		public DateTimeOffset? CreatedAt { get; set; }

		public DateTimeOffset? UpdatedAt { get; set; }

		public DateTimeOffset? DeletedAt { get; set; }
        [JsonProperty("org_id")]
		public int? OrgId { get; set; }

        public string CreatedBy { get; set; }

		public WfmUserType CreatedUser { get; set; }

        public string UpdatedBy { get; set; }

		public WfmUserType UpdatedUser { get; set; }

        public string DeletedBy { get; set; }

		public WfmUserType DeletedUser { get; set; }

        public bool? IsDeleted { get; set; }

		public ICollection<string> Tags { get; set; }
	}

	/// <summary>
	/// One mission. Location holds raw coordinate pairs, while LocationCollection holds full
	/// LocationType records; PrQrCode and Nfc likewise sit beside their collection forms, each
	/// filled separately.
	/// </summary>
	public class MissionType : IMissionType
	{
		[JsonProperty("_id")]
		public object Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// StartTime is object, so it takes any JSON value as it stands; WfmUserType.StartTime, by
		/// contrast, is a string.
		/// </summary>
		public object StartTime { get; set; }
		[JsonProperty("checklist_id")]
		public object ChecklistId { get; set; }
		public CheckListType Checklist { get; set; }
		public Activity? Activity { get; set; }
		public TaskCategoryEnum? BreakCategory { get; set; }
		/// <summary>
		/// Maps the key PR_QRCode, which the property name PrQrCode would not produce under default
		/// naming.
		/// </summary>
		[JsonProperty("PR_QRCode")]
		public string PrQrCode { get; set; }
		public string Nfc { get; set; }
		public bool? Acknowledge { get; set; }

		public ICollection<string> Tags { get; set; }

		public DateTimeOffset? CreatedAt { get; set; }

		public DateTimeOffset? UpdatedAt { get; set; }

		public DateTimeOffset? DeletedAt { get; set; }
		public int? Duration { get; set; }
		public ICollection<LocationOutputPair> Location { get; set; }
        
        [JsonProperty("org_id")]
		public int? OrgId { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }
        public ICollection<LocationType> LocationCollection { get; set; }
        [JsonProperty("PR_QRCodeCollection")]
        public ICollection<string> PrQrCodeCollection { get; set; }
        public ICollection<string> NfcCollection { get; set; }
        public string SupervisorId { get; set; }
        public WfmUserType SupervisorUser { get; set; }
        public ICollection<MediaReportOutputPair> Attachments { get; set; }
	}

	/// <summary>
	/// A checklist of questions. It holds question ids with their expanded Questions, and
	/// separately OrderedQuestion ids with their expanded OrderedQuestions.
	/// </summary>
	public class CheckListType : ICheckListType
	{
		[JsonProperty("_id")]
		public object Id { get; set; }
		public string Name { get; set; }

		[JsonProperty("question_id")]
		public ICollection<object> QuestionId { get; set; }

		public ICollection<QuestionType> Questions { get; set; }
		public OrderTypeEnum? Order { get; set; }
		public DateTimeOffset? CreatedAt { get; set; }
		public DateTimeOffset? UpdatedAt { get; set; }
		public DateTimeOffset? DeletedAt { get; set; }
		[JsonProperty("org_id")]
		public int? OrgId { get; set; }
		public string CreatedBy { get; set; }
		public WfmUserType CreatedUser { get; set; }
		public string UpdatedBy { get; set; }
		public WfmUserType UpdatedUser { get; set; }
		public string DeletedBy { get; set; }
		public WfmUserType DeletedUser { get; set; }
		public bool? IsDeleted { get; set; }

		public ICollection<string> Tags { get; set; }

		/// <summary>
		/// Maps the mixed-case key OrderedQuestion_ids.
		/// </summary>
		[JsonProperty("OrderedQuestion_ids")]
		public ICollection<object> OrderedQuestionIds { get; set; }

		public ICollection<OrderedQuestionType> OrderedQuestions { get; set; }
	}

	/// <summary>
	/// A single question. QuestionsType selects the kind, and Options and ExpectedAns are string
	/// lists that stay null when the response leaves them out.
	/// </summary>
	public class QuestionType : IQuestionType
	{
		[JsonProperty("_id")]
		public object Id { get; set; }

		public string Question { get; set; }

		[JsonProperty("is_required")]
		public bool? IsRequired { get; set; }
		public QuestionEnum? QuestionsType { get; set; }
		public ICollection<string> Options { get; set; }

		public ICollection<string> ExpectedAns { get; set; }
		public DateTimeOffset? CreatedAt { get; set; }
		public DateTimeOffset? UpdatedAt { get; set; }
		public DateTimeOffset? DeletedAt { get; set; }
		[JsonProperty("org_id")]
		public int? OrgId { get; set; }
		public string CreatedBy { get; set; }
		public WfmUserType CreatedUser { get; set; }
		public string UpdatedBy { get; set; }
		public WfmUserType UpdatedUser { get; set; }
		public string DeletedBy { get; set; }
		public WfmUserType DeletedUser { get; set; }
		public bool? IsDeleted { get; set; }

		public ICollection<string> Tags { get; set; }
	}

	/// <summary>
	/// A worker record. Unlike the other types it has no CreatedBy or CreatedUser, only the
	/// UpdatedBy and DeletedBy strings, and its StartTime and EndTime are plain strings.
	/// </summary>
	public class WfmUserType : IWfmUserType
	{
		[JsonProperty("_id")]
		public object Id { get; set; }

		[JsonProperty("user_id")]
		public string UserId { get; set; }

        [JsonProperty("org_id")]
		public int? OrgId { get; set; }
		public string StartTime { get; set; }
		public string EndTime { get; set; }

		/// <summary>
		/// MissionId and AreaId are lists of object so they accept any id token, while the group,
		/// rule and location ids are typed as strings.
		/// </summary>
		[JsonProperty("mission_id")]
		public ICollection<object> MissionId { get; set; }

		[JsonProperty("group_id")]
		public ICollection<string> GroupId { get; set; }

		[JsonProperty("rule_id")]
		public ICollection<string> RuleId { get; set; }

		[JsonProperty("location_id")]
		public ICollection<string> LocationId { get; set; }

		[JsonProperty("area_id")]
		public ICollection<object> AreaId { get; set; }

		public ICollection<string> AvailabilityTime { get; set; }

		public string Name { get; set; }

		[JsonProperty("phone_number")]
		public string PhoneNumber { get; set; }

		[JsonProperty("current_token")]
		public string CurrentToken { get; set; }

		[JsonProperty("is_admin")]
		public bool? IsAdmin { get; set; }

		public DateTimeOffset? CreatedAt { get; set; }

		public DateTimeOffset? UpdatedAt { get; set; }

		public DateTimeOffset? DeletedAt { get; set; }

		public string UpdatedBy { get; set; }

		public string DeletedBy { get; set; }

		public bool? IsDeleted { get; set; }

		[JsonProperty("device_full_name")]
		public string DeviceFullName { get; set; }

		/// <summary>
		/// HardDeletedAt is object, not DateTimeOffset?, so the value is kept in whatever form the
		/// JSON gives it.
		/// </summary>
		public object HardDeletedAt { get; set; }
	}

	/// <summary>
	/// Places a question in a checklist with its own min_times, max_times and serial_number values.
	/// QuestionId is the reference and Question is the expanded record, and each is filled
	/// independently.
	/// </summary>
	public class OrderedQuestionType : IOrderedQuestionType
	{
		[JsonProperty("_id")]
		public object Id { get; set; }
		[JsonProperty("question_id")]
		public object QuestionId { get; set; }
		public QuestionType Question { get; set; }
		[JsonProperty("min_times")]
		public int? MinTimes { get; set; }
		[JsonProperty("max_times")]
		public int? MaxTimes { get; set; }
		[JsonProperty("serial_number")]
		public int? SerialNumber { get; set; }
		public DateTimeOffset? CreatedAt { get; set; }
		public DateTimeOffset? UpdatedAt { get; set; }
		public DateTimeOffset? DeletedAt { get; set; }
		[JsonProperty("org_id")]
		public int? OrgId { get; set; }
		public string CreatedBy { get; set; }
		public WfmUserType CreatedUser { get; set; }
		public string UpdatedBy { get; set; }
		public WfmUserType UpdatedUser { get; set; }
		public string DeletedBy { get; set; }
		public WfmUserType DeletedUser { get; set; }
		public bool? IsDeleted { get; set; }
	}
    
    /// <summary>
    /// One coordinate pair. decimal keeps the parsed digits exactly and avoids the binary rounding
    /// a double would add; for example, 12.9716 reads back as 12.9716.
    /// </summary>
    public class LocationOutputPair : ILocationOutputPair
    {
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }

    /// <summary>
    /// A named location. Location lists coordinate pairs, while MapCenter, Radius and zoom_level
    /// are separate members, each null when absent.
    /// </summary>
    public class LocationType: ILocationType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public ICollection<LocationOutputPair> Location { get; set; }
        [JsonProperty("zoom_level")]
        public int? ZoomLevel { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }
        public LocationOutputPair MapCenter { get; set; }
        public decimal? Radius { get; set; }

    }

    /// <summary>
    /// A media attachment reference used by MissionType.Attachments, with id and type kept as
    /// strings under snake_case keys.
    /// </summary>
    public class MediaReportOutputPair : IMediaReportOutputPair
    {
        [JsonProperty("media_id")]
        public string MediaId { get; set; }
        [JsonProperty("media_type")]
        public string MediaType { get; set; }
        public string Name { get; set; }

    }
}
