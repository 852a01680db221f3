/*
 * Builds a sensor description for a GraphQL input, with one optional string parameter per sensor
 * attribute. Every setter stores its value with a fixed wire name. GetPropertyValues then yields
 * only the attributes that were assigned, in declaration order, so a partly filled object sends
 * just those attributes. Even numeric-sounding attributes such as power, resolution and the delays
 * are typed string, so callers format any numbers themselves before assigning them.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class SensorInputType : IGraphQlInputObject
    {
        /// <summary>
        /// Ten slots, each empty until its setter runs. A slot's Name, not its Value, decides
        /// whether GetPropertyValues yields it, so a slot assigned null is still sent.
        /// </summary>
        private InputPropertyInfo _name;
        private InputPropertyInfo _vendor;
        private InputPropertyInfo _power;
        private InputPropertyInfo _resolution;
        private InputPropertyInfo _maxRange;
        private InputPropertyInfo _minDelay;
        private InputPropertyInfo _type;
        private InputPropertyInfo _maxDelay;
        private InputPropertyInfo _reportingMode;
        private InputPropertyInfo _isWakeUpSensor;

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Name
        {
            get => (QueryBuilderParameter<string>)_name.Value;
            // Here "name" is the sensor attribute's wire name; the initializer's Name member is
            // the slot label that every setter fills.
            set => _name = new InputPropertyInfo { Name = "name", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Vendor
        {
            get => (QueryBuilderParameter<string>)_vendor.Value;
            set => _vendor = new InputPropertyInfo { Name = "vendor", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Power
        {
            get => (QueryBuilderParameter<string>)_power.Value;
            set => _power = new InputPropertyInfo { Name = "power", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Resolution
        {
            get => (QueryBuilderParameter<string>)_resolution.Value;
            set => _resolution = new InputPropertyInfo { Name = "resolution", Value = value };
        }

        /// <summary>
        /// The setter names for max_range, min_delay, max_delay and reporting_mode match their
        /// JsonProperty keys. Properties without the attribute serialize under their C# name, while
        /// GetPropertyValues reports the lowercase literal.
        /// </summary>
        [JsonProperty("max_range")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> MaxRange
        {
            get => (QueryBuilderParameter<string>)_maxRange.Value;
            set => _maxRange = new InputPropertyInfo { Name = "max_range", Value = value };
        }

        [JsonProperty("min_delay")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> MinDelay
        {
            get => (QueryBuilderParameter<string>)_minDelay.Value;
            set => _minDelay = new InputPropertyInfo { Name = "min_delay", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> Type
        {
            get => (QueryBuilderParameter<string>)_type.Value;
            set => _type = new InputPropertyInfo { Name = "type", Value = value };
        }

        [JsonProperty("max_delay")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> MaxDelay
        {
            get => (QueryBuilderParameter<string>)_maxDelay.Value;
            set => _maxDelay = new InputPropertyInfo { Name = "max_delay", Value = value };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        [JsonProperty("reporting_mode")]
        public QueryBuilderParameter<string> ReportingMode
        {
            get => (QueryBuilderParameter<string>)_reportingMode.Value;
            set => _reportingMode = new InputPropertyInfo { Name = "reporting_mode", Value = value };
        }

        /// <summary>
        /// Typed string like the rest, not bool. On the wire it is the camelCase "isWakeUpSensor",
        /// unlike the snake_case keys beside it.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> IsWakeUpSensor
        {
            get => (QueryBuilderParameter<string>)_isWakeUpSensor.Value;
            set => _isWakeUpSensor = new InputPropertyInfo { Name = "isWakeUpSensor", Value = value };
        }

        /// <summary>
        /// An explicit interface method, so it must be called through IGraphQlInputObject. It runs
        /// lazily and reads the slots at enumeration time. For example, setting only Type and then
        /// Vendor yields vendor, then type, because the checks follow field order and not
        /// assignment order.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_name.Name != null) yield return _name;
            if (_vendor.Name != null) yield return _vendor;
            if (_power.Name != null) yield return _power;
            if (_resolution.Name != null) yield return _resolution;
            if (_maxRange.Name != null) yield return _maxRange;
            if (_minDelay.Name != null) yield return _minDelay;
            if (_type.Name != null) yield return _type;
            if (_maxDelay.Name != null) yield return _maxDelay;
            if (_reportingMode.Name != null) yield return _reportingMode;
            if (_isWakeUpSensor.Name != null) yield return _isWakeUpSensor;
        }
    }
}
