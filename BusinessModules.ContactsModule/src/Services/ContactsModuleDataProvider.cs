/*
 * Keeps the contacts module's view of contact groups and contacts in line with PTX events, as one
 * lazily created shared instance. Prism subscriptions, mostly on the UI thread, route group add,
 * update and remove events into ServerGroups or PersonalAndAdHocGroups, and route contact events
 * into each group's Presence. Each of these changes goes through a 20 ms throttle that rebuilds
 * the deduplicated AllContacts list and publishes ContactListRefreshed. Group sync requests run in
 * the background: missing contact IDs are requested one by one and tracked in a per-group wish
 * list that shrinks as PtxContactAdded arrives, while a TaskCompletionSource and a
 * CancellationTokenSource keep one sync from overlapping the next. Member removal, personal group
 * deletion and renaming are forwarded to the PTX service, with removal asking the user to confirm
 * first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using IprsHandler;
using Prism.Events;
using Proxies.ProxyServices.PTX;
using CommonServiceLocator;
using Infrastructure.Localization;

namespace BusinessModules.ContactsModule.Services
{
    /// <summary>
    /// Only reachable through Instance because the constructor is private; each property setter
    /// raises change notification through the base class's OnPropertyChanged.
    /// </summary>
    public sealed class ContactsModuleDataProvider : ThreadAwareBindableBase, IContactsModuleDataProvider
    {
        private readonly IEventAggregator _eventService;        
        private readonly IPTXService _ptxService;
        private readonly IContactsManagerPrismService _contactsService;
        /// <summary>
        /// Keyed by group; wishList holds the contact IDs still expected from that group's current
        /// sync, and token is the PtxContactAdded subscription that removes IDs from it. Every
        /// access is under a lock on this dictionary because the sync and the cleanup handler run
        /// on background threads.
        /// </summary>
        private readonly Dictionary<IContactGroup, (List<ulong> wishList, SubscriptionToken token)> _syncWishLists =
            new Dictionary<IContactGroup, (List<ulong> wishList, SubscriptionToken token)>();
        /// <summary>
        /// Wraps RefreshAllContactList with a 20 ms interval so that bursts of contact and group
        /// events share one rebuild instead of each doing its own.
        /// </summary>
        private readonly MethodThrottleWrapper _refreshAllContactsThrottle;

        /// <summary>
        /// Completed whenever no group sync is running; OnSyncGroupRequested replaces it at the
        /// start of each sync and CompleteSyncGroup completes it in its finally block.
        /// </summary>
        private TaskCompletionSource<bool> _syncGroupTcs;

        /// <summary>
        /// Stays null until the first sync starts; OnSyncGroupRequested only reads it when the
        /// current completion source is unfinished, which can only happen after a sync has created
        /// one.
        /// </summary>
        private CancellationTokenSource _cts;

        #region Constructor

        private ContactsModuleDataProvider()
        {
            _eventService = ServiceLocator.Current.TryResolve<IEventAggregator>();
            _ptxService = ServiceLocator.Current.TryResolve<IPTXService>();
            _contactsService = ServiceLocator.Current.TryResolve<IContactsManagerPrismService>();
            _refreshAllContactsThrottle = new MethodThrottleWrapper(RefreshAllContactList, TimeSpan.FromMilliseconds(20));
            AllContacts = new List<IContact>();
            ServerGroups = new ObservableCollection<IContactGroup>();
            PersonalAndAdHocGroups = new ObservableCollection<IContactGroup>();
            (_syncGroupTcs = new TaskCompletionSource<bool>()).SetResult(true);
            // Subscribes last, so handlers that fire immediately already find the collections
            // created.
            RegisterToEvents();                       
        }

        /// <summary>
        /// ExecutionAndPublication lets only one constructor run even if Instance is first read
        /// from several threads at once.
        /// </summary>
        private static readonly Lazy<ContactsModuleDataProvider> instance =
            new Lazy<ContactsModuleDataProvider>(() => new ContactsModuleDataProvider(), LazyThreadSafetyMode.ExecutionAndPublication);

        public static ContactsModuleDataProvider Instance => instance.Value;

        #endregion

        #region Properties        

        IContactGroup selectedGroup;
        public IContactGroup SelectedGroup
        {
            get => selectedGroup;
            set
            {
                if (Equals(selectedGroup, value)) return;
                selectedGroup = value;
                OnPropertyChanged(() => SelectedGroup);
            }
        }
                    
        /// <summary>
        /// Notification only fires when the list reference is replaced; adding or removing items in
        /// the existing list raises nothing.
        /// </summary>
        List<IContactGroup> selectedGroups = new List<IContactGroup>();
        public List<IContactGroup> SelectedGroups
        {
            get => selectedGroups;
            set
            {
                if (Equals(selectedGroups, value)) return;
                selectedGroups = value;
                OnPropertyChanged(() => SelectedGroups);
            }
        }

        List<IContact> selectedContacts = new List<IContact>();
        public List<IContact> SelectedContacts
        {
            get => selectedContacts;
            set
            {
                if (Equals(selectedContacts, value)) return;
                selectedContacts = value;
                OnPropertyChanged(() => SelectedContacts);
            }
        }

        IContactGroup selectedPersonalGroup;
        public IContactGroup SelectedPersonalGroup
        {
            get => selectedPersonalGroup;
            set
            {
                if (Equals(selectedPersonalGroup, value)) return;
                selectedPersonalGroup = value;
                OnPropertyChanged(() => SelectedPersonalGroup);
            }
        }

        List<IContact> allContacts;
        /// <summary>
        /// Replaced as a whole by RefreshAllContactList rather than edited in place, so every
        /// refresh produces a property change.
        /// </summary>
        public List<IContact> AllContacts
        {
            get => allContacts;
            set
            {
                if (Equals(allContacts, value)) return;
                allContacts = value;
                OnPropertyChanged(() => AllContacts);
            }
        }

        ObservableCollection<IContactGroup> serverGroups;
        public ObservableCollection<IContactGroup> ServerGroups
        {
            get => serverGroups;
            set
            {
                if (Equals(serverGroups, value)) return;
                serverGroups = value;
                OnPropertyChanged(() => ServerGroups);
            }
        }

        ObservableCollection<IContactGroup> personalAndAdHocGroups;
        public ObservableCollection<IContactGroup> PersonalAndAdHocGroups
        {
            get => personalAndAdHocGroups;
            set
            {
                if (Equals(personalAndAdHocGroups, value)) return;
                personalAndAdHocGroups = value;
                OnPropertyChanged(() => PersonalAndAdHocGroups);
            }
        }

        IContactGroup contactList;
        /// <summary>
        /// The Contacts group, set by CreateContactList once the state reaches Connected and null
        /// before that; BuildAllContactsList and CompleteSyncGroup read it.
        /// </summary>
        public IContactGroup ContactList
        {
            get => contactList;
            set
            {
                if (Equals(contactList, value)) return;
                contactList = value;
                OnPropertyChanged(() => ContactList);
            }
        }
#endregion

        #region Events

        /// <summary>
        /// Server groups come first in collection order and ContactList last, and the first contact
        /// seen for an ID wins. Example: server group A holds IDs 1 and 2 and ContactList holds 2
        /// and 3, which gives 1, 2 (taken from A) and 3.
        /// </summary>
        List<IContact> BuildAllContactsList()
        {
            List<IContact> result = new List<IContact>();
            HashSet<ulong> checkDuplicateIdSet = new HashSet<ulong>();
            // ToList takes a copy, so adding ContactList below leaves ServerGroups itself
            // unchanged.
            List<IContactGroup> groups = ServerGroups.ToList();

            if(ContactList!=null)
                groups.Add(ContactList);
            
            foreach (var group in groups)
            {
                // A null group or one with a null Presence adds nothing.
                if(group?.Presence==null)
                    continue;
                
                foreach (var contact in group.Presence)
                {
                    if (checkDuplicateIdSet.Contains(contact.ID))
                        continue;
                    
                    checkDuplicateIdSet.Add(contact.ID);
                    result.Add(contact);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs through the throttle; the list is replaced before ContactListRefreshed is
        /// published, so subscribers read the new list.
        /// </summary>
        void RefreshAllContactList()
        {
            AllContacts =  BuildAllContactsList();
            LoggerHelper.Debug("ContactListRefreshed event will publish.",nameof(RefreshAllContactList));
            _eventService.GetEvent<ContactListRefreshed>().Publish();
        }

        /// <summary>
        /// Group and contact events are handled on the UI thread because they change bound
        /// collections. Delete, rename and sync run on background threads. RemoveMemberRequested
        /// uses Prism's default of the publisher's thread.
        /// </summary>
        void RegisterToEvents()
        {
            _eventService.GetEvent<PTXStateArrived>().Subscribe(OnStateChanged, ThreadOption.UIThread);
            _eventService.GetEvent<PtxGroupAdded>().Subscribe(OnGroupAdded, ThreadOption.UIThread);
            _eventService.GetEvent<PtxGroupUpdated>().Subscribe(OnGroupUpdated, ThreadOption.UIThread);
            _eventService.GetEvent<PtxGroupRemoved>().Subscribe(OnGroupRemoved, ThreadOption.UIThread);
            _eventService.GetEvent<SignedInCompleted>().Subscribe(RequestChatConverstation, ThreadOption.UIThread);

            _eventService.GetEvent<PtxContactAdded>().Subscribe(OnContactAdded,ThreadOption.UIThread);
            // Updates use the same handler as additions, so an updated contact is placed into any
            // group it is not yet in.
            _eventService.GetEvent<PtxContactUpdated>().Subscribe(OnContactAdded, ThreadOption.UIThread);
            _eventService.GetEvent<PtxContactRemoved>().Subscribe(OnContactRemoved, ThreadOption.UIThread);

            _eventService.GetEvent<DeletePGRequested>().Subscribe(OnRemovePg,ThreadOption.BackgroundThread);
            _eventService.GetEvent<RemoveMemberRequested>().Subscribe(OnRemoveMember);
            _eventService.GetEvent<RenamePGRequested>().Subscribe(OnRenamePgRequested,ThreadOption.BackgroundThread);
            _eventService.GetEvent<SyncGroupRequested>().Subscribe(OnSyncGroupRequested, ThreadOption.BackgroundThread);
        }

        void OnStateChanged(UIOverallState uiOverallState)
        {
            // Any state other than Connected is ignored.
            if (uiOverallState == UIOverallState.Connected)
            {
                CreateContactList();
            }
        }

        /// <summary>
        /// Async void event handler. If a previous sync is still running, it asks that sync to
        /// cancel after one second and waits for its completion source. WhenAny over one task waits
        /// for it without rethrowing its outcome. Only then are the new source and token created.
        /// </summary>
        private async void OnSyncGroupRequested(IContactGroup obj)
        {
            LoggerHelper.Debug("OnSyncGroupRequested previous task state: " + _syncGroupTcs.Task.Status, "OnSyncGroupRequested");
            if (_syncGroupTcs.Task.Status != TaskStatus.RanToCompletion)
            {
                _cts.CancelAfter(TimeSpan.FromSeconds(1));                
                await Task.WhenAny(_syncGroupTcs.Task);
                LoggerHelper.Debug("OnSyncGroupRequested finish wait, previous task state:" + _syncGroupTcs.Task.Status, "OnSyncGroupRequested");
            }
            _syncGroupTcs = new TaskCompletionSource<bool>();
            _cts = new CancellationTokenSource();
            
            // CompleteSyncGroup is async void, so this Task.Run finishes at its first await; the
            // end of the sync is signalled by _syncGroupTcs, not by this await.
            await Task.Run(() => CompleteSyncGroup(obj, _cts.Token), _cts.Token);
        }

        private async void CompleteSyncGroup(IContactGroup obj, CancellationToken token)
        {
            try
            {
                if (obj != null)
                {
                    // Contact IDs in the group but not in ContactList. Example: group presence 1,
                    // 2, 3 and ContactList 2 give a pending list of 1 and 3.
                    var pendingList = obj.Presence.Select(p => p.ID)
                        .Except(ContactList.Presence.Select(c => c.ID))
                        .ToList();

                    if (pendingList.Any())
                    {
                        bool lastSyncPending;
                        lock (_syncWishLists)
                            lastSyncPending = _syncWishLists.ContainsKey(obj);
                        // A wish list left over from an earlier sync means not every requested
                        // contact arrived. The user is told, and the sync carries on and
                        // overwrites the entry.
                        if (lastSyncPending)
                        {
                            LoggerHelper.Debug(obj.Name + " last sync wasn't finished.", nameof(CompleteSyncGroup));
                            UserInteractionHelper.NotifyUser(obj.Name + " " + LocalizeMarkupExtension.Localize<string>("SyncRetry_Prefix_Msg", "", "") + " " + 
                                                             obj.Name + " " + LocalizeMarkupExtension.Localize<string>("SyncRetry_Suffix_Msg", "", ""),
                                LocalizeMarkupExtension.Localize<string>("SyncRetry_Prefix_Title", "", "") + " " + obj.Name, UserNotifyIcon.Information);
                        }                        
                        
                        // The loop walks this copy, because pendingList itself becomes the wish
                        // list that CleanSyncWishList shrinks on other threads.
                        var syncList = new List<ulong>(pendingList);

                        // The subscription captures this sync's token, so after the sync is
                        // cancelled its handler stops changing the wish list.
                        lock (_syncWishLists)
                        _syncWishLists[obj] = (pendingList,
                            _eventService.GetEvent<PtxContactAdded>().Subscribe(o => CleanSyncWishList((obj, o.contact), token), ThreadOption.BackgroundThread));                                                
                        
                        // One SyncContact request per ID with 100 ms between them. Cancellation is
                        // checked before each request and also stops Task.Run or Task.Delay, which
                        // throw the TaskCanceledException caught below.
                        foreach (var id in syncList)
                        {
                            if (token.IsCancellationRequested)
                                break;

                            await Task.Run(() => _ptxService.SyncContact(id), token).ConfigureAwait(false);
                            await Task.Delay(TimeSpan.FromMilliseconds(100), token).ConfigureAwait(false);
                        }                        
                    }
                    else if(obj.Presence.Any())
                    {
                        LoggerHelper.Debug(obj.Name + " no need to sync, all presence already exist.", nameof(CompleteSyncGroup));
						UserInteractionHelper.NotifyUser(LocalizeMarkupExtension.Localize<string>("SyncAlready_Prefix_Msg", "", "") + " " + obj.Name + " " + 
                                                         LocalizeMarkupExtension.Localize<string>("SyncAlready_Sufix_Msg", "", ""),
                            LocalizeMarkupExtension.Localize<string>("SyncAlready_Title", "", ""), UserNotifyIcon.Information);
                    }
                    else
                    {
                        // The group has no members, so the user is told there is nothing to sync.
                        LoggerHelper.Debug(obj.Name + " no presence to sync", nameof(CompleteSyncGroup));
						UserInteractionHelper.NotifyUser(obj.Name + " " + LocalizeMarkupExtension.Localize<string>("SyncEmpty_Sufix_Msg", "", ""),
                            LocalizeMarkupExtension.Localize<string>("SyncEmpty_Sufix_Title", "", ""), UserNotifyIcon.Information);
                    }
                }
            }            
            catch (TaskCanceledException)
            {
                LoggerHelper.Error("syncGroup task didn't finished well and stopped due to cancellation.", nameof(CompleteSyncGroup));
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message, nameof(CompleteSyncGroup));
            }
            finally
            {
                // Runs on success, cancellation and error alike, so a waiting OnSyncGroupRequested
                // always resumes; TrySetResult does not throw if the source is already complete.
                _syncGroupTcs.TrySetResult(true);
            }
        }

        /// <summary>
        /// Called for each PtxContactAdded while a group sync is tracked. It drops the arrived
        /// contact's ID from that group's wish list. When the list becomes empty, it disposes the
        /// subscription, removes the entry and tells the user the sync finished. Entries that never
        /// empty remain and trigger the retry notice on the next sync of that group.
        /// </summary>
        private void CleanSyncWishList((IContactGroup group, IContact contact) o, CancellationToken token)
        {
            try
            {
                lock (_syncWishLists)
                if (!token.IsCancellationRequested && _syncWishLists.ContainsKey(o.Item1))
                {
                    if (_syncWishLists[o.Item1].wishList.Contains(o.contact.ID))
                    {
                        _syncWishLists[o.Item1].wishList.Remove(o.contact.ID);
                    }

                    if (!_syncWishLists[o.Item1].wishList.Any())
                    {
                        _syncWishLists[o.Item1].token.Dispose();
                        _syncWishLists.Remove(o.group);
                        LoggerHelper.Debug(o.Item1.Name + " sync finished", nameof(CleanSyncWishList));
                        UserInteractionHelper.NotifyUser(o.Item1.Name + " " + LocalizeMarkupExtension.Localize<string>("SyncGroupSuccess_Sufix_Msg", "", ""),
                            LocalizeMarkupExtension.Localize<string>("SyncGroupSuccess_Title", "", ""), UserNotifyIcon.Information);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message, nameof(CleanSyncWishList));
            }
        }

        void RequestChatConverstation()
        {
            // Runs when SignedInCompleted is published.
            _ptxService.GetChatConversations();
        }

        void CreateContactList()
        {
            ContactList = PTXContactGroup.GetOrCreate(new GroupIdentifier(PTXCallType.Contacts));
        }
        void OnContactRemoved((IContact contact, GroupIdentifier id) obj)
        {
            // The group comes from the event's identifier, and the contact is matched by ID rather
            // than by reference; an unknown group is skipped.
            PTXContactGroup group = PTXContactGroup.Get(obj.id);
            group?.Presence?.RemoveWhere(c => c.ID.Equals(obj.contact.ID));
			OnContactChanged();
        }
        
        /// <summary>
        /// Contact changes and group changes both end in the same throttled rebuild of AllContacts.
        /// </summary>
        void OnContactChanged()
        {
            LoggerHelper.Info("called", nameof(OnContactChanged));
            _refreshAllContactsThrottle.Call();
        }

        void OnContactAdded((IContact contact, List<IContact> contactGroup) obj)
        {
            // A single contact is added when present; otherwise each contact in the batch list is
            // added.
            if (obj.contact != null)
            {
                AddContactInternal(obj.contact);
            }
            else
            {
                foreach (var c in obj.contactGroup)
                {
                    AddContactInternal(c);
                }
            }

            OnContactChanged();
        }

        /// <summary>
        /// Adds the contact to every known group listed in its InGroups; group IDs with no matching
        /// group are skipped. NewContactAddedToGroupPresence is published if any of those groups is
        /// ad hoc or the contact was newly added to any group. A contact already in all its groups,
        /// none of them ad hoc, publishes nothing.
        /// </summary>
        void AddContactInternal(IContact contact)
        {
            bool isAdHoc = false;
            if (contact?.InGroups != null)
            {
                foreach (var gId in contact.InGroups)
                {
                    PTXContactGroup group = PTXContactGroup.Get(gId);
                    if (group != null)
                    {
                        isAdHoc |= group.IsAdHoc;

                        if (!group.Presence.Contains(contact))
                        {
                            group.Presence.Add(contact);
                            isAdHoc = true;
                            
                            // A matching (contact ID, group ID) pair is a pending add-to-group
                            // request; it is cleared and the user is notified once.
                            if (_contactsService?.RequestedIdsContacsAddToPG.Contains((contact.ID, group.Identifier.ID)) == true)
                            {
                                _contactsService.RequestedIdsContacsAddToPG.Remove((contact.ID, group.Identifier.ID));
                                UserInteractionHelper.NotifyUser(contact.Name + LocalizeMarkupExtension.Localize<string>("AddedTo_Msg", "", "") + group.Name,
                                    LocalizeMarkupExtension.Localize<string>("GroupMemberAddedToGroup_Title", "", ""),
                                    UserNotifyIcon.Information);
                            }
                        }
                    }
                }
            }

            if (isAdHoc)
            {
                _eventService.GetEvent<NewContactAddedToGroupPresence>().Publish(contact);
                LoggerHelper.Debug($"NewContactAddedToGroupPresence event published", nameof(AddContactInternal));
            }
        }

        void OnGroupUpdated(IContactGroup g)
        {

            OnGroupChanged();
        }

        void OnGroupChanged()
        {
            _refreshAllContactsThrottle.Call();
        }

        ObservableCollection<IContactGroup> GetCollectionForGroup(IContactGroup group)
        {
            // Personal or ad hoc groups go to PersonalAndAdHocGroups and all others to
            // ServerGroups. Removal uses the same choice, so a group's flags decide which
            // collection it is removed from.
            return group.IsPersonal || group.IsAdHoc ? PersonalAndAdHocGroups : ServerGroups;
        }

        void OnGroupRemoved(IContactGroup group)
        {
            // Removing a group that is not in the chosen collection changes nothing, but the
            // refresh still runs.
            GetCollectionForGroup(group).Remove(group);
            OnGroupChanged();
        }

        void OnGroupAdded(IContactGroup group)
        {
            if (group != null)
            {
                var collection = GetCollectionForGroup(group);
                // A group already in the collection does not trigger a refresh.
                if (!AddIfNotExists(collection, group))
                    return;

                OnGroupChanged();
            }
        }

        private bool AddIfNotExists(ObservableCollection<IContactGroup> collection, IContactGroup group)
        {
            if (!collection.Contains(group))
            {
                collection.Add(group);
                return true;
            }
            return false;
        }

        private async void OnRemoveMember((IContactGroup @group, List<IContact> selectedContacts) obj)
        {
            // Union of the current selection and the event's contacts, with duplicates dropped.
            var contactsToRemove = new List<IContact>(SelectedContacts.Union(obj.selectedContacts).ToList());
            // Personal groups get member wording and other cases contact wording, singular or
            // plural by count. Example: three contacts outside a personal group give Part1, " 3 ",
            // Part2, then a new line and the three names joined by commas.
            string confirmationMsg = obj.group?.IsPersonal ?? false
                ? (contactsToRemove.Count > 1 ? LocalizeMarkupExtension.Localize<string>("RemoveMembersConfirmation_Msg", "", "") : LocalizeMarkupExtension.Localize<string>("RemoveMemberConfirmation_Msg", "", "")) + "\n" +
                  string.Join(", ", contactsToRemove.Select(m => m.Name))
                : (contactsToRemove.Count > 1 ? LocalizeMarkupExtension.Localize<string>("RemoveContactsConfirmation_Part1_Msg", "", "") + " " + contactsToRemove.Count + " " + LocalizeMarkupExtension.Localize<string>("RemoveContactsConfirmation_Part2_Msg", "", "")  : LocalizeMarkupExtension.Localize<string>("RemoveContactConfirmation_Msg", "", "")) + "\n" +
                  string.Join(", ", contactsToRemove.Select(m => m.Name));
            var confirmationResult = await UserInteractionHelper.ShowMessageAsync(confirmationMsg, LocalizeMarkupExtension.Localize<string>("ConfirmationTitle", "", ""), UserMessageOption.YesCancel);

            if (confirmationResult != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }
			
            // Publishing null moves focus, and the ConfigureAwait(false) delay lets the PTX calls
            // below continue on a pool thread.
            _eventService.GetEvent<FocusOnGroupItemRequested>().Publish(null);
            await Task.Delay(1).ConfigureAwait(false);

            // Without a group, each contact is removed entirely, one call at a time with 100 ms
            // between them.
            if (obj.group == null)
            {
                foreach (var c in contactsToRemove)
                {
                    await Task.Run(() =>
                   {
                       _ptxService.RemoveContact(c.ID);
                   }).ConfigureAwait(false);
                    await Task.Delay(100).ConfigureAwait(false);
                }
            }
            else if(obj.group.Identifier.Type.Equals(PTXCallType.PersonalGroup))
            {
                Dictionary<bool, List<IContact>> result = contactsToRemove
                    .Where(c => obj.group.Presence.Contains(c))
                    .GroupBy(c => c.State == UserState.Available)
                    .ToDictionary(x => x.Key, x => x.ToList());
                
                if (result.ContainsKey(true))
                {
                    await Task.Run(() =>
                    {
                        _ptxService.PersonalGroupMembersRemove(obj.group.Identifier.ID, result[true]);
                    }).ConfigureAwait(false);
                }

                // No unavailable members means the batch call was all that was needed.
                if (!result.ContainsKey(false))
                    return;

                foreach (var c in result[false])
                {
                    await Task.Run(() =>
                   {
                       _ptxService.PersonalGroupMembersRemove(obj.group.Identifier.ID, c);
                   }).ConfigureAwait(false);
                    await Task.Delay(100).ConfigureAwait(false);
                }
            }
        }

        void OnRemovePg(IContactGroup pg)
        {
            // A null group is ignored; this handler runs on a background thread.
            if (pg != null)
            {
                _ptxService.PersonalGroupDelete(pg.Identifier.ID);
            }
        }
        void OnRenamePgRequested((IContactGroup group, string newName) obj)
        {
            // Sends the new name to the PTX service; the local group object is not renamed here.
            _ptxService.PersonalGroupEdit(obj.group.Identifier.ID, obj.newName);
        }
        #endregion        
    }
}
