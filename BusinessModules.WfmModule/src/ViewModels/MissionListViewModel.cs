/*
 * Keeps an editable, bindable copy of a mission list. The copy is filled either with defaults
 * through Reset or from a source record, and ordered mission entries are linked to it once the
 * server has stored them. Both the copy constructor and Reset install fresh List instances, so a
 * copy never shares a list with its source and starts with no null list. Each setter compares with
 * static object.Equals and returns early on a match, so null replacing null raises nothing. For
 * the List instances this class creates, that comparison is by reference, so adding items raises
 * no notification for the list property itself.
 */
using CommonServiceLocator;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// View model of a mission list (an ordered set of missions given to users together).
    /// </summary>
    public class MissionListViewModel : WfmOrderedListViewModel, IMissionListType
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
            // A null list on the source becomes an empty list here, so Contains and Add in
            // AddOrderdMissionAsync can run on any copy.
            MissionIds = new List<object>(source.MissionIds ?? new object[0]);
            Missions = new List<MissionType>(source.Missions ?? new MissionType[0]);
            OrderedMissionIds = new List<object>(source.OrderedMissionIds ?? new object[0]);
            OrderedMissions = new List<OrderedMissionType>(source.OrderedMissions ?? new OrderedMissionType[0]);
            Name = source.Name;
            Description = source.Description;
            Order = source.Order;
            Acknowledge = source.Acknowledge;
            // Only CreatedAt and UpdatedAt are shifted to the machine's offset, while DeletedAt
            // keeps the source's offset. For example, 08:00 +00:00 on a +03:00 machine becomes
            // 11:00 +03:00, which is the same instant.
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
            ResetAudit();
        }

        /// <summary>
        /// Stores the ordered entry on the server and links it to this list: the entry gets the
        /// server's id, its id is appended to OrderedMissionIds and its mission to MissionIds.
        /// </summary>
        public async Task AddOrderdMissionAsync(OrderedMissionViewModel orderedMission)
        {
            // The server call comes first; when it returns null, the method returns with
            // orderedMission and both id lists untouched.
            IOrderedMissionType added = await ServiceLocator.Current.GetInstance<IWfmProxyService>().AddOrderType(orderedMission);
            if (added == null) return;
            orderedMission.Id = added.Id;
            // Ordered ids are appended without a duplicate check, while MissionIds skips a mission
            // it already holds. So two ordered entries for mission 7 give two ordered ids but one
            // mission id. Both Add calls change the list in place and raise no property
            // notification.
            OrderedMissionIds.Add(added.Id);
            if (!MissionIds.Contains(orderedMission.MissionId)) MissionIds.Add(orderedMission.MissionId);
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

        /// <summary>
        /// Three states: Reset stores null, while the copy constructor stores whatever the source
        /// holds.
        /// </summary>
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
    }
}
