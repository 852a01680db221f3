using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Contacts
{
    /// <summary>
    /// A tab of the manage window (groups, roles, subscribers, versions).
    /// </summary>
    public interface IManageTabVM : INotifyPropertyChanged
    {
    }
}
