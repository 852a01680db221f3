/*
 * Backs a window for defining a new location. It loads the names of the existing locations in the
 * background and lets the add command run only when the current name is unused and the location
 * has enough points. Changes to the point collection and to the Name property both re-evaluate the
 * command. Disposal cancels the token that holds the Name subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.Helpers;
using Prism.Commands;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.WfmModule.ViewModels
{
    public class WfmLocationsWindowViewModel : BaseViewModel
    {
        #region Fields

        private IDispatcherInformationService _dispatcherInfo;
        private LocationViewModel _location = new LocationViewModel();
        private DelegateCommand<object> _addNewLocationCommand;

        #endregion

        #region Services

        private readonly IWfmProxyService _wfmProxy;

        #endregion

        #region Data

        private IEnumerable<LocationViewModel> _locations;
        private readonly CancellationTokenSource _ctsLocation;

        #endregion

        #region Props

        public IDispatcherInformationService DispatcherInfo { get => _dispatcherInfo; set { if (Equals(_dispatcherInfo, value)) return; _dispatcherInfo = value; OnPropertyChanged(() => DispatcherInfo); } }
        public LocationViewModel Location { get => _location; set { if (Equals(_location, value)) return; _location = value; OnPropertyChanged(() => IsLocationNameBusy); OnPropertyChanged(() => Location); } }
        public DelegateCommand<object> AddNewLocationCommand { get => _addNewLocationCommand; set { if (Equals(AddNewLocationCommand, value)) return; _addNewLocationCommand = value; OnPropertyChanged(() => AddNewLocationCommand); } }
        /// <summary>
        /// Case-insensitive match against the loaded locations. While the background load has not
        /// finished, _locations is null and the result is false.
        /// </summary>
        public bool IsLocationNameBusy { get => _locations?.Any(l => l.Name.ToLower().Equals(Location.Name.ToLower())) ?? false; }
        #endregion
        public WfmLocationsWindowViewModel()
        {
            _wfmProxy = ServiceLocator.Current.GetInstance<IWfmProxyService>();

            #region Props

            DispatcherInfo = ServiceLocator.Current.GetInstance<IDispatcherInformationService>();
            _ctsLocation = new CancellationTokenSource();
            #region Commands

            AddNewLocationCommand = new DelegateCommand<object>(OnAddNewLocationCommandExe, OnAddNewLocationCommandCanExe);

            #endregion

            ((ObservableCollection<LocationOutputPair>)Location.Location).CollectionChanged += (sender, args) => AddNewLocationCommand.RaiseCanExecuteChanged();
            Location?.OnPropertyChanges(l => l.Name).Subscribe(_ => AddNewLocationCommand.RaiseCanExecuteChanged(), _ctsLocation.Token);
            #endregion

            // Started without awaiting, so the window can show before _locations is filled.
            GetAllLocationsAsync().RunInBackground();
        }

        #region Private functions

        private async Task GetAllLocationsAsync()
        {
            _locations = await ServiceLocator.Current.GetInstance<Services.WfmDataProviderService>().GetAllWfmLocations();
        }

        private void OnAddNewLocationCommandExe(object parameter)
        {
            // Any other parameter type is ignored, so nothing is sent to the proxy.
            if (parameter is Location location)
            {
                Location.MapCenter = location.ToOutput();
                _wfmProxy.AddLocation(Location);
            }
        }

        private bool OnAddNewLocationCommandCanExe(object obj)
        {
            // Re-announces IsLocationNameBusy on every re-evaluation, so a busy-name indicator
            // stays in step with the command's enabled state.
            RaisePropertyChanged(nameof(IsLocationNameBusy));
            if (IsLocationNameBusy || Location.Name == string.Empty)
                return false;

            // && binds tighter than ||. One point is enough only with a Radius, and three or more
            // points are enough on their own. For example, two points give false, and one point
            // without a radius gives false.
            if (Location.Location.Count == 1 && Location.Radius.HasValue || Location.Location.Count >= 3)
                return true;

            return false;
        }

        #endregion

        #region Overrides of BaseViewModel

        protected override void Dispose(bool disposing)
        {
            // Cancelling ends the Name subscription made in the constructor before the base class
            // disposes.
            _ctsLocation?.Cancel();
            base.Dispose(disposing);
        }

        #endregion
    }
}
