/*
 * Collects the no_ptt_im settings as named GraphQL parameters. Each setter pairs the value with
 * its wire name, so GetPropertyValues can emit just the fields that were assigned. Values are
 * typed as QueryBuilderParameter and serialized through QueryBuilderParameterConverter.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class NoPttImInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;
        private InputPropertyInfo _minPttBurstLength;
        private InputPropertyInfo _numberOfRepetitiveAlarms;
        private InputPropertyInfo _isSelected;

        /// <summary>
        /// Timer has no JsonProperty, so JSON output uses the property name, while
        /// GetPropertyValues reports "timer".
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>)_timer.Value;
            set => _timer = new InputPropertyInfo { Name = "timer", Value = value };
        }

        /// <summary>
        /// The setter name min_ptt_burst_length matches the JsonProperty key, so JSON output and
        /// GetPropertyValues agree for this field.
        /// </summary>
        [JsonProperty("min_ptt_burst_length")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> MinPttBurstLength
        {
            get => (QueryBuilderParameter<int?>)_minPttBurstLength.Value;
            set => _minPttBurstLength = new InputPropertyInfo { Name = "min_ptt_burst_length", Value = value };
        }

        [JsonProperty("number_of_repetitive_alarms")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            get => (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value;
            set => _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IsSelected
        {
            get => (QueryBuilderParameter<bool?>)_isSelected.Value;
            set => _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value };
        }

        /// <summary>
        /// Yields at most four entries, in the order timer, min_ptt_burst_length,
        /// number_of_repetitive_alarms, isSelected. For example, setting only IsSelected and Timer
        /// yields timer, then isSelected.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_timer.Name != null) yield return _timer;
            if (_minPttBurstLength.Name != null) yield return _minPttBurstLength;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_isSelected.Name != null) yield return _isSelected;
        }
    }
}
