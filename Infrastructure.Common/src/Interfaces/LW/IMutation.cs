/*
 * Holds the result of each lone-worker write operation: login, token refresh, logout, add, update
 * and delete of events and profiles, adding or deleting a profile assignment, adding a report and
 * updating tracking. DeleteProfileAssignment alone returns a collection.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IMutation
    {
        TokenOutput LwUserLogin { get; set; }

        RefreshTokenOutputType RefreshToken { get; set; }

        LoneWorkerUserType LwUserLogout { get; set; }

        ProfileAssignmentType AddProfileAssignment { get; set; }

        System.Collections.Generic.ICollection<ProfileAssignmentType> DeleteProfileAssignment { get; set; }

        EventType AddEvent { get; set; }

        EventType UpdateEvent { get; set; }

        EventType DeleteEvent { get; set; }

      ReportType AddLwReport { get; set; }

        ProfileType AddProfile { get; set; }

        ProfileType UpdateProfile { get; set; }

        ProfileType DeleteProfile { get; set; }

        LwTrackingType UpdateTracking { get; set; }
    }
}
