/*
 * Wraps a delete-personal-group action as a bindable Prism command. It is enabled only while the
 * contacts service reports a current personal group, and executing it publishes DeletePGRequested
 * with no payload. Enablement is re-checked whenever the provider's SelectedPersonalGroup property
 * changes.
 */
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using System;
using System.Linq.Expressions;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Commands
{
    public class DeletePersonalGroupCommand : BaseViewModel
    {
        private readonly IContactsManagerPrismService contactsService;

        public DeletePersonalGroupCommand(IContactsManagerPrismService contactsService)
        {
            this.contactsService = contactsService;

            Command = new DelegateCommand(Execute, CanExecute);

            // Without this re-query, controls bound to Command would keep the enabled state they
            // read when they first bound.
            NotificationHelper.OnPropertyChanges(contactsService.GetContactsModuleProvider(),
                    (p) => p.SelectedPersonalGroup)
                .Subscribe((g) =>
                {
                    Command.RaiseCanExecuteChanged();
                });
        }

        private bool CanExecute() => contactsService.GetCurrentPersonalGroup() != null;

        private void Execute()
        {
            EventService.GetEvent<DeletePGRequested>().Publish(null);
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
