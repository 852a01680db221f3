/*
 * Describes one lone-worker profile: top-level switches such as OnScreenButton and PreAlarmTime,
 * then one nested settings object per condition, all bound from snake_case keys through
 * JsonProperty. A nested object is null when its key is absent, so code must check it before
 * reading its Timer or IsSelected.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class ProfileType : IProfileType
    {
        /// <summary>
        /// Typed object, as is ProfileAssignmentType.ProfileId, so a profile and the assignments
        /// that point at it hold the id in the same untyped form.
        /// </summary>
        [JsonProperty("_id")]
        public object Id { get; set; }
        public string Name { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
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
        /// The key tilts_shaken_dropped maps to MovementType, while the other condition keys map to
        /// types with near-matching names.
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
        /// The only collection-valued member. It has no JsonProperty key, so it binds by the
        /// property name Sensor.
        /// </summary>
        public ICollection<SensorType> Sensor { get; set; }
    }
}
