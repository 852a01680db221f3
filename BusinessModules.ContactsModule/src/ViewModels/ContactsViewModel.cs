/*
 * Backs the contacts view. It keeps ContactListAndGroups, a list of contact and group item view
 * models, in step with ContactsModuleDataProvider each time a contact-list refresh event arrives.
 * CurrentItems shows either that list or the open group's contacts, and opening or closing a group
 * sets CurrentGroup and then calls UpdateSelection. Every change to SelectedItems is copied into
 * the provider's selection properties and published as ContactsSelected. Other subscribed events
 * select all, clear the selection, focus a group, remove a contact from the open group and toggle
 * HasMap.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BusinessModules.ContactsModule.Services;
using BusinessModules.ContactsModule.Views;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.UIControls.PersonalGroupContextMenu;
using IprsHandler;
using Prism.Commands;
using Prism.Events;
using CommonServiceLocator;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class ContactsViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts false and changes only when a PrivilegesUpdated event arrives.
        /// </summary>
        private bool _hasMap;

        /// <summary>
        /// The single master list; UpdateFullList changes this instance in place, so CurrentItems,
        /// which points at it when no group is open, sees the changes.
        /// </summary>
        private ObservableCollection<ContactListItemViewModel> _contactListAndGroups;
        private ObservableCollection<ContactListItemViewModel> _currentItems;
        private ObservableCollection<ContactListItemViewModel> _selectedItems;

        public ContactsModuleDataProvider ContactsData { get; }
        public PersonalGroupContextMenuViewModel PGContextMenuViewModel { get; }

        public bool HasMap
        {
            get { return _hasMap; }
            private set
            {
                if(_hasMap == value)
                {
                    return;
                }

                _hasMap = value;
                OnPropertyChanged(() => HasMap);
            }
        }

        public ObservableCollection<IContact> Contacts { get; }

        private ObservableCollection<ContactListItemViewModel> ContactListAndGroups
        {
            get
            {
                return _contactListAndGroups;
            }
            set
            {
                if(Equals(_contactListAndGroups, value))
                {
                    return;
                }

                _contactListAndGroups = value;
                OnPropertyChanged(() => ContactListAndGroups);
            }
        }

        public ObservableCollection<ContactListItemViewModel> CurrentItems
        {
            get
            {
                return _currentItems;
            }
            set
            {
                if(Equals(_currentItems, value))
                {
                    return;
                }

                _currentItems = value;
                OnPropertyChanged(() => CurrentItems);
            }
        }

        public ObservableCollection<ContactListItemViewModel> SelectedItems
        {
            get { return _selectedItems; }
            set
            {
                if(Equals(_selectedItems, value))
                {
                    return;
                }

                _selectedItems = value;
                OnPropertyChanged(() => SelectedItems);

            }
        }

        public ICommand OpenGroupCommand { get; }
        public ICommand CloseGroupCommand { get; }
        public DelegateCommand<object> AddCommand { get; }

        public bool HasOpenGroup => CurrentGroup != null;

        public ContactsViewModel(IContactsManagerPrismService contactsManager, IPTXService ptxService)
        {
            // Shared provider instance; SelectedContactsChanged writes the current selection into
            // it.
            ContactsData = ContactsModuleDataProvider.Instance;

            Contacts = new ObservableCollection<IContact>();

            ContactListAndGroups = new ObservableCollection<ContactListItemViewModel>();

            PGContextMenuViewModel = new PersonalGroupContextMenuViewModel(contactsManager, ptxService);
            SelectedItems = new ObservableCollection<ContactListItemViewModel>();

            OpenGroupCommand = new DelegateCommand<GroupViewModel>(OpenGroup);
            CloseGroupCommand = new DelegateCommand(CloseGroup);
            AddCommand = new DelegateCommand<object>(AddExecute);

            // CurrentGroup is null at this point, so CurrentItems becomes the still-empty
            // ContactListAndGroups, which UpdateFullList fills later.
            UpdateSelection();

            // Hooked to the collection instance created above; each add, remove or clear on it
            // rebuilds and republishes the selection.
            SelectedItems.CollectionChanged += SelectedContactsChanged;

            // These handlers are delivered on the UI thread because they modify collections bound
            // to the view.
            EventService.GetEvent<ContactListRefreshed>().Subscribe(UpdateFullList, ThreadOption.UIThread);
            EventService.GetEvent<RemoveContactRequested>().Subscribe(RemoveContact, ThreadOption.UIThread);
            EventService.GetEvent<FocusOnGroupItemRequested>().Subscribe(OnFocusItemRequested, ThreadOption.UIThread);
            EventService.GetEvent<SelectAllContactList>().Subscribe(OnSelectAllContactList, ThreadOption.UIThread);
            EventService.GetEvent<UnselectAllContactList>().Subscribe(() =>
            {
                if (SelectedItems.Count > 0)
                {
                    SelectedItems.Clear();
                }
            }, ThreadOption.UIThread);
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated);
        }

        private void OnPrivilegesUpdated(DispatcherPrivilege dispatcherPrivilege)
        {
            HasMap = dispatcherPrivilege.HasFlag(DispatcherPrivilege.GPS);
        }

        /// <summary>
        /// Widens the selection to every master-list item of the kinds already selected. Example:
        /// one contact selected gives all contacts; one group and one contact give every item; an
        /// empty selection is left unchanged. The master list is used even while a group is open.
        /// </summary>
        private void OnSelectAllContactList()
        {
            if (SelectedItems.Count > 0)
            {
                var hasGroupSelected = SelectedItems.OfType<GroupViewModel>().Any();
                var hasContactSelected = SelectedItems.OfType<ContactViewModel>().Any();

                if (hasGroupSelected && hasContactSelected)
                {
                    SelectedItems.Clear();

                    SelectedItems.AddRange(ContactListAndGroups);
                }
                else if (hasGroupSelected)
                {
                    SelectedItems.Clear();

                    SelectedItems.AddRange(ContactListAndGroups.OfType<GroupViewModel>());
                }
                else if (hasContactSelected)
                {
                    SelectedItems.Clear();

                    SelectedItems.AddRange(ContactListAndGroups.OfType<ContactViewModel>());
                }
            }
        }

        /// <summary>
        /// Replaces the selection with the group whose identifier ID matches; a null group or
        /// identifier, or no match, leaves the selection empty.
        /// </summary>
        private void OnFocusItemRequested(IContactGroup obj)
        {
            SelectedItems.Clear();

            var item = ContactListAndGroups.OfType<GroupViewModel>()
                .FirstOrDefault(g => g.Group.Identifier.ID == obj?.Identifier?.ID);

            if (item != null)
            {
                SelectedItems.Add(item);
            }
        }

        /// <summary>
        /// With no open group, the add-contacts dialog is shown, and after ShowModelWindow returns,
        /// its model's AddContactCancellationToken is cancelled.
        /// </summary>
        private void AddExecute(object obj)
        {
            var currentGroup = CurrentGroup?.Group;
            if (currentGroup == null)
            {
                UserInteractionHelper.ShowModelWindow<AddContactsView, AddContactsViewModel>().AddContactCancellationToken.Cancel();
                return;
            }

            // Ad hoc and sent group calls refuse additions with a no-permission message; any other
            // open group only gets an informational message and nothing is added here.
            if (currentGroup.Identifier.Type.Equals(PTXCallType.AdHocGroupCall) || currentGroup.Identifier.Type.Equals(PTXCallType.SentGroupCall))
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("NoPermitAddToGroup_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("NoPermit_Title", "", ""));
                return;
            }

            UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("AddFromCL_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("Info_Title", "", ""), UserMessageOption.Information);
        }

        /// <summary>
        /// The removal request is published with the open group, which is null when no group is
        /// open.
        /// </summary>
        private void RemoveContact(IContact contact)
        {
            EventService.GetEvent<RemoveMemberRequested>()
                .Publish((CurrentGroup?.Group, new List<IContact>() { contact }));
        }

        /// <summary>
        /// Clears the selection 30 ms after it is called, so the clear runs after the current call
        /// stack has finished rather than immediately.
        /// </summary>
        private async void ClearOnOpenning()
        {
            await Task.Delay(30);
            SelectedItems.Clear();
        }

        private void OpenGroup(GroupViewModel obj)
        {
            CurrentGroup = obj;
            UpdateSelection();
        }

        private void CloseGroup()
        {
            CurrentGroup = null;
            UpdateSelection();
        }

        private GroupViewModel _currentGroup;
        public GroupViewModel CurrentGroup
        {
            get
            {
                return _currentGroup;
            }

            set
            {
                if(Equals(_currentGroup, value))
                {
                    return;
                }

                // Only the move from no group to a group schedules the delayed clear; switching
                // between groups or closing one keeps the selection.
                if(_currentGroup == null && value != null)
                {
                    ClearOnOpenning();
                }

                _currentGroup = value;

                // HasOpenGroup is computed from CurrentGroup, so its notification has to be raised
                // here explicitly.
                OnPropertyChanged(() => HasOpenGroup);

                OnPropertyChanged(() => CurrentGroup);
            }
        }

        private void UpdateSelection()
        {
            // With a group open the view lists that group's Contacts; with none open, or when the
            // group's Contacts is null, it lists the master list.
            CurrentItems = CurrentGroup?.Contacts ?? ContactListAndGroups;
        }

        private void UpdateFullList()
        {
            // The count is taken before any change so that an unchanged refresh can be detected at
            // the end.
            var existingCount = ContactListAndGroups.Count;

            if (ContactsData.ContactList == null)
            {
                return;
            }

            // Existing items are keyed by contact ID and by group identifier; these sets decide
            // which items are new and which are outdated.
            var existingGroupsHs = new HashSet<GroupIdentifier>(ContactListAndGroups.OfType<GroupViewModel>().Select(g => g.Group.Identifier));
            var existingContactHs = new HashSet<ulong>(ContactListAndGroups.OfType<ContactViewModel>().Select(c => c.Contact.ID));

            var newContactsHs = new HashSet<ulong>(ContactsData.ContactList.Presence.Select(c => c.ID));
            // Server groups and personal or ad hoc groups are merged, and Union drops entries
            // equal under default equality.
            var newGroupsList = ContactsData.ServerGroups.Union(ContactsData.PersonalAndAdHocGroups).ToList();
            var newGroupsHs = new HashSet<GroupIdentifier>(newGroupsList.Select(g => g.Identifier));

            // Only contacts whose ID is not yet listed get new view models, so existing items keep
            // their state and subscriptions. Example: listed IDs {1,2,3} and refreshed IDs {2,3,4}
            // add 4, then remove 1.
            ContactListAndGroups.AddRange(ContactsData.ContactList.Presence.Where(c => !existingContactHs.Contains(c.ID)).Select(c => new ContactViewModel(c)));

            var outdatedContacts = ContactListAndGroups.OfType<ContactViewModel>().Where(c => !newContactsHs.Contains(c.Contact.ID)).ToList();
            foreach (var contact in outdatedContacts)
            {
                ContactListAndGroups.Remove(contact);
            }

            // Groups go through the same add-new, remove-outdated pass as contacts, keyed by
            // identifier.
            ContactListAndGroups.AddRange(newGroupsList.Where(g => !existingGroupsHs.Contains(g.Identifier)).Select(g => new GroupViewModel(g)));

            var outdatedGroups = ContactListAndGroups.OfType<GroupViewModel>().Where(g => !newGroupsHs.Contains(g.Group.Identifier)).ToList();
            foreach (var group in outdatedGroups)
            {
                ContactListAndGroups.Remove(group);
            }

            // Any removal or count change has already raised collection notifications, so the
            // method returns. Example: with 5 items before and the same 5 after, nothing was
            // removed and the count is equal, so the code continues and removes the last item,
            // then adds it back to force a change notification.
            if (outdatedContacts.Any() || outdatedGroups.Any() || !existingCount.Equals(ContactListAndGroups.Count))
            {
                return;
            }

            LoggerHelper.Trace("collection wasn't changed, force re-sorting", "UpdateFullList");
            var lastItem = ContactListAndGroups.LastOrDefault();
            if (lastItem != null)
            {
                ContactListAndGroups.Remove(lastItem);
                ContactListAndGroups.Add(lastItem);
            }
        }

        /// <summary>
        /// Rebuilds the whole selection from SelectedItems on each change. SelectedGroup is the
        /// first selected group in selection order, and SelectedPersonalGroup is the first selected
        /// group whose IsPersonal is true. An empty selection yields empty lists and null groups.
        /// </summary>
        private void SelectedContactsChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            LoggerHelper.Trace("called", "SelectedContactsChanged");

            var selectedContacts = SelectedItems.OfType<ContactViewModel>().Select(c => c.Contact).ToList();
            var selectedGroups = SelectedItems.OfType<GroupViewModel>().Select(g => g.Group).ToList();
            var selectedGroup = selectedGroups.FirstOrDefault();
            var selectedPersonalGroup = SelectedItems.OfType<GroupViewModel>().Select(g => g.Group).FirstOrDefault(g => g.IsPersonal);

            ContactsData.SelectedGroups = selectedGroups;
            ContactsData.SelectedContacts = selectedContacts;
            ContactsData.SelectedGroup = selectedGroup;
            ContactsData.SelectedPersonalGroup = selectedPersonalGroup;

            EventService.GetEvent<ContactsSelected>().Publish((selectedContacts, selectedGroups));
        }
    }
}
