using System;
using System.Runtime.InteropServices;

namespace IprsHandler
{
    /// <summary>
    /// Kind of a group id: the CAB kind says whether m_group_type (a list group) or m_call_type
    /// (a call session) tells what the group is.
    /// </summary>
    public struct GroupIdType
    {
        public CABGroupType m_cab_type;
        public GroupType m_group_type;
        public SessionType m_call_type;
    }

    /// <summary>
    /// Group id as the engine passes it: the numeric id followed by its kind.
    /// </summary>
    public struct GroupId
    {
        public ulong m_id_num;
        public GroupIdType m_type;
    }

    /// <summary>
    /// Contact record shared with the engine, read by value and laid out back to back in arrays.
    /// The name is a pointer to a zero-terminated UTF-16 string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct Contact
    {
        public ulong m_id;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_name;
        public UserState m_state;
        public GroupId m_current_group_call_id;
    }

    /// <summary>
    /// Group record shared with the engine. The name is a pointer to a zero-terminated UTF-16
    /// string, and each bool is a 4-byte BOOL.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct Group
    {
        public GroupId m_id;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_name;
        public GroupState m_state;
        public bool m_bIsLargeGroup;
        public bool m_bIsMicMuted;
        public bool m_bIsAffiliated;
    }

    /// <summary>
    /// Call parameters passed by pointer to and from the engine.
    /// </summary>
    public struct CallParameters
    {
        public SessionPriority m_priority;
    }

    /// <summary>
    /// Date and time of a call history record as the engine fills it.
    /// </summary>
    public struct IprsDateTime
    {
        public ushort m_year;
        public ushort m_month;
        public ushort m_day;
        public ushort m_hour;
        public ushort m_minute;
        public ushort m_second;

        public DateTime ToDateTime()
        {
            return new DateTime(m_year, m_month, m_day, m_hour, m_minute, m_second);
        }
    }
}
