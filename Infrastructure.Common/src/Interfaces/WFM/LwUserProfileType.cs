/*
 * Holds a user's full tracking profile. Top-level fields cover the on-screen and double-press
 * emergency buttons, manual deactivation and a pre-alarm time. Each alarm kind is a nested
 * settings object under its own snake_case key, from tilt or drop and no movement through speed,
 * offline, location, battery, PTT/IM, PIN and the OK button to the QR, NFC and fingerprint scans.
 * The device's sensors are listed last, and is_tracking marks whether tracking is on.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class LwUserProfileType : ILwUserProfileType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        public WfmUserType User{ get; set; }
        [JsonProperty("org_id")]
        public int? OrgId{ get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        [JsonProperty("on_screen_button")]
        public bool? OnScreenButton { get; set; }
        [JsonProperty("emergency_button_double_press")]
        public bool? EmergencyButtonDoublePress { get; set; }
        [JsonProperty("allow_manual_deactivation")]
        public bool? AllowManualDeactivation { get; set; }
        [JsonProperty("pre_alarm_time")]
        public int? PreAlarmTime { get; set; }
        /// <summary>
        /// A nested object fills in only if its key matches exactly; a missing or renamed key
        /// leaves the property null without raising an error by default.
        /// </summary>
        [JsonProperty("tilts_shaken_dropped")]
        public MovementType TiltsShakenDropped { get; set; }
        [JsonProperty("no_movement")]
        public NoMovementType NoMovement { get; set; }
        [JsonProperty("high_speed")]
        public HighSpeedType HighSpeed { get; set; }
        [JsonProperty("off_line")]
        public OffLineType OffLine { get; set; }
        [JsonProperty("no_location")]
        public NoLocationType NoLocation { get; set; }
        [JsonProperty("low_battery")]
        public LowBatteryType LowBattery { get; set; }
        [JsonProperty("battery_high_temperature")]
        public BatteryHighTemperatureType BatteryHighTemperature { get; set; }
        [JsonProperty("no_ptt_im")]
        public NoPttImType NoPttIm { get; set; }
        [JsonProperty("wrong_pin_code")]
        public WrongPinType WrongPinCode { get; set; }
        [JsonProperty("i_am_ok_button")]
        public OkButtonType IAmOkButton { get; set; }
        [JsonProperty("qr_scan")]
        public QrScanType QrScan { get; set; }
        [JsonProperty("nfc_scan")]
        public NfcScanType NfcScan { get; set; }
        [JsonProperty("fingerprint_scan")]
        public FingerPrintScanType FingerprintScan { get; set; }
        [JsonProperty("is_tracking")]
        public bool? IsTracking { get; set; }
        /// <summary>
        /// Sensor has no attribute, so its key is the property name, which Newtonsoft matches
        /// case-insensitively when reading by default.
        /// </summary>
        public ICollection<SensorType> Sensor { get; set; }
    }
}
