/*
 * One break or shift entry: a category plus scheduled and actual start and end times, all kept as
 * raw strings.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class BreaksType: IBreaksType
    {
        public Activity? Type { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// These mixed-case keys are written out exactly as given.
        /// </summary>
        [JsonProperty("Scheduled_Start")]
        public string ScheduledStart { get; set; }
        [JsonProperty("Scheduled_End")]
        public string ScheduledEnd { get; set; }
        [JsonProperty("Actual_Start")]
        public string ActualStart { get; set; }
        [JsonProperty("Actual_End")]
        public string ActualEnd { get; set; }
    }
}
