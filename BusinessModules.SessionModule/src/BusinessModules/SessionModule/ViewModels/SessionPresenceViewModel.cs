/*
 * Tracks, for one session's call, which contacts of the call's group are in the session, and which
 * other groups can be offered in a drop-down. The current call's phone number drives this. Each
 * change clears both collections, disposes the previous subscriptions and rebuilds them from the
 * contacts manager. Group presence changes and session contact add and remove events then keep
 * JoinedContacts current, and MembersWasJoined follows whether it is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Infrastructure.Common;
using Infrastructure.Common.Commands;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Session;
using Prism.Commands;
using Proxies.ProxyServices.PTX;

namespace BusinessModules.SessionModule.ViewModels
{
    public class SessionPresenceViewModel : BaseViewModel
    {
        private ObservableCollection<IContactGroup> _groupsDropDown;
        private DelegateCommand<object> _doubleClickCommand;
        private ObservableCollection<IContact> _joinedContacts;
        /// <summary>
        /// Subscriptions tied to the current phone number (group presence and group list changes);
        /// disposed and replaced on each number change.
        /// </summary>
        private List<IDisposable> _subscriptions = new List<IDisposable>();
        private bool _membersWasJoined;
        /// <summary>
        /// Last handled phone number; it starts at 0, so an initial number of 0 is not processed.
        /// </summary>
        private ulong _phonNumber;
        private IContactGroup _callG;
        /// <summary>
        /// Session id captured once in Initialize and used to filter contacts and events.
        /// </summary>
        private ulong _sessionId;
        private IDisposable _phonNumberSubscription;

        /// <summary>
        /// Both collections must exist before Initialize, since NewPhoneNumber clears and fills
        /// them.
        /// </summary>
        public SessionPresenceViewModel(ISessionContainerVM containerVM)
        {
            ContainerVM = containerVM;

            DoubleClickCommand = new StartSessionCommand(EventService).Command;

            JoinedContacts = new ObservableCollection<IContact>();
            // MembersWasJoined is true whenever at least one contact is joined.
            JoinedContacts.OnPropertyChanges(c => c.Count).Subscribe(count => MembersWasJoined = count > 0);

            GroupsDropDown = new ObservableCollection<IContactGroup>();

            Initialize();
        }

        public ObservableCollection<IContactGroup> GroupsDropDown
        {
            get { return _groupsDropDown; }
            set
            {
                if (Equals(_groupsDropDown, value))
                {
                    return;
                }
                _groupsDropDown = value;
                OnPropertyChanged(() => GroupsDropDown);
            }
        }

        public ISessionContainerVM ContainerVM { get; }

        public DelegateCommand<Object> DoubleClickCommand
        {
            get { return _doubleClickCommand; }
            set
            {
                if (Equals(_doubleClickCommand, value))
                {
                    return;
                }
                _doubleClickCommand = value;
                OnPropertyChanged(() => DoubleClickCommand);
            }
        }

        public ObservableCollection<IContact> JoinedContacts
        {
            get { return _joinedContacts; }
            set
            {
                if (Equals(_joinedContacts, value))
                {
                    return;
                }
                _joinedContacts = value;
                OnPropertyChanged(() => JoinedContacts);
            }
        }

        public bool MembersWasJoined
        {
            get
            {
                return _membersWasJoined;
            }
            set
            {
                if (_membersWasJoined == value)
                {
                    return;
                }
                _membersWasJoined = value;
                OnPropertyChanged(() => MembersWasJoined);
            }
        }

        private void Initialize()
        {
            _sessionId = ContainerVM.SessionID;

            // Watches the call identifier so later number changes rebuild the view; the direct
            // call below handles the current number.
            _phonNumberSubscription = ContainerVM.CurrentCall.Identifier
                .OnPropertyChanges(i => i.PhonNumber)
                .Subscribe(NewPhoneNumber);

            NewPhoneNumber(ContainerVM.CurrentCall.Identifier.PhonNumber);
        }

        /// <summary>
        /// Rebuilds state for a new number; a repeat of the last number is ignored.
        /// </summary>
        private void NewPhoneNumber(ulong phonNumber)
        {

            if (phonNumber == _phonNumber)
            {
                return;
            }

            _phonNumber = phonNumber;

            JoinedContacts.Clear();
            GroupsDropDown.Clear();

            _subscriptions.ForEach(s => s.Dispose());
            _subscriptions = new List<IDisposable>();

            _callG = ContainerVM.ContactsManager.GetGroup(phonNumber);
            // With no known group, a Ptx call gets one created from the call's identifier, named
            // after the call and announced with PtxGroupAdded; other call types keep no group and
            // so show no joined contacts.
            if (_callG == null)
            {
                if (ContainerVM.CurrentCall.Identifier.Type.Equals(PTXCallType.Ptx))
                {
                    _callG = PTXContactGroup.GetOrCreate(new GroupIdentifier { ID = phonNumber, Type = PTXCallType.Ptx });
                    _callG.Name = ContainerVM.CurrentCall.Identifier.Name;
                    EventService.GetEvent<PtxGroupAdded>().Publish(_callG);
                }
            }

            if (_callG != null)
            {
                SubscribeToGroupPresence(_callG);
            }

            var allGroups = ContainerVM.ContactsManager.GetGroups();

            // The drop-down lists every group except the call's own, and the subscriptions below
            // follow later additions and removals.
            GroupsDropDown.AddRange(allGroups.Where(g => g != _callG));

            _subscriptions.Add(allGroups.Added().Subscribe(groups =>
            {
                GroupsDropDown.AddRange(groups.Where(g => g != _callG));
            }));

            _subscriptions.Add(allGroups.Removed().Subscribe(groups =>
            {
                groups.ForEach(g =>
                {
                    GroupsDropDown.Remove(g);
                });
            }));
        }

        /// <summary>
        /// Fills JoinedContacts with group members whose InSessions includes this session, falling
        /// back to members with a non-zero State when none match, then subscribes to presence and
        /// session contact events.
        /// </summary>
        private void SubscribeToGroupPresence(IContactGroup callG)
        {

            JoinedContacts.AddRange(callG.Presence.Where(c => c.InSessions.Contains(_sessionId)));
            if (!JoinedContacts.Any())
            {
                JoinedContacts.AddRange(callG.Presence.Where(c => c.State != 0));
            }

            _subscriptions.Add(callG.Presence.Added().Subscribe(OnNewGroupMember));
            _subscriptions.Add(callG.Presence.Removed().Subscribe(OnGroupMemberRemoved));

            EventService.GetEvent<SessionContactAdded>().Subscribe(OnSessionContactAdded, Prism.Events.ThreadOption.UIThread);
            EventService.GetEvent<SessionContactRemoved>().Subscribe(OnSessionContactRemoved, Prism.Events.ThreadOption.UIThread);
        }

        /// <summary>
        /// A session-level removal for this session, with the contact looked up by id.
        /// </summary>
        private void OnSessionContactRemoved((ulong contactID, ulong sessionID) obj)
        {
            if (_sessionId == obj.sessionID)
            {
                JoinedContacts.Remove(PTXContact.Get(obj.contactID));
            }
        }

        /// <summary>
        /// Adds the contact only if it is not already listed.
        /// </summary>
        private void OnSessionContactAdded((ulong contactID, ulong sessionID) obj)
        {
            if (_sessionId == obj.sessionID)
            {
                var contact = PTXContact.Get(obj.contactID);
                if (!JoinedContacts.Contains(contact))
                {
                    JoinedContacts.Add(contact);
                }
            }
        }

        /// <summary>
        /// Removes presence members that left the group from the joined list.
        /// </summary>
        private void OnGroupMemberRemoved(List<IContact> list)
        {
            list.ForEach(contact =>
            {
                JoinedContacts.Remove(contact);
            });
        }

        /// <summary>
        /// New presence members join only if they are already in this session, are not UnSubscribed
        /// and are not yet listed.
        /// </summary>
        private void OnNewGroupMember(List<IContact> list)
        {
            list.ForEach(contact =>
            {
                if (contact.InSessions.Contains(_sessionId) && contact.State != IprsHandler.UserState.UnSubscribed && !JoinedContacts.Contains(contact))
                {
                    JoinedContacts.Add(contact);
                }
            });
        }

        /// <summary>
        /// Disposes the number and current-group subscriptions and unsubscribes the session contact
        /// handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _phonNumberSubscription?.Dispose();
            _subscriptions?.ForEach(s => s.Dispose());

            EventService.GetEvent<SessionContactAdded>().Unsubscribe(OnSessionContactAdded);
            EventService.GetEvent<SessionContactRemoved>().Unsubscribe(OnSessionContactRemoved);
        }
    }
}
