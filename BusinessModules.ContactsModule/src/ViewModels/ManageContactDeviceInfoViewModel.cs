/*
 * Shows one managed contact's device status in a tab and sends remote commands to that device.
 * Every command builds an array of type/value pairs and sends it through IPTXService to the
 * contact's ID. Replies arrive as byte arrays through the ThirdPartyForwarderPacketReceived event.
 * Packets carrying this contact's key are parsed record by record into the bindable properties.
 * When an Ack record arrives, the last change command decides how many follow-up info requests are
 * sent and how far apart. The PTT block and kiosk commands also write a computed end time to the
 * archive service, and a background check of the client's build number sets the feature-support
 * flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using IprsHandler;
using MiscUtil.Conversion;
using MiscUtil.IO;
using Prism.Commands;
using BusinessModules.ContactsModule.Objects;

namespace BusinessModules.ContactsModule.ViewModels
{
    /// <summary>
    /// Holds the last reported device state as bindable properties. Each setter raises change
    /// notification only when the value differs, so a repeated report of the same value causes no
    /// UI refresh.
    /// </summary>
    public class ManageContactDeviceInfoViewModel : BaseViewModel, IManagedCotnactTabVM
    {
        /// <summary>
        /// Sends every outgoing request, and each call targets ContainerVM.IprsManagedContact.ID.
        /// That contact must therefore be available before the constructor sends its first info
        /// request.
        /// </summary>
        readonly IPTXService _ptx;
        /// <summary>
        /// Taken from the service locator rather than the constructor. It is used only by the PTT
        /// block and kiosk commands, to store the end times they compute.
        /// </summary>
        readonly IArchiveService _archiver;

        /// <summary>
        /// Remembers which change command was sent last, so that an incoming Ack can choose the
        /// follow-up polling. ThirdPartyReserved means no change is pending.
        /// </summary>
        ThirdPartyTlvDataType _lastChangeRequest = ThirdPartyTlvDataType.ThirdPartyReserved;
        /// <summary>
        /// True when the last record type read from the current packet was Ack. It decides whether
        /// the packet updates InfoArrival.
        /// </summary>
        bool _isAckData;

        /// <summary>
        /// Created by OpenKioskExe for its two-second wait. Toggling the kiosk timeout panel
        /// cancels it, which ends that wait early.
        /// </summary>
        CancellationTokenSource _cts;

        public IManagedContactTabsContainerVM ContainerVM { get; }

        /// <summary>
        /// Stays collapsed until the first packet addressed to this contact has been processed.
        /// </summary>
        Visibility _arrivedInfoVisibility = Visibility.Collapsed;
        public Visibility ArrivedInfoVisibility
        {
            get => _arrivedInfoVisibility;
            set
            {
                if (_arrivedInfoVisibility == value)
                {
                    return;
                }
                _arrivedInfoVisibility = value;
                OnPropertyChanged(nameof(ArrivedInfoVisibility));
            }
        }

        /// <summary>
        /// Set by the client version check. It is also forced to true whenever a packet for this
        /// contact arrives, so any reply overrides a failed or pending check.
        /// </summary>
        bool _isVersionSupportDeviceInfo;
        public bool IsVersionSupportDeviceInfo
        {
            get => _isVersionSupportDeviceInfo;
            private set
            {
                if (_isVersionSupportDeviceInfo == value)
                {
                    return;
                }
                _isVersionSupportDeviceInfo = value;
                OnPropertyChanged(nameof(IsVersionSupportDeviceInfo));
            }
        }

        public DelegateCommand RequestInfo { get; }

        /// <summary>
        /// Starts at tick zero, the same moment as DateTime.MinValue. It changes only when a packet
        /// that does not end in an Ack is processed.
        /// </summary>
        DateTime _infoArrival = new DateTime(0);
        public DateTime InfoArrival
        {
            get => _infoArrival;
            set
            {
                if (DateTime.Equals(_infoArrival, value))
                {
                    return;
                }
                _infoArrival = value;
                OnPropertyChanged(nameof(InfoArrival));
            }
        }

        /// <summary>
        /// Filled from a two-byte BlockPTT record, so values read from the device stay within 0 to
        /// 65535 even though the type is uint.
        /// </summary>
        uint _currentPTTBlockTimeout;
        public uint CurrentPTTBlockTimeout
        {
            get => _currentPTTBlockTimeout;
            set
            {
                if (_currentPTTBlockTimeout == value)
                {
                    return;
                }
                _currentPTTBlockTimeout = value;
                OnPropertyChanged(nameof(CurrentPTTBlockTimeout));
            }
        }

        DateTime _deviceClock = DateTime.MinValue;
        public DateTime DeviceClock
        {
            get => _deviceClock;
            set
            {
                if (DateTime.Equals(_deviceClock, value))
                {
                    return;
                }
                _deviceClock = value;
                OnPropertyChanged(nameof(DeviceClock));
            }
        }

        /// <summary>
        /// Read from a two-byte SpeakerVolume record. Each read also copies the value into
        /// SetVolumeValue, so the edit field starts at the device's current level.
        /// </summary>
        ushort _speakerVolume;
        public ushort SpeakerVolume
        {
            get => _speakerVolume;
            set
            {
                if (_speakerVolume == value)
                {
                    return;
                }
                _speakerVolume = value;
                OnPropertyChanged(nameof(SpeakerVolume));
            }
        }

        /// <summary>
        /// Parsed as a signed 16-bit value: a payload of FF FF would show as -1.
        /// </summary>
        int _batteryPercentage;
        public int BatteryPercentage
        {
            get => _batteryPercentage;
            set
            {
                if (_batteryPercentage == value)
                {
                    return;
                }
                _batteryPercentage = value;
                OnPropertyChanged(nameof(BatteryPercentage));
            }
        }

        /// <summary>
        /// Set by an Ack record. It is cleared at the start of every packet for this contact, so
        /// the next packet hides it again unless that packet also contains an Ack.
        /// </summary>
        bool _showCheckMark;
        public bool ShowCheckMark
        {
            get => _showCheckMark;
            set
            {
                if (_showCheckMark == value)
                {
                    return;
                }
                _showCheckMark = value;
                OnPropertyChanged(nameof(ShowCheckMark));
            }
        }

        bool _isKioskMode;
        public bool IsKioskMode
        {
            get => _isKioskMode;
            set
            {
                if (_isKioskMode == value)
                {
                    return;
                }
                _isKioskMode = value;
                OnPropertyChanged(nameof(IsKioskMode));
            }
        }

        /// <summary>
        /// Device-reported kiosk timeout. OpenKioskNewTimeout holds the value the user is about to
        /// send.
        /// </summary>
        uint _openKioskCurrentTimeout;
        public uint OpenKioskCurrentTimeout
        {
            get => _openKioskCurrentTimeout;
            set
            {
                if (_openKioskCurrentTimeout == value)
                {
                    return;
                }
                _openKioskCurrentTimeout = value;
                OnPropertyChanged(nameof(OpenKioskCurrentTimeout));
            }
        }

        bool _hasDrawPermission;
        public bool HasDrawPermission
        {
            get => _hasDrawPermission;
            set
            {
                if (_hasDrawPermission == value)
                {
                    return;
                }
                _hasDrawPermission = value;
                OnPropertyChanged(nameof(HasDrawPermission));
            }
        }

        /// <summary>
        /// Initialised from the dispatcher's privileges in the constructor and kept current by
        /// OnPrivilegesUpdated.
        /// </summary>
        bool _hasManageDeviceInfoPrivilege;
        public bool HasManageDeviceInfoPrivilege
        {
            get => _hasManageDeviceInfoPrivilege;
            set
            {
                if (_hasManageDeviceInfoPrivilege == value)
                {
                    return;
                }
                _hasManageDeviceInfoPrivilege = value;
                OnPropertyChanged(nameof(HasManageDeviceInfoPrivilege));
            }
        }

        public DelegateCommand ShowBlockPttValuePanel { get; }

        public DelegateCommand ReleasePttCommand { get; }

        /// <summary>
        /// Toggled by ShowBlockPttPanelExe and closed by BlockPttExe before it sends.
        /// </summary>
        bool _isPttBlockValueShown;
        public bool IsPttBlockValueShown
        {
            get => _isPttBlockValueShown;
            set
            {
                if (_isPttBlockValueShown == value)
                {
                    return;
                }
                _isPttBlockValueShown = value;
                OnPropertyChanged(nameof(IsPttBlockValueShown));
            }
        }

        public DelegateCommand BlockPttCommand { get; }

        /// <summary>
        /// User-entered block duration. BlockPttExe adds it as minutes to the current time to get
        /// the archived end time. It is sent cast to ushort, so 70000 would go out as 4464. It is
        /// reset to zero two seconds after each send.
        /// </summary>
        uint _pTTBlockTimeout;
        public uint PTTBlockTimeout
        {
            get => _pTTBlockTimeout;
            set
            {
                if (_pTTBlockTimeout == value)
                {
                    return;
                }
                _pTTBlockTimeout = value;
                OnPropertyChanged(nameof(PTTBlockTimeout));
            }
        }

        /// <summary>
        /// User-entered kiosk duration, handled like PTTBlockTimeout: added as minutes for the
        /// archived end time, cast to ushort for the request, and reset to zero after the send.
        /// </summary>
        uint _openKioskNewTimeout;
        public uint OpenKioskNewTimeout
        {
            get => _openKioskNewTimeout;
            set
            {
                if (_openKioskNewTimeout == value)
                {
                    return;
                }
                _openKioskNewTimeout = value;
                OnPropertyChanged(nameof(OpenKioskNewTimeout));
            }
        }

        DelegateCommand _openKioskCommand;

        public DelegateCommand OpenKioskCommand
        {
            get => _openKioskCommand;
            set
            {
                if (Equals(_openKioskCommand, value))
                {
                    return;
                }
                _openKioskCommand = value;
                OnPropertyChanged(nameof(OpenKioskCommand));
            }
        }

        public DelegateCommand ShowKioskNewTimeoutValuePanel { get; }

        bool _isKioskNewTimeoutValueShown;
        public bool IsKioskNewTimeoutValueShown
        {
            get => _isKioskNewTimeoutValueShown;
            set
            {
                if (_isKioskNewTimeoutValueShown == value)
                {
                    return;
                }
                _isKioskNewTimeoutValueShown = value;
                OnPropertyChanged(nameof(IsKioskNewTimeoutValueShown));
            }
        }

        public DelegateCommand ShowSetVolumeValuePanel { get; }

        bool _isSetVolumeValueShown;
        public bool IsSetVolumeValueShown
        {
            get => _isSetVolumeValueShown;
            set
            {
                if (_isSetVolumeValueShown == value)
                {
                    return;
                }
                _isSetVolumeValueShown = value;
                OnPropertyChanged(nameof(IsSetVolumeValueShown));
            }
        }

        public DelegateCommand SetVolumeCommand { get; }

        /// <summary>
        /// Value sent by SetVolumeExe. Each incoming SpeakerVolume record overwrites it.
        /// </summary>
        ushort _setVolumeValue;
        public ushort SetVolumeValue
        {
            get => _setVolumeValue;
            set
            {
                if (_setVolumeValue == value)
                {
                    return;
                }
                _setVolumeValue = value;
                OnPropertyChanged(nameof(SetVolumeValue));
            }
        }

        /// <summary>
        /// Replaced with a new instance each time a MobilePrivilegeInfo1 record arrives.
        /// </summary>
        MobilePrivilegeInfo1 _devicePrivileges1;
        public MobilePrivilegeInfo1 DevicePrivileges1
        {
            get => _devicePrivileges1;
            set
            {
                if (Equals(_devicePrivileges1, value))
                {
                    return;
                }
                _devicePrivileges1 = value;
                OnPropertyChanged(nameof(DevicePrivileges1));
            }
        }

        /// <summary>
        /// Replaced with a new instance each time a MobilePrivilegeInfo2 record arrives.
        /// </summary>
        MobilePrivilegeInfo2 _devicePrivileges2;
        public MobilePrivilegeInfo2 DevicePrivileges2
        {
            get => _devicePrivileges2;
            set
            {
                if (Equals(_devicePrivileges2, value))
                {
                    return;
                }
                _devicePrivileges2 = value;
                OnPropertyChanged(nameof(DevicePrivileges2));
            }
        }

        bool _isMorePrivilegesShown;
        public bool IsMorePrivilegesShown
        {
            get => _isMorePrivilegesShown;
            set
            {
                if (_isMorePrivilegesShown == value)
                {
                    return;
                }
                _isMorePrivilegesShown = value;
                OnPropertyChanged(nameof(IsMorePrivilegesShown));
            }
        }

        DelegateCommand _showMorePrivileges;
        public DelegateCommand ShowMorePrivileges
        {
            get => _showMorePrivileges;
            set
            {
                if (Equals(_showMorePrivileges, value))
                {
                    return;
                }
                _showMorePrivileges = value;
                OnPropertyChanged(nameof(ShowMorePrivileges));
            }
        }

        /// <summary>
        /// Filled from the IsConnected record. SetWifiExe sends the opposite of this value, so the
        /// toggle is only as correct as the last report.
        /// </summary>
        bool _isWifiConnected;
        public bool IsWifiConnected
        {
            get => _isWifiConnected;
            set
            {
                if (_isWifiConnected == value)
                {
                    return;
                }
                _isWifiConnected = value;
                OnPropertyChanged(nameof(IsWifiConnected));
            }
        }

        DelegateCommand _setWifi;
        public DelegateCommand SetWifi
        {
            get => _setWifi;
            set
            {
                if (Equals(_setWifi, value))
                {
                    return;
                }
                _setWifi = value;
                OnPropertyChanged(nameof(SetWifi));
            }
        }

        string _ssidName;
        public string SsidName
        {
            get => _ssidName;
            set
            {
                if (string.Equals(_ssidName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _ssidName = value;
                OnPropertyChanged(nameof(SsidName));
            }
        }

        string _netType;
        public string NetType
        {
            get => _netType;
            set
            {
                if (string.Equals(_netType, value, StringComparison.Ordinal))
                {
                    return;
                }
                _netType = value;
                OnPropertyChanged(nameof(NetType));
            }
        }

        bool _isCellularConnected;
        public bool IsCellularConnected
        {
            get => _isCellularConnected;
            set
            {
                if (_isCellularConnected == value)
                {
                    return;
                }
                _isCellularConnected = value;
                OnPropertyChanged(nameof(IsCellularConnected));
            }
        }

        string _cellularOperatorName;
        public string CellularOperatorName
        {
            get => _cellularOperatorName;
            set
            {
                if (string.Equals(_cellularOperatorName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _cellularOperatorName = value;
                OnPropertyChanged(nameof(CellularOperatorName));
            }
        }

        DelegateCommand _setRestart;
        public DelegateCommand SetRestart
        {
            get => _setRestart;
            set
            {
                if (Equals(_setRestart, value))
                {
                    return;
                }
                _setRestart = value;
                OnPropertyChanged(nameof(SetRestart));
            }
        }

        DelegateCommand _setExit;
        public DelegateCommand SetExit
        {
            get => _setExit;
            set
            {
                if (Equals(_setExit, value))
                {
                    return;
                }
                _setExit = value;
                OnPropertyChanged(nameof(SetExit));
            }
        }

        DelegateCommand _setSignOut;
        public DelegateCommand SetSignOut
        {
            get => _setSignOut;
            set
            {
                if (Equals(_setSignOut, value))
                {
                    return;
                }
                _setSignOut = value;
                OnPropertyChanged(nameof(SetSignOut));
            }
        }

        bool _isGpsOn;
        public bool IsGpsOn
        {
            get => _isGpsOn;
            set
            {
                if (_isGpsOn == value)
                {
                    return;
                }
                _isGpsOn = value;
                OnPropertyChanged(nameof(IsGpsOn));
            }
        }

        /// <summary>
        /// SetBluetoothExe sends the inverse of this flag. RequestUpdateAfterChangeRequest reads it
        /// to choose between one follow-up poll and ten.
        /// </summary>
        bool _isBluetoothOn;
        public bool IsBluetoothOn
        {
            get => _isBluetoothOn;
            set
            {
                if (_isBluetoothOn == value)
                {
                    return;
                }
                _isBluetoothOn = value;
                OnPropertyChanged(nameof(IsBluetoothOn));
            }
        }

        DelegateCommand _setBluetooth;
        public DelegateCommand SetBluetooth
        {
            get => _setBluetooth;
            set
            {
                if (Equals(_setBluetooth, value))
                {
                    return;
                }
                _setBluetooth = value;
                OnPropertyChanged(nameof(SetBluetooth));
            }
        }

        string _bluetoothName;
        public string BluetoothName
        {
            get => _bluetoothName;
            set
            {
                if (string.Equals(_bluetoothName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _bluetoothName = value;
                OnPropertyChanged(nameof(BluetoothName));
            }
        }

        bool _isNfcOn;
        public bool IsNfcOn
        {
            get => _isNfcOn;
            set
            {
                if (_isNfcOn == value)
                {
                    return;
                }
                _isNfcOn = value;
                OnPropertyChanged(nameof(IsNfcOn));
            }
        }

        string _androidVersion;
        public string AndroidVersion
        {
            get => _androidVersion;
            set
            {
                if (string.Equals(_androidVersion, value, StringComparison.Ordinal))
                {
                    return;
                }
                _androidVersion = value;
                OnPropertyChanged(nameof(AndroidVersion));
            }
        }

        string _freeMemory;
        public string FreeMemory
        {
            get => _freeMemory;
            set
            {
                if (string.Equals(_freeMemory, value, StringComparison.Ordinal))
                {
                    return;
                }
                _freeMemory = value;
                OnPropertyChanged(nameof(FreeMemory));
            }
        }

        string _deviceName;
        public string DeviceName
        {
            get => _deviceName;
            set
            {
                if (string.Equals(_deviceName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _deviceName = value;
                OnPropertyChanged(nameof(DeviceName));
            }
        }

        string _buildNumber;
        public string BuildNumber
        {
            get => _buildNumber;
            set
            {
                if (string.Equals(_buildNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                _buildNumber = value;
                OnPropertyChanged(nameof(BuildNumber));
            }
        }

        string _simState;
        public string SimState
        {
            get => _simState;
            set
            {
                if (string.Equals(_simState, value, StringComparison.Ordinal))
                {
                    return;
                }
                _simState = value;
                OnPropertyChanged(nameof(SimState));
            }
        }

        string _imei;
        public string Imei
        {
            get => _imei;
            set
            {
                if (string.Equals(_imei, value, StringComparison.Ordinal))
                {
                    return;
                }
                _imei = value;
                OnPropertyChanged(nameof(Imei));
            }
        }

        ulong _keysVersion;
        public ulong KeysVersion
        {
            get => _keysVersion;
            set
            {
                if (_keysVersion == value)
                {
                    return;
                }
                _keysVersion = value;
                OnPropertyChanged(nameof(KeysVersion));
            }
        }

        /// <summary>
        /// Localized once in the constructor.
        /// </summary>
        public string TabHeader { get; }

        /// <summary>
        /// Both events are subscribed before RequestInfo is created and executed, so the reply to
        /// the first info request finds a handler. The version check runs in the background and
        /// does not block construction.
        /// </summary>
        public ManageContactDeviceInfoViewModel(IManagedContactTabsContainerVM containerVM, IPTXService ptx, IDispatcherInformationService dispatchInfo)
        {
            ContainerVM = containerVM;
            _ptx = ptx;
            // TryResolve is used, so this field depends on the locator having an IArchiveService
            // registered.
            _archiver = _archiver = CommonServiceLocator.ServiceLocator.Current.TryResolve<IArchiveService>();
            TabHeader = "ManageContactDeviceInfo_Lbl".Localize();
            // Not awaited: it waits on the container's data retrieval task, so
            // IsVersionSupportDeviceInfo may change after construction has finished.
            VerifyClientVersionSupportedAsync().RunInBackground();
            // Packets are handled on a background thread, so every property parsed from them is
            // set off the UI thread.
            EventService.GetEvent<ThirdPartyForwarderPacketReceived>().Subscribe(OnThirdPartyDataForwarded, Prism.Events.ThreadOption.BackgroundThread);
            // Privilege changes are delivered on the UI thread.
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated, Prism.Events.ThreadOption.UIThread);
            RequestInfo = new DelegateCommand(RequestInfoExe);
            // Sends the first info request immediately, before the remaining commands are created.
            RequestInfo.Execute();
            BlockPttCommand = new DelegateCommand(BlockPttExe);
            ShowBlockPttValuePanel = new DelegateCommand(ShowBlockPttPanelExe);
            HasManageDeviceInfoPrivilege =
                dispatchInfo.HasPrivilege(DispatcherPrivilege
                                                .IsUnitTriggerManageContactInfoDevicePrivilege);
            ReleasePttCommand = new DelegateCommand(ReleasePttExe);
            OpenKioskCommand = new DelegateCommand(OpenKioskExe);
            ShowKioskNewTimeoutValuePanel = new DelegateCommand(ShowKioskNewTimeoutValuePanelExe);
            SetVolumeCommand = new DelegateCommand(SetVolumeExe);
            ShowSetVolumeValuePanel = new DelegateCommand(ShowSetVolumePanelExe);
            ShowMorePrivileges = new DelegateCommand(ShowMorePrivilegesExe);
            SetBluetooth = new DelegateCommand(SetBluetoothExe);
            SetWifi = new DelegateCommand(SetWifiExe);
            SetRestart = new DelegateCommand(SetRestartExe);
            SetExit = new DelegateCommand(SetExitExe);
            SetSignOut = new DelegateCommand(SetSignOutExe);
        }

        /// <summary>
        /// Waits for the container's data load. If the load succeeded and a client version string
        /// exists, the text after the last dot (or the last three characters when there is no dot)
        /// is parsed as a build number and compared with 661. For example, "3.1.661" gives 661 and
        /// the flag becomes true, while "2650" gives 650 and the flag becomes false. Every other
        /// outcome logs an error and leaves the flag unchanged.
        /// </summary>
        async Task VerifyClientVersionSupportedAsync()
        {
            var result = await ContainerVM.RetrieveDataTask.ConfigureAwait(false);
            if (result)
            {
                var version = ContainerVM.IxnenixManagedContact?.ClientVersion;
                if (version != null && !string.IsNullOrEmpty(version))
                {
                    // A string shorter than three characters cannot hold a three-digit build
                    // number, so it is only logged.
                    if (version.Length >= 3)
                    {
                        var lastDot = version.LastIndexOf('.');
                        if (lastDot == -1)
                        {
                            lastDot = version.Length - 4; // last 3 chars are the build version
                        }
                        // The substring starts just past lastDot. With the no-dot fallback, that
                        // is the final three characters.
                        if (int.TryParse(version.Substring(lastDot + 1), out var build))
                        {
                            IsVersionSupportDeviceInfo = build >= 661;
                            return;
                        }
                        // Reached when the trailing text is not an integer. The flag keeps its
                        // previous value.
                        Infrastructure.Common.Helpers.LoggerHelper.Error($"can't determine client version , fail to parse 3 last numbers:{version}", nameof(VerifyClientVersionSupportedAsync));
                    }
                    else
                    {
                        Infrastructure.Common.Helpers.LoggerHelper.Error($"can't determine client version , bad version format:{version}", nameof(VerifyClientVersionSupportedAsync));
                    }
                    return;
                }
            }
            // Reached when data retrieval failed or no version string was found.
            Infrastructure.Common.Helpers.LoggerHelper.Error("can't determine client version , missing IXNENIX data", nameof(VerifyClientVersionSupportedAsync));
        }

        /// <summary>
        /// Cancelling _cts ends a pending OpenKioskExe wait, so its reset of OpenKioskNewTimeout to
        /// zero happens at once instead of after two seconds. Before the first kiosk send _cts is
        /// null, and the null-conditional call does nothing.
        /// </summary>
        void ShowKioskNewTimeoutValuePanelExe()
        {
            _cts?.Cancel();
            IsKioskNewTimeoutValueShown = !IsKioskNewTimeoutValueShown;
        }

        /// <summary>
        /// Sends a single SignOut pair with value 1 and records it. RequestUpdateAfterChangeRequest
        /// has no case for SignOut, so its Ack only clears the pending change.
        /// </summary>
        void SetSignOutExe()
        {
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.SignOut,
                    Value = 1
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.SignOut;
        }

        /// <summary>
        /// Sends SetExit with value 1. Like SignOut, its Ack triggers no follow-up polling.
        /// </summary>
        void SetExitExe()
        {
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.SetExit,
                    Value = 1
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.SetExit;
        }

        /// <summary>
        /// Sends SetRestart with value 1. Its Ack leads to one info request after three seconds.
        /// </summary>
        void SetRestartExe()
        {
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.SetRestart,
                    Value = 1
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.SetRestart;
        }

        /// <summary>
        /// Requests the opposite of the last reported Wi-Fi state as a 1 or 0 byte; for example,
        /// IsWifiConnected true sends 0. After the Ack, ten info requests follow at 1.5-second
        /// intervals.
        /// </summary>
        void SetWifiExe()
        {
            var wifiState = !IsWifiConnected;
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.SetWifiState,
                    Value = (byte) (wifiState? 1 : 0)
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.SetWifiState;
        }

        /// <summary>
        /// Requests the opposite of the last reported Bluetooth state as a 1 or 0 byte. The polling
        /// after the Ack depends on IsBluetoothOn at the time the Ack arrives.
        /// </summary>
        void SetBluetoothExe()
        {
            var bluetoothState = !IsBluetoothOn;
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.SetBluetoothState,
                    Value = (byte) (bluetoothState? 1 : 0)
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.SetBluetoothState;
        }


        /// <summary>
        /// Expects an eight-byte little-endian contact key followed by big-endian records. Packets
        /// for other contacts are ignored. For a match, the bytes after the key are wrapped in a
        /// new stream and parsed until ReadNextInfo returns false or a malformed record throws.
        /// </summary>
        void OnThirdPartyDataForwarded(byte[] data)
        {
            // Too short to hold the contact key, so there is nothing to match or parse.
            if (data == null || data.Length < sizeof(ulong))
            {
                return;
            }
            var arrayStream = new MemoryStream(data, 0, data.Length, false);
            var reader = new EndianBinaryReader(EndianBitConverter.Little, arrayStream);
            var managedContactKey = reader.ReadUInt64();
            if (ContainerVM.IprsManagedContact.ID == managedContactKey)
            {
                // Any reply from this contact marks the feature as supported, regardless of the
                // version check.
                IsVersionSupportDeviceInfo = true;
                // The new stream starts at offset 8, just after the key, so the records are read
                // with the big-endian reader.
                arrayStream = new MemoryStream(data, (int) arrayStream.Position, (int) (data.Length - arrayStream.Position), false);
                reader = new EndianBinaryReader(EndianBitConverter.Big, arrayStream);
                // Reset for each packet, so the check mark and the Ack flag reflect only this
                // packet's records.
                ShowCheckMark = false;
                _isAckData = false;
                try
                {
                    // Each call consumes exactly one record; the loop body is empty because the
                    // work happens in ReadNextInfo.
                    while (ReadNextInfo(reader)){}
                }
                catch (Exception ex) when (ex is EndOfStreamException || ex is ArgumentException)
                {
                    // A truncated payload surfaces as an exception from the reader or from
                    // BitConverter. Values parsed before the bad record are kept, and the arrival
                    // time and visibility are still updated below.
                    LoggerHelper.Error($"malformed device info data: {ex.Message}", nameof(OnThirdPartyDataForwarded));
                }
                // _isAckData holds the type of the last record read. A packet ending with an Ack
                // therefore does not update the arrival time, even if it carried data records
                // before the Ack.
                if (!_isAckData)
                {
                    InfoArrival = DateTime.Now;
                }

                // Shown for any packet addressed to this contact, including one that failed to
                // parse.
                ArrivedInfoVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads one record: a one-byte type, then for most types a two-byte length and that many
        /// payload bytes. It returns true when a record was consumed and parsing should go on. It
        /// returns false at the end of the data or on a ThirdPartyReserved type.
        /// </summary>
        bool ReadNextInfo(EndianBinaryReader reader)
        {
            ThirdPartyTlvDataType curType;
            try
            {
                curType = (ThirdPartyTlvDataType)reader.ReadByte();
            }
            catch
            {
                // Running out of data while reading the type byte is how a well-formed packet
                // normally ends. Any exception here stops the loop without logging.
                return false;
            }
            LoggerHelper.Trace($"Received Third party data with id {curType}", nameof(ReadNextInfo));
            // Overwritten on every record, so only the last type read counts.
            _isAckData = (curType == ThirdPartyTlvDataType.Ack);

            switch (curType)
            {
                case ThirdPartyTlvDataType.BlockPTT:
                {
                    // The two payload bytes are reversed by GetData on little-endian hosts: wire
                    // bytes 00 3C become 3C 00 and read as 60.
                    CurrentPTTBlockTimeout = BitConverter.ToUInt16(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {CurrentPTTBlockTimeout}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.OpenKiosk:
                {
                    OpenKioskCurrentTimeout = BitConverter.ToUInt16(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {OpenKioskCurrentTimeout}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.SpeakerVolume:
                {
                    // Typed ushort, so a 16-bit payload fits without conversion.
                    SpeakerVolume = BitConverter.ToUInt16(GetData(reader), 0);
                    SetVolumeValue = SpeakerVolume;
                    LoggerHelper.Trace($"value: {SpeakerVolume}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.Battery:
                {
                    BatteryPercentage = BitConverter.ToInt16(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {BatteryPercentage}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.DateAndTime:
                {
                    //assume it was sent from linux device (time_t)
                    var val = BitConverter.ToInt32(GetData(reader), 0);
                    // The value is read as seconds since the Unix epoch in UTC, then shown in
                    // local time; 86400 lands exactly one day after the epoch.
                    var date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    date = date.AddSeconds(val);
                    DeviceClock = date.ToLocalTime();
                    LoggerHelper.Trace($"value: {DeviceClock}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.MobilePrivilegeInfo1:
                {
                    // The eight-byte payload, after reversal, becomes one 64-bit value that is
                    // wrapped in a new privilege object.
                    var privil = BitConverter.ToUInt64(GetData(reader), 0);
                    DevicePrivileges1 = new MobilePrivilegeInfo1(privil);
                    return true;
                }
                case ThirdPartyTlvDataType.IsConnected:
                {
                    // BitConverter.ToBoolean reads only the first byte after reversal, which is
                    // the last wire byte; any non-zero value means true.
                    IsWifiConnected = BitConverter.ToBoolean(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {IsWifiConnected}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.IsCellularConnected:
                {
                    IsCellularConnected = BitConverter.ToBoolean(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {IsCellularConnected}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.SSID:
                {
                    // String payloads go through GetString and are not reversed.
                    SsidName = GetString(reader);
                    LoggerHelper.Trace($"value: {SsidName}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.IsGpsOn:
                {
                    IsGpsOn = BitConverter.ToBoolean(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {IsGpsOn}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.IsKioskMode:
                {
                    IsKioskMode = BitConverter.ToBoolean(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {IsKioskMode}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.IsDrawPermissionAllowed:
                {
                    HasDrawPermission = BitConverter.ToBoolean(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {HasDrawPermission}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.IsBluetoothOn:
                {
                    IsBluetoothOn = BitConverter.ToBoolean(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {IsBluetoothOn}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.BluetoothName:
                {
                    BluetoothName = GetString(reader);
                    LoggerHelper.Trace($"value: {BluetoothName}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.IsNfcOn:
                {
                    IsNfcOn = BitConverter.ToBoolean(GetData(reader), 0);
                    LoggerHelper.Trace($"value: {IsNfcOn}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.AndroidVersion:
                {
                    AndroidVersion = GetString(reader);
                    LoggerHelper.Trace($"value: {AndroidVersion}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.FreeMemory:
                {
                    FreeMemory = GetString(reader);
                    LoggerHelper.Trace($"value: {FreeMemory}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.DeviceName:
                {
                    DeviceName = GetString(reader);
                    LoggerHelper.Trace($"value: {DeviceName}", nameof(ReadNextInfo));
                    return true;
                }

                case ThirdPartyTlvDataType.BuildNumber:
                {
                    BuildNumber = GetString(reader);
                    LoggerHelper.Trace($"value: {BuildNumber}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.NetType:
                {
                    NetType = GetString(reader);
                    LoggerHelper.Trace($"value: {NetType}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.SimState:
                {
                    SimState = GetString(reader);
                    LoggerHelper.Trace($"value: {SimState}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.Imei:
                {
                    Imei = GetString(reader);
                    LoggerHelper.Trace($"value: {Imei}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.CelllularOperatorName:
                {
                    CellularOperatorName = GetString(reader);
                    LoggerHelper.Trace($"value: {CellularOperatorName}", nameof(ReadNextInfo));
                    return true;
                }
                // The payload is read so that the following records stay aligned. The value is
                // logged but not stored.
                case ThirdPartyTlvDataType.UnitUniqueID:
                {
                    var bytes = GetData(reader);
                    LoggerHelper.Trace($"value: {bytes}", nameof(ReadNextInfo));
                    return true;
                }
                case ThirdPartyTlvDataType.Ack:
                {
                    // The payload is discarded. The check mark appears, and follow-up polling for
                    // _lastChangeRequest starts on the thread pool without being awaited, so
                    // parsing of this packet continues immediately.
                    var bytes = GetData(reader); //sink data
                    LoggerHelper.Trace($"value: {bytes}", nameof(ReadNextInfo));
                    ShowCheckMark = true;
                    Task.Run(RequestUpdateAfterChangeRequest);
                    return true;
                }
                case ThirdPartyTlvDataType.MobilePrivilegeInfo2:
                {
                    var privil = BitConverter.ToUInt64(GetData(reader), 0);
                    DevicePrivileges2 = new MobilePrivilegeInfo2(privil);
                    return true;
                }
                case ThirdPartyTlvDataType.KeysVersion:
                {
                    // Eight-byte payload, reversed and read as an unsigned 64-bit value.
                    KeysVersion = BitConverter.ToUInt64(GetData(reader), 0);
                    LoggerHelper.Trace($"value of Keys Version: {KeysVersion}", nameof(ReadNextInfo));
                    return true;
                }
                // A reserved type byte ends parsing of the packet. Any bytes after it are ignored.
                case ThirdPartyTlvDataType.ThirdPartyReserved:
                {
                    return false;
                }
                // Unknown types are skipped using their length prefix so the following records
                // stay aligned. If the length exceeds the remaining data, an EndOfStreamException
                // is thrown and the caller logs it.
                default:
                    //sink all bytes of non handled info
                    reader.ReadBytesOrThrow(GetDataLength(reader));
                    return true;
            }
        }

        /// <summary>
        /// Reads a length-prefixed payload and reverses it on little-endian hosts. This turns the
        /// big-endian wire bytes into the host byte order that BitConverter expects.
        /// </summary>
        byte[] GetData(EndianBinaryReader r)
        {
            var len = GetDataLength(r);
            byte[] ret = r.ReadBytes(len);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(ret);
            return ret;
        }

        /// <summary>
        /// Decodes the payload as ASCII without reversing it and trims surrounding double quotes,
        /// so the bytes of "Pixel" in quotes yield Pixel. A zero length gives an empty string.
        /// </summary>
        string GetString(EndianBinaryReader r)
        {
            var len = GetDataLength(r);
            var buffer = r.ReadBytes(len);
            // remove DPL string marks
            return Encoding.ASCII.GetString(buffer).Trim('"');
        }

        /// <summary>
        /// The two-byte prefix is read in the reader's byte order, big-endian for records, so 00 0A
        /// means ten bytes follow.
        /// </summary>
        ushort GetDataLength(EndianBinaryReader r)
        {
            return r.ReadUInt16();
        }

        /// <summary>
        /// Releasing is a block of zero duration: it sends BlockPTT with value 0 and archives the
        /// current time as the end time.
        /// </summary>
        void ReleasePttExe()
        {
            PTTBlockTimeout = 0;
            BlockPttCommand.Execute();
        }

        /// <summary>
        /// Only toggles visibility; nothing is sent.
        /// </summary>
        void ShowMorePrivilegesExe()
        {
            IsMorePrivilegesShown = !IsMorePrivilegesShown;
        }

        void ShowSetVolumePanelExe()
        {
            IsSetVolumeValueShown = !IsSetVolumeValueShown;
        }

        /// <summary>
        /// Closes the panel, sends SetVolumeValue and records the change. Its Ack leads to one info
        /// request after half a second.
        /// </summary>
        void SetVolumeExe()
        {
            IsSetVolumeValueShown = false;
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.SpeakerVolume,
                    Value = SetVolumeValue
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.SpeakerVolume;
        }

        /// <summary>
        /// Sends a RequestData pair with no value and leaves _lastChangeRequest unchanged, so polls
        /// issued by TakeSample do not affect which follow-up an Ack triggers.
        /// </summary>
        void RequestInfoExe()
        {
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.RequestData
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
        }

        /// <summary>
        /// Only toggles the input panel; nothing is sent until BlockPttExe runs.
        /// </summary>
        void ShowBlockPttPanelExe()
        {
            IsPttBlockValueShown = !IsPttBlockValueShown;
        }

        /// <summary>
        /// Closes the panel, sends the duration and records BlockPTT for the Ack follow-up. It then
        /// archives the end time as now plus PTTBlockTimeout minutes and clears the input two
        /// seconds later. With PTTBlockTimeout set to 15, the archived end time is fifteen minutes
        /// from now.
        /// </summary>
        async void BlockPttExe()
        {
            IsPttBlockValueShown = false;
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.BlockPTT,
                    Value = (ushort) PTTBlockTimeout
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.BlockPTT;
            // Computed after the request has been sent, from local DateTime.Now, and converted by
            // the helper to a Unix timestamp.
            var unixTimestamp = AccessControlHelper.WindowsDateTimeToUnixEpoch(DateTime.Now.AddMinutes(PTTBlockTimeout));
            await _archiver.SetClientInfo(new ContactArchivableInfo
            {
                Id = ContainerVM.IprsManagedContact.ID.ToString(),
                EndBlockPttTime = unixTimestamp.ToString()
            });
            // Unlike the wait in OpenKioskExe, this wait cannot be cancelled.
            await Task.Delay(TimeSpan.FromSeconds(2));
            PTTBlockTimeout = 0;
        }


        /// <summary>
        /// Works like BlockPttExe but for kiosk mode. Its two-second wait before clearing the input
        /// can be ended early by ShowKioskNewTimeoutValuePanelExe.
        /// </summary>
        async void OpenKioskExe()
        {
            IsKioskNewTimeoutValueShown = false;
            List<ThirdPartyTlvTypeValuePair> type = new List<ThirdPartyTlvTypeValuePair>
            {
                new ThirdPartyTlvTypeValuePair
                {
                    Type = ThirdPartyTlvDataType.OpenKiosk,
                    Value = (ushort) OpenKioskNewTimeout
                }
            };
            _ptx.SendThirdPartyRequest(ContainerVM.IprsManagedContact.ID, type.ToArray());
            this._lastChangeRequest = ThirdPartyTlvDataType.OpenKiosk;
            var unixTimestamp = AccessControlHelper.WindowsDateTimeToUnixEpoch(DateTime.Now.AddMinutes(OpenKioskNewTimeout));
            await _archiver.SetClientInfo(new ContactArchivableInfo
            {
                Id = ContainerVM.IprsManagedContact.ID.ToString(),
                EndOpenKioskTime = unixTimestamp.ToString()
            });
            // A new source is created on each call and replaces the field, so only the latest wait
            // can be cancelled.
            _cts = new CancellationTokenSource();
            try{
                await Task.Delay(TimeSpan.FromSeconds(2), _cts.Token);
            }
            catch (TaskCanceledException){}
            // Runs whether the delay finished or was cancelled, because the cancellation exception
            // is swallowed above.
            OpenKioskNewTimeout = 0;
        }

        /// <summary>
        /// Re-derives the flag from the full privilege set each time the event fires.
        /// </summary>
        void OnPrivilegesUpdated(DispatcherPrivilege privileges)
        {
            HasManageDeviceInfoPrivilege = privileges
                .HasFlag(DispatcherPrivilege.IsUnitTriggerManageContactInfoDevicePrivilege);
        }

        /// <summary>
        /// Sends one info request per iteration, each after waiting rate seconds. TakeSample(10,
        /// 1.5) issues ten requests about 1.5 seconds apart, roughly fifteen seconds in total. Zero
        /// or negative iterations send nothing.
        /// </summary>
        async Task TakeSample(int iterations,double rate)
        {
            int i = 0;
            while (i < iterations)
            {
                await Task.Delay(TimeSpan.FromSeconds(rate));
                RequestInfo.Execute();
                ++i;
            }
        }

        /// <summary>
        /// Picks a polling pattern from the last change command: one quick poll for PTT block,
        /// kiosk and volume, one delayed poll after a restart, and ten spaced polls for Wi-Fi.
        /// Types without a case, such as SignOut and SetExit, get no polling. The pending change is
        /// cleared only after the polling completes.
        /// </summary>
        async Task RequestUpdateAfterChangeRequest()
        {

            switch (_lastChangeRequest)
            {
                case ThirdPartyTlvDataType.BlockPTT:
                {
                    await TakeSample(1, 0.2);
                    break;
                }
                case ThirdPartyTlvDataType.OpenKiosk:
                {
                    await TakeSample(1, 0.2);
                    break;
                }
                case ThirdPartyTlvDataType.SpeakerVolume:
                {
                    await TakeSample(1, 0.5);
                    break;
                }
                case ThirdPartyTlvDataType.SetWifiState:
                {
                    await TakeSample(10, 1.5);
                    break;
                }
                case ThirdPartyTlvDataType.SetRestart:
                {
                    await TakeSample(1, 3.0);
                    break;
                }
                // When the last report says Bluetooth is on, one poll after 1.5 seconds is sent.
                // Otherwise ten polls are sent over about fifteen seconds.
                case ThirdPartyTlvDataType.SetBluetoothState:
                {
                    if (IsBluetoothOn)
                    {
                        await TakeSample(1, 1.5);
                    }
                    else
                    {
                        await TakeSample(10, 1.5);
                    }
                    break;
                }
            }
            // Cleared so that a later Ack with no new command does not repeat the same polling.
            _lastChangeRequest = ThirdPartyTlvDataType.ThirdPartyReserved;
        }

        /// <summary>
        /// Unsubscribing stops the event aggregator from calling these handlers after disposal.
        /// Pending delays and polling tasks are not cancelled here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            EventService.GetEvent<ThirdPartyForwarderPacketReceived>().Unsubscribe(OnThirdPartyDataForwarded);
            EventService.GetEvent<PrivilegesUpdated>().Unsubscribe(OnPrivilegesUpdated);
            base.Dispose(disposing);
        }
    }
}
