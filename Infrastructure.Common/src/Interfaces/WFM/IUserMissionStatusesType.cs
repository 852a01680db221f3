/*
 * One status entry of a user mission: a status string, object-typed start and end times, update
 * time and user, a nullable duration and a nullable location result.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserMissionStatusesType
    {
        string MissionStatus { get; set; }
        object StartTime { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
        string UpdatedBy { get; set; }
        object EndTime { get; set; }
        int? Duration { get; set; }
        LocationResultEnum? LocationResult { get; set; }
    }
}
