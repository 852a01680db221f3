/*
 * Decides when a chat can start and, when invoked, publishes StartChatRequested with no payload.
 */
using System;
using System.Linq;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using Prism.Events;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Commands
{
    public class StartChatCommand : BaseViewModel
    {
        private readonly IEventAggregator _eventService;
        private readonly IContactsManagerPrismService _contactService;

        public StartChatCommand(IEventAggregator eventService, IContactsManagerPrismService contactService)
        {
            _eventService = eventService;
            _contactService = contactService;

            // The selection is read fresh on each CanExecute call, and nothing in this class
            // raises CanExecuteChanged.
            Command = new DelegateCommand(StartChatSession, CanExecute);
        }

        /// <summary>
        /// There are two cases. With a current group, chat is allowed only if no contacts are
        /// selected, at most one group is selected, and the group is neither personal nor ad hoc.
        /// Without one, exactly one contact must be selected and its state must not be Undefined.
        /// For example, two selected contacts and no current group give false.
        /// </summary>
        private bool CanExecute()
        {
            var selectedContact = _contactService.GetSelectedContacts().ToList();
            var selectedPg = _contactService.GetSelectedGroups().ToList();
            var currentGroup = _contactService.GetCurrentGroup();

            if (currentGroup != null)
            {
                return selectedContact.Any() == false &&
                       selectedPg.Count <= 1 &&
                       currentGroup.IsPersonal == false &&
                       currentGroup.IsAdHoc == false;
            }

            if (selectedContact.Count != 1)
                return false;

            return selectedContact.Single().State != IprsHandler.UserState.Undefined;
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

        private void StartChatSession()
        {
            _eventService.GetEvent<StartChatRequested>().Publish();
        }
    }
}
