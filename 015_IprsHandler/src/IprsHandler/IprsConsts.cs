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
    Chatroom,
    Adhoc, // private call
    Pgroup, // private group
    /// <summary>
    /// Explicit 6 leaves 5 unused. PrivateDirect is 7 and Any is 8.
    /// </summary>
    PrivateServer = 6,  //  private call to the dispatcher
    PrivateDirect, // not supported
    Any,
    TotalBroadcast = 9,
    GroupBroadcast,
    OrganizationBroadcast,
    /// <summary>
    /// Explicit 11 is the same number OrganizationBroadcast gets by counting, so both names share
    /// one value.
    /// </summary>
    AnyBroadcast = 11,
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
    High,
    Urgent,
    Emergency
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
    Approve,
    Renew,
    Clean,
    Cancel,
    DeviceOverheatByCpu,
    DeviceOverheatByBattery,
    InterceptionStart,
    InterceptionEnd,
    PermissionLost,
    PermissionFixed,
    ManDownNew,
    ManDownApprove,
    ManDownRenew,
    ManDownClean,
    ManDownCancel,
    InstallSuccessfully,
    InstallAbort,
    LoneWorkerNew,
    LoneWorkerApprove,
    LoneWorkerRenew,
    LoneWorkerClean,
    LoneWorkerCancel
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
    GROUP = 7   // Same value as StoreMenuEntry::GROUP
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
    LOGGED_OUT_SUSPENDED_OR_DELETED,
    LOGGED_OUT_NO_CREDIT,
    ERROR_BINDING_SOCKET,
    UIM_LOGGED_OUT_PASS_EXPIRED,
  };

  /// JSONCONVERTER ===================================================
  public enum UIBriefMessage
  {
    // this corresponds to iprs.h   enum UIBriefMessage
    GENERAL_ERROR = 0,
    /// <summary>
    /// Values count up from 0. The numbers in the comments, such as 9, 14, 20 and 26, are
    /// checkpoints for matching the native list.
    /// </summary>
    BAD_DEFAULT_GROUP,
    CONTACT_OFFLINE,
    BAD_PTT,
    NO_ADD_CONTACT,
    NO_EDIT_CONTACT,
    NO_REMOVE_CONTACT,
    CONTACT_NOT_FOUND,
    ADD_OWN_ID,
    CONTACT_ALREADY_EXISTS, // 9  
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
      NO_SEND_TEXT_MESSAGE,
      NOT_SUPPORTED_BY_RECIPIENTS,
      CONTACT_IN_ANOTHER_CALL,
      NO_ADD_GROUP_MAX_LIMIT,
      NO_ADD_MEMBER_MAX_LIMIT,
      SELECT_CONTACT_MAX_LIMIT, // 26  
      NO_PERMISSION_TO_DELETE_CONTACT,
      SUCCESS_PGROUP_ADD,
      SUCCESS_PGROUP_MEMBERS_ADD,
      CONTACT_ADDEDD_SUCCESSFULLY,
      NO_CALL_TO_REPEAT,
      NO_SERVER_RESPONSE
  } ;

  /// JSONCONVERTER ===================================================
  public enum UIOverallState
  {
    // this corresponds to iprs.h   enum UIOverallState
    Offline = 0,
    /// <summary>
    /// Values count up from 0 in the same order as the native overall state.
    /// </summary>
    Disconnecting,
    ShuttingDown,
    AcquiringNetwork,
    Connecting,
    ConnectedSync,
    ConnectedOnline,
    ConnectedPageMe,
    ConnectedDND,
    ErrorNoNetwork,
    ErrorNoService
  }

  /// JSONCONVERTER ===================================================
  public enum ThirdPartyTlvDataType
  {
    /// <summary>
    /// Values count up from 0x80, so BluetoothName ends at 0x99.
    /// </summary>
    GetThirdPartyInfo = 0x80,   // Dispatcher requests for Third Party information
    Ack,                        // Client's ACK to the Dispatcher
    BlockPTT,                   // Stop operation mode for tests runtime
    SpeakerVolume,              // Client Speaker Volume (When the dispatcher click's "OK" the client moves back to Speaker mode)
    BatteryPercentage,          // Get battery Life
    Clock,                      // Get staff personal details
    MobilePrivileges,           // old one without volume (legacy)
    WifiEnable,                 // WiFi enable/disable
    MobileNetEnable,            // Mobile data plan on/off
    SsidName,                   // The configured network we are currently connected to
    SetRestart,                 // Restart the client
    Exit,                       // Close the client
    SetSignOut,                 // Sign out the user
    GPSOn,                      // On/Off the GPS
    Bluetooth,                  // On/Off the Blue tooth
    NfcEnable,                  // on/off NFC
    AndroidVersion,             // Get the Android version
    FreeMemory,                 // Get free memory on the device
    DeviceName,                 // Get the device name
    BuildNumSystem,             // Version
    NetworkType,                // 4G/3G/2G
    SimState,                   // On/Off
    Imei,                       // Get serail number
    NetworkName,                // Get operator name
    OpenSettings,               // open setting on android side
    BluetoothName,              // localtalk name get
    /// <summary>
    /// Explicit 0x9B leaves 0x9A unused. The members after it continue to 0x9F, and the upper bound
    /// lands on 0xA0.
    /// </summary>
    MobilePrivileges2 = 0x9B,   // New version with volume.
    KeysVersion,                // Returns the version of the E2E keys.
    KioskMode,                  // On/OFF Kiosk mode
    OpenKioskTimeout,           // Kiosk mode timeout to go into kiosk mode
    DrawPermission,             // Without "Draw over other apps" permission iTouch can't work.
    ThirdpartyCommandMaxVal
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
