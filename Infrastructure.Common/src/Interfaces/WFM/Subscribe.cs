using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// get "mutation" events of different types
    /// </summary>
    public enum Event
    {
        /// <summary>
        /// insert-event
        /// </summary>
        [EnumMember(Value = "INSERT")]
        Insert,

        /// <summary>
        /// update-event
        /// </summary>
        [EnumMember(Value = "UPDATE")]
        Update,

        /// <summary>
        /// delete-event
        /// </summary>
        [EnumMember(Value = "DELETE")]
        Delete
    }

    /// <summary>
    /// describes object type the subscription returns
    /// </summary>
    public enum EventObjectReturnType
    {
        /// <summary>
        /// return type ReportType
        /// </summary>
        ReportType,

        /// <summary>
        /// return type WFMUserType
        /// </summary>
        WFMUserType,

        /// <summary>
        /// return type UserMissionType
        /// </summary>
        UserMissionType,

        /// <summary>
        /// return type UserMissionListType
        /// </summary>
        UserMissionListType,

        /// <summary>
        /// return type MissionListAssignmentType
        /// </summary>
        MissionListAssignmentType,

        /// <summary>
        /// return type ShiftTemplateType
        /// </summary>
        ShiftTemplateType,

        /// <summary>
        /// return type MissionType
        /// </summary>
        MissionType,

        /// <summary>
        /// return type MissionTemplateType
        /// </summary>
        MissionTemplateType,

        /// <summary>
        /// return type MissionListType
        /// </summary>
        MissionListType,

        /// <summary>
        /// return type QuestionType
        /// </summary>
        QuestionType,

        /// <summary>
        /// return type CheckListType
        /// </summary>
        CheckListType,

        /// <summary>
        /// return type DailyUserCheckListType
        /// </summary>
        DailyUserCheckListType,

        /// <summary>
        /// return type IncidenceType
        /// </summary>
        IncidenceType,

        /// <summary>
        /// return type MissionAssignmentType
        /// </summary>
        MissionAssignmentType,

        /// <summary>
        /// return type LocationType
        /// </summary>
        LocationType,

        /// <summary>
        /// return typer OrderedMissionType
        /// </summary>
        OrderedMissionType,

        /// <summary>
        /// return typer TagSuggestionType
        /// </summary>
        TagSuggestionsType,

        /// <summary>
        /// return type OrderedQuestionType
        /// </summary>
        OrderedQuestionType,

        /// <summary>
        /// return type LeaveType
        /// </summary>
        LeaveType,
        /// <summary>
        /// This member has no EnumMember value, so it serializes by its name, like every other
        /// member of this enum.
        /// </summary>
        LeaveApplicationType,

        /// <summary>
        /// return type OrderedCheckListType
        /// </summary>
        OrderedCheckListType
    }

    /// <summary>
    /// Event remark kinds; the members have no EnumMember values, so they serialize by name and
    /// their order sets their numeric values, which means new members belong at the end.
    /// </summary>
    public enum EventRemarksType
    {
        User_Break_Ended,
        User_Break_Started,
        CheckList_Added,
        CheckList_Updated,
        CheckList_Deleted,
        Mission_Added,
        Mission_Updated,
        Mission_Deleted,
        MissionTemplate_Added,
        MissionTemplate_Updated,
        MissionTemplate_Deleted,
        MissionList_Added,
        MissionList_Updated,
        MissionList_Deleted,
        User_ClockOut,
        User_ClockIn,
        New_Report_Is_Added,
        Report_Updated,
        Report_Deleted,
        User_MissionList_Started,
        User_MissionList_Ended,
        User_MissionList_Deleted,
        UserMission_Started,
        UserMission_Ended,
        UserMission_Updated,
        UserMission_Deleted,
        Daily_User_CheckList_Added,
        Daily_User_CheckList_Updated,
        Daily_User_CheckList_Deleted,
        Question_Added,
        Question_Updated,
        Question_Deleted,
        WFM_User_Added,
        WFM_User_Updated,
        WFM_User_Deleted,
        Mission_Assignment_Added,
        Mission_Assignment_Updated,
        Mission_Assignment_Deleted,
        MissionList_Assignment_Added,
        MissionList_Assignment_Deleted,
        MissionList_Assignment_Updated,
        User_MissionList_ProgressValue_Updated,
        Location_Added,
        Location_Updated,
        Location_Deleted,
        OrderType_Added,
        OrderType_Updated,
        Tag_Added,
        Tag_Updated,
        Tag_Deleted,
        Incidence_Added,
        Incidence_Updated,
        Incidence_Deleted,
        /// <summary>
        /// The order is not grouped by entity, so OrderType_Deleted sits apart from the other
        /// OrderType members.
        /// </summary>
        OrderType_Deleted,
        Question_Order_Delete,
        New_Leave_Is_Added,
        Question_Order_Added,
        RequestType_Updated,
        Request_Deleted,
        RequestType_Added,
        Leave_Is_Deleted,
        Leave_Is_Updated,
        /// <summary>
        /// Check_List_Added is a separate member from CheckList_Added; a filter has to name each
        /// one it wants.
        /// </summary>
        Check_List_Added,
        Question_Order_Updated,
        Media_Open_Success,
        Media_Open_Failed,
        User_Mission_Not_Started,
        User_Mission_delayed,
        User_Performed_More_Than_Max_times,
    }

    /// <summary>
    /// Selects which records a query returns by deletion state; the wire names come from the
    /// EnumMember values.
    /// </summary>
    public enum DataListType
    {
        [EnumMember(Value = "NOT_DELETED")]
        NotDeleted,
        [EnumMember(Value = "DELETED")]
        Deleted,
        [EnumMember(Value = "ALL")]
        All
    }

    /// <summary>
    /// Activities on the server; each member's wire name is the upper-case value in its EnumMember
    /// attribute.
    /// </summary>
    public enum Activity
    {
        [EnumMember(Value = "NONE")]
        None,
        [EnumMember(Value = "START_MISSIONLIST")]
        StartMissionlist,
        [EnumMember(Value = "END_MISSIONLIST")]
        EndMissionlist,
        [EnumMember(Value = "TAKE_PICTURE")]
        TakePicture,
        [EnumMember(Value = "SEND_TEXT")]
        SendText,
        [EnumMember(Value = "SCAN")]
        Scan,
        [EnumMember(Value = "CLOCK_IN")]
        ClockIn,
        [EnumMember(Value = "BREAK_START")]
        BreakStart,
        [EnumMember(Value = "BREAK_END")]
        BreakEnd,
        [EnumMember(Value = "CLOCK_OUT")]
        ClockOut,
        [EnumMember(Value = "NFC")]
        Nfc,
        /// <summary>
        /// Break is a separate member from BreakStart and BreakEnd.
        /// </summary>
        [EnumMember(Value = "BREAK")]
        Break
    }
}
