/*
 * Represents one WFM user as a bindable record. The copy constructor fills it from any
 * IWfmUserType through the notifying setters. Equality by UserId lets different instances for the
 * same worker match in lists, filters and hashed collections. The other properties hold the
 * contact details, admin flag, device, time strings and the id lists the user refers to, each
 * notifying only on a change.
 */
using Infrastructure.Common.Interfaces.WFM;
using System.Collections.Generic;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// View model of a WFM user (a field worker), as listed, dragged onto the schedule and shown
    /// as the creator of events.
    /// </summary>
    public class WfmUserViewModel : WfmRecordViewModel, IWfmUserType
    {
        /// <summary>
        /// Leaves every property at its default, which is null for all reference and nullable
        /// fields. A user built this way has no UserId and is equal only to itself.
        /// </summary>
        public WfmUserViewModel()
        {
        }

        public WfmUserViewModel(IWfmUserType source)
        {
            // A null source gives the same empty user as the parameterless constructor instead of
            // throwing.
            if (source == null) return;
            // Each assignment goes through its setter, so every non-null value raises its change
            // notification during construction. The collections are assigned as the source returns
            // them, with no copy made here.
            Id = source.Id;
            UserId = source.UserId;
            OrgId = source.OrgId;
            StartTime = source.StartTime;
            EndTime = source.EndTime;
            MissionId = source.MissionId;
            GroupId = source.GroupId;
            RuleId = source.RuleId;
            LocationId = source.LocationId;
            AreaId = source.AreaId;
            AvailabilityTime = source.AvailabilityTime;
            Name = source.Name;
            PhoneNumber = source.PhoneNumber;
            CurrentToken = source.CurrentToken;
            IsAdmin = source.IsAdmin;
            CreatedAt = source.CreatedAt;
            UpdatedAt = source.UpdatedAt;
            DeletedAt = source.DeletedAt;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            IsDeleted = source.IsDeleted;
            DeviceFullName = source.DeviceFullName;
            HardDeletedAt = source.HardDeletedAt;
        }

        private string _userId;
        public string UserId
        {
            get => _userId;
            set
            {
                if (Equals(_userId, value)) return;
                _userId = value;
                OnPropertyChanged(() => UserId);
            }
        }

        /// <summary>
        /// StartTime and EndTime are kept as strings and are neither parsed nor checked here, so
        /// any text the source gives is stored as it is.
        /// </summary>
        private string _startTime;
        public string StartTime
        {
            get => _startTime;
            set
            {
                if (Equals(_startTime, value)) return;
                _startTime = value;
                OnPropertyChanged(() => StartTime);
            }
        }

        private string _endTime;
        public string EndTime
        {
            get => _endTime;
            set
            {
                if (Equals(_endTime, value)) return;
                _endTime = value;
                OnPropertyChanged(() => EndTime);
            }
        }

        /// <summary>
        /// For list types such as List&lt;T&gt;, these id lists compare by reference. Adding an
        /// item to the current list raises no notification, while assigning a new list, even one
        /// with the same items, does.
        /// </summary>
        private ICollection<object> _missionId;
        public ICollection<object> MissionId
        {
            get => _missionId;
            set
            {
                if (Equals(_missionId, value)) return;
                _missionId = value;
                OnPropertyChanged(() => MissionId);
            }
        }

        private ICollection<string> _groupId;
        public ICollection<string> GroupId
        {
            get => _groupId;
            set
            {
                if (Equals(_groupId, value)) return;
                _groupId = value;
                OnPropertyChanged(() => GroupId);
            }
        }

        private ICollection<string> _ruleId;
        public ICollection<string> RuleId
        {
            get => _ruleId;
            set
            {
                if (Equals(_ruleId, value)) return;
                _ruleId = value;
                OnPropertyChanged(() => RuleId);
            }
        }

        private ICollection<string> _locationId;
        public ICollection<string> LocationId
        {
            get => _locationId;
            set
            {
                if (Equals(_locationId, value)) return;
                _locationId = value;
                OnPropertyChanged(() => LocationId);
            }
        }

        private ICollection<object> _areaId;
        public ICollection<object> AreaId
        {
            get => _areaId;
            set
            {
                if (Equals(_areaId, value)) return;
                _areaId = value;
                OnPropertyChanged(() => AreaId);
            }
        }

        private ICollection<string> _availabilityTime;
        public ICollection<string> AvailabilityTime
        {
            get => _availabilityTime;
            set
            {
                if (Equals(_availabilityTime, value)) return;
                _availabilityTime = value;
                OnPropertyChanged(() => AvailabilityTime);
            }
        }

        private string _phoneNumber;
        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                if (Equals(_phoneNumber, value)) return;
                _phoneNumber = value;
                OnPropertyChanged(() => PhoneNumber);
            }
        }

        private string _currentToken;
        public string CurrentToken
        {
            get => _currentToken;
            set
            {
                if (Equals(_currentToken, value)) return;
                _currentToken = value;
                OnPropertyChanged(() => CurrentToken);
            }
        }

        private bool? _isAdmin;
        public bool? IsAdmin
        {
            get => _isAdmin;
            set
            {
                if (Equals(_isAdmin, value)) return;
                _isAdmin = value;
                OnPropertyChanged(() => IsAdmin);
            }
        }

        private string _deviceFullName;
        public string DeviceFullName
        {
            get => _deviceFullName;
            set
            {
                if (Equals(_deviceFullName, value)) return;
                _deviceFullName = value;
                OnPropertyChanged(() => DeviceFullName);
            }
        }

        /// <summary>
        /// Unlike DeletedAt, HardDeletedAt is untyped, so its change check uses the stored value's
        /// own Equals.
        /// </summary>
        private object _hardDeletedAt;
        public object HardDeletedAt
        {
            get => _hardDeletedAt;
            set
            {
                if (Equals(_hardDeletedAt, value)) return;
                _hardDeletedAt = value;
                OnPropertyChanged(() => HardDeletedAt);
            }
        }

        /// <summary>
        /// Two views of the same worker are equal, so the schedule's user filter and drops of
        /// users onto an assignment find the worker among its attendees. Without a UserId only
        /// the same instance is equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is WfmUserViewModel value && (UserId == null ? ReferenceEquals(this, value) : UserId.Equals(value.UserId));

        /// <summary>
        /// Matches Equals: users with the same UserId hash alike, and a user without one falls back
        /// to the base class's hash. The UserId comparison is ordinal and case-sensitive, so "ab"
        /// and "AB" are different users. Changing UserId while the user sits in a HashSet or is a
        /// dictionary key changes its hash and makes it unfindable there.
        /// </summary>
        public override int GetHashCode() => UserId != null ? UserId.GetHashCode() : base.GetHashCode();
    }
}
