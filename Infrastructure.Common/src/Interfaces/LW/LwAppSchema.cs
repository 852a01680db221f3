/*
 * Groups the lone-worker collections (assignments, events, profiles, users and server versions)
 * into one object. Each binds by its property name and stays null when absent.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.LW
{
    public class LwAppSchema : ILwAppSchema
    {
        public ICollection<ProfileAssignmentType> ProfileAssignments { get; set; }
        public ICollection<EventType> Events { get; set; }
        public ICollection<ProfileType> Profiles { get; set; }
        public ICollection<LoneWorkerUserType> LoneWorkerUsers { get; set; }
        public ICollection<ApiVersionType> ServerVersions { get; set; }
    }
}
