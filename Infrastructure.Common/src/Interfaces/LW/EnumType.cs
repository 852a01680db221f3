/*
 * Setting kinds numbered 0 to 17, each with an upper snake case wire name given by an EnumMember
 * value.
 */
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// EnumMember values take effect only with a serializer that reads them, such as
    /// DataContractSerializer or a StringEnumConverter. Unlike OsType, this enum has no
    /// JsonConverter attribute of its own.
    /// </summary>
    public enum EnumType
    {
        [EnumMember(Value = "ON_SCREEN_BUTTON")]
        OnScreenButton = 0,
        [EnumMember(Value = "EMERGENCY_BUTTON_DOUBLE_PRESS")]
        EmergencyButtonDoublePress = 1,
        [EnumMember(Value = "ALLOW_MANUAL_DEACTIVATION")]
        AllowManualDeactivation = 2,
        [EnumMember(Value = "PRE_ALARM_TIME")]
        PreAlarmTime = 3,
        [EnumMember(Value = "TILTS_SHAKEN_DROPPED")]
        TiltsShakenDropped = 4,
        /// <summary>
        /// The wire string must match the other side exactly to map back to 5, so changing its
        /// spelling breaks reading stored values.
        /// </summary>
        [EnumMember(Value = "NO_MOVEMEN")]
        NoMovemen = 5,
        [EnumMember(Value = "HIGH_SPEED")]
        HighSpeed = 6,
        [EnumMember(Value = "OFF_LINE")]
        OffLine = 7,
        [EnumMember(Value = "NO_LOCATION")]
        NoLocation = 8,
        [EnumMember(Value = "LOW_BATTERY")]
        LowBattery = 9,
        [EnumMember(Value = "BATTERY_HIGH_TEMPERATURE")]
        BatteryHighTemperature = 10,
        [EnumMember(Value = "NO_PTT_IM")]
        NoPttIm = 11,
        [EnumMember(Value = "WRONG_PIN_CODE")]
        WrongPinCode = 12,
        [EnumMember(Value = "I_AM_OK_BUTTON")]
        IAmOkButton = 13,
        [EnumMember(Value = "QR_SCAN")]
        QrScan = 14,
        [EnumMember(Value = "NFC_SCAN")]
        NfcScan = 15,
        [EnumMember(Value = "FINGERPRINT_SCAN")]
        FingerprintScan = 16,
        [EnumMember(Value = "IS_TRACKING")]
        IsTracking = 17
    }
}
