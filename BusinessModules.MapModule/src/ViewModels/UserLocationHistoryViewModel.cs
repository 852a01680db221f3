/*
 * Holds one user's position history over a time window. The positions are copied into a new
 * collection, so later changes to the caller's collection are not seen. A null collection throws.
 */
using System;
using System.Collections.ObjectModel;

namespace BusinessModules.MapModule.ViewModels
{
    public class UserLocationHistoryViewModel
    {
        public ObservableCollection<UserIconOnMapViewModel> HistoryPositionData { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public UserLocationHistoryViewModel(ObservableCollection<UserIconOnMapViewModel> histPosData, DateTime start, DateTime end)
        {
            HistoryPositionData = new ObservableCollection<UserIconOnMapViewModel>(histPosData);
            StartTime = start;
            EndTime = end;
        }
    }
}
