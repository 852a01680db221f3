/*
 * Unpacks a single 64-bit privilege mask into one property per device privilege. Single-bit
 * privileges are tested with HasFlag on the MobilePrivileges1 enum. Multi-bit fields are cut out
 * with a mask and a right shift, then cast to their enum or number. Most results are fixed at
 * construction, but six properties have setters that raise change notification so the UI can edit
 * them afterwards.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;

namespace BusinessModules.ContactsModule.Objects
{
    public class MobilePrivilegeInfo1 : BaseViewModel
    {
        /// <summary>
        /// These backing fields serve the only properties with setters, so they are the only state
        /// that can change after the constructor runs.
        /// </summary>
        private DevicePresencePrivilege _presence;
        private AudioCodecPrivilege _audioCodec;
        private bool _muteEmergencyIncomingPttTone;
        private bool _emergencyModeRing;
        private DeviceEmergencyToneDurationPrivilege _emergencyToneDuration;
        private bool _enableEncryption;

        /// <summary>
        /// Everything is derived from bitMask in one pass, and nothing here reads the mask again
        /// later. Casting a raw field to an enum does not check that the value is a defined member,
        /// so undefined codes pass straight through.
        /// </summary>
        public MobilePrivilegeInfo1(ulong bitMask)
        {
            // The low two bits, 0 and 1, hold a value from 0 to 3. Example: a mask of 0xC2 gives
            // 2.
            LogOffAndExit = (DeviceLogOffAndExitPrivilege)(bitMask & 0x0000000000000003u);
            // HasFlag is true only when every bit of the named flag is set in the mask. The ulong
            // is first reinterpreted as long so it can be cast to the enum.
            PersonalGroup = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.PersonalGroup);
            AdhocGroup = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.AdhocGroup);
            RadioChannel = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.IPDispatch);
            // Bits 6 and 7 give a value from 0 to 3. Example: a mask of 0xC2 masks to 0xC0, and
            // shifting by 6 gives 3.
            Presence = (DevicePresencePrivilege)((bitMask & 0x00000000000000C0u) >> 6);
            // Bits 10 and 11 give 0 to 3, and bits 12 to 14 on the next line give 0 to 7.
            PttGsmPriority = (DevicePttGsmPriorityPrivlege)((bitMask & 0x0000000000000C00u) >> 10);
            IMCapability = (DeviceIMCapabilityPrivilege)((bitMask & 0x0000000000007000u) >> 12);
            Location = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.Location);
            // This is a two-bit field compared with 1, so only the pattern 01 in bits 16 and 17
            // counts as true. Example: 0x10000 is true, but 0x30000 yields 3 and is false.
            SoftPttButton = ((bitMask & 0x0000000000030000u) >> 16) == 1;
            OneToOneCall = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.GSM);
            CallAlert = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.CallAlert);
            EnableSos = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.EmergencyAlert);
            VibrateOnCall = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.Vibrate);
            MoreAccurteLocation = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.MoreAccurteLocation);
            ForgroundInSession = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.ForgroundInSession);
            PttToneOnConnect = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.PttToneOnConnect);
            PttToneOnTransmit = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.PttToneOnTransmit);
            PttToneOnRecieve = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.PttToneOnRecieve);
            PlayToneJoin = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.PlayToneJoin);
            // Bits 32 and 33 give a value from 0 to 3.
            MaxPrivateGroupSize = (DeviceMaxPrivateGroupSizePrivilege)((bitMask & 0x0000000300000000u) >> 32);
            AlwaysOnTop = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.AlwaysOnTop);
            // Bits 38 to 41 give a four-bit priority from 0 to 15. Example: a mask of
            // 0x14000000000 masks to itself, and shifting by 38 gives 5.
            UserPriority = (byte)((bitMask & 0x000003C000000000u) >> 38);
            AddressBookManage = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.AddressBookManage);
            SpeakerTurnOnOff = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.SpeakerTurnOnOff);
            // Bits 44 to 46 give a value from 0 to 7.
            BroadcastCapability = (DeviceBroadcastPrivilege)((bitMask & 0x0000700000000000u) >> 44);
            // Bits 47 to 49 give a value from 0 to 7.
            HardPttButton = (DeviceHardPttButtonPrivilege)((bitMask & 0x0003800000000000uL) >> 47);
            AutoRecovery = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.AutoRecovery);
            ActivateDebugLog = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.ActivateDebugLog);
            QuickDialIsDefault = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.QuickDialIsDefault);
            PlayToneInDisconnection = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.PlayToneInDisconnection);
            EnableEncryption = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.EnableEncryption);
            MultiChannal = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.MultiChannel);
            Recording = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.Recording);
            MuteEmergencyIncomingPttTone = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.MuteEmergencyIncomingPttTone);
            EmergencyModeRing = ((MobilePrivileges1)(long)bitMask).HasFlag(MobilePrivileges1.EmergencyModeRing);
            // Bits 35 to 37 give a value from 0 to 7. Unlike the fields above, this goes through
            // the AudioCodec setter, so it passes the change check.
            AudioCodec = (AudioCodecPrivilege)((bitMask & 0x0000003800000000u) >> 35);
        }

        /// <summary>
        /// Get-only properties are fixed once the constructor finishes, and changing them means
        /// building a new instance from a new mask.
        /// </summary>
        public DeviceLogOffAndExitPrivilege LogOffAndExit { get; }
        public bool PersonalGroup { get; }
        public bool AdhocGroup { get; }
        public bool RadioChannel { get; }
        /// <summary>
        /// The setter raises PropertyChanged only when the value actually differs, so assigning the
        /// current value is a no-op. The other settable properties follow the same pattern.
        /// </summary>
        public DevicePresencePrivilege Presence
        {
            get => _presence;
            set
            {
                if (_presence == value)
                {
                    return;
                }

                _presence = value;
                OnPropertyChanged(nameof(Presence));
            }
        }
        public DevicePttGsmPriorityPrivlege PttGsmPriority { get; }
        public DeviceIMCapabilityPrivilege IMCapability { get; }
        public AudioCodecPrivilege AudioCodec
        {
            get => _audioCodec;
            set
            {
                if (_audioCodec == value)
                {
                    return;
                }

                _audioCodec = value;
                OnPropertyChanged(nameof(AudioCodec));
            }
        }
        public bool Location { get; }
        public bool SoftPttButton { get; }
        public bool OneToOneCall { get; }
        public bool CallAlert { get; }
        public bool EnableSos { get; }
        public bool VibrateOnCall { get; }
        public bool MoreAccurteLocation { get; }
        public bool ForgroundInSession { get; }
        public bool PttToneOnConnect { get; }
        public bool PttToneOnTransmit { get; }
        public bool PttToneOnRecieve { get; }
        public bool PlayToneJoin { get; }
        public DeviceMaxPrivateGroupSizePrivilege MaxPrivateGroupSize { get; }
        public bool AlwaysOnTop { get; }
        public byte UserPriority { get; }
        public bool AddressBookManage { get; }
        public bool SpeakerTurnOnOff { get; }
        public DeviceBroadcastPrivilege BroadcastCapability { get; }
        public DeviceHardPttButtonPrivilege HardPttButton { get; }
        public bool AutoRecovery { get; }
        public bool ActivateDebugLog { get; }
        public bool QuickDialIsDefault { get; }
        public bool PlayToneInDisconnection { get; }
        public bool MultiChannal { get; }
        public bool Recording { get; }

        public bool MuteEmergencyIncomingPttTone
        {
            get => _muteEmergencyIncomingPttTone;
            set
            {
                if (_muteEmergencyIncomingPttTone == value)
                {
                    return;
                }

                _muteEmergencyIncomingPttTone = value;
                OnPropertyChanged(nameof(MuteEmergencyIncomingPttTone));
            }
        }

        public bool EmergencyModeRing
        {
            get => _emergencyModeRing;
            set
            {
                if (_emergencyModeRing == value)
                {
                    return;
                }

                _emergencyModeRing = value;
                OnPropertyChanged(nameof(EmergencyModeRing));
            }
        }

        /// <summary>
        /// This is not decoded from the mask, so it holds the enum's default until it is assigned.
        /// </summary>
        public DeviceEmergencyToneDurationPrivilege EmergencyToneDuration
        {
            get => _emergencyToneDuration;
            set
            {
                if (_emergencyToneDuration == value)
                {
                    return;
                }

                _emergencyToneDuration = value;
                OnPropertyChanged(nameof(EmergencyToneDuration));
            }
        }

        /// <summary>
        /// The constructor's HasFlag result comes in through this setter. Later changes are not
        /// written back into any mask.
        /// </summary>
        public bool EnableEncryption
        {
            get => _enableEncryption;
            set
            {
                if (_enableEncryption == value)
                {
                    return;
                }

                _enableEncryption = value;
                OnPropertyChanged(nameof(EnableEncryption));
            }
        }
    }
}
