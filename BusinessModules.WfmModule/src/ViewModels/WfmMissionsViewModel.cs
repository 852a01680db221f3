using System;
using System.Collections.ObjectModel;
using System.Linq;
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Prism.Commands;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// The Missions tab: the missions known to the WFM data provider, with their Excel export and
    /// import. The add form edits NewMission and shows while IsAddMissionShown is set.
    /// </summary>
    public class WfmMissionsViewModel : BaseViewModel
    {
        private ObservableCollection<MissionViewModel> _missions = new ObservableCollection<MissionViewModel>();
        private ObservableCollection<LocationViewModel> _locations = new ObservableCollection<LocationViewModel>();
        private ObservableCollection<ChecklistViewModel> _checklists = new ObservableCollection<ChecklistViewModel>();
        private ObservableCollection<WfmUserViewModel> _wfmUsers = new ObservableCollection<WfmUserViewModel>();
        private bool _isAddMissionShown;

        public WfmMissionsViewModel()
        {
            ExportTasksCommand = new DelegateCommand(() => WfmExportHelper.ExportTasksToExcel(Missions));
            ImportTasksCommand = new DelegateCommand(WfmImportHelper.ImportTasksFromExcel);
            AddMissionCommand = new DelegateCommand(OnAddMissionCommandExe);
            Init();
        }

        private async void Init()
        {
            Missions = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmMissions();
            Locations = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmLocations();
            Checklists = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmCheckList();
            WfmUsers = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmUser();
        }

        /// <summary>
        /// The data provider adds the new mission to Missions when the server reports it. The form
        /// is cleared only when the server returns a result.
        /// </summary>
        private async void OnAddMissionCommandExe()
        {
            try
            {
                // The editor keeps the chosen and drawn areas as view models; the mission sends them.
                NewMission.LocationCollection = NewMission.LocationCollectionVm.Select(l => ApiObjectsTranslation.ToLocation(l)).ToList();
                if (await ServiceLocator.Current.GetInstance<IWfmProxyService>().AddMission(NewMission) != null)
                    NewMission.Reset();
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(OnAddMissionCommandExe));
            }
        }

        public ObservableCollection<MissionViewModel> Missions
        {
            get => _missions;
            set
            {
                if (Equals(_missions, value)) return;
                _missions = value;
                OnPropertyChanged(nameof(Missions));
            }
        }

        /// <summary>
        /// The saved locations the mission editor offers for a mission.
        /// </summary>
        public ObservableCollection<LocationViewModel> Locations
        {
            get => _locations;
            set
            {
                if (Equals(_locations, value)) return;
                _locations = value;
                OnPropertyChanged(nameof(Locations));
            }
        }

        /// <summary>
        /// The checklists and the WFM users (its supervisor) the mission editor offers for a mission.
        /// </summary>
        public ObservableCollection<ChecklistViewModel> Checklists
        {
            get => _checklists;
            set
            {
                if (Equals(_checklists, value)) return;
                _checklists = value;
                OnPropertyChanged(nameof(Checklists));
            }
        }

        public ObservableCollection<WfmUserViewModel> WfmUsers
        {
            get => _wfmUsers;
            set
            {
                if (Equals(_wfmUsers, value)) return;
                _wfmUsers = value;
                OnPropertyChanged(nameof(WfmUsers));
            }
        }

        public bool IsAddMissionShown
        {
            get => _isAddMissionShown;
            set
            {
                if (_isAddMissionShown == value) return;
                _isAddMissionShown = value;
                OnPropertyChanged(nameof(IsAddMissionShown));
            }
        }

        public MissionViewModel NewMission { get; } = new MissionViewModel();

        public DelegateCommand AddMissionCommand { get; }

        public DelegateCommand ExportTasksCommand { get; }

        public DelegateCommand ImportTasksCommand { get; }
    }
}
