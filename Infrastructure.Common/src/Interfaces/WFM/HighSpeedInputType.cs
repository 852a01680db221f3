/*
 * Carries optional high-speed alarm settings as a GraphQL input object: a timer, a sensitivity, a
 * high-speed value passed as a string, a repeat count and a charging flag. Setters pair each value
 * with its wire field name. GetPropertyValues later emits just the pairs that were set, in
 * declaration order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class HighSpeedInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;

        /// <summary>
        /// Timer and Sensitivity carry no JsonProperty attribute, so under Newtonsoft's default
        /// resolver their JSON names are the C# member names. GetPropertyValues instead uses the
        /// lowercase names set in the setters.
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

        private InputPropertyInfo _highSpeed;

        [JsonProperty("high_speed")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> HighSpeed
        {
            get => (QueryBuilderParameter<string>) _highSpeed.Value;
            // Each set replaces the whole entry, so the last assignment wins and the field is
            // never yielded twice.
            set => _highSpeed = new InputPropertyInfo {Name = "high_speed", Value = value};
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

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IGraphQlInputObject
        /// reference. Because it is an iterator, the fields are checked when the result is
        /// enumerated, not when the method is called.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_timer.Name != null) yield return _timer;
            if (_sensitivity.Name != null) yield return _sensitivity;
            if (_highSpeed.Name != null) yield return _highSpeed;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_ignoreIfCharging.Name != null) yield return _ignoreIfCharging;
        }
    }
}
