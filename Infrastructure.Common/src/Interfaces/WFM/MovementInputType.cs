/*
 * Wraps the optional settings of a movement alarm as a GraphQL input object: sensitivity, a repeat
 * count and a charging flag. Setters save each value with its wire name in a backing entry.
 * GetPropertyValues later yields only those entries that were assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MovementInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _sensitivity;

        /// <summary>
        /// There is no JsonProperty here, so under the default resolver Newtonsoft writes
        /// Sensitivity by its C# name, unlike the lowercase sensitivity used by GetPropertyValues.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Sensitivity
        {
            get => (QueryBuilderParameter<int?>) _sensitivity.Value;
            set => _sensitivity = new InputPropertyInfo {Name = "sensitivity", Value = value};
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
            // Being an iterator, this reads the fields at enumeration time, so a setting changed
            // after the call but before the loop is reflected in the result.
            if (_sensitivity.Name != null) yield return _sensitivity;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_ignoreIfCharging.Name != null) yield return _ignoreIfCharging;
        }
    }
}
