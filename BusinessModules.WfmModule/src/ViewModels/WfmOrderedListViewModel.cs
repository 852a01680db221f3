/*
 * Adds the ordering mode, the creating, updating and deleting user objects, and the tags to the
 * shared record fields. Each setter stores a value and notifies only when object.Equals finds it
 * different. So changing a tag list in place raises no change for Tags, but assigning another list
 * instance does. ResetAudit writes through these same setters, so a reset is seen by bound views.
 */
using Infrastructure.Common.Interfaces.WFM;
using System.Collections.Generic;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// What checklists and mission lists share: the ordering mode, the tags and the users of the
    /// create/update/delete trail.
    /// </summary>
    public abstract class WfmOrderedListViewModel : WfmRecordViewModel
    {
        /// <summary>
        /// Clears the audit trail and the tags, in the order the record lists them.
        /// </summary>
        protected void ResetAudit()
        {
            // After the reset, IsDeleted is false rather than null, and Tags is a new empty list
            // rather than null. Code that adds tags straight after a reset needs no null check.
            CreatedAt = null;
            UpdatedAt = null;
            DeletedAt = null;
            OrgId = null;
            CreatedBy = null;
            CreatedUser = null;
            UpdatedBy = null;
            UpdatedUser = null;
            DeletedBy = null;
            DeletedUser = null;
            IsDeleted = false;
            Tags = new List<string>();
        }

        /// <summary>
        /// Null means no ordering mode has been set. Boxed enum values compare by value, so setting
        /// the same mode again raises no notification.
        /// </summary>
        private OrderTypeEnum? _order;
        public OrderTypeEnum? Order
        {
            get => _order;
            set
            {
                if (Equals(_order, value)) return;
                _order = value;
                OnPropertyChanged(() => Order);
            }
        }

        private string _createdBy;
        public string CreatedBy
        {
            get => _createdBy;
            set
            {
                if (Equals(_createdBy, value)) return;
                _createdBy = value;
                OnPropertyChanged(() => CreatedBy);
            }
        }

        /// <summary>
        /// The user objects sit beside the id strings CreatedBy, UpdatedBy and DeletedBy. The
        /// setters keep no link between an id and its user object, so each one must be set on its
        /// own.
        /// </summary>
        private WfmUserType _createdUser;
        public WfmUserType CreatedUser
        {
            get => _createdUser;
            set
            {
                if (Equals(_createdUser, value)) return;
                _createdUser = value;
                OnPropertyChanged(() => CreatedUser);
            }
        }

        private WfmUserType _updatedUser;
        public WfmUserType UpdatedUser
        {
            get => _updatedUser;
            set
            {
                if (Equals(_updatedUser, value)) return;
                _updatedUser = value;
                OnPropertyChanged(() => UpdatedUser);
            }
        }

        private WfmUserType _deletedUser;
        public WfmUserType DeletedUser
        {
            get => _deletedUser;
            set
            {
                if (Equals(_deletedUser, value)) return;
                _deletedUser = value;
                OnPropertyChanged(() => DeletedUser);
            }
        }

        private ICollection<string> _tags;
        public ICollection<string> Tags
        {
            get => _tags;
            set
            {
                if (Equals(_tags, value)) return;
                _tags = value;
                OnPropertyChanged(() => Tags);
            }
        }
    }
}
