/*
 * Lays out a table of pointer-sized slots, one per remote UI notification, grouped into general,
 * call, contact-list, alert and miscellaneous entries. The struct holds only raw IntPtr values and
 * has no methods of its own.
 */
using System;
using System.Collections.Generic;

namespace IprsHandler
  {
  /// <summary>
  /// As a C# struct with no layout attribute, it gets sequential layout, so each slot's offset is
  /// its position times IntPtr.Size. Adding, removing or reordering a field moves every slot after
  /// it.
  /// </summary>
  internal struct RemoteUiRaw
    {
    public IntPtr Terminate;
    public IntPtr SetLicensePermissions;
    public IntPtr GetClientServices;
    public IntPtr SetPrivileges;
    public IntPtr OnTimer;
    public IntPtr StateChanged;
    public IntPtr SetMyName;

    //	Call Related
    public IntPtr SetOriginatingCall;
    /// <summary>
    /// Worked offset: this is the ninth field, index 8, so it sits at 64 bytes in a 64-bit process
    /// and at 32 bytes in a 32-bit one.
    /// </summary>
    public IntPtr OriginatingCallConnected;
    public IntPtr OriginatingCallFailed;
    public IntPtr QueryIncomingCall;
    public IntPtr AbortQueryIncomingCall;
    public IntPtr SetIncomingCall;
    public IntPtr CallDisconnecting;
    public IntPtr CallEnded;
    public IntPtr CallModified;
    public IntPtr ShowCallInfo;
    public IntPtr ShowCallParticipants;
    public IntPtr GroupSessionInfoChanged;
    public IntPtr GroupIsLargeChanged;
    public IntPtr GroupIsMicMutedChanged;

    //	List Related
    public IntPtr ContactAdded;
    public IntPtr ContactRemoved;
    public IntPtr ContactNameChanged;
    public IntPtr ContactStateChanged;
    public IntPtr GroupAdded;
    public IntPtr GroupRemoved;
    public IntPtr GroupNameChanged;
    public IntPtr GroupStateChanged;
    public IntPtr ContactGroupCallChanged;

    //	Alert Related
    public IntPtr QueryIncomingAlert;

    //	Misc
    public IntPtr SetCurrentTalker;
    public IntPtr ShowBriefMessage;
    public IntPtr ShowMessage;
    public IntPtr ShowActiveServer;
    public IntPtr ShowDenial;
    public IntPtr EnablePttButton;
    public IntPtr EnableEndButton;
    public IntPtr SetMyID;
    public IntPtr SosReceived;
    public IntPtr SosActionReceived;
    public IntPtr SosApproved;
    public IntPtr SosApprovedAcked;
    public IntPtr SosCleared;
    public IntPtr SosClearedAcked;
    public IntPtr GpsForwardReceived;
    public IntPtr ThirdPartyForwardReceived;
    public IntPtr GpsRequestStatusReceived;
    public IntPtr TextMessageSent;
    public IntPtr TextMessageFailed;
    public IntPtr TextMessageDelivered;
    public IntPtr TextMessageRead;
    public IntPtr TextMessageBulkRead;
    public IntPtr TextMessageAdded;
    public IntPtr TextDialogAvailabilityChanged;
    public IntPtr ShowSearchResults;
    public IntPtr ShowOrgContactResults;
    public IntPtr SetTalkerPriority;
    public IntPtr PlaySoundUI;
    public IntPtr UpgradeVersionReceived;
    public IntPtr MoveSiteByOrgReceived;
    public IntPtr AddressesReceived;
    public IntPtr CryptoKeysRequested;
    public IntPtr ArchivedInfoChanged;
    public IntPtr ShowPasswordDenial;
    public IntPtr SetPrimarySystemIP;
    public IntPtr SetSecondarySystemIP;
    /// <summary>
    /// This is the last of 68 slots, at index 67, so the whole struct is 544 bytes on 64-bit and
    /// 272 on 32-bit, with no padding since every field is the same size.
    /// </summary>
    public IntPtr SetActiveSystemIP;
    }
  }
