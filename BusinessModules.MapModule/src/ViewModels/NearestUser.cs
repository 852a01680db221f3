/*
 * Pairs a contact with its distance for a nearest-users list, and offers a command that publishes
 * a private-session request for that contact through the shared event service.
 */
using System.Windows.Input;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Contacts;
using Prism.Commands;

namespace BusinessModules.MapModule.ViewModels
{
    public class NearestUser: BaseViewModel
    {
        private IContact _contact;
        private double _distance;
        public NearestUser()
        {
            Call = new DelegateCommand(CallExe);
        }
        public IContact Contact
        {
            get => _contact;

            set
            {
                if (Equals(_contact, value)) return;
                _contact = value;
                OnPropertyChanged( nameof(Contact));
            }

        }
        public double Distance
        {
            get => _distance;

            set
            {
                // Exact comparison, so any change in the distance, however small, raises a
                // notification.
                if (_distance == value) return;
                _distance = value;
                OnPropertyChanged( nameof(Distance));
            }

        }

        public ICommand Call { get;  }

        void CallExe()
        {
            // Sends the contact with a null second element; Contact is read when the command runs,
            // so the most recently assigned contact is used.
            EventService.GetEvent<StartPrivateSessionRequested>().Publish((Contact, null));
        }

    }
}
