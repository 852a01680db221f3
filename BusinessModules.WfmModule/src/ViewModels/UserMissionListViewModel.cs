/*
 * Holds one user's assignment to a mission list as change-notifying properties, filled either from
 * an IUserMissionListType source or from fixed defaults. Both constructors go through the same
 * property setters, so every assignment that differs from the field's current value calls
 * OnPropertyChanged. Each setter first compares old and new values, with ordinal text comparison
 * for strings and object.Equals for everything else. The copying constructor converts the start,
 * end, creation and update times to local time. Reset puts every property back to its default and
 * can be called again later on the same instance.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Implementing IUserMissionListType lets an instance itself be passed back into the copying
    /// constructor as a source.
    /// </summary>
    public class UserMissionListViewModel : BaseViewModel, IUserMissionListType
    {
        private object id;
        private string userId;
        private WfmUserType user;
        private object missionListId;
        private MissionListType missionList;
        private ICollection<object> userMissionIds;
        private ICollection<UserMissionType> userMissions;
        private ICollection<object> missionIds;
        private ICollection<MissionType> missions;
        private int? progressValue;
        private object startTime;
        private object endTime;
        private int? performanceValue;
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

        /// <summary>
        /// Starts from Reset, so a new instance has zero progress and performance, an empty UserId
        /// and IsDeleted false rather than nulls.
        /// </summary>
        public UserMissionListViewModel()
        {
            Reset();
        }

        /// <summary>
        /// A null source gives the same state as the parameterless constructor. Otherwise each
        /// value is taken from the source. Collections and user objects are held as the same
        /// instances the source returns, so changes made through them are shared.
        /// </summary>
        public UserMissionListViewModel(IUserMissionListType source)
        {
            if (source == null)
            {
                Reset();
                return;
            }
            Id = source.Id;
            UserId = source.UserId;
            MissionListId = source.MissionListId;
            MissionList = source.MissionList;
            UserMissionIds = source.UserMissionIds;
            UserMissions = source.UserMissions;
            MissionIds = source.MissionIds;
            Missions = source.Missions;

            ProgressValue = (source.ProgressValue);

            // A non-null value goes through ToString and DateTime.Parse, so it must print as
            // parseable text or the constructor throws a FormatException. Parsed text without
            // offset information has Unspecified kind, which ToLocalTime treats as UTC. Text
            // carrying an offset is already parsed to local time, so ToLocalTime leaves it as is.
            // The result is stored boxed in an object.
            StartTime = source.StartTime == null ? null : (object)DateTime.Parse(source.StartTime.ToString()).ToLocalTime();
			EndTime = source.EndTime == null ? null : (object)DateTime.Parse(source.EndTime.ToString()).ToLocalTime();

			PerformanceValue = (source.PerformanceValue);
            OrgId = source.OrgId;
            // The null-conditional keeps a missing timestamp null. Otherwise the same instant is
            // re-expressed with the local offset.
            CreatedAt = source.CreatedAt?.ToLocalTime();
            CreatedBy = source.CreatedBy;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            User = source.User;
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            // DeletedAt is assigned as received, with no local-time conversion.
            DeletedAt = source.DeletedAt;
            IsDeleted = source.IsDeleted;
            CreatedUser = source.CreatedUser;
            UpdatedUser = source.UpdatedUser;
            DeletedUser = source.DeletedUser;
            SubmittedBy = source.SubmittedBy;
        }

        /// <summary>
        /// Because each line goes through a setter, calling Reset on a populated instance raises
        /// notifications only for the properties whose values actually change.
        /// </summary>
        public void Reset()
        {
            Id = null;
            UserId = string.Empty;
            MissionListId = null;
            MissionList = null;
            UserMissionIds = null;
            UserMissions = null;
            MissionIds = null;
            Missions = null;
            // The numeric values and IsDeleted are reset to 0 and false rather than null, so bound
            // views see a value instead of an empty field.
            ProgressValue = 0;
            StartTime = null;
            EndTime = null;
            PerformanceValue = 0;
            CreatedAt = null;
            OrgId = null;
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
            SubmittedBy = null;
        }

        public object Id
        {
            get { return this.id; }
            set
            {
                // object.Equals compares boxed values by content, so replacing a boxed 5 with
                // another boxed 5 returns early without a notification.
                if (Equals(this.id, value))
                {
                    return;
                }
                this.id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string UserId
        {
            get { return this.userId; }
            set
            {
                // The comparison is ordinal and case-sensitive. An empty string and null count as
                // different, so the first Reset on a new instance raises a change for UserId.
                if (string.Equals(this.userId, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.userId = value;
                OnPropertyChanged(nameof(UserId));
            }
        }

        public WfmUserType User
        {
            get { return this.user; }
            set
            {
                // Equality here follows WfmUserType's own Equals, which is reference identity
                // unless that type overrides it.
                if (Equals(this.user, value))
                {
                    return;
                }
                this.user = value;
                OnPropertyChanged(nameof(User));
            }
        }

        public object MissionListId
        {
            get { return this.missionListId; }
            set
            {
                if (Equals(this.missionListId, value))
                {
                    return;
                }
                this.missionListId = value;
                OnPropertyChanged(nameof(MissionListId));
            }
        }

        public MissionListType MissionList
        {
            get { return this.missionList; }
            set
            {
                if (Equals(this.missionList, value))
                {
                    return;
                }
                this.missionList = value;
                OnPropertyChanged(nameof(MissionList));
            }
        }

        public ICollection<object> UserMissionIds
        {
            get { return this.userMissionIds; }
            set
            {
                // Assigning the same collection instance returns early. Items added to or removed
                // from the collection in place never pass through this setter and so raise nothing
                // here.
                if (Equals(this.UserMissionIds, value))
                {
                    return;
                }
                this.userMissionIds = value;
                OnPropertyChanged(nameof(UserMissionIds));
            }
        }

        public ICollection<UserMissionType> UserMissions
        {
            get { return this.userMissions; }
            set
            {
                if (Equals(this.UserMissions, value))
                {
                    return;
                }
                this.userMissions = value;
                OnPropertyChanged(nameof(UserMissions));
            }
        }

        public ICollection<object> MissionIds
        {
            get { return this.missionIds; }
            set
            {
                if (Equals(this.MissionIds, value))
                {
                    return;
                }
                this.missionIds = value;
                OnPropertyChanged(nameof(MissionIds));
            }
        }

        public ICollection<MissionType> Missions
        {
            get { return this.missions; }
            set
            {
                if (Equals(this.Missions, value))
                {
                    return;
                }
                this.missions = value;
                OnPropertyChanged(nameof(Missions));
            }
        }

        public int? ProgressValue
        {
            get { return this.progressValue; }
            set
            {
                // Both sides are boxed nullable ints. Null versus null is equal, while null versus
                // 0 is not, so moving from null to 0 raises a change.
                if (Equals(this.ProgressValue, value))
                {
                    return;
                }
                this.progressValue = value;
                OnPropertyChanged(nameof(ProgressValue));
            }
        }

        public object StartTime
        {
            get { return this.startTime; }
            set
            {
                // The boxed DateTime produced by the constructor compares by value, so
                // re-assigning an equal time does not notify.
                if (Equals(this.startTime, value))
                {
                    return;
                }
                this.startTime = value;
                OnPropertyChanged(nameof(StartTime));
            }
        }

        public object EndTime
        {
            get { return this.endTime; }
            set
            {
                if (Equals(this.endTime, value))
                {
                    return;
                }
                this.endTime = value;
                OnPropertyChanged(nameof(EndTime));
            }
        }

        public int? PerformanceValue
        {
            get { return this.performanceValue; }
            set
            {
                if (Equals(this.PerformanceValue, value))
                {
                    return;
                }
                this.performanceValue = value;
                OnPropertyChanged(nameof(PerformanceValue));
            }
        }

        public DateTimeOffset? CreatedAt
        {
            get { return this.createdAt; }
            set
            {
                // DateTimeOffset equality compares the UTC instant only. Assigning the same
                // instant with a different offset returns early and keeps the old offset in the
                // field.
                if (Equals(this.CreatedAt, value))
                {
                    return;
                }
                this.createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }

        public DateTimeOffset? UpdatedAt
        {
            get { return this.updatedAt; }
            set
            {
                // As with CreatedAt, a value that differs only in its offset is treated as
                // unchanged.
                if (Equals(this.UpdatedAt, value))
                {
                    return;
                }
                this.updatedAt = value;
                OnPropertyChanged(nameof(UpdatedAt));
            }
        }

        public DateTimeOffset? DeletedAt
        {
            get { return this.deletedAt; }
            set
            {
                // The same instant-only comparison applies, so a value that differs only in offset
                // is not stored.
                if (Equals(this.DeletedAt, value))
                {
                    return;
                }
                this.deletedAt = value;
                OnPropertyChanged(nameof(DeletedAt));
            }
        }

        public int? OrgId
        {
            get { return this.orgId; }
            set
            {
                // Null and 0 are distinct here, so Reset's null replaces any organisation value.
                if (Equals(this.OrgId, value))
                {
                    return;
                }
                this.orgId = value;
                OnPropertyChanged(nameof(OrgId));
            }
        }

        public string CreatedBy
        {
            get { return this.createdBy; }
            set
            {
                // The ordinal comparison applies to each of the text audit fields: CreatedBy,
                // UpdatedBy, DeletedBy and SubmittedBy.
                if (string.Equals(this.createdBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        public WfmUserType CreatedUser
        {
            get { return this.createdUser; }
            set
            {
                // This setter compares through WfmUserType.Equals, as User does.
                if (Equals(this.createdUser, value))
                {
                    return;
                }
                this.createdUser = value;
                OnPropertyChanged(nameof(CreatedUser));
            }
        }

        public string UpdatedBy
        {
            get { return this.updatedBy; }
            set
            {
                if (string.Equals(this.updatedBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.updatedBy = value;
                OnPropertyChanged(nameof(UpdatedBy));
            }
        }

        public WfmUserType UpdatedUser
        {
            get { return this.updatedUser; }
            set
            {
                if (Equals(this.updatedUser, value))
                {
                    return;
                }
                this.updatedUser = value;
                OnPropertyChanged(nameof(UpdatedUser));
            }
        }

        public string DeletedBy
        {
            get { return this.deletedBy; }
            set
            {
                if (string.Equals(this.deletedBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.deletedBy = value;
                OnPropertyChanged(nameof(DeletedBy));
            }
        }

        public WfmUserType DeletedUser
        {
            get { return this.deletedUser; }
            set
            {
                if (Equals(this.deletedUser, value))
                {
                    return;
                }
                this.deletedUser = value;
                OnPropertyChanged(nameof(DeletedUser));
            }
        }

        public bool? IsDeleted
        {
            get { return this.isDeleted; }
            set
            {
                // Nullable flags keep three states. Null, false and true all compare as different,
                // so Reset moving a null to false raises a change.
                if (Equals(this.IsDeleted, value))
                {
                    return;
                }
                this.isDeleted = value;
                OnPropertyChanged(nameof(IsDeleted));
            }
        }

        public string SubmittedBy
        {
            get { return this.submittedBy; }
            set
            {
                // SubmittedBy is reset to null rather than an empty string, unlike UserId.
                if (string.Equals(this.submittedBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.submittedBy = value;
                OnPropertyChanged(nameof(SubmittedBy));
            }
        }
    }
}
