/*
 * Places a live map view and a map history view into the Prism regions "MapRegion" and
 * "MapHistoryRegion", each view bound to a view model injected through the constructor. Initialize
 * adds the views and Clean empties both regions. The shared _shown flag pairs the two calls, so
 * views are not added twice and regions are not cleared when nothing was added. Both methods act
 * only when both regions are registered; otherwise they do nothing and leave the flag unchanged.
 */
namespace BusinessModules.MapModule
{
    using BusinessModules.MapModule.ViewModels;
    using BusinessModules.MapModule.Views;
    using Prism.Modularity;
    using Prism.Regions;

    public class MapModule : IModule
    {
        #region Fields

        private readonly MapLiveViewModel _mapLiveVm;
        private readonly MapHistoryViewModel _mapHistoryVm;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// True between a successful add and the next successful Clean; it gates both methods.
        /// </summary>
        private bool _shown;

        #endregion Fields

        #region Constructors

        public MapModule(IRegionManager rm, MapLiveViewModel mvm, MapHistoryViewModel mhvm)
        {
            this._mapLiveVm = mvm;
            this._mapHistoryVm = mhvm;
            this._regionManager = rm;
        }

        #endregion Constructors

        #region Public Methods

        public void Initialize()
        {
            this.AddViewsToRegions();
        }

        public void Clean()
        {
            // remove the items pointed to regions if shown
            if (this._shown &&
                this._regionManager.Regions.ContainsRegionWithName("MapRegion") && 
                this._regionManager.Regions.ContainsRegionWithName("MapHistoryRegion"))
            {
                // RemoveAll clears every view in the region, including any not added by this
                // module.
                this._regionManager.Regions["MapRegion"].RemoveAll();
                this._regionManager.Regions["MapHistoryRegion"].RemoveAll();
                this._shown = false;
            }
        }

        #endregion Public Methods

        #region Private Methods

        private void AddViewsToRegions()
        {
            // If either region is missing, nothing is added and a later Clean also does nothing.
            if (!this._shown &&
                this._regionManager.Regions.ContainsRegionWithName("MapRegion") && 
                this._regionManager.Regions.ContainsRegionWithName("MapHistoryRegion"))
            {
                // New view instances are created on each add, but they bind to the same view model
                // instances, so view model state carries over.
                var mapLive = new MapLiveView { DataContext = this._mapLiveVm };
                this._regionManager.AddToRegion("MapRegion", mapLive);
                
                var mapHistory = new MapHistoryView{ DataContext = this._mapHistoryVm};
                this._regionManager.AddToRegion("MapHistoryRegion", mapHistory);
                this._shown = true;
            }
        }

        #endregion Private Methods
    }
}
