/*
 * Holds one user's lone-worker settings as nullable properties that Newtonsoft binds through each
 * snake_case JsonProperty key, with no logic of its own. Unlike LwUserProfileType, it has no
 * timestamps, embedded user or sensor list, and Id is a string rather than an object.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Flat configuration form. The alarm sections are strings carrying the whole section as text,
    /// unlike the object shape in LwUserProfileType.
    /// </summary>
    public class LwUserConfigurationType : ILwUserConfigurationType
    {
        [JsonProperty("_id")]
        public string Id { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        /// <summary>
        /// A missing org_id stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        [JsonProperty("on_screen_button")]
        public bool? OnScreenButton { get; set; }
        [JsonProperty("emergency_button_double_press")]
        public bool? EmergencyButtonDoublePress { get; set; }
        [JsonProperty("allow_manual_deactivation")]
        public bool? AllowManualDeactivation { get; set; }
        /// <summary>
        /// Same units as the profile's pre_alarm_time.
        /// </summary>
        [JsonProperty("pre_alarm_time")]
        public int? PreAlarmTime { get; set; }
        /// <summary>
        /// Each alarm section from here to fingerprint_scan must arrive as a JSON string; an object
        /// value fails to read into it.
        /// </summary>
        [JsonProperty("tilts_shaken_dropped")]
        public string TiltsShakenDropped { get; set; }
        [JsonProperty("no_movement")]
        public string NoMovement { get; set; }
        [JsonProperty("high_speed")]
        public string HighSpeed { get; set; }
        [JsonProperty("off_line")]
        public string OffLine { get; set; }
        [JsonProperty("no_location")]
        public string NoLocation { get; set; }
        [JsonProperty("low_battery")]
        public string LowBattery { get; set; }
        [JsonProperty("battery_high_temperature")]
        public string BatteryHighTemperature { get; set; }
        [JsonProperty("no_ptt_im")]
        public string NoPttIm { get; set; }
        /// <summary>
        /// The object form, WrongPinType, carries the PIN code in plain text.
        /// </summary>
        [JsonProperty("wrong_pin_code")]
        public string WrongPinCode { get; set; }
        [JsonProperty("i_am_ok_button")]
        public string IAmOkButton { get; set; }
        [JsonProperty("qr_scan")]
        public string QrScan { get; set; }
        [JsonProperty("nfc_scan")]
        public string NfcScan { get; set; }
        [JsonProperty("fingerprint_scan")]
        public string FingerprintScan { get; set; }
        /// <summary>
        /// Null means is_tracking was not sent, which differs from false.
        /// </summary>
        [JsonProperty("is_tracking")]
        public bool? IsTracking { get; set; }
    }
}
