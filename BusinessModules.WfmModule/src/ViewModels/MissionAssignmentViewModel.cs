/*
 * Holds one mission assignment as a bindable view model: it keeps its own copy of an
 * IMissionAssignmentType's values and exposes each through a property that raises a change
 * notification only when the stored value actually changes. The copy constructor pulls values from
 * a source assignment, shifts the audit timestamps to local time and derives Duration from the
 * start and end times. With a null source, or through the parameterless constructor, it falls back
 * to Reset. Start, end and reminder times are kept as plain objects, so their shape is decided by
 * whoever fills them.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;

namespace BusinessModules.WfmModule.ViewModels
{
    public class MissionAssignmentViewModel : BaseViewModel, IMissionAssignmentType
    {
        private object id;
        private bool? isAllDay;
        private ICollection<string> userId;
        private ICollection<WfmUserType> users;
        /// <summary>
        /// Start and end are untyped; the copy constructor reads them only through ToString and
        /// DateTime.TryParse to work out Duration.
        /// </summary>
        private object startTime;
        private object endTime;
        private object endReminderTime;
        private bool? isSnooze;
        private object startReminderTime;
        /// <summary>
        /// Filled from the source already converted with ToLocalTime, so these hold the same
        /// instant under the local offset.
        /// </summary>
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
        private ICollection<LocationType> locationCollection;
        private ICollection<string> prQrCodecollection;
        private ICollection<string> nfcCollection;
        private StoredRecurrenceRuleType storedRecurrenceRule;
        private OneToTenPriority? priority;
        /// <summary>
        /// Not nullable, so it stays TimeSpan.Zero unless the copy constructor computes it or a
        /// caller sets it.
        /// </summary>
        private TimeSpan duration;
        private MissionType mission;
        private object missionId;

        /// <summary>
        /// Starts from the cleared state that Reset produces.
        /// </summary>
        public MissionAssignmentViewModel()
        {
            Reset();
        }

        /// <summary>
        /// Copies values field by field. LocationCollection, PrQrCodecollection and NfcCollection
        /// are not read from the source and keep their default null. Collections and user objects
        /// are assigned by reference, so this instance shares them with the source.
        /// </summary>
        public MissionAssignmentViewModel(IMissionAssignmentType source)
        {
            // A null source gives the same state as the parameterless constructor.
            if (source == null)
            {
                Reset();
                return;
            }

            Id = source.Id;
            UserId = source.UserId;
            Users = source.Users;
            MissionId = source.MissionId;
            Mission = source.Mission;
            CreatedAt = source.CreatedAt?.ToLocalTime();
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            DeletedAt = source.DeletedAt?.ToLocalTime();
            OrgId = source.OrgId;
            CreatedBy = source.CreatedBy;
            CreatedUser = source.CreatedUser;
            UpdatedBy = source.UpdatedBy;
            UpdatedUser = source.UpdatedUser;
            DeletedBy = source.DeletedBy;
            DeletedUser = source.DeletedUser;
            IsDeleted = source.IsDeleted;
            StoredRecurrenceRule = source.StoredRecurrenceRule;
            Priority = source.Priority;
            StartTime = source.StartTime;
            EndTime = source.EndTime;
            IsAllDay = source.IsAllDay;
            IsSnooze = source.IsSnooze;
            StartReminderTime = source.StartReminderTime;
            EndReminderTime = source.EndReminderTime;

            // Duration is derived only when both ends are present, by rendering each to text and
            // parsing it back. For example, start "08:00" and end "17:30" both parse as times on
            // the current day, giving 9 hours 30 minutes. An end earlier than the start gives a
            // negative span. A value that does not parse leaves its out variable at
            // DateTime.MinValue, which the subtraction then uses as is. Parsing follows the
            // current culture.
            if (StartTime != null && EndTime != null)
            {
                DateTime.TryParse(StartTime.ToString(), out var startTime);
                DateTime.TryParse(EndTime.ToString(), out var endTime);
                Duration = endTime.Subtract(startTime);
            }
        }

        /// <summary>
        /// Clears the scheduling, audit and user fields. It does not touch Mission, MissionId,
        /// StoredRecurrenceRule, Duration or the three collections, so calling it on a filled
        /// instance keeps those values. Each assignment goes through its setter and notifies only
        /// if the value was not already cleared.
        /// </summary>
        public void Reset()
        {
            Id = null;
            UserId = null;
            Users = null;
            Priority = null;
            StartTime = null;
            EndTime = null;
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
            IsDeleted = null;
            IsAllDay = null;
            StartReminderTime = null;
            EndReminderTime = null;
            // IsSnooze is reset to false rather than null, unlike the other nullable flags.
            IsSnooze = false;
        }

        public object Id
        {
            get => id;
            set
            {
                // Static Equals tolerates null on either side and compares boxed values such as an
                // int by value, so assigning an equal id raises no PropertyChanged. Every setter
                // below follows the same check, store, notify order.
                if (Equals(id, value)) return;
                id = value;
                OnPropertyChanged();
            }
        }

        public bool? IsAllDay
        {
            get => isAllDay;
            set
            {
                if (Equals(IsAllDay, value)) return;
                isAllDay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// For collections, Equals falls back to the instance's own Equals. Unless the collection
        /// type overrides it, a different collection holding the same items still counts as a
        /// change and notifies.
        /// </summary>
        public ICollection<string> UserId
        {
            get => userId;
            set
            {
                if (Equals(UserId, value)) return;
                userId = value;
                OnPropertyChanged();
            }
        }

        public ICollection<WfmUserType> Users
        {
            get => users;
            set
            {
                if (Equals(Users, value)) return;
                users = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Setting this later does not recompute Duration, which is derived only in the copy
        /// constructor.
        /// </summary>
        public object StartTime
        {
            get => startTime;
            set
            {
                if (Equals(startTime, value)) return;
                startTime = value;
                OnPropertyChanged();
            }
        }

        public object EndTime
        {
            get => endTime;
            set
            {
                if (Equals(endTime, value)) return;
                endTime = value;
                OnPropertyChanged();
            }
        }

        public object EndReminderTime
        {
            get => endReminderTime;
            set
            {
                if (Equals(endReminderTime, value)) return;
                endReminderTime = value;
                OnPropertyChanged();
            }
        }

        public bool? IsSnooze
        {
            get => isSnooze;
            set
            {
                if (Equals(IsSnooze, value)) return;
                isSnooze = value;
                OnPropertyChanged();
            }
        }


        public object StartReminderTime
        {
            get => startReminderTime;
            set
            {
                if (Equals(startReminderTime, value)) return;
                startReminderTime = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// DateTimeOffset equality compares the instant, not the offset, so the same moment under
        /// another offset is not treated as a change.
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get => createdAt;
            set
            {
                if (Equals(CreatedAt, value)) return;
                createdAt = value;
                OnPropertyChanged();
            }
        }

        public DateTimeOffset? UpdatedAt
        {
            get => updatedAt;
            set
            {
                if (Equals(UpdatedAt, value)) return;
                updatedAt = value;
                OnPropertyChanged();
            }
        }

        public DateTimeOffset? DeletedAt
        {
            get => deletedAt;
            set
            {
                if (Equals(DeletedAt, value)) return;
                deletedAt = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Equality on the nullable int is by value, so only a different number or a switch to or
        /// from null raises PropertyChanged.
        /// </summary>
        public int? OrgId
        {
            get => orgId;
            set
            {
                if (Equals(OrgId, value)) return;
                orgId = value;
                OnPropertyChanged();
            }
        }

        public string CreatedBy
        {
            get => createdBy;
            set
            {
                if (Equals(createdBy, value)) return;
                createdBy = value;
                OnPropertyChanged();
            }
        }

        public WfmUserType CreatedUser
        {
            get => createdUser;
            set
            {
                if (Equals(createdUser, value)) return;
                createdUser = value;
                OnPropertyChanged();
            }
        }

        public string UpdatedBy
        {
            get => updatedBy;
            set
            {
                if (Equals(updatedBy, value)) return;
                updatedBy = value;
                OnPropertyChanged();
            }
        }

        public WfmUserType UpdatedUser
        {
            get => updatedUser;
            set
            {
                if (Equals(updatedUser, value)) return;
                updatedUser = value;
                OnPropertyChanged();
            }
        }

        public string DeletedBy
        {
            get => deletedBy;
            set
            {
                if (Equals(deletedBy, value)) return;
                deletedBy = value;
                OnPropertyChanged();
            }
        }

        public WfmUserType DeletedUser
        {
            get => deletedUser;
            set
            {
                if (Equals(deletedUser, value)) return;
                deletedUser = value;
                OnPropertyChanged();
            }
        }

        public bool? IsDeleted
        {
            get => isDeleted;
            set
            {
                if (Equals(IsDeleted, value)) return;
                isDeleted = value;
                OnPropertyChanged();
            }
        }

        public ICollection<LocationType> LocationCollection
        {
            get => locationCollection;
            set
            {
                if (Equals(LocationCollection, value)) return;
                locationCollection = value;
                OnPropertyChanged();
            }
        }

        public ICollection<string> PrQrCodecollection
        {
            get => prQrCodecollection;
            set
            {
                if (Equals(PrQrCodecollection, value)) return;
                prQrCodecollection = value;
                OnPropertyChanged();
            }
        }

        public ICollection<string> NfcCollection
        {
            get => nfcCollection;
            set
            {
                if (Equals(NfcCollection, value)) return;
                nfcCollection = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Copied by reference from the source. The check uses whatever Equals the recurrence type
        /// defines.
        /// </summary>
        public StoredRecurrenceRuleType StoredRecurrenceRule
        {
            get => storedRecurrenceRule;
            set
            {
                if (Equals(storedRecurrenceRule, value)) return;
                storedRecurrenceRule = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Comparing through the getter rather than the field gives the same result because the
        /// getter returns the field directly.
        /// </summary>
        public OneToTenPriority? Priority
        {
            get => priority;
            set
            {
                if (Equals(Priority, value)) return;
                priority = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The setter is public, so a caller can overwrite the value derived from StartTime and
        /// EndTime. Nothing keeps them consistent afterwards.
        /// </summary>
        public TimeSpan Duration
        {
            get => duration;
            set
            {
                if (Equals(duration, value)) return;
                duration = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Mission and MissionId are set independently. Changing one does not update the other.
        /// </summary>
        public MissionType Mission
        {
            get => mission;
            set
            {
                if (Equals(mission, value)) return;
                mission = value;
                OnPropertyChanged();
            }
        }

        public object MissionId
        {
            get => missionId;
            set
            {
                if (Equals(missionId, value)) return;
                missionId = value;
                OnPropertyChanged();
            }
        }
    }
}
