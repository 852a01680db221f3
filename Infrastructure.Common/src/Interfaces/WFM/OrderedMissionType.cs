/*
 * Places one mission at a position in an ordered sequence. serial_number gives the position,
 * min_times and max_times carry a lower and an upper count, and mission_id with Mission reference
 * the mission. Created, updated and deleted audit fields and an org id follow.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class OrderedMissionType : IOrderedMissionType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }


        [JsonProperty("mission_id")]
        public object MissionId { get; set; }
        public MissionType Mission { get; set; }

        [JsonProperty("serial_number")]
        public int? SerialNumber { get; set; }

        /// <summary>
        /// Both counts are nullable int, so either one can be missing while the other is set.
        /// </summary>
        [JsonProperty("min_times")]
        public int? MinTimes { get; set; }

        [JsonProperty("max_times")]
        public int? MaxTimes { get; set; }

        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }

        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }
    }
}
