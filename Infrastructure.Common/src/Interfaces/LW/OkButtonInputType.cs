/*
 * Collects the OK-button alarm's timer, selection flag and repetition count as named values for
 * the query builder, and hands out only those a caller has assigned. Each setter stores the server
 * field name with the value, which is the same pattern the other alarm input types use.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class OkButtonInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;
        private InputPropertyInfo _isSelected;
        private InputPropertyInfo _numberOfRepetitiveAlarms;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>)_timer.Value;
            set => _timer = new InputPropertyInfo { Name = "timer", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IsSelected
        {
            get => (QueryBuilderParameter<bool?>)_isSelected.Value;
            // "isSelected" keeps its camelCase server name, unlike the snake_case fields beside
            // it.
            set => _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        [JsonProperty("number_of_repetitive_alarms")]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            get => (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value;
            // If this property is never assigned, it stays out of the sequence. If it is assigned
            // null, it is still yielded, with a null value.
            set => _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value };
        }

        /// <summary>
        /// Leaves out any field whose Name is still null, which means its setter was never called.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // Pairs come out as timer, then isSelected, then number_of_repetitive_alarms,
            // following the field declarations. For example, with only NumberOfRepetitiveAlarms =
            // 2 assigned, a single pair named number_of_repetitive_alarms is yielded.
            if (_timer.Name != null) yield return _timer;
            if (_isSelected.Name != null) yield return _isSelected;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
        }
    }
}
