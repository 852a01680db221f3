/*
 * Holds subscription payloads with one property per subscribed event: new, updated and deleted
 * profile assignments, events and profiles, plus all-event and event-action notifications.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public class Subscription : ISubscription
    {
        public ProfileAssignmentType NewProfileAssignment { get; set; }
        public ProfileAssignmentType UpdateProfileAssignment { get; set; }
        public ProfileAssignmentType DeleteProfileAssignment { get; set; }

        public EventType NewEvent { get; set; }
        public EventType UpdateEvent { get; set; }
        public EventType DeleteEvent { get; set; }

        public ProfileType NewProfile { get; set; }
        public ProfileType UpdateProfile { get; set; }
        public ProfileType DeleteProfile { get; set; }

        /// <summary>
        /// These two carry their own types rather than EventType.
        /// </summary>
        public AllEventType AllEvent { get; set; }
        public EventActionType EventAction {get; set;}
    }
}
