/*
 * Presents one contact group as a list item with a child list of contact view models, a presence
 * summary and commands for calling, chatting, syncing, renaming and removing. The constructor
 * builds the child list from the group's Presence collection and, when a group is given, copies
 * its usage stats and subscribes to its change notifications. PresenceOnCollectionChanged keeps
 * Contacts in step with Presence by disposing removed view models and wrapping added contacts, and
 * re-raises PresenceText on each handled change. Chat, sync, call, remove and end-rename act by
 * publishing an event through EventService; remove asks for confirmation first and end-rename
 * checks the typed name.
 */
#region Using Directives

using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BusinessModules.ContactsModule.Objects;
using Localize = Infrastructure.Localization.LocalizeMarkupExtension;

#endregion Using Directives

namespace BusinessModules.ContactsModule.ViewModels
{
    public class GroupViewModel : ContactListItemViewModel
    {
        /// <summary>
        /// Gate read by CallCommand's can-execute; Call clears it and a two-second delay sets it
        /// back, so repeated clicks inside that window do not publish a second session request.
        /// </summary>
        private bool _callEnabled;

        #region Constructors

        public GroupViewModel(IContactGroup group)
        {
            Group = group;
            _callEnabled = true;

            CallCommand =
                new DelegateCommand(Call,
                    () => _callEnabled);

            // Built before the null check, so Contacts is an empty collection rather than null
            // when group is null, because GetItemsForGroup falls back to an empty sequence.
            Contacts = new ObservableCollection<ContactListItemViewModel>(GetItemsForGroup(group));

            ChatCommand =
                new DelegateCommand(() => EventService.GetEvent<ProcessGroupChatRequested>().Publish(Group));

            RemoveCommand =
                new DelegateCommand(async () => await ConfirmAndRemoveAsync());

            RenameCommand =
                new DelegateCommand(Rename);

            EndRenameCommand =
                new DelegateCommand(EndRename);

            SyncCommand =
                new DelegateCommand(() => EventService.GetEvent<SyncGroupRequested>().Publish(Group));

            // With a null group construction stops here: Usage stays unset and no subscriptions
            // are made, so Name and the presence text never update afterwards.
            if (@group == null)
            {
                return;
            }

            Usage = new UsageState
            {
                LastUsed = Group.Stats.LastUsed,
                UsedCount = Group.Stats.UsedCount
            };

            SubscribeToUpdates();
        }

        #endregion Constructors

        #region Properties

        private bool isEditing;
        public bool IsEditing
        {
            get => isEditing;
            set
            {
                if (isEditing == value)
                {
                    return;
                }

                isEditing = value;
                OnPropertyChanged(nameof(IsEditing));
            }
        }

        /// <summary>
        /// Wires group notifications to this view model: Presence changes update Contacts, Stats
        /// changes update Usage, Name changes mirror into Name, and AvailableCount or
        /// LargeGroupInfo changes re-raise PresenceText. Name is seeded from the group before
        /// subscribing so it has a value even if no change ever arrives.
        /// </summary>
        private void SubscribeToUpdates()
        {
            Group.Presence.CollectionChanged += PresenceOnCollectionChanged;
            Group.Stats.OnPropertyChanges(s => s.LastUsed)
                .Subscribe(d =>
                {
                    Usage.LastUsed = d;
                });
            Group.Stats.OnPropertyChanges(s => s.UsedCount)
                .Subscribe(d =>
                {
                    Usage.UsedCount = d;
                });
            Name = Group.Name;
            Group.OnPropertyChanges(g => g.Name)
                .Subscribe(name =>
                {
                    Name = name;
                });
            Group.OnPropertyChanges(g => g.AvailableCount)
               .Subscribe(n => RaisePresenceTextChanged());
            Group.OnPropertyChanges(g => g.LargeGroupInfo)
               .Subscribe(n => RaisePresenceTextChanged());
        }

        private void PresenceOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // A Move does not change which contacts are present, so Contacts is left as is and
            // PresenceText is not re-raised.
            if (args.Action == NotifyCollectionChangedAction.Move)
            {
                return;
            }

            // Reset carries no item lists, so the whole child list is rebuilt from Group.Presence;
            // the old view models are copied out first so each can be disposed after the
            // collection is cleared.
            if (args.Action == NotifyCollectionChangedAction.Reset)
            {
                var stale = Contacts.ToList();
                Contacts.Clear();
                foreach (var vm in stale)
                {
                    vm.Dispose();
                }

                Contacts.AddRange(GetItemsForGroup(Group));
                RaisePresenceTextChanged();
                return;
            }

            if (args.OldItems != null)
            {
                foreach (var item in args.OldItems.OfType<IContact>())
                {
                    // Matches on the wrapped contact's Equals and removes only the first match; an
                    // old contact with no view model is skipped.
                    var toBeRemoved = Contacts.FirstOrDefault(cvm => ((ContactViewModel)cvm).Contact.Equals(item));
                    if (toBeRemoved != null)
                    {
                        Contacts.Remove(toBeRemoved);
                        toBeRemoved.Dispose();
                    }
                }
            }

            if (args.NewItems != null)
            {
                Contacts.AddRange(args.NewItems.OfType<IContact>().Select(c => new ContactViewModel(c)));
            }

            RaisePresenceTextChanged();
        }

        private void RaisePresenceTextChanged()
        {
            if (PresenceText != null)
            {
                RaisePropertyChanged(nameof(PresenceText));
            }
        }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        private void Rename()
        {
            IsEditing = true;
            UIElements.IsInTypingMode = true;
        }

        /// <summary>
        /// Leaves edit mode, then publishes a rename request when the typed name is non-empty and
        /// differs from the group's name; an empty name shows a message and restores the group's
        /// name instead. A published name is not reverted here; Name later follows Group.Name
        /// through the subscription.
        /// </summary>
        private void EndRename()
        {
            IsEditing = false;
            UIElements.IsInTypingMode = false;

            if (!string.IsNullOrEmpty(Name))
            {
                if (Name != Group.Name)
                {
                    EventService.GetEvent<RenamePGRequested>().Publish(new ValueTuple<IContactGroup, string>(Group, Name));

                }
            }
            else
            {
                UserInteractionHelper.ShowInfoMessageAsync("Personal group must have a valid name.", "Wrong Name");
                Name = Group.Name;
            }
        }

        /// <summary>
        /// The delete request is published only on a Yes answer; any other result does nothing.
        /// </summary>
        private async Task ConfirmAndRemoveAsync()
        {
            if (await UserInteractionHelper.ShowMessageAsync(Localize.Localize<string>("RemoveGroupConfirmation_Msg"), Localize.Localize<string>("ConfirmationTitle"), Infrastructure.Common.Enums.UserMessageOption.YesOrNo).ConfigureAwait(true) == MessageBoxResult.Yes)
            {
                EventService.GetEvent<DeletePGRequested>().Publish(Group);
            }
        }

        public IContactGroup Group { get; }

        /// <summary>
        /// Picks one of four forms: for a large group, the no-join label when PresenceCount is 0,
        /// else joined out of PresenceCount members from LargeGroupInfo; otherwise the no-join
        /// label for an empty Presence, a joined count for an ACD group, and available out of total
        /// for the rest. For example 2 available of 5 members gives "2", the available-out-of
        /// label, "5", the members label, joined by spaces.
        /// </summary>
        public string PresenceText
        {
            get
            {
                if (Group.IsLarge)
                {
                    if (Group.LargeGroupInfo.PresenceCount.Equals(default))
                    {
                        return Localize.Localize<string>("NoJoin_Lbl");
                    }

                    return $@"{Group.LargeGroupInfo.JoinedCount}{" "}{Localize.Localize<string>("JoinedOutOf_Lbl")}{" "}{Group.LargeGroupInfo.PresenceCount}{" "}{Localize.Localize<string>("Members_Lbl")}";
                }

                if (Group.Presence.Count.Equals(default))
                {
                    return Localize.Localize<string>("NoJoin_Lbl");
                }

                if (Group.Identifier.Type.Equals(PTXCallType.ACD))
                {
                    return $@"{Group.Presence.Count}{" "}{Localize.Localize<string>("Joined_Lbl")}";
                }

                return $@"{Group.AvailableCount}{" "}{Localize.Localize<string>("AvailableOutOf_Lbl")}{" "}{Group.Presence.Count}{" "}{Localize.Localize<string>("Members_Lbl")}";
            }
        }

        public ICommand ChatCommand { get; }

        public ICommand RemoveCommand { get; }

        public ICommand SyncCommand { get; }

        public ICommand RenameCommand { get; }

        public ICommand EndRenameCommand { get; }

        private ObservableCollection<ContactListItemViewModel> contacts;
        public ObservableCollection<ContactListItemViewModel> Contacts
        {
            get => contacts;
            set
            {
                if (Equals(contacts, value))
                {
                    return;
                }

                contacts = value;
                OnPropertyChanged(nameof(Contacts));
            }
        }

        /// <summary>
        /// Does nothing for a closed group. Otherwise disables the command, publishes the session
        /// request, and after two seconds re-enables it and raises CanExecuteChanged so bound
        /// controls query it again.
        /// </summary>
        private void Call()
        {
            LoggerHelper.Trace("Group call command execute " + Group?.Name, nameof(Call));
            if (Group?.State == GroupState.Closed)
            {
                return;
            }

            _callEnabled = false;
            EventService.GetEvent<StartGroupSessionRequested>()
                .Publish(Group);
            Task.Delay(2000).ContinueWith((t) =>
            {
                _callEnabled = true;
                ((DelegateCommand)CallCommand).RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// A null group or null Presence yields an empty sequence. The result is lazy, so each
        /// enumeration creates new ContactViewModel instances.
        /// </summary>
        private IEnumerable<ContactListItemViewModel> GetItemsForGroup(IContactGroup group)
        {
            return group?.Presence?.Select(c => new ContactViewModel(c)) ?? Enumerable.Empty<ContactViewModel>();
        }

        #endregion Properties
    }
}
