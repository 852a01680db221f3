/*
 * One entry in a user mission's list of statuses: a status string, start and end times, a
 * duration, a location result, and who updated it and when.
 */
using Newtonsoft.Json;
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserMissionStatusesType : IUserMissionStatusesType
    {
        /// <summary>
        /// A string here, while UserMissionType.MissionStatus uses the MissionStatus enum.
        /// </summary>
        [JsonProperty("mission_status")]
        public string MissionStatus { get; set; }
        public object StartTime { get; set; }  
        public DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public object EndTime { get; set; }
        public int? Duration { get; set; }

        [JsonProperty("location_result")]
        public LocationResultEnum? LocationResult { get; set; }
    }
}
