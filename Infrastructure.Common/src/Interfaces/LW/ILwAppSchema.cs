/*
 * Groups the five collections of lone-worker data: profile assignments, events, profiles, users
 * and server versions, each typed with its concrete class.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ILwAppSchema
    {
        System.Collections.Generic.ICollection<ProfileAssignmentType> ProfileAssignments { get; set; }

        System.Collections.Generic.ICollection<EventType> Events { get; set; }

        System.Collections.Generic.ICollection<ProfileType> Profiles { get; set; }

        System.Collections.Generic.ICollection<LoneWorkerUserType> LoneWorkerUsers { get; set; }

        System.Collections.Generic.ICollection<ApiVersionType> ServerVersions { get; set; }
    }
}
