/*
 * Prism module that places its ribbon buttons into shared regions when it is initialized. Each
 * button view is created with its injected view model as DataContext, and the button it exposes is
 * added to a region. Admin, dispatch and schedule go to "WFM", while reports and user timesheets
 * go to "Reports".
 */
using Prism.Modularity;
using Prism.Regions;

namespace BusinessModules.WfmModule
{
    public class WfmModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly ViewModels.WfmAdminButtonViewModel _vmAdminButton;
        private readonly ViewModels.WfmDispatchButtonViewModel _vmDispatchButton;
        private readonly ViewModels.WfmScheduleButtonViewModel _vmScheduleButton;
        private readonly ViewModels.WfmReportsButtonViewModel _vmReportsButton;
        private readonly ViewModels.WfmUserTimesheetsButtonViewModel _vmUserTimeSheetButton;


        /// <summary>
        /// Only stores the injected dependencies, and no UI is built before Initialize runs. The
        /// parameters are in a different order from the fields, with reports before schedule, so
        /// match each argument to its field by name.
        /// </summary>
        public WfmModule(
            IRegionManager rm,
            ViewModels.WfmAdminButtonViewModel vmab,
            ViewModels.WfmDispatchButtonViewModel vmdb,
            ViewModels.WfmReportsButtonViewModel vmrb,
            ViewModels.WfmScheduleButtonViewModel vmsb,
            ViewModels.WfmUserTimesheetsButtonViewModel vmut
            )
        {
            _regionManager = rm;
            _vmAdminButton = vmab;
            _vmDispatchButton = vmdb;
            _vmReportsButton = vmrb;
            _vmScheduleButton = vmsb;
            _vmUserTimeSheetButton = vmut;
        }

        public void Initialize()
        {
            var vAdmin = new Views.WfmAdminButtonView {DataContext = _vmAdminButton };
            // The region receives the button taken from the view, not the view itself.
            _regionManager.AddToRegion("WFM", vAdmin.WfmAdminButton);
            var vDispatch = new Views.WfmDispatchButtonView {DataContext = _vmDispatchButton };
            _regionManager.AddToRegion("WFM", vDispatch.WfmDispatchButton);
            var vReports = new Views.WfmReportsButtonView {DataContext = _vmReportsButton };
            _regionManager.AddToRegion("Reports",vReports.WfmReportsButton);
            // The timesheets button view copies its DataContext to its button, so setting it here
            // gives the button its view model.
            var vUserTimesheets = new Views.WfmUserTimesheetsButtonView {DataContext= _vmUserTimeSheetButton };
            _regionManager.AddToRegion("Reports",vUserTimesheets.WfmUserTimesheetsButton);
            var vSchedule = new Views.WfmScheduleButtonView {DataContext = _vmScheduleButton };
            _regionManager.AddToRegion("WFM", vSchedule.WfmScheduleButton);
        }
    }
}
