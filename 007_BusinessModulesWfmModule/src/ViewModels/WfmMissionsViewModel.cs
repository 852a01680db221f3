using System.Collections.ObjectModel;
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;
using Infrastructure.Common;
using Prism.Commands;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// The Missions tab: the missions known to the WFM data provider, with their Excel export and
    /// import. The add form shows while IsAddMissionShown is set.
    /// </summary>
    public class WfmMissionsViewModel : BaseViewModel
    {
        private ObservableCollection<MissionViewModel> _missions = new ObservableCollection<MissionViewModel>();
        private bool _isAddMissionShown;

        public WfmMissionsViewModel()
        {
            ExportTasksCommand = new DelegateCommand(() => WfmExportHelper.ExportTasksToExcel(Missions));
            ImportTasksCommand = new DelegateCommand(WfmImportHelper.ImportTasksFromExcel);
            Init();
        }

        private async void Init()
        {
            Missions = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmMissions();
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

        public DelegateCommand ExportTasksCommand { get; }

        public DelegateCommand ImportTasksCommand { get; }
    }
}
