/*
 * Holds one user's client preferences and sign-in details as bindable properties: sound repeat
 * counts and volumes, live and history map views, GPS and SOS options, layout and folder paths,
 * sort orders and login fields. Every setter follows one pattern: compare the incoming value with
 * the backing field, return early when unchanged, otherwise store it and raise PropertyChanged
 * through Prism's BindableBase, so bound views hear only real changes. Defaults come from field
 * initializers, mostly DefaultValues constants or LoggerHelper calls, so a fresh instance already
 * carries usable settings before any property is set. UserSipName, Password and Site also announce
 * the computed AllDataEntered, and Site refuses to be cleared once a site and a user name are
 * present. UserSipName additionally remembers the first name ever assigned, exposed read-only as
 * PreviousSipName.
 */
using System.ComponentModel;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Device.Location;

using Prism.Mvvm;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Storage
{
    /// <summary>
    /// BindableBase supplies OnPropertyChanged, which raises INotifyPropertyChanged.PropertyChanged
    /// for the given name; the public members here also have to keep matching whatever
    /// IUserProfileStoredDetails declares, since the class implements it.
    /// </summary>
    public class UserProfileStoredDetails : BindableBase, IUserProfileStoredDetails
    {
        /// <summary>
        /// Starts at 0, the int default; nothing in this class assigns it except the Id setter.
        /// </summary>
        private int _id;
        /// <summary>
        /// The four repeat settings start from DefaultValues constants so a profile that never had
        /// them set still plays alerts a defined number of times.
        /// </summary>
        private int _soSRepeatCount = DefaultValues.SosRepeatSoundTimes;
        private int _RTTRepeatCount = DefaultValues.RTTRepeatSoundTimes;
        private int _incomingCallRepeatTime = DefaultValues.IncomingCallRepeatSoundTime;
        private int _chatSoundRepeatCount = DefaultValues.ChatRepeatSoundTimes;

        public int Id
        {
            get { return _id; }
            set 
            {
                // Same-value writes stop here, so a binding that echoes a value back raises no
                // second PropertyChanged; every setter in the class repeats this guard before
                // storing.
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        /// <summary>
        /// The backing field is spelled _soSRepeatCount while the property is SOSRepeatCount;
        /// nameof keeps the raised name equal to the property, which is what bindings match on.
        /// </summary>
        public int SOSRepeatCount
        {
            get { return _soSRepeatCount; }
            set
            {
                if (_soSRepeatCount == value)
                    return;

                _soSRepeatCount = value;
                OnPropertyChanged(nameof(SOSRepeatCount));
            }
        }      

        /// <summary>
        /// Backed by _RTTRepeatCount; the raised name is RTTSoundRepeatCount, not the field's
        /// spelling.
        /// </summary>
        public int RTTSoundRepeatCount
        {
            get { return _RTTRepeatCount; }
            set
            {
                if (_RTTRepeatCount == value)
                    return;

                _RTTRepeatCount = value;
                OnPropertyChanged(nameof(RTTSoundRepeatCount));
            }
        }

        /// <summary>
        /// No range check is made: zero or a negative number is stored and announced exactly as
        /// given, so consumers must handle such values themselves.
        /// </summary>
        public int IncomingCallRepeatTime
        {
            get { return _incomingCallRepeatTime; }
            set
            {
                if (_incomingCallRepeatTime == value)
                    return;

                _incomingCallRepeatTime = value;
                OnPropertyChanged(nameof(IncomingCallRepeatTime));
            }
        }

        /// <summary>
        /// Same guard-store-notify pattern as the other repeat counts, defaulting to
        /// DefaultValues.ChatRepeatSoundTimes.
        /// </summary>
        public int ChatSoundRepeatCount
        {
            get { return _chatSoundRepeatCount; }
            set
            {
                if (_chatSoundRepeatCount == value)
                    return;

                _chatSoundRepeatCount = value;
                OnPropertyChanged(nameof(ChatSoundRepeatCount));
            }
        }

        /// <summary>
        /// The map and GPS integers below mix DefaultValues constants with plain literals; only
        /// _newSosCountdownTime and _maxAccuracyRadius use literals.
        /// </summary>
        private int _lastTabIndex;
        private int _liveMapSamePosition = DefaultValues.GPSSamePosition;
        private int _mapZoomLevelOnFocusContact = DefaultValues.ZoomLevelForContactPosition;
        private int _gPSDataSendingRate = DefaultValues.GPSDataSendingRate;
        private int _gPSUserSubscribtionExpiration = DefaultValues.GPSUserSubscribtionExpiration;
        /// <summary>
        /// Literal default of 5 rather than a DefaultValues constant, so changing DefaultValues
        /// does not move it.
        /// </summary>
        private int _newSosCountdownTime = 5;
        private int _trackingIconWidth = DefaultValues.LargeTrackingIconWidth;
        /// <summary>
        /// Literal default of 100, likewise independent of DefaultValues.
        /// </summary>
        private int _maxAccuracyRadius = 100;

        /// <summary>
        /// Starts at 0; the setter does not check the index against any tab count, so a reader must
        /// cope with an index that no longer exists.
        /// </summary>
        public int LastTabIndex
        {
            get { return _lastTabIndex; }
            set
            {
                if (_lastTabIndex == value)
                    return;

                _lastTabIndex = value;
                OnPropertyChanged(nameof(LastTabIndex));
            }
        }       

        /// <summary>
        /// Defaults to DefaultValues.GPSSamePosition; stored without validation.
        /// </summary>
        public int LiveMapSamePosition
        {
            get { return _liveMapSamePosition; }
            set
            {
                if (_liveMapSamePosition == value)
                    return;

                _liveMapSamePosition = value;
                OnPropertyChanged(nameof(LiveMapSamePosition));
            }
        }

        /// <summary>
        /// Defaults to DefaultValues.ZoomLevelForContactPosition and is kept apart from the live
        /// and history zoom levels further down.
        /// </summary>
        public int MapZoomLevelOnFocusContact
        {
            get { return _mapZoomLevelOnFocusContact; }
            set
            {
                if (_mapZoomLevelOnFocusContact == value)
                    return;

                _mapZoomLevelOnFocusContact = value;
                OnPropertyChanged(nameof(MapZoomLevelOnFocusContact));
            }
        }

        /// <summary>
        /// Defaults to DefaultValues.GPSDataSendingRate; a zero or negative rate is accepted as is.
        /// </summary>
        public int GPSDataSendingRate
        {
            get { return _gPSDataSendingRate; }
            set
            {
                if (_gPSDataSendingRate == value)
                    return;

                _gPSDataSendingRate = value;
                OnPropertyChanged(nameof(GPSDataSendingRate));
            }
        }

        /// <summary>
        /// The spelling "Subscribtion" is used both in the field and in the property name, and
        /// therefore in the raised PropertyChanged name as well.
        /// </summary>
        public int GPSUserSubscribtionExpiration
        {
            get { return _gPSUserSubscribtionExpiration; }
            set
            {
                if (_gPSUserSubscribtionExpiration == value)
                    return;

                _gPSUserSubscribtionExpiration = value;
                OnPropertyChanged(nameof(GPSUserSubscribtionExpiration));
            }
        }

        /// <summary>
        /// Independent of UseCountdownForNewSos in this class; setting one never changes the other.
        /// </summary>
        public int NewSosCountdownTime
        {
            get { return _newSosCountdownTime; }
            set
            {
                if (_newSosCountdownTime == value)
                    return;

                _newSosCountdownTime = value;
                OnPropertyChanged(nameof(NewSosCountdownTime));
            }
        } 

        /// <summary>
        /// Defaults to DefaultValues.LargeTrackingIconWidth.
        /// </summary>
        public int TrackingIconWidth
        {
            get { return _trackingIconWidth; }
            set
            {
                if (_trackingIconWidth == value)
                    return;

                _trackingIconWidth = value;
                OnPropertyChanged(nameof(TrackingIconWidth));
            }
        }       

        /// <summary>
        /// Starts at the literal 100 from its field initializer.
        /// </summary>
        public int MaxAccuracyRadius
        {
            get { return _maxAccuracyRadius; }
            set
            {
                if (_maxAccuracyRadius == value)
                    return;

                _maxAccuracyRadius = value;
                OnPropertyChanged(nameof(MaxAccuracyRadius));
            }
        }

        /// <summary>
        /// Seven flags start true: RememberPassword, CallDndUsers, ShowMuteAll,
        /// ShowSelectedTalkerName, ShowFencesLine, ShowFencesList and UseCountdownForNewSos; the
        /// other plain bools start false and IsCheckCertificate starts as false rather than null.
        /// </summary>
        private bool _rememberPassword = true;
        private bool _staySignedIn;
        private bool _defaultIsRecording;
        private bool _isAlwaysDefaultOutputDevice;
        private bool _autoAcceptCalls;
        private bool _callDndUsers = true;
        private bool _showMuteAll = true;
        private bool _allowTalkerRejectionRegardlessPriority;
        private bool _allowAmbientListeningIfHasRole;
        private bool _allowOrganizationBroadcastIfHasRole;
        private bool _allowGroupsBroadcastIfHasRole;
        private bool _canWfm;
        private bool _showSelectedTalkerName = true;
        private bool _showFencesLine = true;
        private bool _showFencesList = true;
        private bool _liveMapShowOfflineUsers;
        /// <summary>
        /// Nullable, so it has three states; C# lifted == treats null == null as true and null ==
        /// false as false, so moving between any two of the three states raises PropertyChanged.
        /// </summary>
        private bool? _isCheckCertificate = false;
        private bool _allowSendNewSos;
        private bool _useCountdownForNewSos = true;
        private bool _isLayoutStoredWithMapSection;
        private bool _ignoreLowAccuracy;
        private bool _ignoreWifiOrCell;
        private bool _expandClusterWhenUserCentered;
        /// <summary>
        /// Fields spell PTT in capitals while the properties use Ptt; nameof(IsStickyPttExternal)
        /// and nameof(IsStickyPttMouse) keep the raised names on the property spelling.
        /// </summary>
        private bool _isStickyPTTExternal;
        private bool _isStickyPTTMouse;
        /// <summary>
        /// Field name is singular while the property ShowWFMUsersOnlyFromContactlist is plural;
        /// only the property name is ever raised.
        /// </summary>
        private bool _showWfmUserOnlyFromContactlist;

        /// <summary>
        /// Defaults to true from its initializer; the setter only stores the flag and touches no
        /// other member.
        /// </summary>
        public bool RememberPassword
        {
            get { return _rememberPassword; }
            set 
            {
                if (_rememberPassword == value)
                    return;

                _rememberPassword = value;
                OnPropertyChanged(nameof(RememberPassword));
            }
        }

        /// <summary>
        /// Starts false; independent of RememberPassword in this class.
        /// </summary>
        public bool StaySignedIn
        {
            get { return _staySignedIn; }
            set 
            {
                if (_staySignedIn == value)
                    return;

                _staySignedIn = value;
                OnPropertyChanged(nameof(StaySignedIn));
            }
        }

        public bool DefaultIsRecording
        {
            get { return _defaultIsRecording; }
            set 
            {
                if (_defaultIsRecording == value)
                    return;

                _defaultIsRecording = value;
                OnPropertyChanged(nameof(DefaultIsRecording));
            }
        }

        public bool IsAlwaysDefaultOutputDevice
        {
            get { return _isAlwaysDefaultOutputDevice; }
            set 
            {
                if (_isAlwaysDefaultOutputDevice == value)
                    return;

                _isAlwaysDefaultOutputDevice = value;
                OnPropertyChanged(nameof(IsAlwaysDefaultOutputDevice));
            }
        }

        public bool AutoAcceptCalls
        {
            get { return _autoAcceptCalls; }
            set 
            {
                if (_autoAcceptCalls == value)
                    return;

                _autoAcceptCalls = value;
                OnPropertyChanged(nameof(AutoAcceptCalls));
            }
        }

        /// <summary>
        /// Defaults to true from _callDndUsers.
        /// </summary>
        public bool CallDndUsers
        {
            get { return _callDndUsers; }
            set 
            {
                if (_callDndUsers == value)
                    return;

                _callDndUsers = value;
                OnPropertyChanged(nameof(CallDndUsers));
            }
        }

        public bool ShowMuteAll
        {
            get { return _showMuteAll; }
            set 
            {
                if (_showMuteAll == value)
                    return;

                _showMuteAll = value;
                OnPropertyChanged(nameof(ShowMuteAll));
            }
        }

        /// <summary>
        /// The "IfHasRole" flags below only store a preference; this class checks no role.
        /// </summary>
        public bool AllowTalkerRejectionRegardlessPriority
        {
            get { return _allowTalkerRejectionRegardlessPriority; }
            set 
            {
                if (_allowTalkerRejectionRegardlessPriority == value)
                    return;

                _allowTalkerRejectionRegardlessPriority = value;
                OnPropertyChanged(nameof(AllowTalkerRejectionRegardlessPriority));
            }
        }

        public bool AllowAmbientListeningIfHasRole
        {
            get { return _allowAmbientListeningIfHasRole; }
            set 
            {
                if (_allowAmbientListeningIfHasRole == value)
                    return;

                _allowAmbientListeningIfHasRole = value;
                OnPropertyChanged(nameof(AllowAmbientListeningIfHasRole));
            }
        }

        public bool AllowOrganizationBroadcastIfHasRole
        {
            get { return _allowOrganizationBroadcastIfHasRole; }
            set 
            {
                if (_allowOrganizationBroadcastIfHasRole == value)
                    return;

                _allowOrganizationBroadcastIfHasRole = value;
                OnPropertyChanged(nameof(AllowOrganizationBroadcastIfHasRole));
            }
        }

        public bool AllowGroupsBroadcastIfHasRole
        {
            get { return _allowGroupsBroadcastIfHasRole; }
            set 
            {
                if (_allowGroupsBroadcastIfHasRole == value)
                    return;

                _allowGroupsBroadcastIfHasRole = value;
                OnPropertyChanged(nameof(AllowGroupsBroadcastIfHasRole));
            }
        }

        /// <summary>
        /// Starts false; the setter only stores and notifies.
        /// </summary>
        public bool CanWfm
        {
            get { return _canWfm; }
            set 
            {
                if (_canWfm == value)
                    return;

                _canWfm = value;
                OnPropertyChanged(nameof(CanWfm));
            }
        }

        public bool ShowSelectedTalkerName
        {
            get { return _showSelectedTalkerName; }
            set 
            {
                if (_showSelectedTalkerName == value)
                    return;

                _showSelectedTalkerName = value;
                OnPropertyChanged(nameof(ShowSelectedTalkerName));
            }
        }

        public bool ShowFencesLine
        {
            get { return _showFencesLine; }
            set 
            {
                if (_showFencesLine == value)
                    return;

                _showFencesLine = value;
                OnPropertyChanged(nameof(ShowFencesLine));
            }
        }

        public bool ShowFencesList
        {
            get { return _showFencesList; }
            set 
            {
                if (_showFencesList == value)
                    return;

                _showFencesList = value;
                OnPropertyChanged(nameof(ShowFencesList));
            }
        }

        public bool LiveMapShowOfflineUsers
        {
            get { return _liveMapShowOfflineUsers; }
            set 
            {
                if (_liveMapShowOfflineUsers == value)
                    return;

                _liveMapShowOfflineUsers = value;
                OnPropertyChanged(nameof(LiveMapShowOfflineUsers));
            }
        }

        /// <summary>
        /// Read and written as bool?, so binders must handle null besides true and false.
        /// </summary>
        public bool? IsCheckCertificate
        {
            get { return _isCheckCertificate; }
            set 
            {
                if (_isCheckCertificate == value)
                    return;

                _isCheckCertificate = value;
                OnPropertyChanged(nameof(IsCheckCertificate));
            }
        }

        /// <summary>
        /// Starts false; the countdown flag and NewSosCountdownTime are separate settings.
        /// </summary>
        public bool AllowSendNewSos
        {
            get { return _allowSendNewSos; }
            set 
            {
                if (_allowSendNewSos == value)
                    return;

                _allowSendNewSos = value;
                OnPropertyChanged(nameof(AllowSendNewSos));
            }
        }

        public bool UseCountdownForNewSos
        {
            get { return _useCountdownForNewSos; }
            set 
            {
                if (_useCountdownForNewSos == value)
                    return;

                _useCountdownForNewSos = value;
                OnPropertyChanged(nameof(UseCountdownForNewSos));
            }
        }

        /// <summary>
        /// Starts false; unrelated to DockingLayout inside this class.
        /// </summary>
        public bool IsLayoutStoredWithMapSection
        {
            get { return _isLayoutStoredWithMapSection; }
            set 
            {
                if (_isLayoutStoredWithMapSection == value)
                    return;

                _isLayoutStoredWithMapSection = value;
                OnPropertyChanged(nameof(IsLayoutStoredWithMapSection));
            }
        }

        /// <summary>
        /// IgnoreLowAccuracy and IgnoreWifiOrCell both start false and are stored without
        /// cross-checks.
        /// </summary>
        public bool IgnoreLowAccuracy
        {
            get { return _ignoreLowAccuracy; }
            set 
            {
                if (_ignoreLowAccuracy == value)
                    return;

                _ignoreLowAccuracy = value;
                OnPropertyChanged(nameof(IgnoreLowAccuracy));
            }
        }

        public bool IgnoreWifiOrCell
        {
            get { return _ignoreWifiOrCell; }
            set 
            {
                if (_ignoreWifiOrCell == value)
                    return;

                _ignoreWifiOrCell = value;
                OnPropertyChanged(nameof(IgnoreWifiOrCell));
            }
        }

        public bool ExpandClusterWhenUserCentered
        {
            get { return _expandClusterWhenUserCentered; }
            set 
            {
                if (_expandClusterWhenUserCentered == value)
                    return;

                _expandClusterWhenUserCentered = value;
                OnPropertyChanged(nameof(ExpandClusterWhenUserCentered));
            }
        }

        /// <summary>
        /// Raises the name IsStickyPttExternal, matching the property spelling rather than the
        /// field.
        /// </summary>
        public bool IsStickyPttExternal
        {
            get { return _isStickyPTTExternal; }
            set
            {
                if (_isStickyPTTExternal == value)
                    return;

                _isStickyPTTExternal = value;
                OnPropertyChanged(nameof(IsStickyPttExternal));
            }
        }

        public bool IsStickyPttMouse
        {
            get { return _isStickyPTTMouse; }
            set 
            {
                if (_isStickyPTTMouse == value)
                    return;

                _isStickyPTTMouse = value;
                OnPropertyChanged(nameof(IsStickyPttMouse));
            }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool ShowWFMUsersOnlyFromContactlist
        {
            get { return _showWfmUserOnlyFromContactlist; }
            set
            {
                if (_showWfmUserOnlyFromContactlist == value)
                    return;

                _showWfmUserOnlyFromContactlist = value;
                OnPropertyChanged(nameof(ShowWFMUsersOnlyFromContactlist));
            }
        }


        /// <summary>
        /// Computed on each read with no backing field, so its PropertyChanged comes only from the
        /// UserSipName, Password and Site setters; any new input to this test must raise it too.
        /// Example: UserSipName "u1", Password "" and a non-null Site give false, because
        /// IsNullOrEmpty("") is true.
        /// </summary>
        public bool AllDataEntered => !string.IsNullOrEmpty(UserSipName) && !string.IsNullOrEmpty(Password) && Site != null;

        /// <summary>
        /// Volume and zoom defaults come from DefaultValues, except the three PTT release/by-other
        /// volumes, which use the literal 0.5.
        /// </summary>
        private double _rttVolumeLevel = DefaultValues.RTTVolumeLevel;
        private double _incomingCallRingVolume = DefaultValues.IncomingCallRingVolume;
        private double _sOSAlertsVolume = DefaultValues.SOSAlertsVolume;
        private double _chatVolume = DefaultValues.ChatAlertVolume;
        private double _pttPressVolume = DefaultValues.PttPressVolume;
        private double _pttReleaseVolume = 0.5;
        private double _pttPressVolumeByOther = 0.5;
        private double _pttReleaseVolumeByOther = 0.5;
        private double _liveMapZoomLevel = DefaultValues.DefaultZoomLevel;
        private double _historyMapZoomLevel = DefaultValues.DefaultZoomLevel;

        /// <summary>
        /// Doubles are compared with ==, so the guard skips exact repeats only; NaN never equals
        /// itself, so assigning NaN raises PropertyChanged every time. No clamping is applied.
        /// </summary>
        public double RTTVolumeLevel
        {
            get { return _rttVolumeLevel; }
            set 
            {
                if (_rttVolumeLevel == value)
                    return;

                _rttVolumeLevel = value;
                OnPropertyChanged(nameof(RTTVolumeLevel));
            }
        }

        public double IncomingCallRingVolume
        {
            get { return _incomingCallRingVolume; }
            set 
            {
                if (_incomingCallRingVolume == value)
                    return;

                _incomingCallRingVolume = value;
                OnPropertyChanged(nameof(IncomingCallRingVolume));
            }
        }

        public double SOSAlertsVolume
        {
            get { return _sOSAlertsVolume; }
            set 
            {
                if (_sOSAlertsVolume == value)
                    return;

                _sOSAlertsVolume = value;
                OnPropertyChanged(nameof(SOSAlertsVolume));
            }
        }

        public double ChatVolume
        {
            get { return _chatVolume; }
            set 
            {
                if (_chatVolume == value)
                    return;

                _chatVolume = value;
                OnPropertyChanged(nameof(ChatVolume));
            }
        }

        /// <summary>
        /// The guard is on one line here but behaves like the others.
        /// </summary>
        public double PttPressVolume
        {
            get { return _pttPressVolume; }
            set 
            {
                if (_pttPressVolume == value) return;

                _pttPressVolume = value;
                OnPropertyChanged(nameof(PttPressVolume));
            }
        }

        public double PttReleaseVolume
        {
            get { return _pttReleaseVolume; }
            set 
            {
                if (_pttReleaseVolume == value)
                    return;

                _pttReleaseVolume = value;
                OnPropertyChanged(nameof(PttReleaseVolume));
            }
        }

        public double PttPressVolumeByOther
        {
            get { return _pttPressVolumeByOther; }
            set 
            {
                if (_pttPressVolumeByOther == value)
                    return;

                _pttPressVolumeByOther = value;
                OnPropertyChanged(nameof(PttPressVolumeByOther));
            }
        }

        public double PttReleaseVolumeByOther
        {
            get { return _pttReleaseVolumeByOther; }
            set 
            {
                if (_pttReleaseVolumeByOther == value)
                    return;

                _pttReleaseVolumeByOther = value;
                OnPropertyChanged(nameof(PttReleaseVolumeByOther));
            }
        }

        /// <summary>
        /// Live and history maps keep separate zoom levels, both starting at
        /// DefaultValues.DefaultZoomLevel, so zooming one view does not move the other.
        /// </summary>
        public double LiveMapZoomLevel
        {
            get { return _liveMapZoomLevel; }
            set
            {
                if (_liveMapZoomLevel == value)
                    return;

                _liveMapZoomLevel = value;
                OnPropertyChanged(nameof(LiveMapZoomLevel));
            }
        }

        public double HistoryMapZoomLevel
        {
            get { return _historyMapZoomLevel; }
            set
            {
                if (_historyMapZoomLevel == value)
                    return;

                _historyMapZoomLevel = value;
                OnPropertyChanged(nameof(HistoryMapZoomLevel));
            }
        }

        /// <summary>
        /// _previousSipName and _previousSaved together capture the first user name assigned; once
        /// _previousSaved is true it is never reset in this class.
        /// </summary>
        private string _userSipName;
        private string _previousSipName;
        private bool _previousSaved;
        private string _password;
        /// <summary>
        /// Starts as string.Empty while the other strings start null, so assigning "" to a fresh
        /// instance raises nothing here, whereas assigning null does.
        /// </summary>
        private string _server = string.Empty;
        private string _gpsServer;
        private string _sosServer;
        private string _dockingLayout;
        /// <summary>
        /// Field initializers run on every construction in declaration order, so each new instance
        /// asks LoggerHelper and DefaultValues for the current directory paths at that moment.
        /// </summary>
        private string _logDirectoryPath = LoggerHelper.GetCurrentDirectoryPath();
        private string _recordedDirectoryPath = DefaultValues.RecordedDirectoryPath();
        /// <summary>
        /// The default sound paths are WPF pack URIs that refer to wav resources built into the
        /// application, not files on disk.
        /// </summary>
        private string _pttPressedSoundPath = "pack://application:,,,/SoundResources/PTTBeginShort.wav";
        private string _pttRelesedSoundPath = "pack://application:,,,/SoundResources/PTTEndShort.wav";
        private string _pttInPressedSoundPath = "pack://application:,,,/SoundResources/PTTInBeginShort.wav";
        private string _pttInRelesedSoundPath = "pack://application:,,,/SoundResources/PTTInEndShort.wav";
        /// <summary>
        /// The selected filter is kept as a plain string key, starting as "AllFilterRadioButton".
        /// </summary>
        private string _contactListSelectedFilter = "AllFilterRadioButton";
        private ScheduleSettings _scheduleSettings;
        private ContactListOrder _contactListOrderName;
        /// <summary>
        /// Recording lists default to an ascending sort on "TimeClm", using Telerik's SortingState
        /// for the direction.
        /// </summary>
        private RecordingOrder _recordingSortOrder = new RecordingOrder
        {
            Description = "TimeClm",
            Direction = Telerik.Windows.Controls.SortingState.Ascending
        };
        /// <summary>
        /// Initialized from LoggerHelper's current level, so a new profile mirrors whatever level
        /// the logger holds at construction.
        /// </summary>
        private LogLevel _logLevel = LoggerHelper.GetCurrentLogLevel();
        private MapMarkerMode _mapMarkerMode = MapMarkerMode.Permanent;
        private string _bingMapKey;
        private ShortDatePatterns _shortDatePattern;
        private Location _liveMapCenter = DefaultValues.MapCenter;
        private Location _historyMapCenter = DefaultValues.MapCenter;
        /// <summary>
        /// A concurrent dictionary tolerates entries being added or updated from several threads,
        /// but changing entries raises no PropertyChanged; only replacing the whole dictionary
        /// through its setter does.
        /// </summary>
        private ConcurrentDictionary<string, double> _outputDeviceVolumeDictionary = new ConcurrentDictionary<string, double>();
        /// <summary>
        /// Starts as an empty list, never null, unless a caller assigns null through the setter.
        /// </summary>
        private List<ulong> _defaultRadioList = new List<ulong>();
        private MapProvider _mapProvider;

        /// <summary>
        /// Ordinal comparison, so "User" and "user" count as different and replacing one with the
        /// other raises change notifications.
        /// </summary>
        public string UserSipName
        {
            get { return _userSipName; }
            set
            {
                if (String.Equals(_userSipName, value, StringComparison.Ordinal))
                    return;

                _userSipName = value;
                // AllDataEntered is raised before UserSipName; the field is already assigned, so
                // handlers of either event read the new value.
                OnPropertyChanged(nameof(AllDataEntered));
                OnPropertyChanged(nameof(UserSipName));

                // Records the first distinct value ever set. Trace: null to "a1" stores "a1" as
                // previous; a later "b2" updates UserSipName but PreviousSipName stays "a1".
                // Setting null first on a fresh instance returns at the equality check and
                // captures nothing.
                if (!_previousSaved)
                {
                    _previousSipName = value;
                    _previousSaved = true;
                }
            }
        }

        /// <summary>
        /// Read-only and never announced; it changes at most once, inside the UserSipName setter.
        /// </summary>
        public string PreviousSipName
        {
            get { return _previousSipName; }
        }

        /// <summary>
        /// Raises AllDataEntered before Password, mirroring UserSipName.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set
            {
                if (String.Equals(_password, value, StringComparison.Ordinal))
                    return;

                _password = value;
                OnPropertyChanged(nameof(AllDataEntered));
                OnPropertyChanged(nameof(Password));
            }
        }

        /// <summary>
        /// Ordinal comparison; no trimming or URI validation is done on the stored text.
        /// </summary>
        public string Server
        {
            get { return _server; }
            set
            {
                if (String.Equals(_server, value, StringComparison.Ordinal))
                    return;

                _server = value;
                OnPropertyChanged(nameof(Server));
            }
        }

        /// <summary>
        /// Marked Obsolete, so each use outside this class compiles with a warning; the getter and
        /// setter still behave like the others.
        /// </summary>
        [Obsolete]
        public string GpsServer
        {
            get { return _gpsServer; }
            set
            {
                if (String.Equals(_gpsServer, value, StringComparison.Ordinal))
                    return;

                _gpsServer = value;
                OnPropertyChanged(nameof(GpsServer));
            }
        }

        /// <summary>
        /// Also Obsolete, with the same compile-time warning and unchanged behaviour.
        /// </summary>
        [Obsolete]
        public string SosServer
        {
            get { return _sosServer; }
            set
            {
                if (String.Equals(_sosServer, value, StringComparison.Ordinal))
                    return;

                _sosServer = value;
                OnPropertyChanged(nameof(SosServer));
            }
        }

        /// <summary>
        /// Holds the layout as an opaque string; equal text means no notification, even if the
        /// caller rebuilt it.
        /// </summary>
        public string DockingLayout
        {
            get { return _dockingLayout; }
            set
            {
                if (String.Equals(_dockingLayout, value, StringComparison.Ordinal))
                    return;

                _dockingLayout = value;
                OnPropertyChanged(nameof(DockingLayout));
            }
        }

        /// <summary>
        /// Starts from LoggerHelper.GetCurrentDirectoryPath(); setting it only stores and notifies,
        /// it does not move the logger.
        /// </summary>
        public string LogDirectoryPath
        {
            get { return _logDirectoryPath; }
            set
            {
                if (String.Equals(_logDirectoryPath, value, StringComparison.Ordinal))
                    return;

                _logDirectoryPath = value;
                OnPropertyChanged(nameof(LogDirectoryPath));
            }
        }

        /// <summary>
        /// Starts from DefaultValues.RecordedDirectoryPath(), which is called rather than read as a
        /// constant.
        /// </summary>
        public string RecordedDirectoryPath
        {
            get { return _recordedDirectoryPath; }
            set
            {
                if (String.Equals(_recordedDirectoryPath, value, StringComparison.Ordinal))
                    return;

                _recordedDirectoryPath = value;
                OnPropertyChanged(nameof(RecordedDirectoryPath));
            }
        }

        /// <summary>
        /// Any string is accepted; whether it resolves to a playable sound is left to the code that
        /// loads it.
        /// </summary>
        public string PttPressedSoundPath
        {
            get { return _pttPressedSoundPath; }
            set
            {
                if (String.Equals(_pttPressedSoundPath, value, StringComparison.Ordinal))
                    return;

                _pttPressedSoundPath = value;
                OnPropertyChanged(nameof(PttPressedSoundPath));
            }
        }

        /// <summary>
        /// The "Relesed" spelling is part of the public property name and so of the raised
        /// PropertyChanged name.
        /// </summary>
        public string PttRelesedSoundPath
        {
            get { return _pttRelesedSoundPath; }
            set
            {
                if (String.Equals(_pttRelesedSoundPath, value, StringComparison.Ordinal))
                    return;

                _pttRelesedSoundPath = value;
                OnPropertyChanged(nameof(PttRelesedSoundPath));
            }
        }

        /// <summary>
        /// The "In" variants keep their own paths and defaults, separate from the ones above.
        /// </summary>
        public string PttInPressedSoundPath
        {
            get { return _pttInPressedSoundPath; }
            set
            {
                if (String.Equals(_pttInPressedSoundPath, value, StringComparison.Ordinal))
                    return;

                _pttInPressedSoundPath = value;
                OnPropertyChanged(nameof(PttInPressedSoundPath));
            }
        }

        public string PttInRelesedSoundPath
        {
            get { return _pttInRelesedSoundPath; }
            set
            {
                if (String.Equals(_pttInRelesedSoundPath, value, StringComparison.Ordinal))
                    return;

                _pttInRelesedSoundPath = value;
                OnPropertyChanged(nameof(PttInRelesedSoundPath));
            }
        }

        public string ContactListSelectedFilter
        {
            get { return _contactListSelectedFilter; }
            set
            {
                if (string.Equals(_contactListSelectedFilter, value, StringComparison.Ordinal))
                    return;

                _contactListSelectedFilter = value;
                OnPropertyChanged(nameof(ContactListSelectedFilter));
            }
        }

        /// <summary>
        /// Starts null; the setter stores the key text unchanged.
        /// </summary>
        public string BingMapKey
        {
            get { return _bingMapKey; }
            set
            {
                if (String.Equals(_bingMapKey, value, StringComparison.Ordinal))
                    return;

                _bingMapKey = value;
                OnPropertyChanged(nameof(BingMapKey));
            }
        }

        /// <summary>
        /// Field declared beside its property; starts null.
        /// </summary>
        private string _kmlImportInitialDirectory;
        public string KmlImportInitialDirectory
        {
            get { return _kmlImportInitialDirectory; }
            set
            {
                if (String.Equals(_kmlImportInitialDirectory, value, StringComparison.Ordinal))
                    return;

                _kmlImportInitialDirectory = value;
                OnPropertyChanged(nameof(KmlImportInitialDirectory));
            }
        }

        /// <summary>
        /// Uses static object.Equals, which treats two nulls as equal and otherwise defers to the
        /// stored object's Equals.
        /// </summary>
        public ScheduleSettings ScheduleSettings
        {
            get { return _scheduleSettings; }
            set
            {
                if (Equals(_scheduleSettings, value))
                    return;

                _scheduleSettings = value;
                OnPropertyChanged(nameof(ScheduleSettings));
            }
        }

        /// <summary>
        /// Compared with ==, so the outcome depends on how ContactListOrder defines equality.
        /// </summary>
        public ContactListOrder ContactListOrderName
        {
            get { return _contactListOrderName; }
            set
            {
                if (_contactListOrderName == value)
                    return;

                _contactListOrderName = value;
                OnPropertyChanged(nameof(ContactListOrderName));
            }
        }

        /// <summary>
        /// Uses object.Equals; changing Description or Direction on the existing instance raises
        /// nothing, since only replacing the object goes through this setter.
        /// </summary>
        public RecordingOrder RecordingSortOrder
        {
            get { return _recordingSortOrder; }
            set
            {
                if (Equals(_recordingSortOrder, value))
                    return;

                _recordingSortOrder = value;
                OnPropertyChanged(nameof(RecordingSortOrder));
            }
        }

        /// <summary>
        /// The setter only stores and notifies; it does not call LoggerHelper, so applying the
        /// level is up to whoever listens.
        /// </summary>
        public LogLevel LogLevel
        {
            get { return _logLevel; }
            set
            {
                if (_logLevel == value)
                    return;

                _logLevel = value;
                OnPropertyChanged(nameof(LogLevel));
            }
        }

        /// <summary>
        /// Defaults to MapMarkerMode.Permanent.
        /// </summary>
        public MapMarkerMode MapMarkerMode
        {
            get { return _mapMarkerMode; }
            set 
            {
                if (_mapMarkerMode == value)
                    return;

                _mapMarkerMode = value;
                OnPropertyChanged(nameof(MapMarkerMode));
            }
        }

        /// <summary>
        /// Starts at the type's default value, as no initializer is given.
        /// </summary>
        public ShortDatePatterns ShortDatePattern
        {
            get { return _shortDatePattern; }
            set
            {
                if (_shortDatePattern == value)
                    return;

                _shortDatePattern = value;
                OnPropertyChanged(nameof(ShortDatePattern));
            }
        }

        /// <summary>
        /// Both map centers start at DefaultValues.MapCenter and are compared through
        /// object.Equals.
        /// </summary>
        public Location LiveMapCenter
        {
            get { return _liveMapCenter; }
            set 
            {
                if (Equals(_liveMapCenter, value))
                    return;

                _liveMapCenter = value;
                OnPropertyChanged(nameof(LiveMapCenter));
            }
        }

        public Location HistoryMapCenter
        {
            get { return _historyMapCenter; }
            set 
            {
                if (Equals(_historyMapCenter, value))
                    return;

                _historyMapCenter = value;
                OnPropertyChanged(nameof(HistoryMapCenter));
            }
        }

        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this is reference equality: assigning a new
        /// list with the same items still notifies, while Add or Remove on the current list raises
        /// nothing.
        /// </summary>
        public List<ulong> DefaultRadioList
        {
            get { return _defaultRadioList; }
            set
            {
                if (Equals(_defaultRadioList, value))
                    return;

                _defaultRadioList = value;
                OnPropertyChanged(nameof(DefaultRadioList));
            }
        }

        /// <summary>
        /// Same reference-equality rule as DefaultRadioList applies to this dictionary.
        /// </summary>
        public ConcurrentDictionary<string, double> OutputDeviceVolumeDictionary
        {
            get { return _outputDeviceVolumeDictionary; }
            set
            {
                if (Equals(_outputDeviceVolumeDictionary, value))
                    return;

                _outputDeviceVolumeDictionary = value;
                OnPropertyChanged(nameof(OutputDeviceVolumeDictionary));
            }
        }
        
        /// <summary>
        /// Starts at the type's default; compared with ==.
        /// </summary>
        public MapProvider MapProvider
        {
            get { return _mapProvider; }
            set
            {
                if (_mapProvider == value) return;

                _mapProvider = value;
                OnPropertyChanged(nameof(MapProvider));
            }
        }

        private Site _site;

        /// <summary>
        /// Site feeds AllDataEntered, so its setter raises both names.
        /// </summary>
        public Site Site
        {
            get 
            { 
                return _site; 
            }
            set
            {
                if (Equals(_site, value))
                    return;

                // Refuses to clear the site once both a site and a user name exist. Trace: with
                // _site set and UserSipName "u1", assigning null returns here and Site keeps its
                // value; with UserSipName null, the same null is stored and AllDataEntered becomes
                // false.
                if (value == null && _site != null && UserSipName != null)
                    return;

                _site = value;

                // AllDataEntered is announced before Site, matching the order in the UserSipName
                // and Password setters.
                OnPropertyChanged(nameof(AllDataEntered));
                OnPropertyChanged(nameof(Site));
            }
        }

        /// <summary>
        /// Starts at 0; nothing here checks it against DefaultRadioList.
        /// </summary>
        private ulong _selectedRadioID;

        public ulong SelectedRadioID
        {
            get { return _selectedRadioID; }
            set 
            {
                if (_selectedRadioID == value)
                    return;

                _selectedRadioID = value;
                OnPropertyChanged(nameof(SelectedRadioID));
            }
        }
    }
}
