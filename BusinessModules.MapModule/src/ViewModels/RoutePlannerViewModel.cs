/*
 * Holds the waypoint list and the navigation steps for route planning. The planner starts with two
 * blank waypoints, and AddWaypointCommand appends another blank waypoint each time it runs. Steps
 * starts as an empty collection. Both setters notify the view only when a different collection is
 * assigned.
 */
using Infrastructure.Common;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Prism.Commands;

namespace BusinessModules.MapModule.ViewModels
{
    public class RoutePlannerViewModel : BaseViewModel
    {
        ObservableCollection<WaypointViewModel> _waypoints;
        public ObservableCollection<WaypointViewModel> Waypoints
        {
            get { return _waypoints; }
            set
            {
                if (Equals(_waypoints, value))
                    return;
                _waypoints = value;
                OnPropertyChanged(nameof(Waypoints));
            }
        }

        public ICommand AddWaypointCommand { get; }

        private ObservableCollection<NavigationStepViewModel> _steps = new ObservableCollection<NavigationStepViewModel>();

        public RoutePlannerViewModel()
        {
            // The view begins with two blank waypoint entries.
            Waypoints = new ObservableCollection<WaypointViewModel>
            {
                new WaypointViewModel(),
                new WaypointViewModel()
            };
            // The lambda reads Waypoints when it executes, so if the collection is replaced, the
            // command adds to the new one.
            AddWaypointCommand = new DelegateCommand(() => Waypoints.Add(new WaypointViewModel()));
        }
        public ObservableCollection<NavigationStepViewModel> Steps
        {
            get { return _steps; }
            set
            {
                if (Equals(_steps, value))
                    return;
                _steps = value;
                OnPropertyChanged(nameof(Steps));
            }
        }
    }
}
