/*
 * Offers a command that removes the currently selected contacts from the contact list. Only
 * selected contacts that belong to at least one group of type ContactList count. The command is
 * enabled when there is at least one such contact, and executing it publishes
 * RemoveMemberRequested with a null first element and that list. Enablement is re-evaluated on the
 * UI thread each time ContactsSelected is published.
 */
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using Prism.Events;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Commands
{
    public class RemoveContactsCommand : BaseViewModel
    {
        private readonly IContactsManagerPrismService contactsService;

        public RemoveContactsCommand(IContactsManagerPrismService contactsService)
        {
            this.contactsService = contactsService;

            Command = new DelegateCommand(ExecuteRemoveContacts, CanExecute);

            EventService.GetEvent<ContactsSelected>().Subscribe(o => Command.RaiseCanExecuteChanged(), ThreadOption.UIThread);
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

        private bool CanExecute()
        {
            return SelectedAndExistInContactList.Any();
        }

        /// <summary>
        /// This is re-queried on every access, so CanExecute and Execute each see the selection as
        /// it is at that moment. ToList in Execute fixes the snapshot before it is published.
        /// </summary>
        private IEnumerable<IContact> SelectedAndExistInContactList => contactsService
            .GetSelectedContacts().Where(c => 
                c.InGroups.Any(g => g.Type.Equals(PTXCallType.ContactList)));

        private void ExecuteRemoveContacts()
        {
            EventService.GetEvent<RemoveMemberRequested>()
                .Publish((null, SelectedAndExistInContactList.ToList()));
        }
    }
}
