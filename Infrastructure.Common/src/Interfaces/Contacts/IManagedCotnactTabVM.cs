/*
 * A tab view model that exposes only a header string, with change notification.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Contacts
{
    public interface IManagedCotnactTabVM : INotifyPropertyChanged
    {
        string TabHeader { get; }
    }
}
