/*
 * Contact contract that combines GPS target ids, calling and change notification with id, state,
 * group and session membership, usage stats and selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infrastructure.Common.Enums;
using IprsHandler;
using Infrastructure.Common.Interfaces.GPS;
using Infrastructure.Common.Interfaces.Session;

namespace Infrastructure.Common.Interfaces.Contacts
{
    public interface IContact : IEquatable<IContact>, ITrackable, ICallable, INotifyPropertyChanged
    {
        ClientType ClientType { get; set; }
        ulong ID { get; }
        UserState State { get; set; }
        IReadOnlyList<GroupIdentifier> InGroups { get; }
        bool IsOrganization { get; set; }
        bool IsEqual(IContact contact);
        GpsDataState GpsState { get; set; }
        IUsageStats Stats { get; }
        IReadOnlyList<ulong> InSessions { get; }
        bool IsSelected { get; set; }
    }
}
