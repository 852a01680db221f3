/*
 * Holds one profile assignment: the profile, its Id, its timestamps, and parallel lists of the
 * assigned users' ids and names. It can be built blank, from a single IProfileAssignmentType, or
 * from another instance.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class ProfileAssignmentUsersViewModel
    {
        public List<string> UserIds { get; set; } = new List<string>();

        public List<string> UserNames { get; set; } = new List<string>();

        public ProfileAssignmentUsersViewModel()
        {
            // Replaces the lists made by the property initializers and sets ProfileId to an empty
            // string.
            Reset();
        }

        public ProfileAssignmentUsersViewModel(IProfileAssignmentType source)
        {

            // Seeds the two lists with one entry each, so index 0 of UserIds and UserNames names
            // the same user.
            UserIds.Add(source.UserId);
            UserNames.Add(source.UserName);
            ProfileId = source.ProfileId.ToString();
            Profile = source.Profile;
            CreatedAt = source.CreatedAt;
            UpdatedAt = source.UpdatedAt;
        }

        public ProfileAssignmentUsersViewModel(ProfileAssignmentUsersViewModel source)
        {
            // Assigns the source's List instances themselves, so adding a user to either object
            // also changes the other.
            UserIds = source.UserIds;
            UserNames = source.UserNames;
            ProfileId = source.ProfileId.ToString();
            Profile = source.Profile;
            CreatedAt = source.CreatedAt;
            UpdatedAt = source.UpdatedAt;
        }
        public void Reset()
        {
            UserIds = new List<string>();
            UserNames = new List<string>();
            ProfileId = string.Empty;
            // Puts a blank ProfileType here rather than null, so Profile is set after a reset.
            Profile = new ProfileType();
            CreatedAt = null;
            UpdatedAt = null;
        }
        public object ProfileId { get; set; }

        public ProfileType Profile { get; set; }

        public DateTimeOffset? CreatedAt { get; set; }

        public DateTimeOffset? UpdatedAt { get; set; }
    }
}
