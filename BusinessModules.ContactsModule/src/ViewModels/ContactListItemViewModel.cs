/*
 * Abstract base for entries in the contact list, holding a call command and usage statistics that
 * views bind to. Each setter returns early when the new value equals the old one, so a change
 * notification is raised only on a real change.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Contacts;

using System.Windows.Input;

namespace BusinessModules.ContactsModule.ViewModels
{
    public abstract class ContactListItemViewModel : BaseViewModel
    {
        private ICommand _callCommand;
        private IUsageStats _usage;

        public ICommand CallCommand
        {
            get { return _callCommand; }
            // Only derived classes can assign the command; ContactViewModel sets it once in its
            // constructor.
            protected set
            {
                if(Equals(_callCommand, value))
                {
                    return;
                }

                _callCommand = value;
                OnPropertyChanged(() => CallCommand);
            }
        }

        public IUsageStats Usage
        {
            get { return _usage; }
            set
            {
                if (Equals(_usage, value))
                {
                    return;
                }

                _usage = value;
                OnPropertyChanged(() => Usage);
            }
        }
    }
}
