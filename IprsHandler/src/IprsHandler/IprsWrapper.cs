/*
 * Declares the managed side of a binding to the native library iprs.dll: the P/Invoke entry
 * points, the table of native function pointers, the interface that wraps calls into the engine,
 * the callback interface the engine reports to, and the enums and structs passed across.
 * DllStartup takes a RemoteUiRaw table and its size and writes out a client handle. DllGetCore
 * turns that handle into a pointer to an IIprsCoreRaw table, DllShutdown releases the handle, and
 * DllFree releases native memory by pointer. Many enums give several names to one value, so
 * numbering depends on declaration order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Threading.Tasks;

namespace IprsHandler {
    /// <summary>
    /// Bundles one server's address and ports. Once SetServerAddress has run, the struct owns the
    /// unmanaged buffer in address.szName. Copies of a struct share that pointer, so Dispose should
    /// run on only one copy, and no copy should be read after it.
    /// </summary>
    public struct ServerInfo : IDisposable {
        /// <summary>
        /// address.szName stays IntPtr.Zero until SetServerAddress fills it, so a default
        /// ServerInfo hands a null name pointer across.
        /// </summary>
        public HostAddress address;
        /// <summary>
        /// The three ports are UInt16, which limits each to 0–65535. The struct has no default
        /// value for them beyond zero.
        /// </summary>
        public UInt16 controlPort;
        public UInt16 audioPort;
        public UInt16 preRegPort;
        public UInt64 id;

        /// <summary>
        /// Builds a null-terminated UTF-8 copy of url in unmanaged memory and sizes it in bytes,
        /// not chars. For "abc" it allocates 4 bytes, copies 3 and writes 0 at offset 3. For "é",
        /// which is 2 UTF-8 bytes, it allocates 3. A null url throws in GetBytes before anything is
        /// allocated. A second call on the same struct overwrites szName without freeing the
        /// earlier buffer.
        /// </summary>
        public void SetServerAddress(string url) {
            // Convert the string to a byte array using UTF-8 encoding
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(url);

            // Allocate unmanaged memory for the byte array
            IntPtr unmanagedPointer = Marshal.AllocHGlobal(strBytes.Length + 1); // +1 for null terminator

            // Copy the byte array to the unmanaged memory
            Marshal.Copy(strBytes, 0, unmanagedPointer, strBytes.Length);

            // Write a null terminator value to the unmanaged memory
            Marshal.WriteByte(unmanagedPointer + strBytes.Length, 0);

            // Update the field
            this.address.szName = unmanagedPointer;
            // Sets every bit of ipAddress (0xFFFFFFFF) alongside the name, replacing any numeric
            // address set before.
            this.address.ipAddress = UInt32.MaxValue;
        }

        /// <summary>
        /// Releases the buffer from SetServerAddress. Marshal.FreeHGlobal does nothing for
        /// IntPtr.Zero, so disposing a ServerInfo whose name was never set is harmless. Dispose
        /// does not reset szName, so a second Dispose on the same copy frees the same pointer
        /// again.
        /// </summary>
        public void Dispose() {
            Marshal.FreeHGlobal(address.szName);
        }
    }

    /// <summary>
    /// Pairs a dialog's numeric id with its TextDialogType. Both fields are public and have no
    /// validation, so any combination can be built.
    /// </summary>
    public struct TextDialogId {
        public UInt64 m_ID;
        public TextDialogType m_Type;

        /// <summary>
        /// Produces text of the form "id=42,type=" followed by the enum member's name. The type
        /// prints as its number when the value has no named member.
        /// </summary>
        public override string ToString() {
            return string.Format("id={0},type={1}", m_ID, m_Type.ToString());
        }
    }

    /// <summary>
    /// Byte-backed so it fits a single byte across the native boundary. Several names share one
    /// value: DEFAULT and DRIVER are both 1, and SPEAKER, Speaker and EXTERNAL_SPEAKER are all 3.
    /// ToString on a shared value returns one of its names, and .NET does not promise which.
    /// </summary>
    public enum AudioOutputDevice : byte {
        CURRENT = 0,
        /// <summary>
        /// C# allows a member to refer to one declared later, so DEFAULT takes DRIVER's explicit 1
        /// even though DRIVER appears further down.
        /// </summary>
        DEFAULT = DRIVER,
        HEADSET = 2,
        SPEAKER = EXTERNAL_SPEAKER,
        HANDS_FREE = 4,
        BLUETOOTH = 5,
        PASSENGERS = 6,
        DRIVER = 1,
        EXTERNAL_SPEAKER = 3,
        Speaker = EXTERNAL_SPEAKER,
    }


    /// <summary>
    /// GROUP and CAB_GROUP_TYPE_FROM_CONTROLLER are both 1, and CAB_GROUP_TYPE_DIVERT_REMOTE is 2
    /// like CURRENT_CALL. A switch over this enum cannot have separate cases for an alias and its
    /// target.
    /// </summary>
    public enum CABGroupType {
        UNDEFINED = 0,
        NORMAL = 1,
        GROUP = NORMAL,
        CAB_GROUP_TYPE_FROM_CONTROLLER = NORMAL,
        CURRENT_CALL = 2,
        CAB_GROUP_TYPE_DIVERT_REMOTE = CURRENT_CALL,
        SELECTED_CONTACTS = 3
    }

    /// <summary>
    /// Values are positional. Each alias repeats the value of the name above it, and the next new
    /// name continues from there: EndedUnknownReason and Unknown are 0, EndedNormally and Normal
    /// are 1, and so on up to EndedPeerLoggedOut at 13. Inserting or reordering a non-alias name
    /// renumbers every name after it.
    /// </summary>
    public enum CallEndReason {
        EndedUnknownReason,
        Unknown = EndedUnknownReason,
        EndedNormally,
        Normal = EndedNormally,
        EndedIdleTimeout,
        TimeOut = EndedIdleTimeout,
        EndedOriginationAborted,
        AbortOutgoingPrivateCall = EndedOriginationAborted,
        InterruptedByOutgoingCall,
        OutgoingPrivateCallLost = InterruptedByOutgoingCall,
        InterruptedByIncomingCall,
        IncomingPrivateCallLost = InterruptedByIncomingCall,
        InterruptedByIncomingVoiceCall,
        InterruptedSendVoiceOfPrivateCallRequest = InterruptedByIncomingVoiceCall,
        EndedUserUnavailable,
        UserUnavailable = EndedUserUnavailable,
        EndedGroupUnavailable,
        GroupUnavailableForPrivate = EndedGroupUnavailable,
        TerminatedNoPermission,
        Terminated = TerminatedNoPermission,
        TerminatedNoCredit,
        TerminateNoCredit = TerminatedNoCredit,
        TerminatedByServer,
        TerminateServerPermittedForOtherReasons = TerminatedByServer,
        EndedPeerSwitchedCall,
        SwitchCall1 = EndedPeerSwitchedCall,
        EndedPeerLoggedOut,
        PeerLoggedOut = EndedPeerLoggedOut,
        /// <summary>
        /// CallChatroomRejoin falls out at 14, so the explicit 15 below just continues the run. A
        /// new name added above this point would push CallChatroomRejoin to 15, the same value as
        /// TerminateAbort.
        /// </summary>
        CallChatroomRejoin,
        TerminateAbort = 15
    }

    /// <summary>
    /// Implicit numbering runs UNKNOWN_REASON 0 through NO_PERMISSION_SOS_BETWEEN_DISPATCHERS 11,
    /// with each alias sharing the value of the line above it. GroupDeleted is therefore 10, the
    /// same as NO_VOCODER.
    /// </summary>
    public enum CallFailReason {
        UNKNOWN_REASON,
        ORIGINATION_ABORTED,
        INVALID_NUMBER,
        InvalidNumber = INVALID_NUMBER,
        OWN_NUMBER,
        NO_DEFAULT_CHATROOM,
        NO_PERMISSION,
        NoPermmission = NO_PERMISSION,
        NO_CREDIT,
        NoCredit = NO_CREDIT,
        USER_UNAVAILABLE,
        PrivateIsUnavailable = USER_UNAVAILABLE,
        GROUP_UNAVAILABLE,
        ConferenceIsUnavailable = GROUP_UNAVAILABLE,
        SERVER_CONFIG,
        NoSettingsInMuConfig = SERVER_CONFIG,
        NO_VOCODER,
        GroupDeleted = NO_VOCODER,
        NO_PERMISSION_SOS_BETWEEN_DISPATCHERS,
        NoPermissionToSosBetweenDispatchers = NO_PERMISSION_SOS_BETWEEN_DISPATCHERS,
        /// <summary>
        /// The explicit 12 and 13 sit right after the implicit 11, so the whole range 0–13 has no
        /// gaps.
        /// </summary>
        InvalidMuConfig = 12,
        InvalidPriority = 13
    }

    /// <summary>
    /// Every value is explicit, so reordering lines does not change numbers. The values 12–16 have
    /// no name, which leaves INSTALL_SUCCESSFULLY at 17 and INSTALL_ABORT at 18.
    /// </summary>
    public enum CallLogRecordType {
        UNDEFINED = 0,
        None = UNDEFINED,
        INCOMING_CALL = 1,
        IncomingCall = INCOMING_CALL,
        CallRequestEvent = INCOMING_CALL,
        MISSED_CALL = 2,
        MissedCallEvent = MISSED_CALL,
        OUTGOING_CALL = 3,
        INCOMING_ALERT = 4,
        IncomingAlert = INCOMING_ALERT,
        Alert = INCOMING_ALERT,
        OUTGOING_ALERT = 5,
        DEVICE_OVERHEAT_BY_CPU_ALERT = 6,
        DeviceOverHeat_Cpu = DEVICE_OVERHEAT_BY_CPU_ALERT,
        DEVICE_OVERHEAT_BY_BATTERY_ALERT = 7,
        DeviceOverHeat_Battery = DEVICE_OVERHEAT_BY_BATTERY_ALERT,
        INTERCEPTION_START = 8,
        SosEventStart = INTERCEPTION_START,
        INTERCEPTION_END = 9,
        SosEventEnd = INTERCEPTION_END,
        PERMISSION_LOST = 10,
        Sos_OutPermissionEvent = PERMISSION_LOST,
        PERMISSION_FIXED = 11,
        Sos_InPermissionEvent = PERMISSION_FIXED,
        INSTALL_SUCCESSFULLY = 17,
        InstallationLogSuccess = INSTALL_SUCCESSFULLY,
        INSTALL_ABORT = 18,
        InstallationLogFailure = INSTALL_ABORT,
        // Console-side request-to-talk rows with no call log number of their own.
        BusyCallEvent = 19,
        CancelCall = 20,
        CallOperatorUnavailable = 21,
        RttReceived = 22,
        SosNotifyEmergency = 23,
        IIRGroupCall = 24,
        IIRPrivateCall = 25,
        SosInviteToRttEnded = 26,
        SosInviteToRttProgress = 27,
        SosCatalog = 28
    }

    /// <summary>
    /// Sequential layout with CharSet.Unicode tells the marshaller to lay the fields out in
    /// declaration order and to marshal m_name as UTF-16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CallRecordNumber {
        public SessionType m_type;
        public UInt64 m_id;
        /// <summary>
        /// ByValTStr with SizeConst 21 embeds a fixed block of 21 UTF-16 chars in the struct. The
        /// marshaller keeps room for the terminator, so at most 20 characters of m_name cross the
        /// boundary and longer names are cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String m_name;
        /// <summary>
        /// A single byte, so the count ranges from 0 to 255.
        /// </summary>
        public Byte m_num_calls;
    }

    /// <summary>
    /// Each distinct service is one bit of a 16-bit mask, from bit 0 (PUSH_TO_TALK = 0x0001) to bit
    /// 15 (SESSION_MASK_2 = 0x8000). FIRST and LAST name the two ends of that range.
    /// </summary>
    [Flags]
    public enum ClientServices : ushort {
        UNDEFINED = 0,
        FIRST = PUSH_TO_TALK,
        PUSH_TO_TALK = (1 << 0),
        PTT = PUSH_TO_TALK,
        PUSH_TO_VIDEO = (1 << 1),
        PUSH_TO_EMAIL = (1 << 2),
        NOKIA = (1 << 3),
        MOTOROLA = (1 << 4),
        DMR = MOTOROLA,
        TEXT_MESSAGES = (1 << 5),
        IM = TEXT_MESSAGES,
        GPS = (1 << 6),
        /// <summary>
        /// PFLSendTalkgroup, PFLData and PFLTrigger are all the GPS bit 0x40. Testing or clearing
        /// any one of them acts on all four.
        /// </summary>
        PFLSendTalkgroup = GPS,
        PFLData = GPS,
        PFLTrigger = GPS,
        SOS = (1 << 7),
        SERVICES_NEGOTIATION = (1 << 8),
        DISPATCHER = (1 << 9),
        RemoteOperations = DISPATCHER,
        Audio48 = (1 << 10),
        SOS_HANDLER = (1 << 11),
        WavePlayCallback = (1 << 12),
        AdHocGroups = (1 << 13),
        SESSION_MASK_1 = (1 << 14),
        SESSION_MASK_2 = (1 << 15),
        LAST = SESSION_MASK_2,
        /// <summary>
        /// Combines bits 0–9, 11, 14 and 15, which gives 0xCBFF. Audio48 (bit 10), WavePlayCallback
        /// (bit 12) and AdHocGroups (bit 13) are left out.
        /// </summary>
        PUSH_TO_CONTENT = PUSH_TO_TALK | PUSH_TO_VIDEO | PUSH_TO_EMAIL | NOKIA | MOTOROLA | TEXT_MESSAGES | GPS | SOS | SERVICES_NEGOTIATION | DISPATCHER | SOS_HANDLER | SESSION_MASK_1 | SESSION_MASK_2
    }

    /// <summary>
    /// Numbered 0 to 3 in declaration order, from FORGET_ME up to LOG_IN_AUTOMATIC. Reordering
    /// changes the value that SetLogInAutomationLevel hands across.
    /// </summary>
    public enum CoreAutoLogInLevel {
        FORGET_ME,
        REMEMBER_USER_NAME,
        REMEMBER_PASSWORD,
        LOG_IN_AUTOMATIC
    }

    /// <summary>
    /// Public result type of SignIn. CORE_INIT_ERR_NO_ERR shares 0 with OK, so INTERNAL is still 1
    /// and CIE_DEVICE_ID_PROBLEM is 13.
    /// </summary>
    public enum CoreInitError {
        OK,
        CORE_INIT_ERR_NO_ERR = OK,
        INTERNAL,
        INVALID_INST,
        ALREADY_INIT,
        NOT_INIT,
        ALREADY_STARTED,
        OSAL,
        INVALID_CMD_LINE,
        INVALID_USER_ID,
        INVALID_USER_PASSWORD,
        INVALID_VOCODER,
        INVALID_SERVER_ADDRESS,
        INVALID_RECORD_LENGTH,
        CIE_DEVICE_ID_PROBLEM
    }
    /// <summary>
    /// Internal twin of CoreInitError returned by DllStartup, with the same names in the same
    /// order, 0 to 13. A cast between the two maps name to name only while both lists keep that
    /// order.
    /// </summary>
    enum CoreInitErrors {
        OK,
        INTERNAL,
        INVALID_INST,
        ALREADY_INIT,
        NOT_INIT,
        ALREADY_STARTED,
        OSAL,
        INVALID_CMD_LINE,
        INVALID_USER_ID,
        INVALID_USER_PASSWORD,
        INVALID_VOCODER,
        INVALID_SERVER_ADDRESS,
        INVALID_RECORD_LENGTH,
        CIE_DEVICE_ID_PROBLEM
    }

    /// <summary>
    /// Runs continuously from None at 0 to PasswordExpired at 16, with the DR_ aliases sharing
    /// values. The explicit 17 on the last name is the next value in sequence.
    /// </summary>
    public enum DenialReason {
        None,
        WrongVersion,
        Unrecognized,
        DR_BAD_USER_ID = Unrecognized,
        UnknownNetwork,
        OutOfSync,
        InvalidParams,
        TransientAuthError,
        AuthError,
        DR_BAD_PASSWORD = AuthError,
        CreditError,
        ServerError,
        NatAddress,
        Redirection,
        NoLicense,
        WrongIMSI,
        ServerMaintenance,
        PasswordLocked,
        DR_BLOCKED_USER = PasswordLocked,
        PasswordExpired,
        DR_BAD_PASSWORD_EXPIRED = PasswordExpired,
        DR_LOGIN_FROM_BAD_IP_START = 17
    }

    /// <summary>
    /// A 64-bit mask. Most names are single bits, but some groups of adjacent bits form small
    /// numeric fields rather than independent flags: Codec at bits 13–14, Recording at 46–47,
    /// MaxStickyPTTDuration at 48–49, RemoteCam at 50–51, RadioSessions at 56–59 and FencesLimit at
    /// 60–63.
    /// </summary>
    [Flags]
    public enum DispatcherPrivilege : ulong {
        LicenseView = (1L << 0),
        DispatcherPrivilegeLicenseAllows = LicenseView,
        LicenseModify = (1L << 1),
        ContactListView = (1L << 2),
        ContactListModify = (1L << 3),
        BitSavedForPriorityA = (1L << 4),
        BitSavedForPriorityB = (1L << 5),
        BitSavedForPriorityC = (1L << 6),
        BitSavedForPriorityD = (1L << 7),
        BroadcastOrganization = (1L << 8),
        GroupTablePermissionOrgBroadcast = BroadcastOrganization,
        BroadcastGroups = (1L << 9),
        GroupTablePermissionGroupsBroadcast = BroadcastGroups,
        BroadcastTotal = (1L << 10),
        LoneworkerCapability = (1L << 11),
        LoneWorker = LoneworkerCapability,
        Branding = (1L << 12),
        CodecA = (1L << 13),
        CodecB = (1L << 14),
        /// <summary>
        /// A two-bit field. Its number is (privilege &amp; Codec) &gt;&gt; 13, so with only CodecB
        /// set the field reads 2.
        /// </summary>
        Codec = (CodecA | CodecB),
        AmbientListening = (1L << 15),
        B02OForceAmbientListening = AmbientListening,
        ShowMap = (1L << 16),
        /// <summary>
        /// This GPS is bit 16 of the privilege mask, not the GPS bit 0x40 of ClientServices. Names
        /// alone do not tell the two enums apart.
        /// </summary>
        GPS = ShowMap,
        MapModule = ShowMap,
        map_basic_map = ShowMap,
        Spare5 = (1L << 17),
        IsAdmin = (1L << 18),
        Admin = IsAdmin,
        BlockUsersPTT = (1L << 19),
        DeviceInfo = (1L << 20),
        DeviceInfoRead = DeviceInfo,
        IsUnitTriggerManageContactInfoDevicePrivilege = DeviceInfo,
        DisableModifySettings = (1L << 21),
        CustomizeGui = DisableModifySettings,
        RadioSessionAdd16MoreA = (1L << 22),
        AccessEncryption = RadioSessionAdd16MoreA,
        RadioSessionAdd16MoreB = (1L << 23),
        OrganizationDispatcherSplitCalls = RadioSessionAdd16MoreB,
        RadioSessionAdd16MoreC = (1L << 24),
        DispatcherPrivilegeLicenseRadioReceive = RadioSessionAdd16MoreC,
        CanWfm = (1L << 25),
        WatchForMe = CanWfm,
        IdleTime = (1L << 26),
        chat_wfm_attendance_alarm_deactivation = IdleTime,
        WFMUsersOnlyFromContactlist = (1L << 27),
        B27ShowWatchForMeContactlistOnly = WFMUsersOnlyFromContactlist,
        LWUsersOnlyFromContactlist = (1L << 28),
        DispatcherPrivilegeAssignPortableIntoDivisionOnAssignment = LWUsersOnlyFromContactlist,
        ReserveForMdc2000Topic22 = (1L << 29),
        ReserveForMdc2000Topic23 = (1L << 30),
        ReserveForMdc2000Topic24 = (1L << 31),
        ReserveForMdc2000Topic25 = (1L << 32),
        ReserveForMdc2000Topic26 = (1L << 33),
        ReserveForMdc2000Topic27 = (1L << 34),
        ReserveForMdc2000Topic28 = (1L << 35),
        ReserveForMdc2000Topic29 = (1L << 36),
        ReserveForMdc2000Topic30 = (1L << 37),
        ReserveForMdc2000Topic31 = (1L << 38),
        ReserveForMdc2000Topic32 = (1L << 39),
        ReserveForMdc2000Topic33 = (1L << 40),
        ReserveForMdc2000Topic34 = (1L << 41),
        ReserveForMdc2000Topic35 = (1L << 42),
        ReserveForMdc2000Topic36 = (1L << 43),
        ReserveForMdc2000Topic37 = (1L << 44),
        ReserveForMdc2000Topic38 = (1L << 45),
        RecordingA = (1L << 46),
        RecordingB = (1L << 47),
        /// <summary>
        /// Recording's field reads (privilege &amp; Recording) &gt;&gt; 46, giving 0–3. With both
        /// RecordingA and RecordingB set it reads 3.
        /// </summary>
        Recording = (RecordingA | RecordingB),
        B15RecordSecurityMask = Recording,
        MaxStickyPTTDurationA = (1L << 48),
        MaxStickyPTTDurationB = (1L << 49),
        MaxStickyPTTDuration = (MaxStickyPTTDurationA | MaxStickyPTTDurationB),
        DispatcherPrivilegeLicenseAttachHoldTimeMask = MaxStickyPTTDuration,
        RemoteCamA = (1L << 50),
        RemoteCamB = (1L << 51),
        RemoteCam = (RemoteCamA | RemoteCamB),
        ReserveForMdc2000Topic42A = (1L << 52),
        ReserveForMdc2000Topic42B = (1L << 53),
        ReserveForMdc2000Topic43A = (1L << 54),
        ReserveForMdc2000Topic43B = (1L << 55),
        RadioSessionsA = (1L << 56),
        RadioSessionsB = (1L << 57),
        RadioSessionsC = (1L << 58),
        RadioSessionsD = (1L << 59),
        /// <summary>
        /// A four-bit field whose value is (privilege &amp; RadioSessions) &gt;&gt; 56, from 0 to
        /// 15.
        /// </summary>
        RadioSessions = (RadioSessionsA | RadioSessionsB | RadioSessionsC | RadioSessionsD),
        DispatcherPrivilegeLicenseRadioSessionLimits = RadioSessions,
        FencesLimitA = (1L << 60),
        FencesLimitB = (1L << 61),
        FencesLimitC = (1L << 62),
        /// <summary>
        /// 1L &lt;&lt; 63 would be a negative long, and a negative constant cannot be converted to
        /// this ulong enum. The top bit therefore uses 1UL.
        /// </summary>
        FencesLimitD = (1UL << 63),
        /// <summary>
        /// A four-bit field, (privilege &amp; FencesLimit) &gt;&gt; 60, from 0 to 15. Shifting a
        /// ulong right fills with zeros, so bit 63 gives no sign extension.
        /// </summary>
        FencesLimit = (FencesLimitA | FencesLimitB | FencesLimitC | FencesLimitD),
        DispatcherPrivilegeLicenseFencesLimits = FencesLimit
    }

    /// <summary>
    /// Implicit values run from NONE at 0 to CLEARED at 6.
    /// </summary>
    public enum ESosAction {
        NONE,
        SET,
        CANCEL,
        EXTEND,
        RECEIVED,
        APPROVED,
        CLEARED,
        /// <summary>
        /// LAST aliases CLEARED (6), so it marks the top of the range for loops or bounds checks.
        /// </summary>
        LAST = CLEARED
    }

    /// <summary>
    /// Byte-backed, and every value fits in 0–127. FIRST refers forward to POSITIONING_METHOD's
    /// explicit 1, so implicit numbering runs LONGITUDE 2 through CELL_ID 20.
    /// </summary>
    public enum GpsDataType : byte {
        NONE,
        FIRST = POSITIONING_METHOD,
        POSITIONING_METHOD = 1,
        LONGITUDE,
        LATITUDE,
        HORIZ_ACCURACY,
        ALTITUDE,
        ALTITUDE_ACCURACY,
        AGE,
        HEADING,
        HEADING_ACCURACY,
        COURSE,
        COURSE_ACCURACY,
        VELOCITY,
        HORIZONTAL_VELOCITY,
        VERTICAL_VELOCITY,
        VELOCITY_ACCURACY,
        TIMESTAMP,
        MCC,
        MNC,
        LAC,
        CELL_ID,
        /// <summary>
        /// The values 21 and 22 have no name, and NET_ENABLE_ON_DEVICE through SATELLITE_AVG_SNR
        /// continue at 24–27.
        /// </summary>
        ENABLE_ON_DEVICE = 23,
        NET_ENABLE_ON_DEVICE,
        NUM_OF_SATELLITE,
        NUM_OF_SATELLITE_IN_USE,
        SATELLITE_AVG_SNR,
        /// <summary>
        /// MAX_DATA_TYPE is 63 and LAST_DATA is 127. Both sit above every named data item, and no
        /// name lies between 28 and 62.
        /// </summary>
        MAX_DATA_TYPE = 0x3F,
        LAST_DATA = 0x7F
    }

    /// <summary>
    /// OK is 0 and the codes rise by one up to 7. The explicit 7 on the last name is the value it
    /// would have taken anyway.
    /// </summary>
    public enum GpsResponseCode : int {
        OK,
        USER_NOT_FOUND,
        USER_OFFLINE,
        NO_GPS_CAPABILITY,
        /// <summary>
        /// NO_GPS_DATA shares 3 with NO_GPS_CAPABILITY, so INVALID_REQUEST is still 4.
        /// </summary>
        NO_GPS_DATA = NO_GPS_CAPABILITY,
        INVALID_REQUEST,
        GPS_RESPONSE_CODE_USER_HAS_NO_LICENSE,
        GPS_RESPONSE_CODE_SERVER_NOT_SUPPORT,
        NO_PERMISSION_RECEIVER_NOT_SHARING = 7
    }

    /// <summary>
    /// Unavailable, DYNAMIC_GROUP_NOT_ACTIVE and Closed are all 1. Available is 2, Active 3, and
    /// CurrentCall and GroupCallInProgressInClear are both 4.
    /// </summary>
    public enum GroupState {
        Undefined,
        Unavailable,
        DYNAMIC_GROUP_NOT_ACTIVE = Unavailable,
        Closed = Unavailable,
        Available,
        Active,
        CurrentCall,
        GroupCallInProgressInClear = CurrentCall
    }

    /// <summary>
    /// Every primary value is explicit, 0 to 6, and each alias points back at one of them.
    /// Reordering lines therefore changes nothing.
    /// </summary>
    public enum GroupType {
        Undefined = 0,
        Conference = 1,
        GRT_GROUP = Conference,
        GroupConferenceType = Conference,
        Chatroom = 2,
        GRT_FUNCTIONAL_GROUP = Chatroom,
        Talk = Chatroom,
        GroupTypeNormal = Chatroom,
        Static = Chatroom,
        Personal = 3,
        GRT_DYNAMIC_GROUP = Personal,
        PGroup = Personal,
        Dynamic = Personal,
        Contactlist = 4,
        OclGroup = Contactlist,
        GroupTypeOclCb = Contactlist,
        ContactGroup = Contactlist,
        Ocl = Contactlist,
        BroadcastOrg = 5,
        TotalBroadcast = BroadcastOrg,
        BroadcastGroups = 6,
        GroupsBroadcast = BroadcastGroups,
        GRT_BCALL = BroadcastGroups
    }

    /// <summary>
    /// SndNumSounds counts the engine's sounds, so add new engine sounds just before it; the names
    /// after it are console-only sounds with numbers of their own.
    /// </summary>
    public enum IprsSounds {
        SndNone,
        SND_KEY = SndNone,
        SndFloorGrantedSafely,
        SND_PTT_GRANTED = SndFloorGrantedSafely,
        SndFloorGrantedUnsafely,
        SndFloorReleasedByMe,
        SND_PTT_RELEASE = SndFloorReleasedByMe,
        SndFloorRevoked,
        SndFloorRevokedForOther,
        SndFloorGrantedToOther,
        SndFloorReleasedByOther,
        SndFloorNotGranted,
        SND_PTT_DENIED = SndFloorNotGranted,
        SndIncomingAlert,
        SND_NEW_ALARM = SndIncomingAlert,
        SndIncomingPageme,
        SND_NEW_CONTACT = SndIncomingPageme,
        SndIncomingCallDormant,
        SND_NEW_CALL = SndIncomingCallDormant,
        SndIncomingTextMessage,
        SND_NEW_MSG = SndIncomingTextMessage,
        /// <summary>
        /// SndNumSounds falls out at 13, one below the fixed SND_NEW_SOS at 14. An engine sound
        /// added just before it moves it to 14, where it shares a value with SND_NEW_SOS unless the
        /// console-only numbers move too.
        /// </summary>
        SndNumSounds,
        // Names the console's PlaySound lists that the engine has no sound for (it never sends them).
        SND_NEW_SOS = 14,
        SND_NEW_IMAGE = 15,
        SND_ERROR = 16,
        SND_CONNECT = 17,
        SND_BUSY = 18,
        SND_DISCONNECT = 19
    }

    /// <summary>
    /// One bit per subject, bits 0 to 23 of a uint.
    /// </summary>
    [Flags]
    public enum LogSubject : uint {
        None = 0,
        General = 1u << 0,
        Unknown = 1u << 1,
        Network = 1u << 2,
        Audio = 1u << 3,
        Pab = 1u << 4,
        Protocol = 1u << 5,
        UI = 1u << 6,
        Core = 1u << 7,
        Jni = 1u << 8,
        States = 1u << 9,
        ID = 1u << 10,
        Sequences = 1u << 11,
        Packets = 1u << 12,
        Registration = 1u << 13,
        Keepalive = 1u << 14,
        Calls = 1u << 15,
        TextMsg = 1u << 16,
        Init = 1u << 17,
        Shutdown = 1u << 18,
        Time = 1u << 19,
        SOS = 1u << 20,
        Location = 1u << 21,
        Xdump = 1u << 22,
        Cclient = 1u << 23,
        /// <summary>
        /// (1u &lt;&lt; 24) - 1 is 0xFFFFFF, which sets exactly the 24 named subject bits and no
        /// higher bit.
        /// </summary>
        All = ((1u << 24) - 1)
    }

    /// <summary>
    /// Values are positional after Default's explicit 1: Always and its aliases are 2, and Never
    /// and its aliases are 3.
    /// </summary>
    public enum RecordingOptions {
        /// <summary>
        /// No option chosen; the privilege field never gives it (it adds 1).
        /// </summary>
        None = 0,
        Null = None,
        /// <summary>
        /// Optional, Disabled and Local all equal Default (1), so a switch or comparison cannot
        /// tell them apart.
        /// </summary>
        Default = 1,
        Optional = Default,
        Disabled = Default,
        Local = Default,
        Always,
        Obligatory = Always,
        AlwaysRecord = Always,
        Audio = Always,
        Server = Always,
        Never,
        Forbidden = Never,
        NeverRecord = Never,
        Video = Never,
        Both = Never
    }

    /// <summary>
    /// Native-shaped address pair. ServerInfo.SetServerAddress points szName at a null-terminated
    /// UTF-8 buffer in unmanaged memory.
    /// </summary>
    public struct HostAddress {
        public IntPtr szName;   // String containing host name
        public UInt32 ipAddress; // IP address
    }

    /// <summary>
    /// Managed face of the engine's call table, one method per engine operation. Most methods
    /// report success as a bool, and many return extra results through out parameters.
    /// </summary>
    public interface IIprsCore {
        bool SetInstanceId(Int32 instanceId);
        int GetInstanceId();
        bool Terminate();
        /// <summary>
        /// On a false return, error carries the reason as a CoreInitError.
        /// </summary>
        bool SignIn(out CoreInitError error);
        bool SignOut();
        /// <summary>
        /// Returns a UInt32 handle, which is what KillTimer takes to cancel the same timer.
        /// </summary>
        UInt32 SetTimer(UInt32 msFirst, UInt32 msPeriodic, IntPtr timerParam);
        bool KillTimer(UInt32 handle);
        bool OnUiEvent(UiEvent evt, Int32 param1, IntPtr param2);
        void AddToPersonalGroup(ulong group, UInt64[] members);
        void RemoveFromPersonalGroup(ulong group, UInt64[] members);
        /// <summary>
        /// Returns a raw pointer and writes how many entries it holds to count. The caller must
        /// read exactly count entries through the pointer.
        /// </summary>
        IntPtr GetGroups(out int count);
        Contact? GetContactById(ulong id);
        UInt16 GetCallHistorySize(CallLogRecordType type);
        bool GetCallHistoryNumber(CallLogRecordType type, UInt16 numberIndex, out CallRecordNumber callNumber);
        bool GetCallHistoryRecord(CallLogRecordType type, UInt16 numberIndex, Byte callIndex, out DateTime time);
        bool IsPttEnabled(UInt32 callIndex);
        bool SetPriorityCall(bool isPriorityCall);
        bool IsEndEnabled(UInt32 callIndex);
        IntPtr GetGroupMembers(UInt64 groupNumId, out int size);

        bool VoiceCallStarted();
        bool VoiceCallEnded();
        bool IsVoiceCallOngoing();
        bool IpAddressChanged(UInt32 newIpAddr);
        bool IsIncomingAudio();

        bool CanOriginateCall(SessionType callType, UInt64 callId, UInt32 callIndex);
        bool OriginatePrivateCall(UInt64 contactId, bool pttPressed, UInt32 callIndex, CallParameters param);
        bool OriginateGroupCall(GroupType groupType, ulong groupId, bool pttPressed, UInt32 callIndex, CallParameters param);
        bool OriginateAdHocCall(UInt64[] contactIds, bool pttPressed, UInt32 callIndex, CallParameters param);
        bool JoinOngoingAdHocCall(UInt64[] contactIds, UInt32 callIndex);
        bool OriginateCallFromHistory(CallRecordNumber call, bool pttPressed, UInt32 callIndex);

        bool BulkRemoveContact(UInt64[] contactIds);
        bool SendAlertToContact(ulong contactId);
        VocoderMask GetSupportedVocoders();
        bool SetVocoder(Vocoder vocoder);
        Vocoder GetVocoder();

        /// <summary>
        /// Each element's address.szName is a raw pointer. SetServerAddress must have run on it,
        /// and Dispose must not yet have run, or the pointer is null or already freed.
        /// </summary>
        bool SetServersInfo(ServerInfo[] serverInfos);
        ServerInfo[] GetServersInfo();
        bool GetActiveServer(out ServerInfo serverInfo);
        bool SetUserName(String userName);
        String GetUserName();
        bool SetUserPassword(String password);
        String GetUserPassword();
        bool SetInitialUserState(UserState state);
        UserState GetInitialUserState();
        bool SetLogInAutomationLevel(CoreAutoLogInLevel level);
        CoreAutoLogInLevel GetLogInAutomationLevel();
        bool GetClientVersion(out String version);
        bool GetProtocolVersion(out String version);
        bool GetPttServerVersion(out String version);
        bool GetCoreVersion(out String version);

        bool SetNatInterval(UInt32 interval);
        UInt32 GetNatInterval();
        bool GetDirectoryNumber(out UInt64 dn);
        bool GetMobileSubscriberId(out UInt64 msid);
        bool GetMobileEquipmentId(out UInt64 meid);
        UInt32 GetCurrentIpAddress();

        bool SetControlPortDefault();
        bool SetControlPort(UInt16 portNum);
        bool IsControlPortDefault();
        UInt16 GetControlPort();
        UInt16 GetCurrentControlPort();
        bool SetAudioPortDefault();
        bool SetAudioPort(UInt16 portNum);
        bool IsAudioPortDefault();
        UInt16 GetAudioPort();
        UInt16 GetCurrentAudioPort();
        bool SetClientRemoteTcpPort(UInt16 portNum);
        UInt16 GetClientRemoteTcpPort();
        bool SetClientRemoteUpdatePort(UInt16 portNum);
        UInt16 GetClientRemoteUpdatePort();
        bool SetAudioRecordLength(UInt16 length);
        UInt16 GetAudioRecordLength();
        bool SetCoreDebugLogLevel(UInt16 debugLogLevel, String debugLogDir);
        bool SetNoConnMgr(bool bNoConnMgr);
        bool GetNoConnMgr();


        /// <summary>
        /// isNew is an out result that comes back alongside the bool success value.
        /// </summary>
        bool PrepareTextDialog(TextDialogId recipient, out Boolean isNew);
        bool SendTextMessage(TextDialogId textDialogId, String message, Int32 messageId, bool hasImage);
        bool SendBulkTextRead(ulong recipientId, UInt32[] messageIds);

        UInt64 AvailablePositionData();
        bool GetPositionData(GpsDataType type, out int data);
        bool GpsSendDispatcherRequest(UInt64 recipientId, bool requestLocation, bool requestTracking, UInt16 trackingValue, bool requestExpiration, UInt16 expirationValue);
        bool SendLogSettingsToTargetContact(ulong targetId, UInt16 logTimeoutInSec, Byte logLevel, UInt32 logSubjectMask);

        bool SendSos(SosPriority priority, byte duration, String text);
        bool SendSosAction(ulong initatorClientId, SosActionType action, UInt64 sosId);
        bool ExtendSos(byte duration, String text);
        bool CancelSos(String text);
        bool SosActionAllowed(ESosAction action);
        bool SetSosRecipient(ulong recipientId);
        bool GetSosInfo(out SosInfo sosInfo);
        bool SosApprove(UInt32 serverSosId);
        bool SosClear(UInt32 serverSosId);

        bool SendControlPtt(bool bStartRecord, bool bSilent, UInt64 contactId, UInt32 callIndex);
        bool PresencePolling();
        bool GetCallInfo(ulong contactId);
        bool GetCallParticipants(UInt64 callId);

        bool StartRecordToFile(String fileName, UInt32 callIndex);
        bool StopRecordToFile(UInt32 callIndex);
        bool StartTransmitFromFile(String fileName, UInt32 callIndex);
        bool StopTransmitFromFile(UInt32 callIndex);
        bool SetWaveInputDevice(Int32 deviceId, UInt32 callIndex);
        bool SetWaveOutputDevice(Int32 deviceId, UInt32 callIndex);
        bool SetAudioInputSampleRate(Int32 sampleRate);
        bool SetAudioOutputSampleRate(Int32 sampleRate);
        bool SetAudioVolume(Int32 audioVolume, UInt32 callIndex);
        bool FinishRejectTalker(UInt32 callIndex);
        UInt32 GetAudioVolume(UInt32 callIndex);
        bool SetRetryTimeOut(byte retryTimeOut);
        bool SetNumRetries(byte numRetries);

        bool SetAudioJitterBufferSize(UInt32 size);
        bool SetAudioJitterPrefetchCount(UInt32 count);

        bool GetIndexFromDisplayCallid(out UInt32 callIndex, UInt64 callId);
        bool GetIdleCallIndex(out UInt32 callIndex);
        bool SendContactUpdate(UInt64 clientId, UInt64 contactId, bool bAction);
        bool SetAppVersion(UInt32 version);
        bool SendUpgradeVersion(UInt64 targetId, UInt32 version, String uri);

        bool SendThirdPartyRequest(ulong targetId, ThirdPartyTlvTypeValuePair[] buffer);
        bool MoveToSite(UInt32 orgId, String fqdn);
        bool SetCryptoKeys(Byte[] buffer);
        void EditPGName(ulong groupId, string newName);
    }
    /// <summary>
    /// The table DllGetCore returns, read through a pointer. Sequential layout makes each field's
    /// offset its position times IntPtr.Size. The struct has 118 pointer-sized fields, which is 944
    /// bytes in a 64-bit process and 472 in a 32-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct IIprsCoreRaw {
        /// <summary>
        /// Field order must match the native table. Inserting, removing or reordering any field
        /// shifts every slot after it, so each later pointer would be read from the wrong offset.
        /// </summary>
        public IntPtr inst;
        public IntPtr init;
        public IntPtr set_instance_id;
        public IntPtr get_instance_id;
        public IntPtr terminate;
        public IntPtr sign_in;
        public IntPtr sign_out;
        public IntPtr set_timer;
        public IntPtr kill_timer;
        public IntPtr on_ui_event;
        public IntPtr add_member_to_pg;
        public IntPtr remove_member_from_pg;


        public IntPtr get_group;
        public IntPtr get_contact_by_id;

        public IntPtr is_ptt_enabled;
        public IntPtr set_priority_call;

        public IntPtr is_end_enabled;

        public IntPtr get_group_members;
        public IntPtr voice_call_started;
        public IntPtr voice_call_ended;
        public IntPtr is_voice_call_ongoing;
        public IntPtr ip_address_changed;
        public IntPtr is_incoming_audio;
        public IntPtr can_originate_call;
        public IntPtr originate_private_call;
        public IntPtr originate_group_call;
        public IntPtr originate_ad_hoc_call;
        public IntPtr join_ongoing_ad_hoc_call;
        public IntPtr originate_call_from_history;

        public IntPtr bulk_remove_contact;
        public IntPtr send_alert_to_contact;

        public IntPtr get_supported_vocoders;
        public IntPtr set_vocoder;
        public IntPtr get_vocoder;

        public IntPtr set_servers_info;
        public IntPtr get_servers_info;
        public IntPtr get_active_server;
        public IntPtr set_user_name;
        public IntPtr get_user_name;
        public IntPtr set_user_password;
        public IntPtr get_user_password;
        public IntPtr set_initial_user_state;
        public IntPtr get_initial_user_state;
        public IntPtr set_log_in_automation_level;
        public IntPtr get_log_in_automation_level;
        public IntPtr get_client_version;
        public IntPtr get_protocol_version;
        public IntPtr get_pttServer_version;
        public IntPtr get_core_version;
        public IntPtr set_nat_interval;
        public IntPtr get_nat_interval;
        public IntPtr get_directory_number;
        public IntPtr get_mobile_subscriber_id;
        public IntPtr get_mobile_equipment_id;
        public IntPtr get_current_ip_address;
        public IntPtr set_control_port_default;
        public IntPtr set_control_port;
        public IntPtr is_control_port_default;
        public IntPtr get_control_port;
        public IntPtr get_current_control_port;
        public IntPtr set_audio_port_default;
        public IntPtr set_audio_port;
        public IntPtr is_audio_port_default;
        public IntPtr get_audio_port;
        public IntPtr get_current_audio_port;
        public IntPtr set_client_remote_tcp_port;
        public IntPtr get_client_remote_tcp_port;
        public IntPtr set_client_remote_update_port;
        public IntPtr get_client_remote_update_port;
        public IntPtr set_audio_record_length;
        public IntPtr get_audio_record_length;
        public IntPtr set_core_debug_log_level;
        public IntPtr set_no_conn_mgr;
        public IntPtr get_no_conn_mgr;
        public IntPtr prepare_text_dialog;
        public IntPtr send_text_message;
        public IntPtr send_bulk_text_read;

        public IntPtr available_position_data;
        public IntPtr get_position_data;
        public IntPtr gps_send_dispatcher_request;
        public IntPtr send_log_settings_to_target_contact;

        public IntPtr send_sos;
        public IntPtr send_sos_action;
        public IntPtr extend_sos;
        public IntPtr cancel_sos;
        public IntPtr sos_action_allowed;
        public IntPtr set_sos_recipient;
        public IntPtr get_sos_info;

        public IntPtr sos_approve;
        public IntPtr sos_clear;
        public IntPtr send_control_ptt;
        public IntPtr presence_polling;
        public IntPtr get_call_info;
        public IntPtr get_call_participants;

        public IntPtr start_record_to_file;
        public IntPtr stop_record_to_file;
        public IntPtr start_transmit_from_file;
        public IntPtr stop_transmit_from_file;
        public IntPtr set_wave_input_device;
        public IntPtr set_wave_output_device;
        public IntPtr set_audio_input_sample_rate;
        public IntPtr set_audio_output_sample_rate;
        public IntPtr set_audio_volume;
        public IntPtr finish_reject_talker;
        public IntPtr get_audio_volume;
        public IntPtr set_retry_time_out;
        public IntPtr set_num_retries;

        public IntPtr set_audio_jitter_buffer_size;
        public IntPtr set_audio_jitter_prefetch_count;

        public IntPtr get_index_from_display_callid;
        public IntPtr get_idle_call_index;
        public IntPtr send_contact_update;
        public IntPtr set_app_version;
        public IntPtr send_upgrade_version;
        public IntPtr send_thirdparty_request;
        public IntPtr move_to_site;
        public IntPtr set_crypto_keys;
        public IntPtr edit_pg_name;

    }

    /// <summary>
    /// Callback surface the engine drives. Init receives the IIprsCore to call back into, and the
    /// other methods report events.
    /// </summary>
    public interface IRemoteUi {
        void Init(IIprsCore core);
        bool Terminate();
        bool SetLicensePermission(UInt32 services);
        ClientServices GetClientServices();
        ClientServices SupportedServices { get; set; }

        bool SetPrivileges(DispatcherPrivilege privilege);
        void UpgradeVersionReceived(String path, uint version);
        void MoveSiteByOrgReceived(String fqdn, UInt32 organizationId);
        bool AddressesReceived(String archiverAddress, String ixnenixAddress, String wfmAddress, String lwAddress);
        bool CryptoKeysRequested();
        bool ArcivedInfoChanged(UInt32 type);

        bool OnTimer();
        bool StateChanged(UIOverallState state);

        bool SetMyName(String name);

        // Contact events
        bool ContactAddedToGroup(GroupId groupId, Contact contact);
        bool ContactRemoved(GroupId groupId, UInt64 contactId);
        bool ContactNameChanged(UInt64 contactId, string newName);
        bool ContactStateChanged(UInt64 userId, UserState oldState, UserState newState);

        // Group events
        bool GroupAdded(Group pGroup);
        bool GroupRemoved(GroupId groupId);
        bool GroupNameChanged(GroupId groupId, String name);
        bool GroupStateChanged(GroupId groupId, GroupState state);

        bool ContactGroupCallChanged(GroupId groupId, Contact contact, bool addedOrRemoved);

        //
        // Call events
        //

        // Originating call related events

        bool SetOriginatingCall(bool isMicMuted, SessionType callType, UInt64 callId, String callName, CallParameters? param);
        bool OriginatingCallConnected(bool isMicMuted, SessionType callType, UInt64 callId, String callName, CallParameters? param);
        bool OriginatingCallFailed(CallFailReason reason, UInt64 callId);

        // Incoming call related events
        bool QueryIncomingCall(bool isMicMuted, SessionType callType, UInt64 callId, String callName, CallParameters? param);
        bool AbortQueryIncomingCall(UInt64 callId);
        bool SetIncomingCall(bool isMicMuted, bool isInitiator, SessionType callType, UInt64 callId, String callName, CallParameters? param);
        bool CallDisconnecting();
        bool CallEnded(CallEndReason reason, UInt64 callId);
        bool CallModified(SessionType callType, UInt64 callId, String callName, CallParameters? param, bool isMicMuted);

        bool ShowCallInfo(UInt64 userId, UInt64 callId);
        bool ShowCallParticipants(UInt64 userId, UInt64 callId);
        bool GroupSessionInfoChanged(GroupType groupType, UInt64 callId, Int32 totalUsers, Int32 activeUsers);
        bool GroupIsLargeChanged(GroupId groupId, bool isLarge);
        bool GroupIsMicMutedChanged(GroupId groupId, bool isMicMuted);

        // Alert related events
        bool QueryIncomingAlert(UInt64 callId, String callName, UInt32 timeoutMs);

        // Other events
        bool SetCurrentTalker(bool isMe, String talkerName, UInt64 talkerId, UInt64 pCallId);
        bool ShowBriefMessage(UIBriefMessage msg, UInt64 id);
        /// <summary>
        /// The only member that returns a Task, so callers must await it to learn the bool result.
        /// </summary>
        Task<bool> ShowMessage(UIMessage msg);

        bool ShowActiveServer(String msg);
        bool ShowDenial(DenialReason reason);
        bool ShowPasswordDenial(DenialReason reason, String ixnenixAddress, UInt32 maxAttempts, UInt32 attempts);
        bool EnablePttButton(bool enable, UInt64 callId);
        bool EnableEndButton(bool enable, UInt64 callId);
        bool SetMyId(UInt64 ownId);
        bool SosReceived(UInt32 serverSosId, UInt64 senderId);
        bool SosActionRecevied(UInt64 initiatorId, SosActionType action, UInt64 sosId, UInt64 byId, string extraData);
        bool SosApproved();
        bool SosApprovedAcked(UInt32 serverSosId);
        bool SosCleared();
        bool SosClearedAcked(UInt32 serverSosId);

        bool GpsForwardReceived(byte[] buffer);
        bool ThirdPartyForwardReceived(byte[] buffer);
        bool GpsRequestStatusReceived(UInt64 pTargetId, GpsResponseCode responseCode);

        // Text events
        bool TextMessageSent(UInt32 messageId);
        bool TextMessageFailed(UInt32 messageId);
        bool TextMessageDelivered(UInt32 messageId);
        bool TextMessageRead(UInt32 messageId);
        bool TextMessageBulkRead(UInt32[] messageIds);
        bool TextMessageAdded(TextDialogId textDialogId, bool incoming, UInt32 messageId, UInt64 senderId, bool hasImage, String text);
        bool TextDialogAvailabilityChanged(TextDialogId textDialogId, bool isAvailable);

        bool ShowSearchResults(Contact[] contacts, bool isLast);
        bool ShowOrgContactResults(Contact[] contacts);
        bool SetTalkerPriority(UInt64 priority);
        bool PlaySound(IprsSounds soundType);
        bool SetPrimarySystemIP(UInt32 ip);
        bool SetSecondarySystemIP(UInt32 ip);
        bool SetActiveSystemIP(UInt32 ip);
    }

    /// <summary>
    /// Cdecl matches the native calling convention for all four entry points. The two pointer
    /// signatures are unsafe, so the project must allow unsafe code.
    /// </summary>
    static class IprsDll {
        /// <summary>
        /// Sizes travel as IntPtr, which is pointer-sized like the native size type. On success the
        /// client handle is written to *client, and that handle is what DllGetCore and DllShutdown
        /// take.
        /// </summary>
        [DllImport("iprs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe CoreInitErrors DllStartup(RemoteUiRaw* uiRaw, IntPtr ui_size, IntPtr* client);

        /// <summary>
        /// expected_size gives the native side the byte size of IIprsCoreRaw that the caller was
        /// built with.
        /// </summary>
        [DllImport("iprs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe IIprsCoreRaw* DllGetCore(IntPtr client, IntPtr expected_size);

        /// <summary>
        /// Takes the client handle that DllStartup wrote out.
        /// </summary>
        [DllImport("iprs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DllShutdown(IntPtr client);

        /// <summary>
        /// Frees native memory by pointer.
        /// </summary>
        [DllImport("iprs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DllFree(IntPtr mem);
    }
}
