/*
 * Places the lone-worker ribbon buttons into the "LoneWorker" region. Prism injects the region
 * manager and both button view models, then calls Initialize, which builds each button view, sets
 * its view model as DataContext, and adds only the button element the view exposes.
 */
using System.Windows;
using System.Windows.Controls;
using BusinessModules.LoneWorker.ViewModels;
using BusinessModules.LoneWorker.Views;
using CommonServiceLocator;
using Prism.Modularity;
using Prism.Regions;

namespace BusinessModules.LoneWorker
{
   
    public class LwModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly LwAdminButtonViewModel _vmLwAdminButton;
        private readonly LwEventsButtonViewModel _vmLwEventsButton;

        public LwModule(IRegionManager rm, LwAdminButtonViewModel  vmLwAdminButton, LwEventsButtonViewModel vmLwEventsButton)
        {
            _regionManager = rm;
            _vmLwAdminButton = vmLwAdminButton;
            _vmLwEventsButton = vmLwEventsButton;
        }

        public void Initialize()
        { 
            AddViewsToRegions();
        }
        

        private void AddViewsToRegions()
        {
            var viewLwAdminButton = new LwAdminButtonView{DataContext = _vmLwAdminButton};
            // DataContext must be set before this line, because the view copies it to the exposed
            // button only when the DataContext changes.
            _regionManager.AddToRegion("LoneWorker", viewLwAdminButton.LoneWorkerButton);
            _regionManager.AddToRegion("LoneWorker", new LwEventsButtonView{DataContext = _vmLwEventsButton}.LwEventsButton);
        }

    }
}
