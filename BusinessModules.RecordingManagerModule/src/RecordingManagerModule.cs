/*
 * Prism module that wires the recording manager into the shell. The constructor builds the
 * recording service from the injected services. Initialize first places the view's ribbon button,
 * bound to the core view model, into the user actions region, then activates the service so it
 * starts listening for recording events.
 */
using BusinessModules.RecordingManagerModule.ViewModels;
using BusinessModules.RecordingManagerModule.Views;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;
using Prism.Modularity;
using Prism.Regions;

namespace BusinessModules.RecordingManagerModule
{
    public class RecordingManagerModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly RecordingManagerCoreViewModel _cvm;
        private readonly RecordingService _service;

        public RecordingManagerModule(IRegionManager rm, IEventAggregator es, IRecordingInfoStorageService storage, RecordingManagerCoreViewModel cvm, IDispatcherInformationService dis)
        {
            _regionManager = rm;
            _cvm = cvm;
            _service = new RecordingService(es, storage, dis);
        }

        public void Initialize()
        {
            AddViewsToRegions();
            _service.Activate();
        }

        private void AddViewsToRegions()
        {
            var v = new RecordingManagerView ()
            {
                DataContext = _cvm
            };
            // Only the button taken from the view is added to the region, not the whole view.
            _regionManager.AddToRegion("UserActionsRegion", v.RadRibbonButton);
        }
    }
}
