/*
 * Records one timestamped snapshot of a user's tracking settings. Each setting is held as a single
 * string: movement sensitivity, the high-speed value, offline and no-location times, battery
 * thresholds, the PTT/IM time, the I-am-OK time and the PIN, QR, NFC and fingerprint scans. The
 * user profile keeps these same concerns as nested objects.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class LwTrackingDataType : ILwTrackingDataType
    {
        /// <summary>
        /// Typed as object, so the _id token is kept in whatever form Newtonsoft reads it.
        /// </summary>
        [JsonProperty("_id")]
        public object Id { get; set; } 
        [JsonProperty("user_id")]
        public string UserId { get; set; } 
        public WfmUserType User { get; set; } 
        [JsonProperty("org_id")]
        public int? OrgId { get; set; } 
        public DateTimeOffset? CreatedAt { get; set; } 
        public DateTimeOffset? UpdatedAt { get; set; }
        /// <summary>
        /// Numeric JSON values for these settings are read into strings, so consumers must parse
        /// them before comparing.
        /// </summary>
        [JsonProperty("movement_sensitivity")]
        public string MovementSensitivity { get; set; } 
        [JsonProperty("no_movement_time")]
        public string NoMovementTime { get; set; } 
        [JsonProperty("high_speed_value")]
        public string HighSpeedValue { get; set; } 
        [JsonProperty("off_line_time")]
        public string OffLineTime { get; set; } 
        [JsonProperty("no_location_time")]
        public string NoLocationTime { get; set; } 
        [JsonProperty("low_battery_percentage")]
        public string LowBatteryPercentage { get; set; } 
        [JsonProperty("battery_temperature")]
        public string BatteryTemperature { get; set; } 
        [JsonProperty("no_ptt_im_time")]
        public string NoPttImTime { get; set; } 
        [JsonProperty("i_am_ok_button_time")]
        public string IAmOkButtonTime { get; set; } 
        [JsonProperty("pin_code")]
        public string PinCode { get; set; } 
        [JsonProperty("qr_scan")]
        public string QrScan { get; set; } 
        [JsonProperty("nfc_scan")]
        public string NfcScan { get; set; } 
        [JsonProperty("fingerprint_scan")]
        public string FingerprintScan { get; set; } 
        public DateTimeOffset? Timestamp { get; set; }
    }
}
