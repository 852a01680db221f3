/*
 * Models the optional settings of a wrong-PIN alarm as a GraphQL input: a timer, a PIN code passed
 * as a string, and an attempt count. Setters keep each value with its field name, and
 * GetPropertyValues yields those that were set, in that order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class WrongPinInputType : IGraphQlInputObject
    {
        private InputPropertyInfo _timer;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Timer
        {
            get => (QueryBuilderParameter<int?>) _timer.Value;
            set => _timer = new InputPropertyInfo {Name = "timer", Value = value};
        }

        private InputPropertyInfo _pinCode;

        /// <summary>
        /// PinCode is held as a string; this class does not parse or check it and passes it on
        /// under pin_code.
        /// </summary>
        [JsonProperty("pin_code")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> PinCode
        {
            get => (QueryBuilderParameter<string>) _pinCode.Value;
            set => _pinCode = new InputPropertyInfo {Name = "pin_code", Value = value};
        }

        private InputPropertyInfo _attempts;

        [JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
        public QueryBuilderParameter<int?> Attempts
        {
            get => (QueryBuilderParameter<int?>) _attempts.Value;
            set => _attempts = new InputPropertyInfo {Name = "attempts", Value = value};
        }

        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            // With only Attempts set, the result is a single attempts entry.
            if (_timer.Name != null) yield return _timer;
            if (_pinCode.Name != null) yield return _pinCode;
            if (_attempts.Name != null) yield return _attempts;
        }
    }
}
