/*
 * Backs a context menu that adds contacts to personal groups, either to an existing group or to
 * one it creates first. The target is TargetContact when it is set; otherwise it is the selected
 * contacts that belong to a contact list. For an existing group, AddToGroupAsync drops contacts
 * already in the group and passes the rest to RequestPTXAddToGroupAsync. For a new group,
 * AddToNewGroupCmd asks the PTX service to create the group. It then listens on the service's
 * group collection until a group with that name is added, adds the members and publishes a focus
 * event. _collectionToListen and _pgAddedHandler hold at most one pending new-group subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Commands;

namespace Infrastructure.Common.UIControls.PersonalGroupContextMenu
{
    public class PersonalGroupContextMenuViewModel : BaseViewModel
    {
        private readonly IContactsManagerPrismService _contactsService;
        private ObservableCollection<IContactGroup> _pgCollection;
        private IPTXService _ptxService;
        private string _newPGName;

        private ObservableCollection<IContactGroup> _collectionToListen;
        private NotifyCollectionChangedEventHandler _pgAddedHandler;
        private DelegateCommand<IContactGroup> _addToExistingGroup;

        private IContact _targetContact;

        public PersonalGroupContextMenuViewModel(IContactsManagerPrismService contactsService, IPTXService ptxService)
        {
            _contactsService = contactsService;
            _ptxService = ptxService;

            // Must run before any read of PGCollection, because the getter calls Clear on the
            // backing field.
            PGCollection = new ObservableCollection<IContactGroup>();

            // DelegateCommand runs a void delegate, so the task from AddToGroupAsync is not
            // awaited by the command itself.
            AddToExistingGroup = new DelegateCommand<IContactGroup>(async (obj) => await AddToGroupAsync(obj));


            // Enabled only while NewPGName is non-empty; the NewPGName setter raises
            // CanExecuteChanged so the state follows typing.
            AddToNewGroup = new DelegateCommand(AddToNewGroupCmd, AddToNewGroupCanExecute);
        }


        /* Commands & Properties*/
        #region Commands & Properties

        public DelegateCommand<IContactGroup> AddToExistingGroup
        {
            get
            {
                return _addToExistingGroup;
            }

            set
            {
                if (object.Equals(_addToExistingGroup, value))
                    return;

                _addToExistingGroup = value;
                OnPropertyChanged();
            }
        }

        private DelegateCommand _addToNewGroup;

        public DelegateCommand AddToNewGroup
        {
            get
            {
                return _addToNewGroup;
            }

            set
            {
                if (object.Equals(_addToNewGroup, value))
                    return;

                _addToNewGroup = value;
                OnPropertyChanged();
            }
        }

        public IContact TargetContact
        {
            get
            {
                return _targetContact;
            }

            set
            {
                if (object.Equals(_targetContact, value))
                    return;

                _targetContact = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<IContactGroup> PGCollection
        {
            get
            {
                // Every read refills the same instance from the service, so a binding sees a fresh
                // list without the collection being replaced.
                _pgCollection.Clear();

                // Ad-hoc groups are excluded, leaving personal groups and any other non-ad-hoc
                // types the service returns.
                _pgCollection.AddRange(_contactsService.GetPersonalAndAdHocGroups().Where (g=>!g.Identifier.Type.Equals(PTXCallType.AdHoc)));

                return _pgCollection;
            }

            set
            {
                if (object.Equals(_pgCollection, value))
                    return;

                _pgCollection = value;
                RaisePropertyChanged(nameof(PGCollection));
            }
        }

        public string NewPGName
        {
            get
            {
                return _newPGName;
            }

            set
            {
                if (string.Equals(_newPGName, value, StringComparison.Ordinal))
                    return;

                _newPGName = value;
                OnPropertyChanged();
                AddToNewGroup.RaiseCanExecuteChanged();
            }
        }

        #endregion // Commands & Properties

        private bool AddToNewGroupCanExecute()
        {
            return !string.IsNullOrEmpty(NewPGName);
        }

        private void AddToNewGroupCmd()
        {
            // Only personal groups count toward the limit. If the service returns null, the
            // comparison is null >= limit, which is false, so creation goes ahead.
            if (_contactsService.GetPersonalAndAdHocGroups()
                            ?.Count(contactGroup => contactGroup.Identifier.Type
                                                                .Equals(PTXCallType.PersonalGroup))
                            >= DefaultValues.PersonalGroupsLimit)
            {
                UserInteractionHelper.ShowInfoMessageAsync("LimitNumberOfPersonalGroups_Msg".Localize<string>() + DefaultValues.PersonalGroupsLimit,
                        "LimitNumberOfPersonalGroups_Title".Localize<string>(), UserMessageOption.Warning);

                return;
            }

            // The create request is sent before the members are checked, so the group is requested
            // even when the member error below is shown.
            _ptxService.PersonalGroupAdd(NewPGName);

            var targetContacts = TargetContact == null ? _contactsService.GetSelectedContacts()
                                                          .Where(c => c.InGroups.Any(g => g.Type.Equals(PTXCallType.ContactList)))
                                                          .ToList()
                                  : new List<IContact> { TargetContact };

            var members = targetContacts;

            // Accepts 1 to 10 members. For example, 11 selected shows the count error and 0 shows
            // the empty error.
            if (members.Any() && members.Count <= 10)
            {                
            // The cast is needed to subscribe to CollectionChanged; it throws if the service
            // returns another collection type.
            _collectionToListen = (ObservableCollection<IContactGroup>)_contactsService.GetPersonalAndAdHocGroups();

            // Detaching the earlier handler means a previous pending creation is no longer
            // watched, and its members are never added.
            if (_pgAddedHandler!=null)
            _collectionToListen.CollectionChanged -= _pgAddedHandler;

                // The name is copied so the handler matches the name at request time, not later
                // edits to NewPGName.
                var groupName = NewPGName;
                _pgAddedHandler = (s, e) => OnPGCollectionChanged(s, e, members, groupName);
            _collectionToListen.CollectionChanged += _pgAddedHandler;
            }
            else
            {
                UserInteractionHelper.ShowInfoMessageAsync(members.Any() ? "NewGroupMember_CouneErr_Msg".Localize<string>() : "NewGroupMember_EmptyErr_Msg".Localize<string>(),
                        "GroupMemberErr_Title".Localize<string>(), UserMessageOption.Error);
            }
        }

        private async void OnPGCollectionChanged(object sender, NotifyCollectionChangedEventArgs e, IEnumerable<IContact> members, string groupName)
        {
            if (e.Action.Equals(NotifyCollectionChangedAction.Add))
            {
                // Only the first added item is examined, so a batch add whose target group is not
                // first is ignored.
                var addedItem = e.NewItems[0];

                // string.Equals here is ordinal and case-sensitive, so the created group must
                // carry exactly the requested name.
                if (addedItem is IContactGroup desiredGroup && desiredGroup.Name.Equals(groupName))
                {
                    // The handler is detached before awaiting so later additions cannot trigger a
                    // second member add.
                    _collectionToListen.CollectionChanged -= _pgAddedHandler;
                    _pgAddedHandler = null;

                    await RequestPTXAddToGroupAsync(desiredGroup, members).ConfigureAwait(true); 
                    // After the one-second delay, ConfigureAwait(false) lets the focus event be
                    // published off the captured context.
                    await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);

                    EventService.GetEvent<FocusOnGroupItemRequested>()
                                .Publish(desiredGroup);
                }
            }
        }

        private async Task AddToGroupAsync(IContactGroup obj)
        {
            var contactToAdd = ValidateContactToAdd(obj);

            if (contactToAdd == null)
                return;

            // The count is taken after already-present contacts are removed. Five selected with
            // two already present gives three, which is sent.
            if (contactToAdd.Any() && contactToAdd.Count <= 10)
            {
                await RequestPTXAddToGroupAsync(obj, contactToAdd).ConfigureAwait(false);
            }
            else
            {
                UserInteractionHelper.ShowInfoMessageAsync(contactToAdd.Any() ? "GroupMember_CountErr_Msg".Localize<string>() : "GroupMember_EmptyErr_Msg".Localize<string>(),
                        "GroupMemberErr_Title".Localize<string>(), UserMessageOption.Error);
            }
        }



        private async Task RequestPTXAddToGroupAsync(IContactGroup group, IEnumerable<IContact> members)
        {
            // Task.Yield makes the rest run as a continuation, after control has returned to the
            // caller.
            await Task.Yield();

            // Groups other than personal groups are silently ignored.
            if (group.Identifier.Type.Equals(PTXCallType.PersonalGroup))
            {
                // Members are split by availability into true and false keys. With 3 available and
                // 2 not, one batched call sends the 3, and two single calls send the others.
                var membersByAvailability = members.GroupBy(c => c.State.Equals(UserState.Available))
                                    .ToDictionary(x => x.Key, x => x.ToList());

                if (membersByAvailability.ContainsKey(true))
                {
                    // Each (contact, group) ID pair is recorded in the service's requested set
                    // before the request is sent.
                    _contactsService?.RequestedIdsContacsAddToPG?.UnionWith(membersByAvailability[true].Select(contact => (contact.ID, group.Identifier.ID)));
                    _ptxService.PersonalGroupMembersAdd(group.Identifier.ID, membersByAvailability[true]);
                }

                if (membersByAvailability.ContainsKey(false))
                {
                    _contactsService?.RequestedIdsContacsAddToPG?.UnionWith(membersByAvailability[false].Select(contact => (contact.ID, group.Identifier.ID)));

                    foreach (var item in membersByAvailability[false])
                    {
                        _ptxService.PersonalGroupMembersAdd(group.Identifier.ID, item);
                    }
                }
            }
        }

        private List<IContact> ValidateContactToAdd(IContactGroup obj)
        {
            var targetContacts = TargetContact == null ? _contactsService.GetSelectedContacts()
                                                          .Where(c => c.InGroups.Any(g => g.Type
                                                                                           .Equals(PTXCallType.ContactList))).ToList()
                                  : new List<IContact> { TargetContact };
            
            // Membership is checked against the group's Presence list using IContact equality.
            List<IContact> repeating = targetContacts.Where(m => obj.Presence.Contains(m)).ToList();

            targetContacts = targetContacts.Except(repeating).ToList();

            // One information message is shown per contact already in the group.
            repeating.ForEach(m => UserInteractionHelper.ShowInfoMessageAsync(m.Name + " " + Environment.NewLine + " " + LocalizedResource.ExistInPG_Msg, "AlreadyExist_Title".Localize<string>(), UserMessageOption.Information));

            // Returns null only when every target was already present, and those messages are
            // already shown. An empty selection returns an empty list, so the caller shows the
            // empty error.
            return repeating.Any() && !targetContacts.Any() ? null : targetContacts;
        }
    }
}
