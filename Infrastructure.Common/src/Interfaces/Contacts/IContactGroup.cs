/*
 * Group contract: identifier, state, an observable presence list of contacts, an available count,
 * kind flags, mic state, usage stats and large-group info.
 */
using IprsHandler;
using MvvmHelpers;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Infrastructure.Common.Interfaces.GPS;
using Infrastructure.Common.Interfaces.Session;

namespace Infrastructure.Common.Interfaces.Contacts
{
    public interface IContactGroup : ITrackable, ICallable, INotifyPropertyChanged
    {
        GroupIdentifier Identifier { get; }
        GroupState State { get; set; }
        ObservableCollection<IContact> Presence { get; }
        int AvailableCount { get; }
        bool IsPersonal { get; }
        bool IsAdHoc { get; }
        bool IsLarge { get; }
        bool IsMicMuted { get; }
        IUsageStats Stats { get; }
        LargeGroupInfo LargeGroupInfo { get; set; }
    }
}
