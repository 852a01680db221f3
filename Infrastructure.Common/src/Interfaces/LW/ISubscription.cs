/*
 * Holds the payload of each subscription stream: new, update and delete for profile assignments,
 * events and profiles, plus the general event feed and event actions.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ISubscription
    {
        ProfileAssignmentType NewProfileAssignment { get; set; }

        ProfileAssignmentType UpdateProfileAssignment { get; set; }

        ProfileAssignmentType DeleteProfileAssignment { get; set; }

        EventType NewEvent { get; set; }

        EventType UpdateEvent { get; set; }

        EventType DeleteEvent { get; set; }

        ProfileType NewProfile { get; set; }

        ProfileType UpdateProfile { get; set; }

        ProfileType DeleteProfile { get; set; }

        AllEventType AllEvent { get; set; }

        EventActionType EventAction { get; set; }
    }
}
