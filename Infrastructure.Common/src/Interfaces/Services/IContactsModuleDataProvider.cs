using System.ComponentModel;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Interfaces.Services
{
    /// <summary>
    /// Current selections exposed to views, with change notification.
    /// </summary>
    public interface IContactsModuleDataProvider : INotifyPropertyChanged
    {
        IContactGroup SelectedPersonalGroup { get; set; }
        IContactGroup SelectedGroup { get; set; }
        IContactGroup ContactList { get; set; }
    }
}
