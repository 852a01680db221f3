/*
 * Holds the identity, organisation and audit fields shared by the WFM record view models. Each is
 * a property that stores a new value and raises its change notification only when object.Equals
 * finds it different from the current one. Derived classes reset or copy these fields through the
 * same setters, so those writes also notify bound views.
 */
using Infrastructure.Common;
using System;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// The fields every WFM record shares (users, checklists, mission lists): id, name,
    /// organisation and the create/update/delete trail.
    /// </summary>
    public abstract class WfmRecordViewModel : BaseViewModel
    {
        /// <summary>
        /// Id is untyped, so equality follows the boxed value. A boxed int 5 equals another boxed
        /// int 5, but int 5 and long 5 are unequal, so setting one over the other raises a change.
        /// </summary>
        private object _id;
        public object Id
        {
            get => _id;
            set
            {
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(() => Id);
            }
        }

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                if (Equals(_name, value)) return;
                _name = value;
                OnPropertyChanged(() => Name);
            }
        }

        private int? _orgId;
        public int? OrgId
        {
            get => _orgId;
            set
            {
                if (Equals(_orgId, value)) return;
                _orgId = value;
                OnPropertyChanged(() => OrgId);
            }
        }

        /// <summary>
        /// DateTimeOffset equality compares the instant, not the offset, and the same holds for
        /// UpdatedAt and DeletedAt. Setting 10:00 +02:00 over 08:00 +00:00 counts as unchanged, so
        /// the stored offset stays as it was and no notification is raised.
        /// </summary>
        private DateTimeOffset? _createdAt;
        public DateTimeOffset? CreatedAt
        {
            get => _createdAt;
            set
            {
                if (Equals(_createdAt, value)) return;
                _createdAt = value;
                OnPropertyChanged(() => CreatedAt);
            }
        }

        private DateTimeOffset? _updatedAt;
        public DateTimeOffset? UpdatedAt
        {
            get => _updatedAt;
            set
            {
                if (Equals(_updatedAt, value)) return;
                _updatedAt = value;
                OnPropertyChanged(() => UpdatedAt);
            }
        }

        private DateTimeOffset? _deletedAt;
        public DateTimeOffset? DeletedAt
        {
            get => _deletedAt;
            set
            {
                if (Equals(_deletedAt, value)) return;
                _deletedAt = value;
                OnPropertyChanged(() => DeletedAt);
            }
        }

        private string _updatedBy;
        public string UpdatedBy
        {
            get => _updatedBy;
            set
            {
                if (Equals(_updatedBy, value)) return;
                _updatedBy = value;
                OnPropertyChanged(() => UpdatedBy);
            }
        }

        private string _deletedBy;
        public string DeletedBy
        {
            get => _deletedBy;
            set
            {
                if (Equals(_deletedBy, value)) return;
                _deletedBy = value;
                OnPropertyChanged(() => DeletedBy);
            }
        }

        /// <summary>
        /// Three states: null when the value is unknown, otherwise true or false. ResetAudit in
        /// WfmOrderedListViewModel sets it to false, not null.
        /// </summary>
        private bool? _isDeleted;
        public bool? IsDeleted
        {
            get => _isDeleted;
            set
            {
                if (Equals(_isDeleted, value)) return;
                _isDeleted = value;
                OnPropertyChanged(() => IsDeleted);
            }
        }
    }
}
