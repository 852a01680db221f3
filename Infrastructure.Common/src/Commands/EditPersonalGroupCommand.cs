/*
 * Exposes an edit-personal-group command whose enabled state follows the same rule as
 * DeletePersonalGroupCommand. It is enabled only while the contacts service has a current personal
 * group, and this is re-checked each time the provider's SelectedPersonalGroup changes.
 */
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using System;
using System.Linq.Expressions;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Commands
{
    public class EditPersonalGroupCommand : BaseViewModel
    {
        private readonly IContactsManagerPrismService contacstService;

        public EditPersonalGroupCommand(IContactsManagerPrismService contactsService)
        {
            contacstService = contactsService;

            // CanExecute reads the service only when it is called, so bound controls refresh only
            // when RaiseCanExecuteChanged is invoked, as the subscription below does.
            Command = new DelegateCommand(Execute, CanExecute);

            NotificationHelper.OnPropertyChanges(contacstService.GetContactsModuleProvider(),
                    (p) => p.SelectedPersonalGroup)
                .Subscribe((g) =>
                {
                    Command.RaiseCanExecuteChanged();
                });
        }

        private bool CanExecute() => contacstService.GetCurrentPersonalGroup() != null;

        private void Execute()
        {
        }

        private DelegateCommand command;
        public DelegateCommand Command
        {
            get { return command; }
            set
            {
                if (Equals(command, value)) return;
                command = value;
                OnPropertyChanged(() => Command);
            }
        }
    }
}
