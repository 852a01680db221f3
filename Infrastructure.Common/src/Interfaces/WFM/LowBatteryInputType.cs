/*
 * Describes the optional settings of a low-battery alarm for a GraphQL input: the battery
 * percentage threshold, a repeat count and a charging flag. Each setter stores the value together
 * with its snake_case field name. GetPropertyValues returns only those entries whose name was set.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class LowBatteryInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _lowPercentage;

        [JsonProperty("low_percentage")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> LowPercentage
        {
            get => (QueryBuilderParameter<int?>) _lowPercentage.Value;
            // The name stored here matches the JsonProperty name above, so both the JSON path and
            // the query path spell the field low_percentage.
            set => _lowPercentage = new InputPropertyInfo {Name = "low_percentage", Value = value};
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

        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // A null Name marks a field that no setter has touched. With only LowPercentage set,
            // the sequence holds just that one entry.
            if (_lowPercentage.Name != null) yield return _lowPercentage;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_ignoreIfCharging.Name != null) yield return _ignoreIfCharging;
        }
    }
}
