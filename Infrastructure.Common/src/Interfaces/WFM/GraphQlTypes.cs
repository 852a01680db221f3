/*
 * Holds GraphQL type names as string constants, plus a lookup that turns a .NET type into one of
 * those names. Most constants use nameof, so the value is exactly the C# identifier. The rest are
 * literals, because their value differs from the identifier in casing, underscores or
 * abbreviation. ReverseMapping uses these same constants as its values, so a lookup returns
 * exactly the strings exposed here. Const values are compiled into the code that references them.
 * The dictionary is built once, when the class is first initialized, and its reference never
 * changes.
 */
using System;
using IprsHandler;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    //ReSharper disable InconsistentNaming
    //ReSharper disable CheckNamespace
    //ReSharper disable IdentifierTypo
    //ReSharper disable MemberCanBeInternal
    //ReSharper disable StringLiteralTypo
    public static class GraphQlTypes
    {
        /// <summary>
        /// nameof yields only the identifier text, so renaming any nameof constant in this class
        /// also changes the type name it produces; a literal constant keeps its value when renamed.
        /// </summary>
        public const string Boolean = nameof(Boolean);
        /// <summary>
        /// Date, Time, Upload, Id, Uuid and JsonObject have no entry in ReverseMapping, so a type
        /// lookup never returns them.
        /// </summary>
        public const string Date = nameof(Date);
        public const string DateTime = nameof(DateTime);
        public const string Float = nameof(Float);
        /// <summary>
        /// A literal so the value is "ID" in capitals; nameof(Id) would give "Id".
        /// </summary>
        public const string Id = "ID";
        public const string Int = nameof(Int);
        /// <summary>
        /// The literal "JSONObject" differs in casing from the identifier, as "UUID" does below.
        /// </summary>
        public const string JsonObject = "JSONObject";
        /// <summary>
        /// Along with Boolean, DateTime, Int and Float, this is one of the five values
        /// ReverseMapping assigns to built-in .NET types.
        /// </summary>
        public const string String = nameof(String);
        public const string Time = nameof(Time);
        public const string Upload = nameof(Upload);
        public const string Uuid = "UUID";

        public const string Activity = nameof(Activity);
        public const string DataListType = nameof(DataListType);
        public const string Event = nameof(Event);
        public const string EventObjectReturnType = nameof(EventObjectReturnType);
        public const string EventRemarksType = nameof(EventRemarksType);
        public const string EventSourceType = nameof(EventSourceType);
        /// <summary>
        /// An underscore separates the parts of this value but not of the identifier; NfcStatus,
        /// QrStatus and QrType follow the same pattern.
        /// </summary>
        public const string FingerprintStatusEnum = "Fingerprint_StatusEnum";
        public const string Incidence = nameof(Incidence);
        public const string LeaveStatus = nameof(LeaveStatus);
        public const string LocationResultEnum = nameof(LocationResultEnum);
        public const string MediaOpenAckEnum = nameof(MediaOpenAckEnum);
        public const string MediaType = nameof(MediaType);
        public const string MissionStatus = nameof(MissionStatus);
        public const string NfcStatus = "NFC_Status";
        public const string OneToTenPriority = nameof(OneToTenPriority);
        public const string OrderByEnum = nameof(OrderByEnum);
        public const string OrderTypeEnum = nameof(OrderTypeEnum);
        public const string Priority = nameof(Priority);
        public const string QrStatus = "QR_Status";
        public const string QrType = "QR_Type";
        public const string QuestionEnum = nameof(QuestionEnum);
        public const string ReportLevel = nameof(ReportLevel);
        public const string TaskCategoryEnum = nameof(TaskCategoryEnum);
        public const string UserTimeSheetActivityEnum = nameof(UserTimeSheetActivityEnum);

        /// <summary>
        /// None of the constants in this block appear as values in ReverseMapping, so a type lookup
        /// never produces them.
        /// </summary>
        public const string AllMissionAssignmentType = nameof(AllMissionAssignmentType);
        public const string ApiVersionType = nameof(ApiVersionType);
        public const string AreaType = nameof(AreaType);
        public const string BatteryHighTemperatureType = nameof(BatteryHighTemperatureType);
        public const string BranchType = nameof(BranchType);
        public const string BreaksType = nameof(BreaksType);
        public const string ChecklistOutputPair = nameof(ChecklistOutputPair);
        public const string CheckListType = nameof(CheckListType);
        public const string CleanupDetailType = nameof(CleanupDetailType);
        public const string ClientType = nameof(ClientType);
        public const string ConfigrationType = nameof(ConfigrationType);
        public const string DailyReportCheckListType = nameof(DailyReportCheckListType);
        public const string DailyUserChecklistType = nameof(DailyUserChecklistType);
        public const string DashboardData = nameof(DashboardData);
        public const string EventType = nameof(EventType);
        public const string ExceptionOccurrenceMissionListType = nameof(ExceptionOccurrenceMissionListType);
        public const string ExceptionOccurrenceType = nameof(ExceptionOccurrenceType);
        public const string FacilityType = nameof(FacilityType);
        public const string FailedScans = nameof(FailedScans);
        /// <summary>
        /// These identifiers and values spell FingerPrint with a capital P, while
        /// FingerprintStatusEnum above uses a lower-case p.
        /// </summary>
        public const string FingerPrintDetailOutputPair = nameof(FingerPrintDetailOutputPair);
        public const string FingerPrintScanType = nameof(FingerPrintScanType);
        public const string HighSpeedType = nameof(HighSpeedType);
        /// <summary>
        /// This value mixes an underscore with a lower-case word, and IncidenceDate below is all
        /// capitals; both are literals so that these exact strings are kept.
        /// </summary>
        public const string IncidenceDashboardType = "Incidence_dashboardType";
        public const string IncidenceDate = "INCIDENCE_DATE";
        public const string IncidenceType = nameof(IncidenceType);
        public const string IncidenceTypesOutputPair = nameof(IncidenceTypesOutputPair);
        public const string LeaveType = nameof(LeaveType);
        public const string LocationOutputPair = nameof(LocationOutputPair);
        public const string LocationType = nameof(LocationType);
        public const string LowBatteryType = nameof(LowBatteryType);
        /// <summary>
        /// The three Lw constants differ in form: only this one has an underscore after "LW" in its
        /// value.
        /// </summary>
        public const string LwUserConfigHistoryType = "LW_UserConfigHistoryType";
        public const string LwTrackingDataType = "LWTrackingDataType";
        public const string LwUserProfileType = "LWUserProfileType";
        public const string MediaReportOutputPair = nameof(MediaReportOutputPair);
        public const string MissionAssignmentOutputType = nameof(MissionAssignmentOutputType);
        public const string MissionAssignmentType = nameof(MissionAssignmentType);
        public const string MissionListAssignmentOutputType = nameof(MissionListAssignmentOutputType);
        public const string MissionListAssignmentType = nameof(MissionListAssignmentType);
        public const string MissionListType = nameof(MissionListType);
        public const string MissionTemplateType = nameof(MissionTemplateType);
        public const string MissionType = nameof(MissionType);
        public const string MovementType = nameof(MovementType);
        public const string Mutation = nameof(Mutation);
        /// <summary>
        /// Nfc and Qr identifiers have "NFC" and "QR" in capitals in their values.
        /// </summary>
        public const string NfcDetailOutputPair = "NFCDetailOutputPair";
        public const string NfcScanType = "NFCScanType";
        public const string NoLocationType = nameof(NoLocationType);
        public const string NoMovementType = nameof(NoMovementType);
        public const string NoPttImType = "NoPTT_IMType";
        public const string OffLineType = nameof(OffLineType);
        public const string OkButtonType = nameof(OkButtonType);
        public const string OrderedMissionType = nameof(OrderedMissionType);
        public const string OrderedQuestionType = nameof(OrderedQuestionType);
        public const string OrganizationType = nameof(OrganizationType);
        /// <summary>
        /// Both value and identifier read OutPair rather than OutputPair, unlike
        /// NfcDetailOutputPair here and QrDetailInputPair on the input side.
        /// </summary>
        public const string QrDetailOutPair = "QRDetailOutPair";
        public const string QrScanType = "QRScanType";
        public const string QuestionType = nameof(QuestionType);
        /// <summary>
        /// The value starts with a lower-case letter, as do UserActivitySummaryObjectType,
        /// UserTimeSheetByDayType and UserTimeSheetType; GraphQL type names are case-sensitive, so
        /// this casing must be kept.
        /// </summary>
        public const string RefreshTokenOutputType = "refreshTokenOutputType";
        public const string ReportType = nameof(ReportType);
        public const string RequestType = nameof(RequestType);
        public const string ResellerType = nameof(ResellerType);
        public const string SensorType = nameof(SensorType);
        public const string ShiftType = nameof(ShiftType);
        /// <summary>
        /// This literal equals what nameof would produce, but unlike a nameof constant it stays
        /// "ShiftType2" if the identifier is renamed.
        /// </summary>
        public const string ShiftType2 = "ShiftType2";
        public const string SiteType = nameof(SiteType);
        public const string StoredRecurrenceRuleMissionListType = nameof(StoredRecurrenceRuleMissionListType);
        public const string StoredRecurrenceRuleType = nameof(StoredRecurrenceRuleType);
        public const string SubscriberType = nameof(SubscriberType);
        public const string Subscription = nameof(Subscription);
        public const string TagsType = nameof(TagsType);
        public const string TagSuggestionsType = nameof(TagSuggestionsType);
        public const string TotalUsers = nameof(TotalUsers);
        public const string UserActivitySummaryObjectType = "userActivitySummaryObjectType";
        public const string UserActivitySummaryType = nameof(UserActivitySummaryType);
        public const string UserLocationType = nameof(UserLocationType);
        public const string UserLoginOutputType = nameof(UserLoginOutputType);
        public const string UserMissionListType = nameof(UserMissionListType);
        public const string UserMissionStatusesType = nameof(UserMissionStatusesType);
        public const string UserMissionType = nameof(UserMissionType);
        public const string UserTimeSheetByDayType = "userTimeSheetByDayType";
        public const string UserTimeSheetSummaryType = nameof(UserTimeSheetSummaryType);
        public const string UserTimeSheetSummaryType2 = nameof(UserTimeSheetSummaryType2);
        public const string UserTimeSheetType = "userTimeSheetType";
        public const string WfmAppSchema = nameof(WfmAppSchema);
        public const string WfmUserStatusCountType = nameof(WfmUserStatusCountType);
        /// <summary>
        /// The value keeps "WFM" in capitals while the identifier uses Wfm.
        /// </summary>
        public const string WfmUserType = "WFMUserType";
        public const string WrongPinType = nameof(WrongPinType);

        /// <summary>
        /// Every constant in this block has an entry in ReverseMapping; a new input constant added
        /// here also needs a dictionary entry, or a lookup by its type will not find it.
        /// </summary>
        public const string BatteryHighTemperatureInputType = nameof(BatteryHighTemperatureInputType);
        public const string ChecklistInputPair = nameof(ChecklistInputPair);
        public const string ExceptionOccurrenceInputMissionListType = nameof(ExceptionOccurrenceInputMissionListType);
        public const string ExceptionOccurrenceInputType = nameof(ExceptionOccurrenceInputType);
        public const string FingerPrintScanInputType = nameof(FingerPrintScanInputType);
        public const string HighSpeedInputType = nameof(HighSpeedInputType);
        public const string IncidenceTypesInputPair = nameof(IncidenceTypesInputPair);
        public const string LocationInputPair = nameof(LocationInputPair);
        public const string LocationInputType = nameof(LocationInputType);
        public const string LowBatteryInputType = nameof(LowBatteryInputType);
        public const string MediaReportInputPair = nameof(MediaReportInputPair);
        public const string MissionAssignmentInputType = nameof(MissionAssignmentInputType);
        public const string MissionListAssignmentInputType = nameof(MissionListAssignmentInputType);
        public const string MissionMediaInputPair = nameof(MissionMediaInputPair);
        public const string MovementInputType = nameof(MovementInputType);
        public const string NfcDetailInputPair = "NFCDetailInputPair";
        public const string NfcScanInputType = "NFCScanInputType";
        public const string NoLocationInputType = nameof(NoLocationInputType);
        public const string NoMovementInputType = nameof(NoMovementInputType);
        public const string NoPttImInputType = "NoPTT_IMInputType";
        public const string OffLineInputType = nameof(OffLineInputType);
        public const string OkButtonInputType = nameof(OkButtonInputType);
        public const string OrderByInputPair = nameof(OrderByInputPair);
        public const string QrDetailInputPair = "QRDetailInputPair";
        public const string RecurrenceRuleInputType = nameof(RecurrenceRuleInputType);
        public const string SensorInputType = nameof(SensorInputType);
        public const string StoredRecurrenceRuleInputType = nameof(StoredRecurrenceRuleInputType);
        public const string WrongPinInputType = nameof(WrongPinInputType);

        /// <summary>
        /// Maps a .NET type to its GraphQL name. For example, typeof(DateTimeOffset) gives
        /// "DateTime" and typeof(decimal) gives "Float". System.DateTime, long and Guid have no
        /// entry, so the indexer throws KeyNotFoundException and TryGetValue returns false. Inside
        /// typeof, a name such as BatteryHighTemperatureInputType resolves to a type, because
        /// typeof only looks up types. The same bare name used as a value resolves to this class's
        /// string constant. A duplicate key would make this initializer throw when the class is
        /// first initialized.
        /// </summary>
        public static readonly IReadOnlyDictionary<Type, string> ReverseMapping = new Dictionary<Type, string>
        {
            {typeof(string), String},
            {typeof(DateTimeOffset), DateTime},
            {typeof(int), Int},
            {typeof(decimal), Float},
            {typeof(bool), Boolean},
            
            {typeof(BatteryHighTemperatureInputType), BatteryHighTemperatureInputType},
            {typeof(ChecklistInputPair), ChecklistInputPair},
            {typeof(ExceptionOccurrenceInputMissionListType), ExceptionOccurrenceInputMissionListType},
            {typeof(ExceptionOccurrenceInputType), ExceptionOccurrenceInputType},
            {typeof(FingerPrintScanInputType), FingerPrintScanInputType},
            {typeof(HighSpeedInputType), HighSpeedInputType},
            {typeof(IncidenceTypesInputPair), IncidenceTypesInputPair},
            {typeof(LocationInputPair), LocationInputPair},
            {typeof(LocationInputType), LocationInputType},
            {typeof(LowBatteryInputType), LowBatteryInputType},
            {typeof(MediaReportInputPair), MediaReportInputPair},
            {typeof(MissionAssignmentInputType), MissionAssignmentInputType},
            {typeof(MissionListAssignmentInputType), MissionListAssignmentInputType},
            {typeof(MissionMediaInputPair), MissionMediaInputPair},
            {typeof(MovementInputType), MovementInputType},
            {typeof(NfcDetailInputPair), NfcDetailInputPair},
            {typeof(NfcScanInputType), NfcScanInputType},
            {typeof(NoLocationInputType), NoLocationInputType},
            {typeof(NoMovementInputType), NoMovementInputType},
            {typeof(NoPttImInputType), NoPttImInputType},
            {typeof(OffLineInputType), OffLineInputType},
            {typeof(OkButtonInputType), OkButtonInputType},
            {typeof(OrderByInputPair), OrderByInputPair},
            {typeof(QrDetailInputPair), QrDetailInputPair},
            {typeof(RecurrenceRuleInputType), RecurrenceRuleInputType},
            {typeof(SensorInputType), SensorInputType},
            {typeof(StoredRecurrenceRuleInputType), StoredRecurrenceRuleInputType},
            {typeof(WrongPinInputType), WrongPinInputType}
        };

    }
}
