/*
 * Turns one 64-bit privilege mask into view-model values, all computed once in the constructor
 * from that mask alone. Single-bit options are tested with HasFlag against MobilePrivileges2 after
 * the mask is reinterpreted as that enum. Two- and three-bit fields between bit 19 and bit 45 are
 * isolated with a mask and a right shift, then cast to their enum types or, in one case, compared
 * with 1. Every editable value goes through a setter that raises OnPropertyChanged only on a real
 * change, while CarMode and SpeakerBoost are get-only. Nothing here stores the mask or encodes
 * edited values back into one.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;

namespace BusinessModules.ContactsModule.Objects
{
    /// <summary>
    /// Decodes the second 64-bit mobile privilege mask. Flags come from MobilePrivileges2, and
    /// multi-bit fields are read by masking and shifting. Most values have notifying setters, so
    /// they can be edited after decoding.
    /// </summary>
    public class MobilePrivilegeInfo2 : BaseViewModel
    {
        /// <summary>
        /// Backing fields for the enum values. All but _sendEmergencyAlert are filled from
        /// multi-bit fields of the mask; that one comes from a single flag.
        /// </summary>
        private DeviceSendEmergencyAlertPrivilege _sendEmergencyAlert;
        private DeviceSessionToRepeatPrivilege _sessionToRepeat;
        private DeviceManDownGraceTimePrivilege _manDownGraceTime;
        private DeviceImBroadcastPrivilege _imBroadcast;
        private DeviceFcmPrivilege _fcm;
        private DeviceJitterPrivilege _jitter;
        private DeviceManDownSensitivityPrivilege _manDownSensitivity;
        /// <summary>
        /// Backing fields for the boolean values. Each comes from one flag of the mask, except
        /// _loneWorkerCapability, which is read from a two-bit field.
        /// </summary>
        private bool _isAgc;
        private bool _isNoiseSuppression;
        private bool _disableIncomingEmergencySound;
        private bool _enableEditGroup;
        private bool _enableSecurityMicrophoneMonitoring;
        private bool _enableSecurityMicrophoneMonitoringOnPtt;
        private bool _enableSecurityMicrophoneUseSelectedApps;
        private bool _vibrateOnGroup;
        private bool _manDown;
        private bool _multimediaMessaging;
        private bool _foregroundOnAnyCall;
        private bool _disableAdhocEmergency;
        private bool _loneWorkerCapability;
        private bool _isCodecAuto;

        /// <summary>
        /// This value and CarMode are read-only and are fixed by the constructor.
        /// </summary>
        public SpeakerBoostCount SpeakerBoost { get; }
        /// <summary>
        /// The constructor sets only Mandatory or Optional here, but the setter accepts any member
        /// of the enum, so later edits can hold other values.
        /// </summary>
        public DeviceSendEmergencyAlertPrivilege SendEmergencyAlert
        {
            get => _sendEmergencyAlert;
            set
            {
                // Skipping equal values means a no-op assignment raises no PropertyChanged event.
                // In the constructor this also means a decoded value equal to the field's default
                // raises no event. The other setters follow the same pattern.
                if (_sendEmergencyAlert == value)
                {
                    return;
                }

                _sendEmergencyAlert = value;
                // The name comes from nameof, so it stays in step with the property if the
                // property is renamed.
                OnPropertyChanged(nameof(SendEmergencyAlert));
            }
        }

        /// <summary>
        /// Decoded from bits 38 to 40. An enum cast does not check its input, so any of the eight
        /// raw values lands here even if the enum names fewer members.
        /// </summary>
        public DeviceSessionToRepeatPrivilege SessionToRepeat
        {
            get => _sessionToRepeat;
            set
            {
                if (_sessionToRepeat == value)
                {
                    return;
                }

                _sessionToRepeat = value;
                OnPropertyChanged(nameof(SessionToRepeat));
            }
        }
        /// <summary>
        /// Decoded from bits 19 and 20 with the mask 0x180000. For example, a mask with only bit 20
        /// set gives 0x100000 &gt;&gt; 19 = 2.
        /// </summary>
        public DeviceManDownGraceTimePrivilege ManDownGraceTime
        {
            get => _manDownGraceTime;
            set
            {
                if (_manDownGraceTime == value)
                {
                    return;
                }

                _manDownGraceTime = value;
                OnPropertyChanged(nameof(ManDownGraceTime));
            }
        }
        /// <summary>
        /// Decoded from bits 21 and 22, giving a value from 0 to 3.
        /// </summary>
        public DeviceImBroadcastPrivilege ImBroadcast
        {
            get => _imBroadcast;
            set
            {
                if (_imBroadcast == value)
                {
                    return;
                }

                _imBroadcast = value;
                OnPropertyChanged(nameof(ImBroadcast));
            }
        }

        /// <summary>
        /// Decoded from bits 23 and 24, giving a value from 0 to 3.
        /// </summary>
        public DeviceFcmPrivilege Fcm
        {
            get => _fcm;
            set
            {
                if (_fcm == value)
                {
                    return;
                }

                _fcm = value;
                OnPropertyChanged(nameof(Fcm));
            }
        }
        
        /// <summary>
        /// Decoded from bits 25 and 26, giving a value from 0 to 3.
        /// </summary>
        public DeviceJitterPrivilege Jitter
        {
            get => _jitter;
            set
            {
                if (_jitter == value)
                {
                    return;
                }

                _jitter = value;
                OnPropertyChanged(nameof(Jitter));
            }
        }

        /// <summary>
        /// Decoded from bits 27 and 28, giving a value from 0 to 3.
        /// </summary>
        public DeviceManDownSensitivityPrivilege ManDownSensitivity
        {
            get => _manDownSensitivity;
            set
            {
                if (_manDownSensitivity == value)
                {
                    return;
                }

                _manDownSensitivity = value;
                OnPropertyChanged(nameof(ManDownSensitivity));
            }
        }

        /// <summary>
        /// Decoded from bits 29 and 30. With no setter it can only be assigned in the constructor,
        /// and it never raises PropertyChanged.
        /// </summary>
        public DeviceCarModePrivilege CarMode { get; }

        /// <summary>
        /// Set from the single IsAgc flag. Like the other boolean values, it can be changed after
        /// decoding without any effect on a mask.
        /// </summary>
        public bool IsAgc
        {
            get => _isAgc;
            set
            {
                if (_isAgc == value)
                {
                    return;
                }

                _isAgc = value;
                OnPropertyChanged(nameof(IsAgc));
            }
        }
        /// <summary>
        /// Set from the single IsNoiseSuppression flag, the last value the constructor assigns.
        /// </summary>
        public bool IsNoiseSuppression
        {
            get => _isNoiseSuppression;
            set
            {
                if (_isNoiseSuppression == value)
                {
                    return;
                }

                _isNoiseSuppression = value;
                OnPropertyChanged(nameof(IsNoiseSuppression));
            }
        }
        public bool DisableIncomingEmergencySound
        {
            get => _disableIncomingEmergencySound;
            set
            {
                if (_disableIncomingEmergencySound == value)
                {
                    return;
                }

                _disableIncomingEmergencySound = value;
                OnPropertyChanged(nameof(DisableIncomingEmergencySound));
            }
        }

        public bool EnableEditGroup
        {
            get => _enableEditGroup;
            set
            {
                if (_enableEditGroup == value)
                {
                    return;
                }

                _enableEditGroup = value;
                OnPropertyChanged(nameof(EnableEditGroup));
            }
        }
        public bool EnableSecurityMicrophoneMonitoring
        {
            get => _enableSecurityMicrophoneMonitoring;
            set
            {
                if (_enableSecurityMicrophoneMonitoring == value)
                {
                    return;
                }

                _enableSecurityMicrophoneMonitoring = value;
                OnPropertyChanged(nameof(EnableSecurityMicrophoneMonitoring));
            }
        }
        public bool EnableSecurityMicrophoneMonitoringOnPtt
        {
            get => _enableSecurityMicrophoneMonitoringOnPtt;
            set
            {
                if (_enableSecurityMicrophoneMonitoringOnPtt == value)
                {
                    return;
                }

                _enableSecurityMicrophoneMonitoringOnPtt = value;
                OnPropertyChanged(nameof(EnableSecurityMicrophoneMonitoringOnPtt));
            }
        }
        public bool EnableSecurityMicrophoneUseSelectedApps
        {
            get => _enableSecurityMicrophoneUseSelectedApps;
            set
            {
                if (_enableSecurityMicrophoneUseSelectedApps == value)
                {
                    return;
                }

                _enableSecurityMicrophoneUseSelectedApps = value;
                OnPropertyChanged(nameof(EnableSecurityMicrophoneUseSelectedApps));
            }
        }
        public bool VibrateOnGroup
        {
            get => _vibrateOnGroup;
            set
            {
                if (_vibrateOnGroup == value)
                {
                    return;
                }

                _vibrateOnGroup = value;
                OnPropertyChanged(nameof(VibrateOnGroup));
            }
        }

        /// <summary>
        /// Set from the ManDown flag alone. The grace time and sensitivity fields are decoded
        /// separately and are not cleared when this is false.
        /// </summary>
        public bool ManDown
        {
            get => _manDown;
            set
            {
                if (_manDown == value)
                {
                    return;
                }

                _manDown = value;
                OnPropertyChanged(nameof(ManDown));
            }
        }
        public bool MultimediaMessaging
        {
            get => _multimediaMessaging;
            set
            {
                if (_multimediaMessaging == value)
                {
                    return;
                }

                _multimediaMessaging = value;
                OnPropertyChanged(nameof(MultimediaMessaging));
            }
        }

        public bool ForegroundOnAnyCall
        {
            get => _foregroundOnAnyCall;
            set
            {
                if (_foregroundOnAnyCall == value)
                {
                    return;
                }

                _foregroundOnAnyCall = value;
                OnPropertyChanged(nameof(ForegroundOnAnyCall));
            }
        }

        public bool DisableAdhocEmergency
        {
            get => _disableAdhocEmergency;
            set
            {
                if (_disableAdhocEmergency == value)
                {
                    return;
                }

                _disableAdhocEmergency = value;
                OnPropertyChanged(nameof(DisableAdhocEmergency));
            }
        }

        /// <summary>
        /// The constructor sets this to true only when its two-bit field holds exactly 1, but the
        /// setter takes any bool without reference to that field.
        /// </summary>
        public bool LoneWorkerCapability
        {
            get => _loneWorkerCapability;
            set
            {
                if (_loneWorkerCapability == value)
                {
                    return;
                }

                _loneWorkerCapability = value;
                OnPropertyChanged(nameof(LoneWorkerCapability));
            }
        }

        /// <summary>
        /// Set from the CodecAuto flag, whose name differs from this property's name.
        /// </summary>
        public bool IsCodecAuto
        {
            get => _isCodecAuto;
            set
            {
                if (_isCodecAuto == value)
                {
                    return;
                }

                _isCodecAuto = value;
                OnPropertyChanged(nameof(IsCodecAuto));
            }
        }

        /// <summary>
        /// The (long) cast keeps the bit pattern, so masks with bit 63 set still decode correctly
        /// through the flags enum.
        /// </summary>
        public MobilePrivilegeInfo2(ulong bitMask)
        {
            // The single flag maps to Mandatory when set and to Optional when clear, so no third
            // state can come from the mask.
            SendEmergencyAlert = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.SendEmergencyAlert) ? DeviceSendEmergencyAlertPrivilege.Mandatory : DeviceSendEmergencyAlertPrivilege.Optional;
            // Each flag line recasts the mask and calls HasFlag, which is true only when every bit
            // of the named member is set in the mask. The assignments read only bitMask, so their
            // order affects nothing but the order of change notifications.
            DisableIncomingEmergencySound = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.DisableIncomingEmergencySound);
            EnableEditGroup = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.EnableEditGroup);
            EnableSecurityMicrophoneMonitoring = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.EnableSecurityMicrophoneMonitoring);
            EnableSecurityMicrophoneMonitoringOnPtt = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.EnableSecurityMicrophoneMonitoringOnPtt);
            EnableSecurityMicrophoneUseSelectedApps = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.EnableSecurityMicrophoneUseSelectedApps);
            VibrateOnGroup = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.VibrateOnGroup);
            ManDown = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.ManDown);
            MultimediaMessaging = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.MultimediaMessaging);
            ForegroundOnAnyCall = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.ForegroundOnAnyCall);
            DisableAdhocEmergency = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.DisableAdhocEmergency);
            // Masking before shifting keeps neighbouring fields out of the result. For example,
            // 0x380000 masked with 0x180000 leaves 0x180000, which shifted right by 19 gives 3.
            ManDownGraceTime = (DeviceManDownGraceTimePrivilege)((bitMask & 0x0000000000180000u) >> 19);
            // For example, a mask of 0x400000 gives 0x400000 >> 21 = 2.
            ImBroadcast = (DeviceImBroadcastPrivilege)((bitMask & 0x0000000000600000u) >> 21);
            // For example, a mask of 0x1000000 gives 0x1000000 >> 23 = 2.
            Fcm = (DeviceFcmPrivilege)((bitMask & 0x0000000001800000u) >> 23);
            Jitter = (DeviceJitterPrivilege)((bitMask & 0x0000000006000000u) >> 25);
            ManDownSensitivity = (DeviceManDownSensitivityPrivilege)((bitMask & 0x0000000018000000u) >> 27);
            // For example, a mask of 0x20000000 gives 0x20000000 >> 29 = 1. Assigning a get-only
            // auto-property is allowed here only because this is the constructor.
            CarMode = (DeviceCarModePrivilege)((bitMask & 0x0000000060000000u) >> 29);
            // Bits 35 and 36 give a value from 0 to 3. For example, 0x0000001000000000 gives 2.
            SpeakerBoost = (SpeakerBoostCount)((bitMask & 0x0000001800000000) >> 35);
            // Bits 38 to 40 give a value from 0 to 7. For example, 0x0000014000000000 gives 5.
            SessionToRepeat = (DeviceSessionToRepeatPrivilege)((bitMask & 0x000001C000000000) >> 38);
            // Bits 44 and 45 form a two-bit field, and only the value 1 counts as enabled. The
            // values 2 and 3 read as false.
            LoneWorkerCapability = ((bitMask & 0x0000300000000000u) >> 44) == 1;
            // These last three flags are tested the same way as the earlier ones. Their bit
            // positions are defined by MobilePrivileges2.
            IsCodecAuto = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.CodecAuto);
            IsAgc = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.IsAgc);
            IsNoiseSuppression = ((MobilePrivileges2)(long)bitMask).HasFlag(MobilePrivileges2.IsNoiseSuppression);
        }
    }
}
