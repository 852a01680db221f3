/*
 * Holds optional settings for a battery high-temperature alarm as GraphQL input arguments: a
 * temperature in Celsius, a repeat count and a charging flag. Each property setter records the
 * wire field name with the value in a backing InputPropertyInfo. GetPropertyValues then yields
 * only the entries a setter has filled, so settings left alone are not sent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class BatteryHighTemperatureInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _celsius;

        [JsonConverter(typeof(QueryBuilderParameterConverter<decimal?>))]
        public QueryBuilderParameter<decimal?> Celsius
        {
            get => (QueryBuilderParameter<decimal?>) _celsius.Value;
            // Assigning null still stores the name, so the field is sent with a null value. Only a
            // field that was never assigned is skipped.
            set => _celsius = new InputPropertyInfo {Name = "celsius", Value = value};
        }

        private InputPropertyInfo _numberOfRepetitiveAlarms;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        [JsonProperty("number_of_repetitive_alarms")]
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

        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // Yields lazily in declaration order. For example, setting only Celsius and
            // IgnoreIfCharging yields celsius then ignore_if_charging and skips the repeat count.
            if (_celsius.Name != null) yield return _celsius;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_ignoreIfCharging.Name != null) yield return _ignoreIfCharging;
        }
    }
}
