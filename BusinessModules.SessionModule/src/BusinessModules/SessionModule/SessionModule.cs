using BusinessModules.SessionModule.ViewModels;
using BusinessModules.SessionModule.Views;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Interfaces.Services;
using Prism.Modularity;
using Prism.Regions;

namespace BusinessModules.SessionModule
{
    /// <summary>
    /// Prism module that places the session views in the shell. It takes the session manager so
    /// that the manager is made, and listens to call events, when the modules are made at start.
    /// </summary>
    public class SessionModule : IModule
    {
        private readonly WorkspaceViewModel _workspaceVM;
        private readonly RequestToTalkViewModel _rttVM;
        private readonly SelectedOtherTalkerViewModel _otherTalkerVM;
        private readonly IRegionManager _regionManager;

        public SessionModule(ISessionManagerPrismService sms, WorkspaceViewModel wvm, RequestToTalkViewModel rttvm, SelectedOtherTalkerViewModel sotvm, IRegionManager rm)
        {
            _workspaceVM = wvm;
            _rttVM = rttvm;
            _otherTalkerVM = sotvm;
            _regionManager = rm;
        }

        public void Initialize()
        {
            AddModuleViewsToRegions();
        }

        private void AddModuleViewsToRegions()
        {
            // The view models are shared, so the request list shown here is the one the session
            // manager answers requests from.
            _regionManager.AddToRegion(RegionNames.Workspace, new WorkspaceView { DataContext = _workspaceVM });
            _regionManager.AddToRegion(RegionNames.RequestedTalks, new RequestToTalkView { DataContext = _rttVM });
            _regionManager.AddToRegion(RegionNames.SelectedOtherTalker, new SelectedOtherTalkerView { DataContext = _otherTalkerVM });
        }
    }
}
