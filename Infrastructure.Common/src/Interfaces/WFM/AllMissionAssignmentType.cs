/*
 * Holds one mission assignment as JSON: the raw mission and user-mission ids beside their optional
 * expanded objects, a start time and a priority.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class AllMissionAssignmentType : IAllMissionAssignmentType
    {
        /// <summary>
        /// Typed as object, so whatever JSON token Newtonsoft reads for this id is stored here.
        /// </summary>
        [JsonProperty("mission_id")]
        public object MissionId { get; set; }
        [JsonProperty("user_mission_id")]
        public object UserMissionId { get; set; }
        public UserMissionType UserMission{ get; set; }
        public MissionType Mission { get; set; }
        public object StartTime { get; set; }
        public OneToTenPriority? Priority { get; set; }
    }
}
