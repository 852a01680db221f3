/*
 * Holds a profile assignment for binding: its users, profile id, profile and timestamps. Each
 * constructor falls back to Reset when given a null source. From an assignment it adds that one
 * user. From a profile it builds an assignment with no users and a ProfileType carrying only name
 * and id. The copy constructor copies the user list into a new list that shares the same user
 * objects. ProfileId is typed as object but is always set to a string.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;


namespace BusinessModules.LoneWorker.ViewModels
{
    public class ProfileAssignmentViewModel : BaseViewModel
    {
        private List<UserTypeViewModel> users = new List<UserTypeViewModel>();
        private object profileId;
        private ProfileType profile;
        private DateTimeOffset? createdAt;
        private DateTimeOffset? updatedAt;

        public ProfileAssignmentViewModel()
        {
            // Reset fills every property, so a new instance never starts with a null Users list or
            // an unset profile.
            Reset();
        }

        public ProfileAssignmentViewModel(IProfileAssignmentType source)
        {
            if (source == null)
            {
                Reset();
                return;
            }

            // Works without creating a list because the field initializer already supplied an
            // empty one.
            Users.Add(new UserTypeViewModel(source.User));
            // Stored as its string form, which matches the other constructors and the empty string
            // set by Reset.
            ProfileId = source.ProfileId.ToString();
            Profile = source.Profile;
            CreatedAt = source.CreatedAt;
            UpdatedAt = source.UpdatedAt;
        }

        public ProfileAssignmentViewModel(IProfileType source)
        {
            if (source == null)
            {
                Reset();
                return;
            }

            Users = new List<UserTypeViewModel>();
            ProfileId = source.Id.ToString();

            Profile = new ProfileType
                      {
                          Name = source.Name,
                          Id = source.Id
                      };
            CreatedAt = source.CreatedAt;
            UpdatedAt = source.UpdatedAt;
        }

        public ProfileAssignmentViewModel(ProfileAssignmentViewModel source)
        {
            if (source == null)
            {
                Reset();
                return;
            }

            // Adding to or removing from the copy's list does not affect the source, but both
            // lists hold the same UserTypeViewModel objects; a null source list gives an empty
            // list.
            Users = new List<UserTypeViewModel>(source.Users ?? new List<UserTypeViewModel>());
            ProfileId = source.ProfileId.ToString();
            Profile = source.Profile;
            CreatedAt = source.CreatedAt;
            UpdatedAt = source.UpdatedAt;
        }


        public void Reset()
        {
            Users = new List<UserTypeViewModel>();
            // Reset sets an empty string, not null, so ProfileId.ToString() in the copy
            // constructor works on a reset instance.
            ProfileId = string.Empty;
            Profile = new ProfileType();
            CreatedAt = null;
            UpdatedAt = null;
        }

        public List<UserTypeViewModel> Users
        {
            get => users;
            set
            {
                // Lists are compared by reference, so assigning a different list always notifies,
                // while adding to the current list raises no change.
                if (Equals(Users, value)) { return; }
                users = value;
                OnPropertyChanged(nameof(Users));
            }
        }

        public object ProfileId
        {
            get => profileId;
            set
            {
                if (Equals(profileId, value)) { return; }
                profileId = value;
                OnPropertyChanged(nameof(ProfileId));
            }
        }

        public ProfileType Profile
        {
            get => profile;
            set
            {
                if (Equals(profile, value)) { return; }
                profile = value;
                OnPropertyChanged(nameof(Profile));
            }
        }

        public DateTimeOffset? CreatedAt
        {
            get => createdAt;
            set
            {
                if (Equals(CreatedAt, value)) { return; }
                createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }

        public DateTimeOffset? UpdatedAt
        {
            get => updatedAt;
            set
            {
                if (Equals(UpdatedAt, value)) { return; }
                updatedAt = value;
                OnPropertyChanged(nameof(UpdatedAt));
            }
        }
    }
}
