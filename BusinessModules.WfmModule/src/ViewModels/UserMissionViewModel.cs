/*
 * Holds one user's mission record as bindable properties that mirror IUserMissionType, so a record
 * can be copied in from any implementation of that interface. The copy constructor reads each
 * member from the source and turns CreatedAt and UpdatedAt into local time. When the source is
 * null it falls back to Reset, which is also what the default constructor does. Each setter
 * compares the new value with the stored one and returns early when they are equal, so
 * OnPropertyChanged runs only on a real change. Reset returns the record to empty defaults, with
 * MissionStatus Pending and IsDeleted false.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;

namespace BusinessModules.WfmModule.ViewModels
{
    public class UserMissionViewModel : BaseViewModel, IUserMissionType
    {
        public UserMissionViewModel()
        {
            // On fresh fields, Reset notifies only for values that differ from the field defaults:
            // UserId (null to empty), MissionStatus (null to Pending) and IsDeleted (null to
            // false). The null assignments hit each setter's early return.
            Reset();
        }
        public UserMissionViewModel(IUserMissionType source)
        {
            // A null source gives the same state as the default constructor instead of failing on
            // the first member read.
            if (source == null)
            {
                Reset();
                return;
            }

            // Each assignment goes through its setter, so a value notifies only when it differs
            // from the field default it replaces.
            Id = source.Id;
            UserId = source.UserId;
            MissionId = source.MissionId;
            Mission = source.Mission;
            MissionStatus = source.MissionStatus;
            StartTime = source.StartTime;
            EndTime = source.EndTime;
            OrgId = source.OrgId;
            // ToLocalTime keeps the instant but moves the offset to this machine's zone, and a
            // null stays null. For example, 10:00 +00:00 read on a machine at +02:00 becomes 12:00
            // +02:00.
            CreatedAt = source.CreatedAt?.ToLocalTime();
            LocationResult = source.LocationResult;
            ChecklistProgressValue = source.ChecklistProgressValue;
            CreatedBy = source.CreatedBy;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            User = source.User;
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            DeletedAt = source.DeletedAt;
            IsDeleted = source.IsDeleted;
            CreatedUser = source.CreatedUser;
            UpdatedUser = source.UpdatedUser;
            DeletedUser = source.DeletedUser;
            MissionAssignmentId = source.MissionAssignmentId;
            MissionAssignment = source.MissionAssignment;
            SubmittedBy = source.SubmittedBy;

        }

        /// <summary>
        /// Writes the properties through their setters, so on a populated instance each value that
        /// actually changes raises its own notification. On an already reset instance, every
        /// assignment returns early.
        /// </summary>
        public void Reset()
        {
            Id = null;
            // An empty string rather than null, so code reading UserId after Reset gets a non-null
            // string.
            UserId = string.Empty;
            MissionId = null;
            Mission = null;
            // A reset record reads as Pending rather than null, so MissionStatus only holds null
            // when a source or caller supplies it.
            MissionStatus = Infrastructure.Common.Interfaces.WFM.MissionStatus.Pending;
            StartTime = null;
            EndTime = null;
            CreatedAt = null;
            OrgId = null;
            ChecklistProgressValue = null;
            LocationResult = null;
            CreatedBy = null;
            UpdatedBy = null;
            DeletedBy = null;
            User = null;
            UpdatedAt = null;
            DeletedAt = null;
            IsDeleted = false;
            CreatedUser = null;
            UpdatedUser = null;
            DeletedUser = null;
            MissionAssignmentId = null;
            MissionAssignment = null;
            SubmittedBy = null;

        }

        /// <summary>
        /// Identifier and time fields are typed object, so their setters compare with the static
        /// object.Equals. Boxed values compare by value within one type: an int 5 replacing an int
        /// 5 returns early, but a long 5 replacing an int 5 notifies.
        /// </summary>
        private object id;
        private string userId;
        /// <summary>
        /// Neither constructor nor Reset touches this field, so it changes only through its own
        /// setter.
        /// </summary>
        private ICollection<UserMissionStatusesType> userMissionStatuses;
        private WfmUserType user;
        private object missionId;
        private MissionType mission;
        private MissionStatus? missionStatus;
        private int? checklistProgressValue;
        private LocationResultEnum? locationResult;
        private object startTime;
        private object endTime;
        private object missionAssignmentId;
        private MissionAssignmentType missionAssignment;
        private DateTimeOffset? createdAt;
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
        private string submittedBy;

        public object Id
        {
            get => id;
            set
            {
                if (Equals(id, value))
                {
                    return;
                }

                id = value;
                OnPropertyChanged(PropertyNames.Id);
            }
        }
        public string UserId
        {
            get => userId;
            set
            {
                // The comparison is ordinal, so "abc" and "ABC" differ and replacing one with the
                // other notifies. Null and empty also differ.
                if (string.Equals(userId, value, StringComparison.Ordinal))
                {
                    return;
                }

                userId = value;
                OnPropertyChanged(PropertyNames.UserId);
            }
        }
        public ICollection<UserMissionStatusesType> UserMissionStatuses
        {
            get => userMissionStatuses;
            set
            {
                // Compares through the getter, which returns the same field. For a collection that
                // does not override Equals, such as List<T>, only the same instance counts as
                // equal, so assigning a new list with identical items still notifies.
                if (object.Equals(UserMissionStatuses, value)) return;
                userMissionStatuses = value;
                OnPropertyChanged(PropertyNames.UserMissionStatuses);
            }
        }
        public WfmUserType User
        {
            get => user;
            set
            {
                if (Equals(user, value))
                {
                    return;
                }

                user = value;
                OnPropertyChanged(PropertyNames.User);
            }
        }
        public object MissionId
        {
            get => missionId;
            set
            {
                if (Equals(missionId, value))
                {
                    return;
                }

                missionId = value;
                OnPropertyChanged(PropertyNames.MissionId);
            }
        }
        public MissionType Mission
        {
            get => mission;
            set
            {
                if (Equals(this.mission, value))
                {
                    return;
                }

                this.mission = value;
                OnPropertyChanged(PropertyNames.Mission);
            }
        }
        public MissionStatus? MissionStatus
        {
            get => missionStatus;
            set
            {
                // Nullable<T>.Equals here binds to the static object.Equals on the boxed values.
                // Null equals null, and two set values compare by their enum value.
                if (Nullable<MissionStatus>.Equals(MissionStatus, value))
                {
                    return;
                }

                missionStatus = value;
                OnPropertyChanged(PropertyNames.MissionStatus);
            }
        }
        public int? ChecklistProgressValue
        {
            get => checklistProgressValue;
            set
            {
                if (Nullable<int>.Equals(ChecklistProgressValue, value))
                {
                    return;
                }

                checklistProgressValue = value;
                OnPropertyChanged(PropertyNames.ChecklistProgressValue);
            }
        }
        public LocationResultEnum? LocationResult
        {
            get => locationResult;
            set
            {
                if (Nullable<LocationResultEnum>.Equals(LocationResult, value))
                {
                    return;
                }
                locationResult = value;
                OnPropertyChanged(PropertyNames.LocationResult);
            }
        }
        public object StartTime
        {
            get => startTime;
            set
            {
                if (Equals(startTime, value))
                {
                    return;
                }

                startTime = value;
                OnPropertyChanged(PropertyNames.StartTime);
            }
        }
        public object EndTime
        {
            get => endTime;
            set
            {
                if (Equals(endTime, value))
                {
                    return;
                }

                endTime = value;
                OnPropertyChanged(PropertyNames.EndTime);
            }
        }
        public object MissionAssignmentId
        {
            get => missionAssignmentId;
            set
            {
                if (Equals(missionAssignmentId, value))
                {
                    return;
                }

                missionAssignmentId = value;
                OnPropertyChanged(PropertyNames.MissionAssignmentId);
            }
        }
        public MissionAssignmentType MissionAssignment
        {
            get => missionAssignment;
            set
            {
                if (Equals(missionAssignment, value))
                {
                    return;
                }

                missionAssignment = value;
                OnPropertyChanged(PropertyNames.MissionAssignment);
            }
        }
        public DateTimeOffset? CreatedAt
        {
            get => createdAt;
            set
            {
                // DateTimeOffset equality compares the UTC instant. After 10:00 +00:00 is stored,
                // assigning 12:00 +02:00 returns early and the stored offset stays +00:00.
                if (Nullable<DateTimeOffset>.Equals(CreatedAt, value))
                {
                    return;
                }

                createdAt = value;
                OnPropertyChanged(PropertyNames.CreatedAt);
            }
        }
        public DateTimeOffset? UpdatedAt
        {
            get => updatedAt;
            set
            {
                if (Nullable<DateTimeOffset>.Equals(UpdatedAt, value))
                {
                    return;
                }

                updatedAt = value;
                OnPropertyChanged(PropertyNames.UpdatedAt);
            }
        }
        public DateTimeOffset? DeletedAt
        {
            get => deletedAt;
            set
            {
                if (Nullable<DateTimeOffset>.Equals(DeletedAt, value))
                {
                    return;
                }

                deletedAt = value;
                OnPropertyChanged(PropertyNames.DeletedAt);
            }
        }
        public int? OrgId
        {
            get => orgId;
            set
            {
                if (Nullable<int>.Equals(OrgId, value))
                {
                    return;
                }

                orgId = value;
                OnPropertyChanged(PropertyNames.OrgId);
            }
        }
        public string CreatedBy
        {
            get => createdBy;
            set
            {
                if (string.Equals(createdBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                createdBy = value;
                OnPropertyChanged(PropertyNames.CreatedBy);
            }
        }
        public WfmUserType CreatedUser
        {
            get => createdUser;
            set
            {
                if (Equals(createdUser, value))
                {
                    return;
                }

                createdUser = value;
                OnPropertyChanged(PropertyNames.CreatedUser);
            }
        }
        public string UpdatedBy
        {
            get => updatedBy;
            set
            {
                if (string.Equals(updatedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                updatedBy = value;
                OnPropertyChanged(PropertyNames.UpdatedBy);
            }
        }
        public WfmUserType UpdatedUser
        {
            get => updatedUser;
            set
            {
                if (Equals(updatedUser, value))
                {
                    return;
                }

                updatedUser = value;
                OnPropertyChanged(PropertyNames.UpdatedUser);
            }
        }
        public string DeletedBy
        {
            get => deletedBy;
            set
            {
                if (string.Equals(deletedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                deletedBy = value;
                OnPropertyChanged(PropertyNames.DeletedBy);
            }
        }
        public WfmUserType DeletedUser
        {
            get => deletedUser;
            set
            {
                if (Equals(deletedUser, value))
                {
                    return;
                }

                deletedUser = value;
                OnPropertyChanged(PropertyNames.DeletedUser);
            }
        }
        public bool? IsDeleted
        {
            get => isDeleted;
            set
            {
                // Reset writes false, so a null here comes from a source record or a direct
                // assignment.
                if (Nullable<bool>.Equals(IsDeleted, value))
                {
                    return;
                }

                isDeleted = value;
                OnPropertyChanged(PropertyNames.IsDeleted);
            }
        }
        public string SubmittedBy
        {
            get => submittedBy;
            set
            {
                if (string.Equals(submittedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Each setter passes its own PropertyNames entry, so a change notifies only that
                // one property and no derived ones.
                submittedBy = value;
                OnPropertyChanged(PropertyNames.SubmittedBy);
            }
        }

    }
}
