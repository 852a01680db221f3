using System;

namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// AnyBroadcast is a mask; test a call type against it with &amp;, not ==.
    /// </summary>
    [Flags]
    public enum PTXCallType
    {
        Private = 1,
        Radio = 2,
        Conference = 4,
        PersonalGroup = 8,
        AdHoc = 16,
        ContactList = 32,
        SOS = 64,
        TotalBroadcast = 128,
        GroupBroadcast = 256,
        OrganizationBroadcast = 512,
        AnyBroadcast = TotalBroadcast | GroupBroadcast | OrganizationBroadcast,
        /// <summary>
        /// 1040 is 1024 | 16, so this value also has the AdHoc bit set and HasFlag(AdHoc) returns
        /// true for it.
        /// </summary>
        EmergencyGroup = 1040,
        ACD = 65536,
        SentGroupCall = 131072,
        /// <summary>
        /// An IP peer-to-peer call: its own case, which the session counts leave out (a private call is counted).
        /// </summary>
        eTypeIpP2P = 262144,
        // names the other parts use for the members above
        Individual = Private,
        eTypeIp = Private,
        Group = Radio,
        RadioCallTypes = Radio,
        eTypeBroadCastGroup = Radio,
        Ptx = Conference,
        eTypeConference = Conference,
        PG_TALKGROUP = PersonalGroup,
        eTypePrivateGroup = PersonalGroup,
        AdHocGroupCall = AdHoc,
        eTypeAdHoc = AdHoc,
        Contacts = ContactList,
        Subscribe = ContactList,
        Sos = SOS,
        eTypeEmergency = SOS
    }
}
