/*
 * Organization data for management tabs: observable lists of contacts, groups, OCL groups and
 * roles, each paired with a Task<bool> that loads it. A ManualResetEvent is tied to contact
 * retrieval.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common.Interfaces.Services;
using MvvmHelpers;

namespace Infrastructure.Common.Interfaces.Contacts
{
    public interface IManageTabsContainerVM : INotifyPropertyChanged
    {
        int OrganizationId { get; }
        ObservableRangeCollection<IIxnenixContact> AllOrgIxnenixContacts { get; }
        ObservableCollection<IIxnenixGroup> AllOrgIxnenixGroups { get; }
        ObservableCollection<IIxnenixGroup> AllOrgIxnenixOclGroups { get; }
        ObservableCollection<IIxnenixRole> AllOrgIxnenixRoles { get; }
        /// <summary>
        /// A ManualResetEvent stays signaled until Reset, so every waiter passes once it is Set.
        /// </summary>
        ManualResetEvent OngoingRetrieveContactData { get; }
        Task<bool> RetrieveContactDataTask { get; }
        Task<bool> RetrieveGroupDataTask { get; }
        Task<bool> RetrieveOclGroupDataTask { get; }
        Task<bool> RetrieveRoleDataTask { get; }
    }
}
