/*
 * Holds the six fingerprint-alarm settings as name/value pairs that the query builder reads
 * through IGraphQlInputObject. Each property setter records the server field name with the value,
 * and the getter casts that stored value back. GetPropertyValues hands out only the pairs whose
 * setter has run, so which fields go out depends on what the caller assigned.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// Input object for the fingerprint scan alarm. Its fields and names match NfcScanInputType.
    /// </summary>
    public class FingerPrintScanInputType : IGraphQlInputObject
    {
        /// <summary>
        /// Each setter replaces its field as a whole, so assigning a property twice keeps only the
        /// last value and never yields a duplicate entry.
        /// </summary>
        private InputPropertyInfo _timer;
        private InputPropertyInfo _numberOfRepetitiveAlarms;
        private InputPropertyInfo _isTracking;
        private InputPropertyInfo _values;
        private InputPropertyInfo _attempts;
        private InputPropertyInfo _isSelected;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            // The cast matches the type the setter stored, so a value assigned as null comes back
            // as null.
            get => (QueryBuilderParameter<int?>)_timer.Value;
            set => _timer = new InputPropertyInfo { Name = "timer", Value = value };
        }

        /// <summary>
        /// The JsonProperty name and the setter's string are two separate copies of
        /// "number_of_repetitive_alarms", so changing one does not change the other.
        /// </summary>
        [JsonProperty("number_of_repetitive_alarms")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            get => (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value;
            set => _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value };
        }

        [JsonProperty("is_tracking")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IsTracking
        {
            get => (QueryBuilderParameter<bool?>)_isTracking.Value;
            set => _isTracking = new InputPropertyInfo { Name = "is_tracking", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Values
        {
            get => (QueryBuilderParameter<string>)_values.Value;
            // Values is a single string and is passed through unchanged.
            set => _values = new InputPropertyInfo { Name = "values", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Attempts
        {
            get => (QueryBuilderParameter<int?>)_attempts.Value;
            set => _attempts = new InputPropertyInfo { Name = "attempts", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IsSelected
        {
            get => (QueryBuilderParameter<bool?>)_isSelected.Value;
            set => _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value };
        }

        /// <summary>
        /// Only fields whose setter has run are returned. The order follows the field declarations.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // The method is an iterator, so these checks run when the sequence is enumerated, not
            // when the method is called, and a property assigned in between is included. For
            // example, with only Timer = 30 and Attempts = 3 assigned, it yields timer and then
            // attempts.
            if (_timer.Name != null) yield return _timer;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_isTracking.Name != null) yield return _isTracking;
            if (_values.Name != null) yield return _values;
            if (_attempts.Name != null) yield return _attempts;
            if (_isSelected.Name != null) yield return _isSelected;
        }
    }
}
