/*
 * Groups the optional settings of a no-location alarm for a GraphQL input: a timer, a repeat
 * count, a charging flag, and two flags sent as no_gps and no_wifi_cellular_location. Each setter
 * replaces the backing entry with the value and its snake_case field name. GetPropertyValues emits
 * the assigned entries in declaration order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NoLocationInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>) _timer.Value;
            // Setting Timer to null still records the name timer, so the field goes out with a
            // null value rather than being omitted.
            set => _timer = new InputPropertyInfo {Name = "timer", Value = value};
        }

        private InputPropertyInfo _numberOfRepetitiveAlarms;

        [JsonProperty("number_of_repetitive_alarms")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            get => (QueryBuilderParameter<int?>) _numberOfRepetitiveAlarms.Value;
            set =>
                _numberOfRepetitiveAlarms = new InputPropertyInfo {Name = "number_of_repetitive_alarms", Value = value};
        }

        private InputPropertyInfo _ignoreIfCharging;

        [JsonProperty("ignore_if_charging")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IgnoreIfCharging
        {
            get => (QueryBuilderParameter<bool?>) _ignoreIfCharging.Value;
            set => _ignoreIfCharging = new InputPropertyInfo {Name = "ignore_if_charging", Value = value};
        }

        private InputPropertyInfo _noGps;

        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        [JsonProperty("no_gps")]
        public QueryBuilderParameter<bool?> NoGps
        {
            get => (QueryBuilderParameter<bool?>) _noGps.Value;
            // The two location flags are independent nullable booleans; setting one does not
            // affect whether the other is sent.
            set => _noGps = new InputPropertyInfo {Name = "no_gps", Value = value};
        }

        private InputPropertyInfo _noWifiCellularLocation;

        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        [JsonProperty("no_wifi_cellular_location")]
        public QueryBuilderParameter<bool?> NoWifiCellularLocation
        {
            get => (QueryBuilderParameter<bool?>) _noWifiCellularLocation.Value;
            set => _noWifiCellularLocation = new InputPropertyInfo {Name = "no_wifi_cellular_location", Value = value};
        }

        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // Yields up to five entries. For example, with only NoGps assigned, the result is a
            // single no_gps entry, and the timer, repeat count and other flags are skipped.
            if (_timer.Name != null) yield return _timer;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_ignoreIfCharging.Name != null) yield return _ignoreIfCharging;
            if (_noGps.Name != null) yield return _noGps;
            if (_noWifiCellularLocation.Name != null) yield return _noWifiCellularLocation;
        }
    }
}
