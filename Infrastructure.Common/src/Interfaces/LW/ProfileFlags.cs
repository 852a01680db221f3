/*
 * Defines seven per-condition settings objects, all nested by ProfileType under keys such as
 * no_movement and low_battery. Every one has Timer, NumberOfRepetitiveAlarms and IsSelected, and
 * adds condition-specific fields: Sensitivity, IgnoreIfCharging or a threshold. All members are
 * nullable, so a key missing from a condition block reads as null, which stays distinct from zero
 * or false.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// Bound from the tilts_shaken_dropped key of ProfileType. Its fields mirror NoMovementType
    /// exactly, but the two remain separate types behind separate interfaces.
    /// </summary>
    public class MovementType : IMovementType
    {
        public int? Timer { get; set; }
        public int? Sensitivity { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
        public bool? IsSelected { get; set; }
    }

    public class NoMovementType : INoMovementType
    {
        public int? Timer { get; set; }
        public int? Sensitivity { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
        public bool? IsSelected { get; set; }
    }

    public class HighSpeedType : IHighSpeedType
    {
        public int? Timer { get; set; }
        public int? Sensitivity { get; set; }
        /// <summary>
        /// This threshold is held as a string, unlike the numeric LowPercentage and Celsius, so
        /// deserialization keeps it as text without numeric parsing.
        /// </summary>
        [JsonProperty("high_speed")]
        public string HighSpeed { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
        public bool? IsSelected { get; set; }
    }

    public class OffLineType : IOffLineType
    {
        public int? Timer { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        public bool? IsSelected { get; set; }
    }

    public class NoLocationType : INoLocationType
    {
        public int? Timer { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
        /// <summary>
        /// The two location-source flags are separate nullables, so each can be true, false or
        /// absent on its own.
        /// </summary>
        [JsonProperty("no_gps")]
        public bool? NoGps { get; set; }
        [JsonProperty("no_wifi_cellular_location")]
        public bool? NoWifiCellularLocation { get; set; }
        public bool? IsSelected { get; set; }
    }

    public class LowBatteryType : ILowBatteryType
    {
        public int? Timer { get; set; }
        /// <summary>
        /// Read from low_percentage, the battery-level threshold is an int, so a JSON value with a
        /// fraction does not fit it.
        /// </summary>
        [JsonProperty("low_percentage")]
        public int? LowPercentage { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
        public bool? IsSelected { get; set; }
    }

    public class BatteryHighTemperatureType : IBatteryHighTemperatureType
    {
        public int? Timer { get; set; }
        /// <summary>
        /// Decimal rather than int, so a fractional temperature such as 45.5 keeps its fraction.
        /// </summary>
        public decimal? Celsius { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
        public bool? IsSelected { get; set; }
    }
}
