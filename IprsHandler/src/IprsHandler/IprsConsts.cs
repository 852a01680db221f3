using System;
using System.Runtime.InteropServices;



namespace IprsHandler
{
  /// JSONCONVERTER ===================================================
  public enum SessionType
  {
    Undefined = 0,  // Usefull for unit testing
    /// <summary>
    /// Shares 0 with Undefined, so a zero value may print as either name. The members after it
    /// count up from 1, so Conference is 1 and Pgroup is 4.
    /// </summary>
    DefaultSession = 0, // Server will choose (based on destination and group size) the correct session type. Use this to avoid every type. Used to be called NormalSession
    Conference,
    ST_CONF = Conference,
    Chatroom,
    GROUP_CALL_TYPE_LISTENING = Chatroom,
    Adhoc, // private call
    Pgroup, // private group
    ST_DIV = Pgroup,
    /// <summary>
    /// Explicit 6 leaves 5 unused. PrivateDirect is 7 and Any is 8.
    /// </summary>
    PrivateServer = 6,  //  private call to the dispatcher
    ST_ASCS_P2P = PrivateServer,
    PrivateDirect, // not supported
    ST_P2P = PrivateDirect,
    Any,
    TotalBroadcast = 9,
    ST_BCONTACT = TotalBroadcast,
    GroupBroadcast,
    ST_GROUPCALL = GroupBroadcast,
    OrganizationBroadcast,
    /// <summary>
    /// Explicit 11 is the same number OrganizationBroadcast gets by counting, so both names share
    /// one value.
    /// </summary>
    AnyBroadcast = 11,
    ST_ASCS_PTT = OrganizationBroadcast,
    ST_FORCE = 12,
    ST_GHOST = 13,
    ST_SPY = 14,
  };

  /// JSONCONVERTER ===================================================
  public enum SessionPriority : byte
  {
    Undefined = 0,
    Low = 1,
    /// <summary>
    /// Counts up from Low, so Normal is 2 and Emergency is 5. The byte base keeps the wire size at
    /// one byte.
    /// </summary>
    Normal,
    Routine = Normal,
    Standard = Normal,
    High,
    Dnd = High,
    Urgent,
    Emergency,
    EMERGENCY = Emergency,
  };

  /// JSONCONVERTER ===================================================
  [Flags]
  public enum SessionFlagsMask : byte
  {
    /// <summary>
    /// Bits combine with OR. For example, INITIATOR_END_CALL | NON_INITIATOR_PTT_DISABLED is 0x11.
    /// </summary>
    NONE = 0x00,  // No flags
    INITIATOR_END_CALL = 0x01,  // The initiator must END the call to finish it.
    NON_INITIATOR_LEAVE_DISABLED = 0x02,  // Non-initiators ARE expected to rejoin the session at the end of the interrupt.
    INITIATOR_SESSION_UPDATES_DISABLED = 0x04,  // The initiator is NOT expecting to be updated with changes in group membership, etc..
    NON_INITIATOR_SESSION_UPDATES_DISABLED = 0x08,  // Non-initiators are NOT expecting to be updated with changes in group membership, etc..
    NON_INITIATOR_PTT_DISABLED = 0x10,  // Non-initiators are NOT allowed to grab the PTT.
    RFU5 = 0x20,  // Reserved for future use.
    RFU6 = 0x40,  // Reserved for future use.
    RFU7 = 0x80,  // Reserved for future use.
    /// <summary>
    /// Same value as NONE, so a cleared mask may print as either name.
    /// </summary>
    DEFAULT = 0,
  } ;
  /// JSONCONVERTER ===================================================
  public struct SosInfo
  {
    public SosPriority m_priority;
    public byte m_duration;
    /// <summary>
    /// Raw native pointer that is not marshalled. Its memory stays owned by whoever filled the
    /// struct, and the struct must be read before that memory is released.
    /// </summary>
    public unsafe char* m_text;
    public SosState m_state;
  } ;

  /// JSONCONVERTER ===================================================
  public enum SosPriority
  { 
    None = 0,
    Low,
    Medium,
    High,
    /// <summary>
    /// Alias of High, so range checks can use Last as the upper bound.
    /// </summary>
    Last = High,
  };

  /// JSONCONVERTER ===================================================
  public enum SosState { 
    /// <summary>
    /// States run in protocol order from 0. Inserting a member renumbers every state after it, and
    /// those numbers must match the native side.
    /// </summary>
    None = 0,      // none
    Set,  // sent status request
    Received,     // state acked by server sent to recepients
    ReceiptAcked, // Receipient ACKed server sent SOS 
    Approved, // Dispatcher approved, sent notified to server  
    ApprovalAcked, // server ACKed approval state sent to original initiator & destinatiuon(s)   
    Cleared, // Dispatcher asked to clear, sent notified to server
    ClearAcked, //  server ACKed clear state sent to original initiator & destination(s)    
    Extend, // sent notified to server
    ExtensionAcked, // server ACKed, sent to original initiator (so it resend the SOS_Renew)   
    Cancel, // sent to server
    CancellationAcked, // ACKed by server    
    Expired, // Local expiry timer     
    /// <summary>
    /// Alias of Expired, the highest state.
    /// </summary>
    Last = Expired,
  };

  /// JSONCONVERTER ===================================================
  public enum SosActionType
  {
    /// <summary>
    /// Numbered from 0 by position, so the order must match the sender's action codes.
    /// </summary>
    None = 0,
    New,
    Received = New,
    SendMan = New,
    Emergency = New,
    Approve,
    Approved = Approve,
    ApproveMan = Approve,
    ActMan = Approve,
    Resolved = Approve,
    Renew,
    Renounced = Renew,
    RenounceMan = Renew,
    Clean,
    Cleared = Clean,
    CleanMan = Clean,
    Emergency_Close_GPS = Clean,
    Cancel,
    Emergency_Close_GSM = Cancel,
    DeviceOverheatByCpu,
    CpuOverheatAlert = DeviceOverheatByCpu,
    DeviceOverheatByBattery,
    BatteryOverheatAlert = DeviceOverheatByBattery,
    InterceptionStart,
    InterceptionStarted = InterceptionStart,
    InterceptionEnd,
    InterceptionEnded = InterceptionEnd,
    PermissionLost,
    PermissionFixed,
    ManDownNew,
    ManDownReceived = ManDownNew,
    IndicateManDown = ManDownNew,
    IndicateManDownTriggered = ManDownNew,
    Man_Down = ManDownNew,
    ManDownApprove,
    ManDownApproved = ManDownApprove,
    IndicateManDownConfirmationMode = ManDownApprove,
    Man_Down_Resolved = ManDownApprove,
    ManDownRenew,
    ManDownRenounced = ManDownRenew,
    IndicateManDownMode = ManDownRenew,
    ManDownClean,
    ManDownCleared = ManDownClean,
    IndicateManDownLeaveMode = ManDownClean,
    Man_Down_Close_GPS = ManDownClean,
    ManDownCancel,
    Man_Down_Close_GSM = ManDownCancel,
    InstallSuccessfully,
    InstallAbort,
    LoneWorkerNew,
    LoneWorkerSosReceived = LoneWorkerNew,
    IndicateLoneWorker = LoneWorkerNew,
    IndicateLoneWorkerInitializeSosAlertingMode = LoneWorkerNew,
    LoneWorkerApprove,
    LoneWorkerSosApproved = LoneWorkerApprove,
    IndicateLoneWorkerMoveToAlertingMode = LoneWorkerApprove,
    LoneWorkerRenew,
    LoneWorkerSosRenounced = LoneWorkerRenew,
    IndicateLoneWorkerLeaveSelfInitiatedMode = LoneWorkerRenew,
    LoneWorkerClean,
    LoneWorkerSosCleared = LoneWorkerClean,
    IndicateLoneWorkerLeaveAlertingMode = LoneWorkerClean,
    LoneWorkerCancel,
    LoneWorkerSosCancel = LoneWorkerCancel,
    // Cases 015 has no number for: the end of an emergency or man-down alert, and the engine's
    // request, call and request-to-talk notices.
    Emergency_End = 24,
    SOS_ACTION_EMG_END = Emergency_End,
    Man_Down_End = 25,
    SOS_ACTION_REQUEST_ACKED = 26,
    SOS_ACTION_NOTIFY_EMG = 27,
    SOS_ACTION_CALL_IN_PROGRESS = 28,
    SOS_ACTION_INVITE_TO_RTT_ACKED = 29,
    SOS_ACTION_INVITE_TO_RTT_ENDED = 30,
    SOS_ACTION_INVITE_TO_RTT_PROGRESS = 31,
    SOS_ACTION_CATALOG_EMERGENCY = 32,
  };

  /// JSONCONVERTER ===================================================
  [Flags]
  public enum VocoderMask : ushort
  {
    NONE = 0x00,
    PCM = 0x01,
    EVRC = 0x02,
    EVRC_HR = 0x04,
    /// <summary>
    /// EVRC | EVRC_HR, that is 0x02 | 0x04.
    /// </summary>
    EVRC_ALL = 0x06,
    LPC = 0x08,
    GSM = 0x10,
    GSM_HR = 0x20,
    ZLP = 0x40,
    AMR475 = 0x80,
    AMR515 = 0x100,
    AMR59 = 0x200,
    AMR67 = 0x400,
    AMR74 = 0x800,
    AMR795 = 0x1000,
    AMR102 = 0x2000,
    AMR122 = 0x4000,
    /// <summary>
    /// The eight AMR bits from 0x80 to 0x4000 OR-ed together.
    /// </summary>
    AMR_ALL = 0x7F80,
    VIDEO = 0x8000,
    ALL = 0xFFFF,
  };

  /// JSONCONVERTER ===================================================
  public enum Vocoder
  {
    /// <summary>
    /// Each member n from PCM on maps to mask bit 1 &lt;&lt; (n - 1). For example, EVRC is 2 and
    /// maps to 0x02, and VIDEO is 16 and maps to 0x8000. Reordering breaks that mapping.
    /// </summary>
    NONE,
    PCM,
    EVRC,
    EVRC_HR,
    LPC,
    GSM,
    GSM_HR,
    ZLP,
    AMR475,
    AMR515,
    AMR59,
    AMR67,
    AMR74,
    AMR795,
    AMR102,
    AMR122,
    VIDEO,
  };

  /// JSONCONVERTER ===================================================
  public enum TextDialogType  // IPC_text_dialog_type_enum
  {
    Invalid = 0,
    CONTACT = 6,  // Same value as StoreMenuEntry::USER
    TDT_P2P_INSTANT = CONTACT,
    SINGLE_USER_DIALOG = CONTACT,
    TEXT_DIALOG_TYPE_P2P = CONTACT,
    Chat = CONTACT,
    GROUP = 7, // Same value as StoreMenuEntry::GROUP
    TDT_GROUP_INSTANT = GROUP,
    MULTIUSER_DIALOG = GROUP,
    TEXT_DIALOG_TYPE_P2G = GROUP,
    Group = GROUP,
  } ;

  /// JSONCONVERTER ===================================================
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  public unsafe struct TextDialogInfo
  {
    public TextDialogId m_dialog_id;
    /// <summary>
    /// ByValTStr with SizeConst 21 reserves 21 UTF-16 chars including the terminator, so names
    /// longer than 20 chars are cut.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
    public string m_dialog_name;
    public ushort m_message_count;
    /// <summary>
    /// With no MarshalAs, a bool field marshals as a 4-byte Win32 BOOL, which affects the native
    /// layout.
    /// </summary>
    public bool m_any_new_messages;
    public bool m_is_writeable;
    /// <summary>
    /// Native pointer that is not copied. Its lifetime follows the native owner.
    /// </summary>
    public char* m_draft_text;
  } ;

  /// JSONCONVERTER ===================================================
  public enum UIMessage
  { // corresponds to iprs.h   enum UIMessage  
    /// <summary>
    /// Numbering must stay aligned with the native UIMessage list.
    /// </summary>
    NULL = 0,
    LOGGED_OUT_LOGGED_IN_ELSEWHERE,
    DUPLICATED = LOGGED_OUT_LOGGED_IN_ELSEWHERE,
    LOGGED_OUT_SUSPENDED_OR_DELETED,
    NO_PERMISSION = LOGGED_OUT_SUSPENDED_OR_DELETED,
    LOGGED_OUT_NO_CREDIT,
    BILLING = LOGGED_OUT_NO_CREDIT,
    ERROR_BINDING_SOCKET,
    BIND_ERROR = ERROR_BINDING_SOCKET,
    UIM_LOGGED_OUT_PASS_EXPIRED,
    USER_BLOCKED = 6,
  };

  /// JSONCONVERTER ===================================================
  public enum UIBriefMessage
  {
    // this corresponds to iprs.h   enum UIBriefMessage
    GENERAL_ERROR = 0,
    PTX_LEE_GENERAL_ERROR = GENERAL_ERROR,
    /// <summary>
    /// Values count up from 0. The numbers in the comments, such as 9, 14, 20 and 26, are
    /// checkpoints for matching the native list.
    /// </summary>
    BAD_DEFAULT_GROUP,
    CONTACT_OFFLINE,
    BAD_PTT,
    BAD_PTT_REQUEST = BAD_PTT,
    NO_ADD_CONTACT,
    NO_EDIT_CONTACT,
    NO_REMOVE_CONTACT,
    CONTACT_NOT_FOUND,
    ADD_OWN_ID,
    CONTACT_ALREADY_EXISTS, // 9  
    ERROR_ADD_MEMBER = CONTACT_ALREADY_EXISTS,
    NO_ADD_GROUP,
      NO_EDIT_GROUP,
      NO_REMOVE_GROUP,
      GROUP_ALREADY_EXISTS,
      INVALID_ID_ENTERED, // 14  
      NO_CREDIT,
      INVALID_CHARACTERS,
      NO_SESSION,
      NO_PERMISSION,
      NOT_SUPPORTED,
      CONTACT_UNAVAILABLE,  // 20  
      RECEIVER_NAME_ERROR_MEMBER_UNKNOWN = CONTACT_UNAVAILABLE,
      NO_SEND_TEXT_MESSAGE,
      CHAT_REQUEST_FAILED = NO_SEND_TEXT_MESSAGE,
      NOT_SUPPORTED_BY_RECIPIENTS,
      CONTACT_IN_ANOTHER_CALL,
      NO_ADD_GROUP_MAX_LIMIT,
      ERROR_ADD_GROUP_MAX = NO_ADD_GROUP_MAX_LIMIT,
      NO_ADD_MEMBER_MAX_LIMIT,
      ERROR_ADD_GROUP_MEMBERS = NO_ADD_MEMBER_MAX_LIMIT,
      SELECT_CONTACT_MAX_LIMIT, // 26  
      NO_PERMISSION_TO_DELETE_CONTACT,
      SUCCESS_PGROUP_ADD,
      SUCCESS_PGROUP_MEMBERS_ADD,
      CONTACT_ADDEDD_SUCCESSFULLY,
      NO_CALL_TO_REPEAT,
      NO_SERVER_RESPONSE,
      MEMBER_LIST_SEARCH_INCOMPLETE = 33,
  } ;

  /// JSONCONVERTER ===================================================
  public enum UIOverallState
  {
    // this corresponds to iprs.h   enum UIOverallState
    Offline = 0,
    NOT_LOGIN = Offline,
    NeverConnected = Offline,
    /// <summary>
    /// Values count up from 0 in the same order as the native overall state.
    /// </summary>
    Disconnecting,
    ShuttingDown,
    AcquiringNetwork,
    Acquiring = AcquiringNetwork,
    Connecting,
    ConnectedSync,
    Sync = ConnectedSync,
    ConnectedOnline,
    Online = ConnectedOnline,
    Connected = ConnectedOnline,
    LoggedIn = ConnectedOnline,
    UIOS_LOGGED_IN = ConnectedOnline,
    ConnectedPageMe,
    PagMe = ConnectedPageMe,
    ConnectedDND,
    DND = ConnectedDND,
    ErrorNoNetwork,
    NoNet = ErrorNoNetwork,
    ErrorNoService,
    NoSer = ErrorNoService,
    UIOS_DENIED = 11,
  }

  /// JSONCONVERTER ===================================================
  public enum ThirdPartyTlvDataType
  {
    /// <summary>
    /// Values count up from 0x80, so BluetoothName ends at 0x99.
    /// </summary>
    GetThirdPartyInfo = 0x80,   // Dispatcher requests for Third Party information
    RequestData = GetThirdPartyInfo,
    Ack,                        // Client's ACK to the Dispatcher
    BlockPTT,                   // Stop operation mode for tests runtime
    SpeakerVolume,              // Client Speaker Volume (When the dispatcher click's "OK" the client moves back to Speaker mode)
    BatteryPercentage,          // Get battery Life
    Battery = BatteryPercentage,
    Clock,                      // Get staff personal details
    DateAndTime = Clock,
    MobilePrivileges,           // old one without volume (legacy)
    MobilePrivilegeInfo1 = MobilePrivileges,
    WifiEnable,                 // WiFi enable/disable
    SetWifiState = WifiEnable,
    IsConnected = WifiEnable,
    MobileNetEnable,            // Mobile data plan on/off
    IsCellularConnected = MobileNetEnable,
    SsidName,                   // The configured network we are currently connected to
    SSID = SsidName,
    SetRestart,                 // Restart the client
    Exit,                       // Close the client
    SetExit = Exit,
    SetSignOut,                 // Sign out the user
    SignOut = SetSignOut,
    GPSOn,                      // On/Off the GPS
    IsGpsOn = GPSOn,
    Bluetooth,                  // On/Off the Blue tooth
    SetBluetoothState = Bluetooth,
    IsBluetoothOn = Bluetooth,
    NfcEnable,                  // on/off NFC
    IsNfcOn = NfcEnable,
    AndroidVersion,             // Get the Android version
    FreeMemory,                 // Get free memory on the device
    DeviceName,                 // Get the device name
    BuildNumSystem,             // Version
    BuildNumber = BuildNumSystem,
    NetworkType,                // 4G/3G/2G
    NetType = NetworkType,
    SimState,                   // On/Off
    Imei,                       // Get serail number
    NetworkName,                // Get operator name
    CelllularOperatorName = NetworkName,
    OpenSettings,               // open setting on android side
    BluetoothName,              // localtalk name get
    ThirdPartyReserved = 0x9A,               // Reserved; the console uses it for "no request pending"
    /// <summary>
    /// Explicit 0x9B leaves 0x9A unused. The members after it continue to 0x9F, and the upper bound
    /// lands on 0xA0.
    /// </summary>
    MobilePrivileges2 = 0x9B,   // New version with volume.
    MobilePrivilegeInfo2 = MobilePrivileges2,
    KeysVersion,                // Returns the version of the E2E keys.
    KioskMode,                  // On/OFF Kiosk mode
    IsKioskMode = KioskMode,
    OpenKioskTimeout,           // Kiosk mode timeout to go into kiosk mode
    OpenKiosk = OpenKioskTimeout,
    DrawPermission,             // Without "Draw over other apps" permission iTouch can't work.
    IsDrawPermissionAllowed = DrawPermission,
    ThirdpartyCommandMaxVal,
    UnitUniqueID = 0xA1,
  };

  /// JSONCONVERTER ===================================================
  public struct ThirdPartyTlvTypeValuePair
  {
    public ThirdPartyTlvDataType Type;
    /// <summary>
    /// Each TLV command comes paired with a 64-bit value whose meaning depends on Type.
    /// </summary>
    public UInt64 Value;
  };
}
