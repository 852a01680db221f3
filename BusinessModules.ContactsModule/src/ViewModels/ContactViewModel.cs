/*
 * Wraps one IContact as a list item. The constructor builds commands that mostly publish the
 * contact through the event service for other code to act on. It copies the contact's stats into a
 * UsageState kept current by property-change subscriptions, and it sets map visibility from the
 * GPS privilege, rechecked whenever privileges are updated. Call publishes a private-session
 * request and blocks the call command for two seconds.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BusinessModules.ContactsModule.Objects;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Localization;
using Prism.Commands;
using CommonServiceLocator;
using IprsHandler;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class ContactViewModel : ContactListItemViewModel
    {
        private bool _callEnabled;
        private bool _isSelected;
        private Visibility _mapIsVisible;

        public IContact Contact { get; }

        public ContactViewModel(IContact contact)
        {
            Contact = contact;

            _callEnabled = true;

            // The can-execute delegate reads _callEnabled, which Call clears and a delayed
            // continuation sets back.
            CallCommand = new DelegateCommand(Call, () => _callEnabled);
            GpsFocusCommand = new DelegateCommand(() => EventService.GetEvent<FocusMapOnContactLocationRequested>().Publish(Contact));
            CallBackCommand = new DelegateCommand(() => EventService.GetEvent<RequestToTalkRequested>().Publish(Contact));
            ChatCommand = new DelegateCommand(() => EventService.GetEvent<ProcessContactChatRequested>().Publish(Contact));
            ManageContactCommand = new DelegateCommand(() => EventService.GetEvent<ManageContactRequested>().Publish(Contact));
            GpsRefreshCommand = new DelegateCommand(() => EventService.GetEvent<GpsRefreshRequested>().Publish(Contact));
            RemoveCommand = new DelegateCommand(() => EventService.GetEvent<RemoveContactRequested>().Publish(Contact));
            TrackingCommand = new DelegateCommand(() => EventService.GetEvent<StartTrackingRequested>().Publish(Contact));

            // Usage is a new UsageState seeded from Contact.Stats, not the stats object itself;
            // the two subscriptions below forward later changes of LastUsed and UsedCount into it.
            Usage = new UsageState()
            {
                LastUsed = Contact.Stats.LastUsed,
                UsedCount = Contact.Stats.UsedCount
            };

            NotificationHelper.OnPropertyChanges(Contact.Stats, s => s.LastUsed).Subscribe(d => Usage.LastUsed = d);
            NotificationHelper.OnPropertyChanges(Contact.Stats, s => s.UsedCount).Subscribe(d => Usage.UsedCount = d);

            // Visibility comes from the privileges the resolved dispatcher information service
            // reports now, so the GPS flag alone decides between Visible and Collapsed.
            MapIsVisible = CommonServiceLocator.ServiceLocator.Current.TryResolve<IDispatcherInformationService>().Privileges
                .HasFlag(DispatcherPrivilege.GPS)
                          ? Visibility.Visible
                          : Visibility.Collapsed;
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated);
        }

        /// <summary>
        /// The event argument is not used; privileges are re-read from the service, so the result
        /// matches the service state at handling time.
        /// </summary>
        private void OnPrivilegesUpdated(DispatcherPrivilege obj)
        {
            MapIsVisible = CommonServiceLocator.ServiceLocator.Current.TryResolve<IDispatcherInformationService>().Privileges
                .HasFlag(DispatcherPrivilege.GPS)
                          ? Visibility.Visible
                          : Visibility.Collapsed;
        }

        public ICommand GpsFocusCommand { get; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if(_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged(() => IsSelected);
            }
        }

        public ICommand CallBackCommand { get; }
        public ICommand ChatCommand { get; }
        public ICommand ManageContactCommand { get; }
        public ICommand GpsRefreshCommand { get; }
        public ICommand RemoveCommand { get; }
        public ICommand TrackingCommand { get; }

        public Visibility MapIsVisible
        {
            get { return _mapIsVisible; }
            private set
            {
                if(_mapIsVisible == value)
                {
                    return;
                }

                _mapIsVisible = value;
                OnPropertyChanged(() => MapIsVisible);
            }
        }

        private void Call()
        {
            // An offline contact is ignored: nothing is published and _callEnabled stays true.
            if(Contact.State == UserState.Offline)
            {
                return;
            }

            // While this is false the can-execute delegate returns false; only the continuation
            // below sets it back.
            _callEnabled = false;

            // The request carries the contact and null call flags as a tuple.
            EventService.GetEvent<StartPrivateSessionRequested>().Publish((Contact, (ICallFlags)null));

            // After 2000 ms the flag is restored and RaiseCanExecuteChanged makes bound controls
            // re-query; the cast relies on CallCommand still being the DelegateCommand created in
            // the constructor.
            Task.Delay(2000).ContinueWith(t =>
            {
                _callEnabled = true;
                ((DelegateCommand) CallCommand).RaiseCanExecuteChanged();
            });
        }
    }
}
