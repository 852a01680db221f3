/*
 * Builds the nfc_scan part of a GraphQL input and records which fields the caller actually set.
 * Each setter wraps the value in an InputPropertyInfo together with a fixed wire name, and each
 * getter casts it back. GetPropertyValues yields only the entries whose name was stored. Assigning
 * null still sends the field with a null value, while a property that is never assigned is left
 * out.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class NfcScanInputType : IGraphQlInputObject
    {
        /// <summary>
        /// One slot per property. A slot's Name stays null until its setter runs, and that is the
        /// only signal GetPropertyValues checks.
        /// </summary>
        private InputPropertyInfo _timer;
        private InputPropertyInfo _numberOfRepetitiveAlarms;
        private InputPropertyInfo _isTracking;
        private InputPropertyInfo _values;
        private InputPropertyInfo _attempts;
        private InputPropertyInfo _isSelected;

        /// <summary>
        /// Timer has no JsonProperty, so Newtonsoft writes it under the property name, while
        /// GetPropertyValues reports the literal "timer".
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>)_timer.Value;
            set => _timer = new InputPropertyInfo { Name = "timer", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        [JsonProperty("number_of_repetitive_alarms")]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            get => (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value;
            set => _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        [JsonProperty("is_tracking")]
        public QueryBuilderParameter<bool?> IsTracking
        {
            get => (QueryBuilderParameter<bool?>)_isTracking.Value;
            set => _isTracking = new InputPropertyInfo { Name = "is_tracking", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Values
        {
            get => (QueryBuilderParameter<string>)_values.Value;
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
            // The literal "isSelected" is camelCase, while number_of_repetitive_alarms and
            // is_tracking are snake_case; GetPropertyValues reports this literal as written.
            set => _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value };
        }

        /// <summary>
        /// This is an explicit implementation, so it is reachable only through an
        /// IGraphQlInputObject reference. As an iterator it reads the slots when enumerated, not
        /// when called. Order follows these checks: setting IsSelected, then Timer, yields timer
        /// before isSelected.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_timer.Name != null) yield return _timer;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
            if (_isTracking.Name != null) yield return _isTracking;
            if (_values.Name != null) yield return _values;
            if (_attempts.Name != null) yield return _attempts;
            if (_isSelected.Name != null) yield return _isSelected;
        }
    }
}
