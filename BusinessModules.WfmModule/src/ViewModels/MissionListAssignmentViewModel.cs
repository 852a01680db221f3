/*
 * Holds one mission-list assignment as a bindable copy of an IMissionListAssignmentType: the
 * assigned users, the mission list, the start and end time, all-day and recurrence settings, and
 * the audit and soft-delete fields. The default constructor and a null source both go through
 * Reset. The copying constructor takes each value from the source, building fresh observable
 * collections and moving the created and updated stamps to local time. Every setter compares the
 * new value with the current one and raises the base class's property-change notification only
 * when they differ. Equality and hashing rest on Id and MissionListId alone.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BusinessModules.WfmModule.ViewModels
{
    public class MissionListAssignmentViewModel : BaseViewModel, IMissionListAssignmentType
    {

        #region private fields
        private object endTime;
        private object id;
        private bool? isAllDay;
        /// <summary>
        /// UserId and Users are separate collections, and nothing in this class keeps them in step
        /// with each other.
        /// </summary>
        private ICollection<string> userId;
        private ICollection<WfmUserType> users;
        private object missionListId;
        private MissionListType missionList;
        private DateTimeOffset? createdAt;
        private object startTime;
        private StoredRecurrenceRuleMissionListType storedRecurrenceRule;
        private DateTimeOffset? updatedAt;
        private DateTimeOffset? deletedAt;
        private int? orgId;
        private string createdBy;
        private WfmUserType createdUser;
        private string updatedBy;
        private WfmUserType updatedUser;
        private string deletedBy;
        private WfmUserType deletedUser;
        private bool? isDeleted;

        #endregion

        #region constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MissionListAssignmentViewModel()
        {
            // Gives a new instance the same state that Reset produces later, including an empty
            // MissionListId and an IsDeleted of false.
            Reset();
        }

        /// <summary>
        /// Argumented constructor.
        /// </summary>
        /// <param name="source">Source view model.</param>
        public MissionListAssignmentViewModel(IMissionListAssignmentType source)
        {
            // A null source yields a default instance instead of throwing: Reset runs and the copy
            // below is skipped.
            if (source == null)
            {
                Reset();
                return;
            }

            Id = source.Id;
            // Copies into a new ObservableCollection, so adding or removing items here leaves the
            // source's collection untouched. A null source collection becomes empty, so UserId and
            // Users are never null after this constructor.
            UserId = new ObservableCollection<string>(source.UserId ?? new List<string>());
            Users = new ObservableCollection<WfmUserType>(source.Users ?? new List<WfmUserType>());
            MissionListId = source.MissionListId;
            MissionList = source.MissionList;
            // ToLocalTime keeps the instant but moves the offset to the machine's zone, so 10:00
            // +00:00 becomes 12:00 +02:00 on a machine at +02:00. DeletedAt below is copied
            // without this conversion and keeps the source's offset.
            CreatedAt = source.CreatedAt?.ToLocalTime();
            OrgId = source.OrgId;
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            CreatedBy = source.CreatedBy;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            DeletedAt = source.DeletedAt;
            IsDeleted = source.IsDeleted;
            DeletedUser = source.DeletedUser;
            UpdatedUser = source.UpdatedUser;
            CreatedUser = source.CreatedUser;
            // StartTime and EndTime are typed as object and are passed through unchanged, with no
            // local-time conversion.
            StartTime = source.StartTime;
            EndTime = source.EndTime;
            IsAllDay = source.IsAllDay;
            StoredRecurrenceRule = source.StoredRecurrenceRule;
        }

#pragma warning disable 108,114
        /// <summary>
        /// Reset the MissionListAssignment properties to default
        /// </summary>
        public void Reset()
        {
            // Every property is set through its setter, so bound views get a notification for each
            // value that actually changes. Reset is declared with neither override nor new; if the
            // base type has a member of the same name, this one hides it, and a call made through
            // a base-type reference won't run this version.
            Id = null;
            UserId = new ObservableCollection<string>();
            Users = new ObservableCollection<WfmUserType>();
            // MissionListId is reset to an empty string rather than null. Equals and GetHashCode
            // treat it as one of the two identity fields.
            MissionListId = string.Empty;
            MissionList = null;
            CreatedAt = null;
            OrgId = null;
            UpdatedAt = null;
            CreatedBy = null;
            UpdatedBy = null;
            DeletedBy = null;
            DeletedAt = null;
            // IsDeleted resets to false rather than null, unlike the other nullable fields.
            IsDeleted = false;
            DeletedUser = null;
            UpdatedUser = null;
            CreatedUser = null;
            StartTime = null;
            EndTime = null;
            IsAllDay = null;
            StoredRecurrenceRule = null;
        }
#pragma warning restore 108,114
        #endregion

        #region Properties

        /// <summary>
        /// Mission end date
        /// </summary>
        public object EndTime
        {
            get
            {
                return endTime;
            }

            set
            {
                if (object.Equals(endTime, value)) return;
                endTime = value;
                OnPropertyChanged(() => EndTime);
            }
        }

        /// <summary>
        /// MissionListAssignment Id
        /// </summary>
        public object Id
        {
            get
            {
                return id;
            }

            set
            {
                // Because Id is object, a boxed int 5 and a boxed long 5 are not equal here, so
                // replacing one with the other counts as a change and notifies.
                if (object.Equals(id, value)) return;
                id = value;
                OnPropertyChanged(() => Id);
            }
        }

        /// <summary>
        /// Is Mission all day
        /// </summary>
        public bool? IsAllDay
        {
            get
            {
                return isAllDay;
            }

            set
            {
                // Compares the current and new values as boxed nullables: null equals null and
                // true equals true, so only a real change notifies.
                if (bool.Equals(IsAllDay, value)) return;
                isAllDay = value;
                OnPropertyChanged(() => IsAllDay);
            }
        }

        /// <summary>
        /// UserIds
        /// </summary>
        public ICollection<string> UserId
        {
            get
            {
                return userId;
            }

            set
            {
                // For List and ObservableCollection, which don't override Equals, this is a
                // reference comparison. Assigning the same instance is ignored, while a new
                // collection with identical items still notifies. Adding or removing items inside
                // the collection never passes through this setter.
                if (object.Equals(this.UserId, value)) return;
                userId = value;
                OnPropertyChanged(() => UserId);
            }
        }

        /// <summary>
        /// Users
        /// </summary>
        public ICollection<WfmUserType> Users
        {
            get
            {
                return users;
            }

            set
            {
                if (object.Equals(this.Users, value)) return;
                users = value;
                OnPropertyChanged(() => Users);
            }
        }

        /// <summary>
        /// Gets or sets MissionListId
        /// </summary>
        public object MissionListId
        {
            get
            {
                return missionListId;
            }
                       
            set
            {
                // MissionListId is half of the identity used by Equals and GetHashCode. Changing
                // it, or Id, while the instance sits in a hash-based collection leaves it filed
                // under its old hash.
                if (object.Equals(missionListId, value)) return;
                missionListId = value;
                OnPropertyChanged(() => MissionListId);
            }
        }

        /// <summary>
        /// Gets or sets MissionList
        /// </summary>
        public MissionListType MissionList
        {
            get
            {
                return missionList;
            }

            set
            {
                if (object.Equals(missionList, value)) return;
                missionList = value;
                OnPropertyChanged(() => MissionList);
            }
        }

        /// <summary>
        /// MissionListAssignment CreatedAt
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get
            {
                return createdAt;
            }

            set
            {
                // DateTimeOffset equality compares instants, so 12:00 +02:00 and 10:00 +00:00
                // count as equal, and setting one over the other raises no notification.
                if (object.Equals(CreatedAt, value)) return;
                createdAt = value;
                OnPropertyChanged(() => CreatedAt);
            }
        }
        /// <summary>
        /// Mission start date
        /// </summary>
        public object StartTime
        {
            get
            {
                return startTime;
            }

            set
            {
                if (object.Equals(startTime, value)) return;
                startTime = value;
                OnPropertyChanged(() => StartTime);
            }
        }

        /// <summary>
        /// Gets or sets StoredRecurrenceRule
        /// </summary>
        public StoredRecurrenceRuleMissionListType StoredRecurrenceRule
        {
            get
            {
                return storedRecurrenceRule;
            }

            set
            {
                if (object.Equals(storedRecurrenceRule, value)) return;
                storedRecurrenceRule = value;
                OnPropertyChanged(() => StoredRecurrenceRule);
            }
        }

        /// <summary>
        /// MissionListAssignment UpdatedAt
        /// </summary>
        public DateTimeOffset? UpdatedAt
        {
            get
            {
                return updatedAt;
            }

            set
            {
                if (object.Equals(UpdatedAt, value)) return;
                updatedAt = value;
                OnPropertyChanged(() => UpdatedAt);
            }
        }

        /// <summary>
        /// MissionListAssignment DeletedAt
        /// </summary>
        public DateTimeOffset? DeletedAt
        {
            get
            {
                return deletedAt;
            }

            set
            {
                if (object.Equals(DeletedAt, value)) return;
                deletedAt = value;
                OnPropertyChanged(() => DeletedAt);
            }
        }

        /// <summary>
        /// OrgId
        /// </summary>
        public int? OrgId
        {
            get
            {
                return orgId;
            }

            set
            {
                if (object.Equals(OrgId, value)) return;
                orgId = value;
                OnPropertyChanged(() => OrgId);
            }
        }
        /// <summary>
        /// MissionListAssignment CreatedBy
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return createdBy;
            }

            set
            {
                // Ordinal comparison: values that differ only in case count as a change, and null
                // against null counts as equal.
                if (string.Equals(this.createdBy, value, StringComparison.Ordinal)) return;
                createdBy = value;
                OnPropertyChanged(() => CreatedBy);
            }
        }

        /// <summary>
        /// Gets or sets CreatedUser
        /// </summary>
        public WfmUserType CreatedUser
        {
            get
            {
                return createdUser;
            }

            set
            {
                if (object.Equals(createdUser, value)) return;
                createdUser = value;
                OnPropertyChanged(() => CreatedUser);
            }
        }

        /// <summary>
        /// MissionListAssignment UpdatedBy
        /// </summary>
        public string UpdatedBy
        {
            get
            {
                return updatedBy;
            }

            set
            {
                if (string.Equals(this.updatedBy, value, StringComparison.Ordinal)) return;
                updatedBy = value;
                OnPropertyChanged(() => UpdatedBy);
            }
        }

        /// <summary>
        /// Gets or sets UpdatedUser
        /// </summary>
        public WfmUserType UpdatedUser
        {
            get
            {
                return updatedUser;
            }

            set
            {
                if (object.Equals(updatedUser, value)) return;
                updatedUser = value;
                OnPropertyChanged(() => UpdatedUser);
            }
        }

        /// <summary>
        /// MissionListAssignment DeletedBy
        /// </summary>
        public string DeletedBy
        {
            get
            {
                return deletedBy;
            }

            set
            {
                if (string.Equals(this.deletedBy, value, StringComparison.Ordinal)) return;
                deletedBy = value;
                OnPropertyChanged(() => DeletedBy);
            }
        }

        /// <summary>
        /// Gets or sets DeletedUser
        /// </summary>
        public WfmUserType DeletedUser
        {
            get
            {
                return deletedUser;
            }

            set
            {
                if (object.Equals(deletedUser, value)) return;
                deletedUser = value;
                OnPropertyChanged(() => DeletedUser);
            }
        }

        /// <summary>
        /// MissionListAssignment IsDeleted
        /// </summary>
        public bool? IsDeleted
        {
            get
            {
                return isDeleted;
            }

            set
            {
                if (object.Equals(IsDeleted, value)) return;
                isDeleted = value;
                OnPropertyChanged(() => IsDeleted);
            }
        }


        #endregion

        #region Overrided methods

        /// <summary>
        /// Check the two objects are equal or not.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns>
        /// true if the object to compare with the current instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj is MissionListAssignmentViewModel value)
            {
                // With no Id, two instances match only if both lack an Id and the base-class
                // equality also holds; MissionListId is not consulted.
                if (Id == null) return value.Id == null && base.Equals(obj);
                // With an Id, identity is Id plus MissionListId, and every other property, such as
                // StartTime or Users, is ignored. Id.Equals goes by the runtime type of the boxed
                // value, so an Id of 5 as int and 5 as long don't match.
                return Id.Equals(value.Id) && object.Equals(MissionListId, value.MissionListId);
            }

            // Objects of any other type are left to the base-class equality.
            return base.Equals(obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode" /> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            // Mixes only the two fields Equals compares, with the usual multiply-by-397-and-XOR
            // step; a null field contributes 0. For example, if Id hashes to 1 and MissionListId
            // to 2, the first term is 0 ^ 1 = 1, then 1 * 397 = 397, and 397 ^ 2 = 399.
            return ((unchecked(0 * 397) ^ (Id != null ? Id.GetHashCode() : 0)) * 397) ^ (MissionListId != null ? MissionListId.GetHashCode() : 0);
        }
        #endregion

    }
}
