/*
 * Event record exchanged as JSON. It combines identity (Id, SosId, UserId, OrgId), timestamps, a
 * set of monitoring thresholds held as strings, and the list of actions taken on the event.
 * Snake-case keys are bound through JsonProperty; the other properties rely on Newtonsoft's
 * default name matching, which also accepts differently cased names when reading. ActionsType,
 * declared below, is the element type of Actions.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.LW
{
    public class EventType : IEventType
    {
        /// <summary>
        /// Typed object, so the identifier keeps whatever JSON form it arrives in.
        /// </summary>
        [JsonProperty("_id")]
        public object Id { get; set; }

        [JsonProperty("sos_id")]
        public decimal? SosId { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        public string Name { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// The threshold fields from here down to fingerprint_scan are all strings, so any numeric
        /// or boolean meaning has to be parsed by whoever reads them.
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
        public EnumType? EventEnum { get; set; }

        /// <summary>
        /// The key is spelled "event_Remakrs" and must match the payload exactly as written, or
        /// this property stays null.
        /// </summary>
        [JsonProperty("event_Remakrs")]
        public string EventRemakrs { get; set; }
        public bool? IsOpenEvent { get; set; }

        public ICollection<ActionsType> Actions { get; set; }
    }

    /// <summary>
    /// One action on an event. Time is typed object, so the timestamp keeps whatever JSON form the
    /// payload uses.
    /// </summary>
    public class ActionsType : IActionsType
    {
        public string By { get; set; }
        public object Time { get; set; }
        public int? TypeNum { get; set; }
    }
}
