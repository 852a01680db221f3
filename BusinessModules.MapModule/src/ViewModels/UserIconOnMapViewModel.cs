/*
 * Represents one user marker on the map and implements IUserLocationArchiveRecord. It carries a
 * position, the contact it belongs to, GPS quality data, and display flags such as SOS,
 * push-to-talk, selection and fence violation. Each setter notifies only on an actual change, and
 * Position and TargetContact also notify the search strings derived from them.
 * ShowPopupOldDataDuringNetClosed raises a popup flag for four seconds.
 */
using Infrastructure.Common.Interfaces.Contacts;
using Prism.Mvvm;
using System;
using System.Diagnostics.CodeAnalysis;
using Infrastructure.Common.Interfaces.Services;
using Telerik.Windows.Controls.Map;
using System.Globalization;
using System.Windows.Media;
using Prism.Events;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.UserLocation;
using System.Threading.Tasks;
using Prism.Commands;
using Infrastructure.Common;

namespace BusinessModules.MapModule.ViewModels
{
    public class UserIconOnMapViewModel : BindableBase, IUserLocationArchiveRecord
    {
        Location _position;
        IContact _targetContact;
        /// <summary>
        /// Markers use a blue brush until Color is set.
        /// </summary>
        Brush _color = Brushes.Blue;
        FenceViewModel _violatedFence;
        bool _hasNewSos;
        bool _hasPTTPushed;
        bool _hasPopup;
        DateTime _timestamp;
        bool _isViolateFence;
        DateTime _fenceViolationTime;
        bool _isSelected;
        double _angle;
        bool _isStartOrEnd;
        int _accuracy;
        int _satCount;
        int _satInUseCount;
        int _snrAverage;
        GpsPositionMethod _method;

        /// <summary>
        /// Position-only marker with no contact; reading SearchableId needs TargetContact to be
        /// set.
        /// </summary>
        public UserIconOnMapViewModel(Location pos)
        {
            Position = pos;
        }

        public UserIconOnMapViewModel(IContact targetUser)
        {
            TargetContact = targetUser;
        }

        /// <summary>
        /// Chains to the contact constructor first, so TargetContact is set before the GPS fields
        /// are copied.
        /// </summary>
        public UserIconOnMapViewModel(IContact targetUser, GpsPosition position)
            : this(targetUser)
        {
            // ToLocalTime leaves a Local value unchanged and treats an Unspecified one as UTC.
            Timestamp = position.TimeStamp.ToLocalTime();
            Position = new Location(position.Latitude, position.Longitude);
            Accuracy = position.Accuracy;
            Method = position.Method;
            SatelliteCount = position.SatelliteCount;
            SatelliteInUseCount = position.SatelliteInUseCount;
            SnrAverage = position.SnrAverage;
        }

        public Location Position
        {
            get { return _position; }
            set
            {
                if (Location.Equals(_position, value))
                    return;
                _position = value;
                // SearchableLat and SearchableLon derive from Position, so they are notified here
                // too.
                OnPropertyChanged(nameof(SearchableLat));
                OnPropertyChanged(nameof(SearchableLon));
                OnPropertyChanged(nameof(Position));
            }
        }

        /// <summary>
        /// Contact corresponded to the place on the map
        /// </summary>
        public IContact TargetContact
        {
            get { return _targetContact; }
            set
            {
                if (Equals(_targetContact, value))
                    return;
                _targetContact = value;
                // SearchableId derives from the contact's ID, so it is notified whenever the
                // contact changes.
                OnPropertyChanged(nameof(SearchableId));
                OnPropertyChanged(nameof(TargetContact));
            }
        }

        public string SearchableId => TargetContact.ID.ToString();

        /// <summary>
        /// Six fixed decimals in invariant culture: latitude 48.2 gives "48.200000" in every
        /// locale. Reading it needs a non-null Position.
        /// </summary>
        public string SearchableLat => Position.Latitude.ToString("0.000000", CultureInfo.InvariantCulture);

        public string SearchableLon => Position.Longitude.ToString("0.000000", CultureInfo.InvariantCulture);

        public FenceViewModel ViolatedFence
        {
            get { return _violatedFence; }
            set
            {
                if (Equals(_violatedFence, value))
                    return;
                _violatedFence = value;
                OnPropertyChanged(nameof(ViolatedFence));
            }
        }

        public bool HasNewSos
        {
            get { return _hasNewSos; }
            set
            {
                if (_hasNewSos == value)
                    return;
                _hasNewSos = value;
                OnPropertyChanged(nameof(HasNewSos));
            }
        }

        public bool HasPTTPushed
        {
            get { return _hasPTTPushed; }
            set
            {
                if (_hasPTTPushed == value)
                    return;
                _hasPTTPushed = value;
                OnPropertyChanged(nameof(HasPTTPushed));
            }
        }

        public bool HasPopup
        {
            get { return _hasPopup; }
            // Private setter, so only ShowPopupOldDataDuringNetClosed turns the popup on and off.
            private set
            {
                if (_hasPopup == value)
                    return;
                _hasPopup = value;
                OnPropertyChanged(nameof(HasPopup));
            }
        }

        public DateTime Timestamp
        {
            get => _timestamp;
            set
            {
                // DateTime equality compares ticks only, so changing Kind alone does not notify.
                if (Equals(_timestamp, value))
                    return;
                _timestamp = value;
                OnPropertyChanged(nameof(Timestamp));
            }
        }

        public bool IsViolateFence
        {
            get => _isViolateFence;
            set
            {
                if (_isViolateFence == value)
                    return;
                _isViolateFence = value;
                OnPropertyChanged(nameof(IsViolateFence));
            }
        }

        public DateTime FenceViolationTime
        {
            get => _fenceViolationTime;
            set
            {
                if (Equals(_fenceViolationTime, value))
                    return;
                _fenceViolationTime = value;
                OnPropertyChanged(nameof(FenceViolationTime));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public Brush Color
        {
            get => _color;
            set
            {
                if (Equals(_color, value))
                    return;
                _color = value;
                OnPropertyChanged(nameof(Color));
            }
        }

        public double DirectionAngle
        {
            get => _angle;
            set
            {
                // Exact comparison, so any change in the heading raises a notification.
                if (_angle == value)
                    return;
                _angle = value;
                OnPropertyChanged(nameof(DirectionAngle));
            }
        }

        public bool IsStartOrEnd
        {
            get => _isStartOrEnd;
            set
            {
                if (_isStartOrEnd == value)
                    return;
                _isStartOrEnd = value;
                OnPropertyChanged(nameof(IsStartOrEnd));
            }
        }

        public int Accuracy
        {
            get => _accuracy;
            set
            {
                if (_accuracy == value)
                    return;
                _accuracy = value;
                OnPropertyChanged(nameof(Accuracy));
            }
        }

        public int SatelliteCount
        {
            get => _satCount;
            set
            {
                if (_satCount == value)
                    return;
                _satCount = value;
                OnPropertyChanged(nameof(SatelliteCount));
            }
        }

        public int SatelliteInUseCount
        {
            get => _satInUseCount;
            set
            {
                if (_satInUseCount == value)
                    return;
                _satInUseCount = value;
                OnPropertyChanged(nameof(SatelliteInUseCount));
            }
        }

        public int SnrAverage
        {
            get => _snrAverage;
            set
            {
                if (_snrAverage == value)
                    return;
                _snrAverage = value;
                OnPropertyChanged(nameof(SnrAverage));
            }
        }

        public GpsPositionMethod Method
        {
            get => _method;
            set
            {
                if (_method == value)
                    return;
                _method = value;
                OnPropertyChanged(nameof(Method));
            }
        }

        /// <summary>
        /// async void: callers cannot await it, and control returns to them at the first await.
        /// </summary>
        public async void ShowPopupOldDataDuringNetClosed()
        {
            // A call made while the popup is showing returns at once, so repeated calls neither
            // stack timers nor extend the display. The flag stays on for four seconds from the
            // first call.
            if (HasPopup)
            {
                return;
            }

            HasPopup = true;
            await Task.Delay(TimeSpan.FromSeconds(4));
            // Runs after the delay; under a UI synchronization context it resumes on the UI
            // thread.
            HasPopup = false;
        }
    }
}
