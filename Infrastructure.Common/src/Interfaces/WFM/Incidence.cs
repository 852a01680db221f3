/*
 * Defines enums for incidents, leave, location, missions, scan checks, priorities, ordering,
 * questions, report levels and timesheet activities. Most members carry an EnumMember value that
 * attribute-aware serializers use in place of the member name; for example,
 * MissionStatus.InProgress is written as "IN_PROGRESS". Each enum numbers its members from 0, so a
 * default field holds the first member.
 */
using System;

using System.CodeDom.Compiler;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Log is 0, so an unset Incidence field reads as Log rather than as no kind.
    /// </summary>
    public enum Incidence
    {

        [EnumMember(Value = "LOG")]
        Log = 0,

        [EnumMember(Value = "INTRUDER")]
        Intruder = 1,

        [EnumMember(Value = "THEFT")]
        Theft = 2,

        [EnumMember(Value = "SOS")]
        Sos = 3,

        [EnumMember(Value = "MISSION")]
        Mission = 4,

        [EnumMember(Value = "CLOCK")]
        Clock = 5,
    }

    /// <summary>
    /// Approved is 0, so a LeaveStatus left at its default reads as Approved rather than Pending.
    /// </summary>
    public enum LeaveStatus
    {

        [EnumMember(Value = "APPROVED")]
        Approved = 0,

        [EnumMember(Value = "PENDING")]
        Pending = 1,

        [EnumMember(Value = "REJECTED")]
        Rejected = 2,

        [EnumMember(Value = "CANCELLED")]
        Cancelled = 3,

        [EnumMember(Value = "RESCHEDULED")]
        Rescheduled = 4,
    }

    /// <summary>
    /// LocationResultEnum, NfcStatus and QrStatus use the same MATCH and NOT_MATCH strings and
    /// numbers but are distinct types, so values need a cast or mapping to pass between them.
    /// </summary>
    public enum LocationResultEnum
    {

        [EnumMember(Value = "MATCH")]
        Match = 0,

        [EnumMember(Value = "NOT_MATCH")]
        NotMatch = 1,
    }

    /// <summary>
    /// result for media send
    /// </summary>
    public enum MediaOpenAckEnum
    {

        /// <summary>
        /// result for media send
        /// </summary>
        [EnumMember(Value = "SUCCESS")]
        Success = 0,

        /// <summary>
        /// result for media send
        /// </summary>
        [EnumMember(Value = "FAIL")]
        Fail = 1,
    }

    /// <summary>
    /// type of the media
    /// </summary>
    public enum MediaType
    {

        /// <summary>
        /// type of the media
        /// </summary>
        audioMpeg = 0,

        /// <summary>
        /// type of the media
        /// </summary>
        imageJpeg = 1,

        /// <summary>
        /// type of the media
        /// </summary>
        audioWave = 2,

        /// <summary>
        /// type of the media
        /// </summary>
        applicationPdf = 3,

        /// <summary>
        /// type of the media
        /// </summary>
        [EnumMember(Value = "document")]
        Document = 4,

        /// <summary>
        /// type of the media
        /// </summary>
        videoMp4 = 5,

        /// <summary>
        /// type of the media
        /// </summary>
        textPlain = 6,

        /// <summary>
        /// type of the media
        /// </summary>
        audioOgg = 7,

        /// <summary>
        /// Type of media is AUDIO/X-WAV
        /// </summary>
        audioXwav = 8,
    }

    /// <summary>
    /// Pending is 0; IUserMissionType holds this as nullable, so null there means no status was set
    /// rather than Pending.
    /// </summary>
    public enum MissionStatus
    {

        [EnumMember(Value = "PENDING")]
        Pending = 0,

        [EnumMember(Value = "IN_PROGRESS")]
        InProgress = 1,

        [EnumMember(Value = "COMPLETED")]
        Completed = 2,

        [EnumMember(Value = "UNATTEMPTED")]
        Unattempted = 3,
    }

    public enum NfcStatus
    {

        [EnumMember(Value = "MATCH")]
        Match = 0,

        [EnumMember(Value = "NOT_MATCH")]
        NotMatch = 1,
    }

    /// <summary>
    /// Each member's number is one less than its word: One is 0 and Ten is 9, so a rank r from 1 to
    /// 10 maps to the value r - 1.
    /// </summary>
    public enum OneToTenPriority
    {

        [EnumMember(Value = "ONE")]
        One = 0,

        [EnumMember(Value = "TWO")]
        Two = 1,

        [EnumMember(Value = "THREE")]
        Three = 2,

        [EnumMember(Value = "FOUR")]
        Four = 3,

        [EnumMember(Value = "FIVE")]
        Five = 4,

        [EnumMember(Value = "SIX")]
        Six = 5,

        [EnumMember(Value = "SEVEN")]
        Seven = 6,

        [EnumMember(Value = "EIGHT")]
        Eight = 7,

        [EnumMember(Value = "NINE")]
        Nine = 8,

        [EnumMember(Value = "TEN")]
        Ten = 9,
    }

    public enum OrderByEnum
    {

        [EnumMember(Value = "ASC")]
        Asc = 0,

        [EnumMember(Value = "DESC")]
        Desc = 1,
    }

    /// <summary>
    /// Has no EnumMember attributes, so a name-based serializer writes Free, Straight, Reverse and
    /// Random as they stand, while a numeric serializer writes 0 to 3.
    /// </summary>
    public enum OrderTypeEnum
    {
        Free = 0,
        Straight = 1,
        Reverse = 2,
        Random = 3,
    }

    /// <summary>
    /// High is 0 and Low is 2, so an ascending sort on the numeric value lists High, then Moderate,
    /// then Low.
    /// </summary>
    public enum Priority
    {

        [EnumMember(Value = "HIGH")]
        High = 0,

        [EnumMember(Value = "MODERATE")]
        Moderate = 1,

        [EnumMember(Value = "LOW")]
        Low = 2,
    }

    public enum QrStatus
    {

        [EnumMember(Value = "MATCH")]
        Match = 0,

        [EnumMember(Value = "NOT_MATCH")]
        NotMatch = 1,
    }

    /// <summary>
    /// Lists barcode symbologies; their serialized strings use underscores, for example Pdf417 as
    /// "PDF_417" and QrCode as "QR_CODE".
    /// </summary>
    public enum QrType
    {

        [EnumMember(Value = "QR_CODE")]
        QrCode = 0,

        [EnumMember(Value = "DATA_MATRIX")]
        DataMatrix = 1,

        [EnumMember(Value = "AZTEC")]
        Aztec = 2,

        [EnumMember(Value = "PDF_417")]
        Pdf417 = 3,
    }

    public enum QuestionEnum
    {

        [EnumMember(Value = "YES_NO")]
        YesNo = 0,

        [EnumMember(Value = "MULTIPLE_CHOICE")]
        MultipleChoice = 1,

        [EnumMember(Value = "TEXT_INPUT")]
        TextInput = 2,

        [EnumMember(Value = "SINGLE_CHOICE")]
        SingleChoice = 3,
    }

    /// <summary>
    /// Level numbers are offset by one: Level1 is 0 and serializes as "LEVEL_1", and Level10 is 9
    /// and serializes as "LEVEL_10".
    /// </summary>
    public enum ReportLevel
    {

        [EnumMember(Value = "LEVEL_1")]
        Level1 = 0,

        [EnumMember(Value = "LEVEL_2")]
        Level2 = 1,

        [EnumMember(Value = "LEVEL_3")]
        Level3 = 2,

        [EnumMember(Value = "LEVEL_4")]
        Level4 = 3,

        [EnumMember(Value = "LEVEL_5")]
        Level5 = 4,

        [EnumMember(Value = "LEVEL_6")]
        Level6 = 5,

        [EnumMember(Value = "LEVEL_7")]
        Level7 = 6,

        [EnumMember(Value = "LEVEL_8")]
        Level8 = 7,

        [EnumMember(Value = "LEVEL_9")]
        Level9 = 8,

        [EnumMember(Value = "LEVEL_10")]
        Level10 = 9,
    }

    /// <summary>
    /// Meal, Rest and AdHoc match the MEAL, REST and AD_HOC start and end pairs in
    /// UserTimeSheetActivityEnum; None has no pair.
    /// </summary>
    public enum TaskCategoryEnum
    {

        [EnumMember(Value = "MEAL")]
        Meal = 0,

        [EnumMember(Value = "REST")]
        Rest = 1,

        [EnumMember(Value = "NONE")]
        None = 2,

        [EnumMember(Value = "AD_HOC")]
        AdHoc = 3,
    }

    /// <summary>
    /// Each start member has an even value and its end member the next odd one, for example
    /// MealStart 2 and MealEnd 3, so 6 is AdHocStart and 7 is AdHocEnd.
    /// </summary>
    public enum UserTimeSheetActivityEnum
    {

        [EnumMember(Value = "CLOCK_IN")]
        ClockIn = 0,

        [EnumMember(Value = "CLOCK_OUT")]
        ClockOut = 1,

        [EnumMember(Value = "MEAL_START")]
        MealStart = 2,

        [EnumMember(Value = "MEAL_END")]
        MealEnd = 3,

        [EnumMember(Value = "REST_START")]
        RestStart = 4,

        [EnumMember(Value = "REST_END")]
        RestEnd = 5,

        [EnumMember(Value = "AD_HOC_START")]
        AdHocStart = 6,

        [EnumMember(Value = "AD_HOC_END")]
        AdHocEnd = 7,
    }
}
