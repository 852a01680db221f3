/*
 * A view model for one ordered mission entry: a mission reference, a serial number, minimum and
 * maximum repeat counts, and audit fields for who created, updated or deleted it and when. Every
 * property setter raises a change notification only when the new value differs from the stored
 * one. An instance starts either from Reset defaults or as a copy of any IOrderedMissionType, and
 * copying also fetches the matching MissionViewModel through the WFM data service. Equality and
 * hashing use only the mission id, serial number and min/max times, so entries that differ only in
 * audit data compare equal.
 */
using BusinessModules.WfmModule.Services;
using System;
using System.Threading;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using CommonServiceLocator;

namespace BusinessModules.WfmModule.ViewModels
{
    public class OrderedMissionViewModel : BaseViewModel, IOrderedMissionType
    {
        /// <summary>
        /// Data service used to look up the mission view model. The copy constructor resolves it
        /// from the service locator.
        /// </summary>
        private WfmDataProviderService _wfmData;
        public WfmDataProviderService WfmData
        {
            get => _wfmData; set
            {
                if (Equals(_wfmData, value)) { return; }
                _wfmData = value;
                OnPropertyChanged(() => WfmData);
            }
        }
        /// <summary>
        /// Only applies the Reset defaults. WfmData is not resolved here, so it stays null unless
        /// assigned later.
        /// </summary>
        public OrderedMissionViewModel()
        {
            Reset();
        }
        /// <summary>
        /// A null source gives the same defaults as the parameterless constructor, except that
        /// WfmData is already resolved.
        /// </summary>
        public OrderedMissionViewModel(IOrderedMissionType source)
        {
            WfmData = ServiceLocator.Current.GetInstance<WfmDataProviderService>();
            if (source == null)
            {
                Reset();
            }
            else
            {
                Id = source.Id;
                MissionId = source.MissionId;
                Mission = source.Mission;
                // Waits on the lookup through Result, so the constructor blocks until the mission
                // for source.MissionId has loaded. The locator must have WfmDataProviderService
                // registered before this runs.
                this.MissionVM = this.WfmData.GetMissionByDocumentId(source.MissionId, CancellationToken.None).Result;
                SerialNumber = source.SerialNumber;
                MinTimes = source.MinTimes;
                MaxTimes = source.MaxTimes;
                // Both timestamps are shifted to the local offset, and a null stays null.
                // DeletedAt is copied below without conversion.
                CreatedAt = source.CreatedAt?.ToLocalTime();
                UpdatedAt = source.UpdatedAt?.ToLocalTime();
                OrgId = source.OrgId;
                CreatedBy = source.CreatedBy;
                UpdatedBy = source.UpdatedBy;
                DeletedBy = source.DeletedBy;
                DeletedAt = source.DeletedAt;
                IsDeleted = source.IsDeleted;
                CreatedUser = source.CreatedUser;
                UpdatedUser = source.UpdatedUser;
                DeletedUser = source.DeletedUser;
            }
        }


        /// <summary>
        /// Clears identity and audit fields and sets both repeat counts to 1, which raises change
        /// notifications for any field that actually changed. Mission and MissionVM keep their
        /// current values.
        /// </summary>
        public void Reset()
        {
            Id = null;
            MissionId = null;
            SerialNumber = null;
            MinTimes = 1;
            MaxTimes = 1;
            CreatedAt = null;
            UpdatedAt = null;
            OrgId = null;
            CreatedBy = null;
            UpdatedBy = null;
            DeletedBy = null;
            DeletedAt = null;
            IsDeleted = false;
            CreatedUser = null;
            UpdatedUser = null;
            DeletedUser = null;
        }

        /// <summary>
        /// Typed as object, so the setter's Equals uses the stored value's own equality. For
        /// example, a boxed 5 equals another boxed 5.
        /// </summary>
        private object _id;
        public object Id
        {
            get => _id; set
            {
                if (Equals(_id, value)) { return; }
                _id = value;
                OnPropertyChanged(() => Id);
            }
        }

        private object _missionId;
        public object MissionId
        {
            get => _missionId; set
            {
                if (Equals(_missionId, value)) { return; }
                _missionId = value;
                OnPropertyChanged(() => MissionId);
            }
        }

        /// <summary>
        /// The full mission view model fetched by MissionId in the copy constructor. Mission holds
        /// the raw MissionType copied from the source.
        /// </summary>
        private MissionViewModel _missionVM;
        public MissionViewModel MissionVM
        {
            get => _missionVM; set
            {
                if (Equals(_missionVM, value)) { return; }
                _missionVM = value;
                OnPropertyChanged(() => MissionVM);
            }
        }

        private MissionType _mission;
        public MissionType Mission
        {
            get => _mission; set
            {
                if (Equals(_mission, value)) { return; }
                _mission = value;
                OnPropertyChanged(() => Mission);
            }
        }


        private int? _serialNumber;
        public int? SerialNumber
        {
            get => _serialNumber; set
            {
                // The nullable == is true when both sides are null or both hold the same number.
                // Setting null over null or 3 over 3 therefore raises no notification.
                if (SerialNumber == value) { return; }
                _serialNumber = value;
                OnPropertyChanged(() => SerialNumber);
            }
        }

        private int? _minTimes;
        public int? MinTimes
        {
            get => _minTimes; set
            {
                // Reset sets this to 1, and the copy constructor takes the source value unchanged.
                // No check ties it to MaxTimes.
                if (MinTimes == value) { return; }
                _minTimes = value;
                OnPropertyChanged(() => MinTimes);
            }
        }

        private int? _maxTimes;
        public int? MaxTimes
        {
            get => _maxTimes; set
            {
                if (MaxTimes == value) { return; }
                _maxTimes = value;
                OnPropertyChanged(() => MaxTimes);
            }
        }


        private DateTimeOffset? _createdAt;
        public DateTimeOffset? CreatedAt
        {
            get => _createdAt; set
            {
                if (CreatedAt == value) { return; }
                _createdAt = value;
                OnPropertyChanged(() => CreatedAt);
            }
        }

        private DateTimeOffset? _updatedAt;
        public DateTimeOffset? UpdatedAt
        {
            get => _updatedAt; set
            {
                if (UpdatedAt == value) { return; }
                _updatedAt = value;
                OnPropertyChanged(() => UpdatedAt);
            }
        }

        private DateTimeOffset? _deletedAt;
        public DateTimeOffset? DeletedAt
        {
            get => _deletedAt; set
            {
                if (DeletedAt == value) { return; }
                _deletedAt = value;
                OnPropertyChanged(() => DeletedAt);
            }
        }

        private int? _orgId;
        public int? OrgId
        {
            get => _orgId; set
            {
                if (OrgId == value) { return; }
                _orgId = value;
                OnPropertyChanged(() => OrgId);
            }
        }

        /// <summary>
        /// Nullable, so besides true and false it can be null when copied from a source that has no
        /// value. Reset sets false.
        /// </summary>
        private bool? _isDeleted;
        public bool? IsDeleted
        {
            get => _isDeleted; set
            {
                if (IsDeleted == value) { return; }
                _isDeleted = value;
                OnPropertyChanged(() => IsDeleted);
            }
        }

        private string _createdBy;
        public string CreatedBy
        {
            get => _createdBy; set
            {
                // Strings are compared with ==, which compares their contents rather than their
                // references.
                if (_createdBy == value) { return; }
                _createdBy = value;
                OnPropertyChanged(() => CreatedBy);
            }
        }

        private WfmUserType _createdUser;
        public WfmUserType CreatedUser
        {
            get => _createdUser; set
            {
                if (Equals(_createdUser, value)) { return; }
                _createdUser = value;
                OnPropertyChanged(() => CreatedUser);
            }
        }

        private string _deletedBy;
        public string DeletedBy
        {
            get => _deletedBy; set
            {
                if (_deletedBy == value) { return; }
                _deletedBy = value;
                OnPropertyChanged(() => DeletedBy);
            }
        }

        private WfmUserType _deletedUser;
        public WfmUserType DeletedUser
        {
            get => _deletedUser; set
            {
                if (Equals(_deletedUser, value)) { return; }
                _deletedUser = value;
                OnPropertyChanged(() => DeletedUser);
            }
        }

        private string _updatedBy;
        public string UpdatedBy
        {
            get => _updatedBy; set
            {
                if (_updatedBy == value) { return; }
                _updatedBy = value;
                OnPropertyChanged(() => UpdatedBy);
            }
        }

        private WfmUserType _updatedUser;
        public WfmUserType UpdatedUser
        {
            get => _updatedUser; set
            {
                if (Equals(_updatedUser, value)) { return; }
                _updatedUser = value;
                OnPropertyChanged(() => UpdatedUser);
            }
        }


        /// <summary>
        /// Two instances are equal when MissionId, SerialNumber, MinTimes and MaxTimes all match by
        /// static Equals, where two nulls count as equal. Any other type of argument is passed to
        /// the base class.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is OrderedMissionViewModel other)
            {
                return Equals(MissionId, other.MissionId) &&
                       Equals(SerialNumber, other.SerialNumber) &&
                    Equals(MinTimes, other.MinTimes) &&
                    Equals(MaxTimes, other.MaxTimes);
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-XOR wrap on overflow instead of throwing.
            unchecked
            {
                var hashCode = 0;
                // Hashes the same four values Equals compares, in a fixed order, and a null
                // contributes 0. For example, if MissionId hashes to 5 and the counts are 2, 1 and
                // 1, the running values are 5, 1987, 788838 and 313168687. Changing any of these
                // properties changes the hash, so an instance used as a dictionary key or in a set
                // must not change them.
                hashCode = (hashCode * 397) ^ (MissionId != null ? MissionId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SerialNumber.HasValue ? SerialNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MinTimes.HasValue ? MinTimes.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MaxTimes.HasValue ? MaxTimes.GetHashCode() : 0);

                return hashCode;
            }
        }
    }
}
