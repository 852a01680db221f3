using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// View model of a mission list (an ordered set of missions given to users together).
    /// </summary>
    public class MissionListViewModel : BaseViewModel, IMissionListType
    {
        public MissionListViewModel()
        {
            Reset();
        }

        /// <summary>
        /// Copies the source; the id and tag lists are copied into new lists, so editing this
        /// copy leaves the source as it was. A null source gives the defaults.
        /// </summary>
        public MissionListViewModel(IMissionListType source)
        {
            if (source == null)
            {
                Reset();
                return;
            }
            Id = source.Id;
            MissionIds = new List<object>(source.MissionIds ?? new object[0]);
            Missions = new List<MissionType>(source.Missions ?? new MissionType[0]);
            OrderedMissionIds = new List<object>(source.OrderedMissionIds ?? new object[0]);
            OrderedMissions = new List<OrderedMissionType>(source.OrderedMissions ?? new OrderedMissionType[0]);
            Name = source.Name;
            Description = source.Description;
            Order = source.Order;
            Acknowledge = source.Acknowledge;
            CreatedAt = source.CreatedAt?.ToLocalTime();
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            DeletedAt = source.DeletedAt;
            OrgId = source.OrgId;
            CreatedBy = source.CreatedBy;
            CreatedUser = source.CreatedUser;
            UpdatedBy = source.UpdatedBy;
            UpdatedUser = source.UpdatedUser;
            DeletedBy = source.DeletedBy;
            DeletedUser = source.DeletedUser;
            IsDeleted = source.IsDeleted;
            Tags = new List<string>(source.Tags ?? new string[0]);
        }

        /// <summary>
        /// Clears every field for a new, unsaved entry: empty lists, free order.
        /// </summary>
        public void Reset()
        {
            Id = null;
            MissionIds = new List<object>();
            Missions = new List<MissionType>();
            OrderedMissionIds = new List<object>();
            OrderedMissions = new List<OrderedMissionType>();
            Name = string.Empty;
            Description = null;
            Order = OrderTypeEnum.Free;
            Acknowledge = null;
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
        /// Stores the ordered entry on the server and links it to this list: the entry gets the
        /// server's id, its id is appended to OrderedMissionIds and its mission to MissionIds.
        /// </summary>
        public async Task AddOrderdMissionAsync(OrderedMissionViewModel orderedMission)
        {
            IOrderedMissionType added = await ServiceLocator.Current.GetInstance<IWfmProxyService>().AddOrderType(orderedMission);
            if (added == null) return;
            orderedMission.Id = added.Id;
            OrderedMissionIds.Add(added.Id);
            if (!MissionIds.Contains(orderedMission.MissionId)) MissionIds.Add(orderedMission.MissionId);
        }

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

        private ICollection<object> _missionIds;
        public ICollection<object> MissionIds
        {
            get => _missionIds;
            set
            {
                if (Equals(_missionIds, value)) return;
                _missionIds = value;
                OnPropertyChanged(() => MissionIds);
            }
        }

        private ICollection<MissionType> _missions;
        public ICollection<MissionType> Missions
        {
            get => _missions;
            set
            {
                if (Equals(_missions, value)) return;
                _missions = value;
                OnPropertyChanged(() => Missions);
            }
        }

        private ICollection<object> _orderedMissionIds;
        public ICollection<object> OrderedMissionIds
        {
            get => _orderedMissionIds;
            set
            {
                if (Equals(_orderedMissionIds, value)) return;
                _orderedMissionIds = value;
                OnPropertyChanged(() => OrderedMissionIds);
            }
        }

        private ICollection<OrderedMissionType> _orderedMissions;
        public ICollection<OrderedMissionType> OrderedMissions
        {
            get => _orderedMissions;
            set
            {
                if (Equals(_orderedMissions, value)) return;
                _orderedMissions = value;
                OnPropertyChanged(() => OrderedMissions);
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

        private string _description;
        public string Description
        {
            get => _description;
            set
            {
                if (Equals(_description, value)) return;
                _description = value;
                OnPropertyChanged(() => Description);
            }
        }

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

        private bool? _acknowledge;
        public bool? Acknowledge
        {
            get => _acknowledge;
            set
            {
                if (Equals(_acknowledge, value)) return;
                _acknowledge = value;
                OnPropertyChanged(() => Acknowledge);
            }
        }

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
