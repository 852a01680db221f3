/*
 * One search hit with an id, a name and a selection flag, raising change notices.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Contacts
{
    public interface IContactSearchResult : INotifyPropertyChanged
    {
        ulong Id { get; set; }
        string Name { get; set; }
        bool IsSelected { get; set; }
    }
}
