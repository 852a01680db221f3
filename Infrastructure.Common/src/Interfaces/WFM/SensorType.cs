/*
 * Describes one device sensor as reported. Every attribute is held as a string, including numeric
 * ones such as power, resolution, range and delays, and the wake-up flag, so callers parse
 * whatever they compare.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class SensorType: ISensorType
    {
       public string Name { get; set; } 
		public string Vendor { get; set; } 
		public string Power { get; set; } 
		public string Resolution { get; set; } 
		[JsonProperty("max_range")]
		public string MaxRange { get; set; } 
		[JsonProperty("min_delay")]
		public string MinDelay { get; set; } 
		public string Type { get; set; } 
		[JsonProperty("max_delay")]
		public string MaxDelay { get; set; } 
		[JsonProperty("reporting_mode")]
		public string ReportingMode { get; set; } 
		public string IsWakeUpSensor { get; set; } 
    }
}
