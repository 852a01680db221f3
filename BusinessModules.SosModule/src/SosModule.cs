/*
 * A Prism module that, when initialized, creates the SOS list view, binds it to the view model
 * passed to its constructor, and places it in the region named SosListRegion.
 */
using BusinessModules.SosModule.ViewModels;
using BusinessModules.SosModule.Views;
using Prism.Modularity;
using Prism.Regions;
using Infrastructure.Common.Interfaces.SOS;

namespace BusinessModules.SosModule
{
	public class SosModule : IModule
	{
		#region Fields

		private readonly SosListViewModel _sosListViewModel;
		private readonly IRegionManager _regionManager;

		#endregion

		#region Constructor

		public SosModule(SosListViewModel vm, IRegionManager rm)
		{
			_sosListViewModel = vm;
			_regionManager = rm;
		}

		#endregion

		#region Implementation of IModule

		public void Initialize()
		{
			AddModuleViewsToRegions();
			RegisterToEvents();
		}

		#endregion

		#region Private Methods

		private void RegisterToEvents()
		{
		}

		private void AddModuleViewsToRegions()
		{
			//Add the View to the SosListRegion in the container
			var view = new SosListView {DataContext = _sosListViewModel};
			// The view is added under this exact region name, and its DataContext is the same view
			// model instance held in _sosListViewModel.
			_regionManager.AddToRegion("SosListRegion", view);
		}

		#endregion
	}
}
