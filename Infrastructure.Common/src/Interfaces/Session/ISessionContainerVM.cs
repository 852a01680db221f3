/*
 * View-model contract for a session container: a read-only current call and session ID, plus
 * access to the contacts and dispatcher-information services.
 */
using System.ComponentModel;
using Prism.Mvvm;
using Infrastructure.Common.Interfaces.Services;

namespace Infrastructure.Common.Interfaces.Session
{
    public interface ISessionContainerVM : INotifyPropertyChanged
	{
        ICall                               CurrentCall { get; }
        ulong                               SessionID { get; }

        IContactsManagerPrismService        ContactsManager { get; }
        IDispatcherInformationService       DispatcherInfo { get; }
    }
}
