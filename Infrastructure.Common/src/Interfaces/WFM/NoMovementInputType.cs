/*
 * Represents the optional settings of a no-movement alarm as a GraphQL input object: a timer, a
 * sensitivity, a repeat count and a charging flag. Values go in through the typed properties, each
 * stored with its field name. They come out through GetPropertyValues, which skips any property
 * never assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NoMovementInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;

        /// <summary>
        /// Timer and Sensitivity lack JsonProperty attributes, so under Newtonsoft's default
        /// resolver their JSON names follow the C# member names, not the lowercase names stored
        /// below.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>) _timer.Value;
            set => _timer = new InputPropertyInfo {Name = "timer", Value = value};
        }

        private InputPropertyInfo _sensitivity;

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
            // A null Name is the only test for an unset field, so a property assigned null is
            // still yielded. For example, Timer set to null plus Sensitivity set gives two
            // entries.
            if (_timer.Name != null) yield return _timer;
            if (_sensitivity.Name != null) yield return _sensitivity;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_ignoreIfCharging.Name != null) yield return _ignoreIfCharging;
        }
    }
}
