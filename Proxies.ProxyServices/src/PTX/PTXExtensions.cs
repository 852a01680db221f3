namespace Proxies.ProxyServices.PTX
{
    using System;

    using Infrastructure.Common.Enums;
    using Infrastructure.Common.Interfaces.Chat;
    using Infrastructure.Common.Interfaces.Contacts;

    /// <summary>
    /// Conversions between the voice engine's IprsHandler types and the client's PTXCallType,
    /// GroupIdentifier and chat ids. Every conversion to or from an engine type throws
    /// ArgumentException on a value it does not list, so a new engine enum member must be added
    /// here before it can reach these calls.
    /// </summary>
    internal static class PTXExtensions
    {
        public static PTXCallType ToPtxCallType(this IprsHandler.SessionType self)
        {
            switch (self)
            {
                // Both plain and ASCS point-to-point sessions collapse to Private; ST_FORCE and ST_GHOST
                // become TotalBroadcast, so the reverse mapping cannot recover the original
                // session type.
                case IprsHandler.SessionType.ST_P2P:
                case IprsHandler.SessionType.ST_ASCS_P2P:
                    return PTXCallType.Private;
                case IprsHandler.SessionType.ST_CONF:
                    return PTXCallType.Conference;
                case IprsHandler.SessionType.GROUP_CALL_TYPE_LISTENING:
                    return PTXCallType.Radio;
                case IprsHandler.SessionType.Adhoc:
                    return PTXCallType.AdHoc;
                case IprsHandler.SessionType.ST_DIV:
                    return PTXCallType.PersonalGroup;
                case IprsHandler.SessionType.ST_SPY:
                    return PTXCallType.Private;
                case IprsHandler.SessionType.ST_BCONTACT:
                    return PTXCallType.TotalBroadcast;
                case IprsHandler.SessionType.ST_GROUPCALL:
                    return PTXCallType.GroupBroadcast;
                case IprsHandler.SessionType.ST_FORCE:
                    return PTXCallType.TotalBroadcast;
                case IprsHandler.SessionType.ST_GHOST:
                    return PTXCallType.TotalBroadcast;
                case IprsHandler.SessionType.ST_ASCS_PTT:
                    return PTXCallType.OrganizationBroadcast;
                default:
                    throw new ArgumentException("Bed enum value", nameof(self));
            }
        }

        /// <summary>
        /// Group types map to different call types than session types do: a dynamic group becomes
        /// PersonalGroup and a functional group becomes Radio.
        /// </summary>
        public static PTXCallType ToPtxCallType(this IprsHandler.GroupType self)
        {
            switch (self)
            {
                case IprsHandler.GroupType.GRT_GROUP:
                    return PTXCallType.Conference;
                case IprsHandler.GroupType.GRT_DYNAMIC_GROUP:
                    return PTXCallType.PersonalGroup;
                case IprsHandler.GroupType.GRT_FUNCTIONAL_GROUP:
                    return PTXCallType.Radio;
                case IprsHandler.GroupType.GRT_BCALL:
                    return PTXCallType.GroupBroadcast;
                case IprsHandler.GroupType.Contactlist:
                    return PTXCallType.ContactList;
                case IprsHandler.GroupType.BroadcastOrg:
                    return PTXCallType.OrganizationBroadcast;
                default:
                    throw new ArgumentException("Bad enum value", nameof(self));
            }
        }

        /// <summary>
        /// Inverse of the GroupType mapping, covering Conference, PersonalGroup, Radio, GroupBroadcast,
        /// ContactList and OrganizationBroadcast; any other call type, such as TotalBroadcast, throws.
        /// </summary>
        public static IprsHandler.GroupType ToGroupType(this PTXCallType self)
        {
            switch (self)
            {
                case PTXCallType.Conference:
                    return IprsHandler.GroupType.GRT_GROUP;
                case PTXCallType.PersonalGroup:
                    return IprsHandler.GroupType.GRT_DYNAMIC_GROUP;
                case PTXCallType.Radio:
                    return IprsHandler.GroupType.GRT_FUNCTIONAL_GROUP;
                case PTXCallType.GroupBroadcast:
                    return IprsHandler.GroupType.GRT_BCALL;
                case PTXCallType.ContactList:
                    return IprsHandler.GroupType.Contactlist;
                case PTXCallType.OrganizationBroadcast:
                    return IprsHandler.GroupType.BroadcastOrg;
                default:
                    throw new ArgumentException("Bad enum value", nameof(self));
            }
        }

        /// <summary>
        /// The call type as the first part of a recording's file name, in the names 008's
        /// RecordingViewModel reads back (ToString() may give any alias of a value).
        /// </summary>
        public static string ToRecordingName(this PTXCallType self)
        {
            switch (self)
            {
                case PTXCallType.Private:
                    return nameof(PTXCallType.Private);
                case PTXCallType.Radio:
                    return nameof(PTXCallType.Radio);
                case PTXCallType.Conference:
                    return nameof(PTXCallType.Conference);
                case PTXCallType.PersonalGroup:
                    return nameof(PTXCallType.PersonalGroup);
                case PTXCallType.AdHoc:
                    return nameof(PTXCallType.AdHoc);
                case PTXCallType.TotalBroadcast:
                case PTXCallType.OrganizationBroadcast:
                    return nameof(PTXCallType.OrganizationBroadcast);
                case PTXCallType.GroupBroadcast:
                    return "GroupsBroadcast";
                case PTXCallType.SOS:
                    return nameof(PTXCallType.SOS);
                default:
                    return self.ToString();
            }
        }

        public static GroupIdentifier ToGroupIdentifier(this IprsHandler.GroupId self)
        {
            // The CAB kind decides which field holds the call type: controller groups read
            // m_group_type, divert-remote groups read m_call_type. Any other CAB kind throws.
            switch (self.m_type.m_cab_type)
            {
                case IprsHandler.CABGroupType.CAB_GROUP_TYPE_FROM_CONTROLLER:
                    return new GroupIdentifier(self.m_type.m_group_type.ToPtxCallType(), self.m_id_num);
                case IprsHandler.CABGroupType.CAB_GROUP_TYPE_DIVERT_REMOTE:
                    return new GroupIdentifier(self.m_type.m_call_type.ToPtxCallType(), self.m_id_num);
                default:
                    throw new ArgumentException("Unsupported group type", nameof(self));
            }
        }

        public static IprsHandler.TextDialogId ToDialogId(this PTXChatId self)
        {
            var id = new IprsHandler.TextDialogId
            {
                m_Type = self.Type,
                m_ID = self.Id
            };
            return id;
        }
    }
}
