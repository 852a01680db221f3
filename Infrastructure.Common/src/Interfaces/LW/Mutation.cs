/*
 * Groups the return objects of the login, token refresh, logout, profile assignment, event,
 * report, profile and tracking operations, with one property for each operation.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.LW
{
    public class Mutation : IMutation
    {
        public TokenOutput LwUserLogin { get; set; }
        public RefreshTokenOutputType RefreshToken { get; set; }
        public LoneWorkerUserType LwUserLogout { get; set; }

        public ProfileAssignmentType AddProfileAssignment { get; set; }
        /// <summary>
        /// A collection, unlike the other delete results, which each hold a single object.
        /// </summary>
        public ICollection<ProfileAssignmentType> DeleteProfileAssignment { get; set; }

        public EventType AddEvent { get; set; }
        public EventType UpdateEvent { get; set; }
        public EventType DeleteEvent { get; set; }

        public ReportType AddLwReport { get; set; }

        public ProfileType AddProfile { get; set; }
        public ProfileType UpdateProfile { get; set; }
        public ProfileType DeleteProfile { get; set; }

        public LwTrackingType UpdateTracking {get; set;}
    }
}
