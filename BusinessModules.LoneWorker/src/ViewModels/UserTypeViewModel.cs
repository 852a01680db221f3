/*
 * Holds an editable copy of a lone-worker user type record that implements ILoneWorkerUserType,
 * built either empty or by copying values from another instance of that interface. When there is
 * no source, both constructors go through Reset, so a new empty object and one built from null end
 * up in the same state.
 */
using Infrastructure.Common.Interfaces.LW;
using System;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class UserTypeViewModel : ILoneWorkerUserType
    {
        public UserTypeViewModel()
        {
            Reset();
        }
        /// <summary>
        /// Clears the fields it touches to null, except Name, which becomes an empty string.
        /// </summary>
        void Reset()
        {
            Id = null;
            Name = string.Empty;
            UserId = null;
            PhoneNumber = null;
            CurrentToken = null;
            CreatedAt = null;
            UpdatedAt = null;
            DeletedAt = null;
            UpdatedBy = null;
            DeletedBy = null;
            IsDeleted = null;
            DeviceFullName = null;
        }

        public UserTypeViewModel(ILoneWorkerUserType source)
        {
            // A null source is not an error: the object gets the same state as the parameterless
            // constructor, and the return skips every read from source.
            if (source == null)
            {
                Reset();
                return;
            }
            Id = source.Id;
            // Values are copied as given, so a null Name on the source stays null here instead of
            // becoming an empty string.
            Name = source.Name;
            UserId = source.UserId;
            PhoneNumber = source.PhoneNumber;
            CurrentToken = source.CurrentToken;
            CreatedAt = source.CreatedAt;
            UpdatedAt = source.UpdatedAt;
            DeletedAt = source.DeletedAt;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            IsDeleted = source.IsDeleted;
            DeviceFullName = source.DeviceFullName;
        }


        /// <summary>
        /// Typed as object, so the identifier can hold whatever key type the source supplies.
        /// </summary>
        public object Id { get; set; }
        public string Name { get; set; }
        public string UserId { get; set; }
        public int? OrgId { get; set; }
        public string PhoneNumber { get; set; }
        public string CurrentToken { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        public string UpdatedBy { get; set; }
        public string DeletedBy { get; set; }
        public bool? IsDeleted { get; set; }
        public string DeviceFullName { get; set; }
        public string FcmToken { get; set; }
        public object LogoutDate { get; set; }
    }
}
