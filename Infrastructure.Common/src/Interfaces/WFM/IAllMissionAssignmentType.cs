/*
 * Links a mission and a user mission, each as an Object id plus the full object, with a start time
 * and optional priority.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IAllMissionAssignmentType
    {
         Object MissionId { get; set; }
         Object UserMissionId { get; set; }
         UserMissionType UserMission { get; set; }
         MissionType Mission { get; set; }
         Object StartTime { get; set; }
         OneToTenPriority? Priority { get; set; }
    }

}
