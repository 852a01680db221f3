/*
 * Holds the optional settings of a no-PTT/IM alarm as a GraphQL input: a timer, a minimum PTT
 * burst length and a repeat count. Each setter pairs its value with the field name, and
 * GetPropertyValues yields the assigned pairs. Unlike several other input types here, this one has
 * no charging flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NoPttImInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>) _timer.Value;
            set => _timer = new InputPropertyInfo {Name = "timer", Value = value};
        }

        private InputPropertyInfo _minPttBurstLength;

        [JsonProperty("min_ptt_burst_length")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> MinPttBurstLength
        {
            get => (QueryBuilderParameter<int?>) _minPttBurstLength.Value;
            // The value goes out under min_ptt_burst_length, the same spelling as its JsonProperty
            // attribute.
            set => _minPttBurstLength = new InputPropertyInfo {Name = "min_ptt_burst_length", Value = value};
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

        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // With only Timer and MinPttBurstLength set, the sequence is timer then
            // min_ptt_burst_length, and no repeat-count entry appears.
            if (_timer.Name != null) yield return _timer;
            if (_minPttBurstLength.Name != null) yield return _minPttBurstLength;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
        }
    }
}
