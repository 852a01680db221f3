/*
 * Expresses the settings of an OK-button alarm as a GraphQL input object with an optional timer
 * and repeat count. Each property setter replaces a backing entry holding the field name and
 * value, so assigning twice keeps only the last value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class OkButtonInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>) _timer.Value;
            set => _timer = new InputPropertyInfo {Name = "timer", Value = value};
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

        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // The order is fixed as timer then number_of_repetitive_alarms; entries whose Name was
            // never set are skipped.
            if (_timer.Name != null) yield return _timer;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
        }
    }
}
