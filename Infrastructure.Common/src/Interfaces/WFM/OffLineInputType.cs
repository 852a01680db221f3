/*
 * Carries the two optional settings of an offline alarm, a timer and a repeat count, as a GraphQL
 * input object. Setters store each value with its wire name, and GetPropertyValues returns the
 * ones that were assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class OffLineInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>) _timer.Value;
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

        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // Yields zero, one or two entries. An instance with nothing set produces an empty
            // sequence rather than null.
            if (_timer.Name != null) yield return _timer;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
        }
    }
}
