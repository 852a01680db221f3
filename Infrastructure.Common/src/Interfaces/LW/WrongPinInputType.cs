/*
 * Carries the wrong_pin_code settings as GraphQL input parameters, keeping for each one its wire
 * name and whether it was ever assigned. Setters wrap the value, and GetPropertyValues hands on
 * the assigned entries while skipping the rest.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class WrongPinInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;
        private InputPropertyInfo _pinCode;
        private InputPropertyInfo _isSelected;
        private InputPropertyInfo _attempts;
        private InputPropertyInfo _numberOfRepetitiveAlarms;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>)_timer.Value;
            set => _timer = new InputPropertyInfo { Name = "timer", Value = value };
        }

        /// <summary>
        /// PinCode is the only string parameter here; the other four are int? or bool?.
        /// </summary>
        [JsonProperty("pin_code")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> PinCode
        {
            get => (QueryBuilderParameter<string>)_pinCode.Value;
            // The value goes into the slot exactly as assigned, so the PIN text is reported
            // without any change.
            set => _pinCode = new InputPropertyInfo { Name = "pin_code", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
        public QueryBuilderParameter<bool?> IsSelected
        {
            get => (QueryBuilderParameter<bool?>)_isSelected.Value;
            set => _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value };
        }

        /// <summary>
        /// Attempts has no JsonProperty, so JSON uses the property name, while GetPropertyValues
        /// reports "attempts".
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Attempts
        {
            get => (QueryBuilderParameter<int?>)_attempts.Value;
            set => _attempts = new InputPropertyInfo { Name = "attempts", Value = value };
        }

        [JsonProperty("number_of_repetitive_alarms")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms
        {
            get => (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value;
            set => _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value };
        }

        /// <summary>
        /// Yields in field order (timer, pin_code, isSelected, attempts,
        /// number_of_repetitive_alarms) whatever the assignment order. For example, assigning
        /// Attempts and then Timer still yields timer before attempts.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_timer.Name != null) yield return _timer;
            if (_pinCode.Name != null) yield return _pinCode;
            if (_isSelected.Name != null) yield return _isSelected;
            if (_attempts.Name != null) yield return _attempts;
            if (_numberOfRepetitiveAlarms.Name != null) yield return _numberOfRepetitiveAlarms;
        }
    }
}
