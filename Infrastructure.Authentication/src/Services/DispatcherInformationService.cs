using System;
using System.Composition;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Storage;
using Infrastructure.Common.UIControls;
using IprsHandler;
using Proxies.ProxyServices.PTX;
using Prism.Events;
using Prism.Mvvm;

namespace Infrastructure.Authentication.Services
{
    /// <summary>
    /// Stores the information of the current dispatcher, and its state at the wider PGW context.
    /// It handles the PTX's arrived data and updates its own properties.
    /// </summary>
    [Shared]
    [Export(typeof(IDispatcherInformationService))]
    public class DispatcherInformationService : BindableBase, IDispatcherInformationService
    {
        private readonly IEventAggregator _eventService;
        private string _dispatcherUserDisplayName;
        private int? _organizationId;
        private ulong? _dispatcherUserAdminRoleId;
        private string _organizationName;
        private string _ptxVersion;
        private string _pttServerVersion;
        private string _primarySystemIp;
        private string _secondarySystemIp;
        private string _activeSystemIp;
        /// <summary>
        /// Shows "None" until a crypto keys version is set.
        /// </summary>
        private string _cryptoKeysVersion = "None";
        private bool _waitingForUpgrade;
        private bool _isIPRSLoggedIn;
        private bool _canSendOrgBroadcast;
        private bool _canSendGroupsBroadcast;
        private bool _isIPRSSupportPrivileges;
        private bool _hasEncryptionKeys;
        private bool _isLightMdc;
        private DispatcherPrivilege _privileges;
        private bool _canAmbientListening;
        private bool _isAdmin;
        private bool _canWfm;
        private string _mdc2000or5000;
        private LogSubject _subjectMask;
        private ulong _dispatcherUserId;
        private int _radioSessionLimit;
        private int _fencesLimit;
        private int _maxStickyPttDuration;
        private UIOverallState _currentDispatcherState;
        private RecordingOptions _recordingPrivilege;
        private UserProfileStoredDetails _storedDetails;
        private bool _showWfmUsersOnlyFromContactlist;
        private bool _isCloseOnIdle;
        private bool _showLWUsersOnlyFromContactlist;
        private bool _hasLW;

        [ImportingConstructor]
        public DispatcherInformationService(IEventAggregator eventAggregator)
        {
            _eventService = eventAggregator;

            DispatcherUserDisplayName = string.Empty;
            DispatcherUserID = 0;
            IsIPRSLoggedIn = false;
            CurrentDispatcherState = UIOverallState.NeverConnected;
            // Most basic.
            Privileges = (DispatcherPrivilege)0
                         | DispatcherPrivilege.DispatcherPrivilegeLicenseAllows;

            // Subscribes last, so any handler runs against the initial values set above.
            RegisterToEvents();
        }

        /// <summary>
        /// Semi (displayed name with origID) when deciding show display name from system contact.
        /// Full (displayed name with siteID) when deciding show display name from local/system contactlist.
        /// </summary>
        public string DispatcherUserDisplayName
        {
            get => _dispatcherUserDisplayName;
            set
            {
                if (string.Equals(_dispatcherUserDisplayName, value, StringComparison.Ordinal)) return;
                _dispatcherUserDisplayName = value;
                OnPropertyChanged(nameof(DispatcherUserDisplayName));
            }
        }
        public int? OrganizationId
        {
            get => _organizationId;
            set
            {
                if (Nullable.Equals(_organizationId, value)) return;
                _organizationId = value;
                OnPropertyChanged(nameof(OrganizationId));
            }
        }
        public ulong? DispatcherUserAdminRoleId
        {
            get => _dispatcherUserAdminRoleId;
            set
            {
                if (Nullable.Equals(_dispatcherUserAdminRoleId, value)) return;
                _dispatcherUserAdminRoleId = value;
                OnPropertyChanged(nameof(DispatcherUserAdminRoleId));
            }
        }
        public string OrganizationName
        {
            get => _organizationName;
            set
            {
                if (string.Equals(_organizationName, value, StringComparison.Ordinal)) return;
                _organizationName = value;
                OnPropertyChanged(nameof(OrganizationName));
            }
        }
        public string PtxVersion
        {
            get => _ptxVersion;
            set
            {
                if (string.Equals(_ptxVersion, value, StringComparison.Ordinal)) return;
                _ptxVersion = value;
                OnPropertyChanged(nameof(PtxVersion));
            }
        }
        public string PttServerVersion
        {
            get => _pttServerVersion;
            set
            {
                if (string.Equals(_pttServerVersion, value, StringComparison.Ordinal)) return;
                _pttServerVersion = value;
                OnPropertyChanged(nameof(PttServerVersion));
            }
        }
        public string PrimarySystemIP
        {
            get => _primarySystemIp;
            set
            {
                if (string.Equals(_primarySystemIp, value, StringComparison.Ordinal)) return;
                _primarySystemIp = value;
                OnPropertyChanged(nameof(PrimarySystemIP));
            }
        }
        public string SecondarySystemIP
        {
            get => _secondarySystemIp;
            set
            {
                if (string.Equals(_secondarySystemIp, value, StringComparison.Ordinal)) return;
                _secondarySystemIp = value;
                OnPropertyChanged(nameof(SecondarySystemIP));
            }
        }

        /// <summary>
        /// Should have a setter because we need to update this from the command line in demo mode.
        /// </summary>
        public string ActiveSystemIP
        {
            get => _activeSystemIp;
            set
            {
                if (string.Equals(_activeSystemIp, value, StringComparison.Ordinal)) return;
                _activeSystemIp = value;
                OnPropertyChanged(nameof(ActiveSystemIP));
            }
        }
        public string CryptoKeysVersion
        {
            get => _cryptoKeysVersion;
            set
            {
                if (string.Equals(_cryptoKeysVersion, value, StringComparison.Ordinal)) return;
                _cryptoKeysVersion = value;
                OnPropertyChanged(nameof(CryptoKeysVersion));
            }
        }

        /// <summary>
        /// This is on when the MDC is logged-in to the PTX.
        /// The value is only set accurately when there is state transition.
        /// </summary>
        public bool IsIPRSLoggedIn
        {
            get => _isIPRSLoggedIn;
            set
            {
                if (_isIPRSLoggedIn == value) return;
                _isIPRSLoggedIn = value;
                OnPropertyChanged(nameof(IsIPRSLoggedIn));
            }
        }
        /// <summary>
        /// Change by pro or platform license and permissions regardless of the currently running license.
        /// There might be a situation in pro that the dispatcher gets Org permissions but cannot do it later in run-time.
        /// </summary>
        public bool CanSendOrgBroadcast
        {
            get => _canSendOrgBroadcast;
            private set
            {
                if (_canSendOrgBroadcast == value) return;
                _canSendOrgBroadcast = value;
                OnPropertyChanged(nameof(CanSendOrgBroadcast));
            }
        }

        /// <summary>
        /// Change by pro or platform license and permissions regardless of the currently running license.
        /// There might be a situation in pro that the dispatcher gets Org permissions but cannot do it later in run-time.
        /// </summary>
        public bool CanSendGroupsBroadcast
        {
            get => _canSendGroupsBroadcast;
            private set
            {
                if (_canSendGroupsBroadcast == value) return;
                _canSendGroupsBroadcast = value;
                OnPropertyChanged(nameof(CanSendGroupsBroadcast));
            }
        }
        /// <summary>
        /// MDC7500 can work come with PTX of lower versions. this flag indicate supporting of those features.
        /// </summary>
        public bool IsIPRSSupportPrivileges
        {
            get => _isIPRSSupportPrivileges;
            set
            {
                if (_isIPRSSupportPrivileges == value) return;
                _isIPRSSupportPrivileges = value;
                OnPropertyChanged(nameof(IsIPRSSupportPrivileges));
            }
        }
        /// <summary>
        /// True if the dispatcher has loaded a secure key file
        /// </summary>
        public bool HasEncryptionKeys
        {
            get => _hasEncryptionKeys;
            set
            {
                if (_hasEncryptionKeys == value) return;
                _hasEncryptionKeys = value;
                OnPropertyChanged(nameof(HasEncryptionKeys));
            }
        }
        /// <summary>
        /// Should be raised if dispatcher has PGv5 license. Lowers restrictions, allowing encrypted call, rr, and split calls.
        /// </summary>
        public bool IsLightMdc
        {
            get => _isLightMdc;
            set
            {
                if (_isLightMdc == value) return;
                _isLightMdc = value;
                OnPropertyChanged(nameof(IsLightMdc));
            }
        }
        /// <summary>
        /// Holds an enumeration of the status of all privileges for this dispatcher, including Platform and Pro license related.
        /// </summary>
        public DispatcherPrivilege Privileges
        {
            get => _privileges;
            set
            {
                if (_privileges == value) return;
                _privileges = value;
                OnPropertyChanged(nameof(Privileges));
            }
        }
        /// <summary>
        /// Change by platform license and permissions regardless of the currently running license.
        /// There might be a situation in pro that the dispatcher gets Ambient Listening permissions but cannot do it later in run-time.
        /// </summary>
        public bool CanAmbientListening
        {
            get => _canAmbientListening;
            private set
            {
                if (_canAmbientListening == value) return;
                _canAmbientListening = value;
                OnPropertyChanged(nameof(CanAmbientListening));
            }
        }

        /// <summary>
        /// Is Admin permission also has speciality in addresss book.
        /// </summary>
        public bool IsAdmin
        {
            get => _isAdmin;
            private set
            {
                if (_isAdmin == value) return;
                _isAdmin = value;
                OnPropertyChanged(nameof(IsAdmin));
            }
        }
        public bool CanWfm
        {
            get => _canWfm;
            private set
            {
                if (_canWfm == value) return;
                _canWfm = value;
                OnPropertyChanged(nameof(CanWfm));
            }
        }

        public string Mdc2000or5000
        {
            get => _mdc2000or5000;
            set
            {
                if (string.Equals(_mdc2000or5000, value, StringComparison.Ordinal)) return;
                _mdc2000or5000 = value;
                OnPropertyChanged(nameof(Mdc2000or5000));
            }
        }
        /// <summary>
        /// Flags that indicate which events the dispatcher is allow to view.
        /// </summary>
        public LogSubject SubjectMask
        {
            get => _subjectMask;
            set
            {
                if (_subjectMask == value) return;
                _subjectMask = value;
                OnPropertyChanged(nameof(SubjectMask));
            }
        }
        public ulong DispatcherUserID
        {
            get => _dispatcherUserId;
            set
            {
                if (_dispatcherUserId == value) return;
                _dispatcherUserId = value;
                OnPropertyChanged(nameof(DispatcherUserID));
            }
        }
        /// <summary>
        /// Restriction regarding multiple session channel.
        /// </summary>
        public int RadioSessionLimit
        {
            get => _radioSessionLimit;
            private set
            {
                if (_radioSessionLimit == value) return;
                _radioSessionLimit = value;
                OnPropertyChanged(nameof(RadioSessionLimit));
            }
        }

        public int FencesLimit
        {
            get => _fencesLimit;
            private set
            {
                if (_fencesLimit == value) return;
                _fencesLimit = value;
                OnPropertyChanged(nameof(FencesLimit));
            }
        }
        public int MaxStickyPTTDuration
        {
            get => _maxStickyPttDuration;
            private set
            {
                if (_maxStickyPttDuration == value) return;
                _maxStickyPttDuration = value;
                OnPropertyChanged(nameof(MaxStickyPTTDuration));
            }
        }

        /// <summary>
        /// Reflects IPRSHandler's state, which is quite broad and wide. Holds a richer source of information regarding the state of the dispatcher in regards to the PTX.
        /// </summary>
        public UIOverallState CurrentDispatcherState
        {
            get => _currentDispatcherState;
            set
            {
                if (_currentDispatcherState == value) return;
                _currentDispatcherState = value;
                OnPropertyChanged(nameof(CurrentDispatcherState));
            }
        }
        /// <summary>
        /// Indicate the recording privileges the dispatcher is allowed to record.
        /// </summary>
        public RecordingOptions RecordingPrivilege
        {
            get => _recordingPrivilege;
            private set
            {
                if (_recordingPrivilege == value) return;
                _recordingPrivilege = value;
                OnPropertyChanged(nameof(RecordingPrivilege));
            }
        }
        /// <summary>
        /// Profile Information read by config file by App Startup that will be used after Login.
        /// </summary>
        public UserProfileStoredDetails StoredDetails
        {
            get => _storedDetails;
            set
            {
                if (Equals(_storedDetails, value)) return;
                _storedDetails = value;
                OnPropertyChanged(nameof(StoredDetails));
            }
        }
        /// <summary>
        /// Determines whether there should be a limitation on WFM contacts from contactlist.
        /// </summary>
        public bool ShowWFMUsersOnlyFromContactlist
        {
            get => _showWfmUsersOnlyFromContactlist;
            set
            {
                if (_showWfmUsersOnlyFromContactlist == value) return;
                _showWfmUsersOnlyFromContactlist = value;
                OnPropertyChanged(nameof(ShowWFMUsersOnlyFromContactlist));
            }
        }
        public bool IsCloseOnIdle
        {
            get => _isCloseOnIdle;
            set
            {
                if (_isCloseOnIdle == value) return;
                _isCloseOnIdle = value;
                OnPropertyChanged(nameof(IsCloseOnIdle));
            }
        }
        /// <summary>
        /// Determines whether there should be a limitation on LW contacts from contactlist.
        /// </summary>
        public bool ShowLWUsersOnlyFromContactlist
        {
            get => _showLWUsersOnlyFromContactlist;
            set
            {
                if (_showLWUsersOnlyFromContactlist == value) return;
                _showLWUsersOnlyFromContactlist = value;
                OnPropertyChanged(nameof(ShowLWUsersOnlyFromContactlist));
            }
        }

        public bool HasLW
        {
            get => _hasLW;
            private set
            {
                if (_hasLW == value) return;
                _hasLW = value;
                OnPropertyChanged(nameof(HasLW));
            }
        }

        private void RegisterToEvents()
        {
            // ThreadOption.UIThread runs every handler on the UI thread, so bound properties
            // change there and the handlers never run at the same time.
            _eventService.GetEvent<PTXStateArrived>().Subscribe(OnStateArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PTXLicensePermissionArrived>().Subscribe(UpdateEnabledLicensePermission, ThreadOption.UIThread);
            _eventService.GetEvent<PTXPrivilegesArrived>().Subscribe(UpdatePrivileges, ThreadOption.UIThread);
            _eventService.GetEvent<PTXOwnNameArrived>().Subscribe(OnPTXOwnNameArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PTXDispatcherOwnIDArrived>().Subscribe(OnPTXDispatcherOwnIDArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PtxVersionArrived>().Subscribe(OnPtxVersionArrived, ThreadOption.UIThread);
            _eventService.GetEvent<PtxUpgradeVersionArrived>().Subscribe(UpgradeVersion, ThreadOption.UIThread);
        }

        private void OnPTXDispatcherOwnIDArrived(ulong id)
        {
            DispatcherUserID = id;
        }

        private void OnPTXOwnNameArrived(string displayName)
        {
            DispatcherUserDisplayName = displayName;
            // Set name in dispatcher's local contactlist.
            PTXContact pc = PTXContact.GetOrCreate(DispatcherUserID);
            pc.Name = DispatcherUserDisplayName;
        }

        private void OnPtxVersionArrived(string version)
        {
            PtxVersion = version;
        }

        private void UpgradeVersion(string path)
        {
            // Only one upgrade prompt at a time; any request that arrives while one is pending is
            // logged and dropped.
            if (_waitingForUpgrade)
            {
                LoggerHelper.Error("upgrade version request ignored cause already other upgrade process is waiting");
                return;
            }
            _waitingForUpgrade = true;

            UpgradeVersionMessage msg = new UpgradeVersionMessage(path);
            // The flag is passed by reference so StartShow can change it.
            msg.StartShow(ref _waitingForUpgrade);
        }

        /// <summary>
        /// Privileges must be assigned first, because every HasPrivilege call and bit field below
        /// reads it. Receiving this event is itself what sets IsIPRSSupportPrivileges.
        /// StoredDetails must already be set here or the WFM line below throws.
        /// </summary>
        private void UpdatePrivileges(DispatcherPrivilege obj)
        {
            IsIPRSSupportPrivileges = true;
            Privileges = obj;
            IsAdmin = HasPrivilege(DispatcherPrivilege.Admin);
            // A chained assignment, so StoredDetails and CanWfm always get the same value.
            StoredDetails.CanWfm = CanWfm = HasPrivilege(DispatcherPrivilege.WatchForMe);
            // Derived only from CanWfm, so it must come after the line above.
            Mdc2000or5000 = CanWfm ? "MDC5000" : "MDC2000";
            CanAmbientListening = HasPrivilege(DispatcherPrivilege.B02OForceAmbientListening);
            CanSendOrgBroadcast = HasPrivilege(DispatcherPrivilege.GroupTablePermissionOrgBroadcast);
            CanSendGroupsBroadcast = HasPrivilege(DispatcherPrivilege.GroupTablePermissionGroupsBroadcast);
            // Masks the radio session field and shifts it down from bit 56. For example, a raw
            // field of 3 becomes a limit of 4 after SetRadioSessionLimit adds one, plus any bonus.
            SetRadioSessionLimit((int)((ulong)(Privileges & DispatcherPrivilege.DispatcherPrivilegeLicenseRadioSessionLimits) >> 56));
            // The fences field starts at bit 60 and is mapped to a count by SetFencesLimit.
            SetFencesLimit((int)((ulong)(Privileges & DispatcherPrivilege.DispatcherPrivilegeLicenseFencesLimits) >> 60));
            // Adds one to the field shifted down from bit 46, so a raw 0 gives RecordingOptions
            // value 1.
            RecordingPrivilege = (RecordingOptions)(1 + (int)((ulong)(Privileges & DispatcherPrivilege.B15RecordSecurityMask) >> 46));
            // The field starts at bit 48. For example, a raw 2 gives a MaxStickyPTTDuration of 60.
            SetMaxStickyPttDuration((int)((ulong)(Privileges & DispatcherPrivilege.DispatcherPrivilegeLicenseAttachHoldTimeMask) >> 48));
            ShowWFMUsersOnlyFromContactlist = HasPrivilege(DispatcherPrivilege.B27ShowWatchForMeContactlistOnly);
            ShowLWUsersOnlyFromContactlist = HasPrivilege(DispatcherPrivilege.DispatcherPrivilegeAssignPortableIntoDivisionOnAssignment);
            HasLW = HasPrivilege(DispatcherPrivilege.LoneWorker);
            // Published only after every derived property is updated, so subscribers see one
            // consistent set of values.
            _eventService.GetEvent<PrivilegesUpdated>().Publish(obj);
        }

        /// <summary>
        /// Maps field values 1, 2 and 3 to 30, 60 and 120. Every other value gives 0.
        /// </summary>
        private void SetMaxStickyPttDuration(int i)
        {
            switch (i)
            {
                case 1:
                    MaxStickyPTTDuration = 30;
                    break;
                case 2:
                    MaxStickyPTTDuration = 60;
                    break;
                case 3:
                    MaxStickyPTTDuration = 120;
                    break;
                default:
                    MaxStickyPTTDuration = 0;
                    break;
            }
        }
        /// <summary>
        /// Adds 16 for each of the three privileges held, giving 0, 16, 32 or 48.
        /// </summary>
        private int Bonus()
        {
            int count = 0;
            if (HasPrivilege(DispatcherPrivilege.AccessEncryption))
                count += 16;
            if (HasPrivilege(DispatcherPrivilege.OrganizationDispatcherSplitCalls))
                count += 16;
            if (HasPrivilege(DispatcherPrivilege.DispatcherPrivilegeLicenseRadioReceive))
                count += 16;
            return count;
        }
        /// <summary>
        /// Turns the raw field into a session count and adds the bonus. For example, a raw 3 with
        /// only AccessEncryption held gives 3+1=4, then 4+16=20.
        /// </summary>
        private void SetRadioSessionLimit(int limit)
        {
            // Moves the range from 0-based to 1-based: a raw 0 becomes 1 and a raw 15 becomes 16.
            limit++;
            // Any result outside 1 to 16 falls back to 4.
            if (limit < 1 || limit > 16)
                limit = 4;
            // Zero means no limit has been set yet. After that, a different total restarts the
            // application instead of changing the property; an equal total just passes through.
            if (RadioSessionLimit != 0 && RadioSessionLimit != (limit + Bonus()))
            {
                LoggerHelper.Trace($"MultiSession Changed from {RadioSessionLimit} to {limit}. auto Restart application.");
                RestartHelper.Restart(RestartReason.MultiSession);
                return;
            }

            RadioSessionLimit = limit + Bonus();
        }
        /// <summary>
        /// Values 0 to 8 step by 5 from 20 to 60, 9 to 12 step by 10 up to 100, and 13 to 15 step
        /// by 50 up to 250. Any other value gives 20.
        /// </summary>
        private void SetFencesLimit(int limit)
        {
            switch (limit)
            {
                case 0:
                    FencesLimit = 20;
                    break;
                case 1:
                    FencesLimit = 25;
                    break;
                case 2:
                    FencesLimit = 30;
                    break;
                case 3:
                    FencesLimit = 35;
                    break;
                case 4:
                    FencesLimit = 40;
                    break;
                case 5:
                    FencesLimit = 45;
                    break;
                case 6:
                    FencesLimit = 50;
                    break;
                case 7:
                    FencesLimit = 55;
                    break;
                case 8:
                    FencesLimit = 60;
                    break;
                case 9:
                    FencesLimit = 70;
                    break;
                case 10:
                    FencesLimit = 80;
                    break;
                case 11:
                    FencesLimit = 90;
                    break;
                case 12:
                    FencesLimit = 100;
                    break;
                case 13:
                    FencesLimit = 150;
                    break;
                case 14:
                    FencesLimit = 200;
                    break;
                case 15:
                    FencesLimit = 250;
                    break;
                default:
                    FencesLimit = 20;
                    break;
            }
        }

        /// <summary>
        /// Checks if the dispatcher has the requested privilege, according to the requested DispatchPrivilege enum mask.
        /// </summary>
        /// <param name="privilege">
        /// All the supported flags in a mask.
        /// </param>
        /// <returns></returns>
        public bool HasPrivilege(DispatcherPrivilege privilege)
        {
            // HasFlag is true only if every bit in the mask is set, so a multi-bit mask needs all
            // of its bits.
            return Privileges.HasFlag(privilege);
        }

        private void OnStateArrived(UIOverallState uiOverallState)
        {
            CurrentDispatcherState = uiOverallState;
            // MDC has logout immediately if the dispatcher is waiting for response to login request (or changing permissions) and gets an error.
            IsIPRSLoggedIn = uiOverallState == UIOverallState.LoggedIn;
        }

        private void UpdateEnabledLicensePermission(uint permission)
        {
            // Exactly one permission value turns this on; any other value turns it off.
            IsLightMdc = (permission == 984215); //Light
            LoggerHelper.Trace("UpdateEnabledLicensePermission: " + permission);

        }
    }
}
