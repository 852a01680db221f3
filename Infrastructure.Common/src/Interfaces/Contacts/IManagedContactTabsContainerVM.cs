using System.ComponentModel;
using System.Threading.Tasks;
using Infrastructure.Common.Interfaces.Services;
using MvvmHelpers;

namespace Infrastructure.Common.Interfaces.Contacts
{
    /// <summary>
    /// Holds the same managed contact in two forms, IxnenixManagedContact and IprsManagedContact.
    /// </summary>
    public interface IManagedContactTabsContainerVM : INotifyPropertyChanged
    {
        IIxnenixContact IxnenixManagedContact { get; }
        IContact IprsManagedContact { get; }
        Task<bool> RetrieveDataTask { get; }
    }
}
