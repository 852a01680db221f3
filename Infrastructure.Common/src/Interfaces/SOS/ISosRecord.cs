/*
 * Describes one SOS case raised by a contact, with its action history and state flags, and raises
 * property change notifications. Actions is read-only, so AddAction is the interface's only way to
 * append.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Interfaces.SOS
{
    public interface ISosRecord : INotifyPropertyChanged
    {
        IContact Contact { get; }

        ulong Id { get; }

        ReadOnlyObservableCollection<ISosAction> Actions { get; }

        DateTime CreationTime { get; }

        ISosAction LastAction { get; }

        void AddAction(ISosAction action);

        bool IsOpen { get; }
        bool IsNew { get; }
        bool IsApprovedByMe { get; }
    }
}
