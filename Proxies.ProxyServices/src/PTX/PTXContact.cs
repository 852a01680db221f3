/*
 * Represents one PTX contact as a bindable view model and keeps a single shared instance per
 * numeric id in a static concurrent registry, so each GetOrCreate call for the same id returns the
 * same object. Property setters raise change notifications only when the value actually changes.
 * Group and session membership are read-only lists that are never edited in place. Each add or
 * remove builds a new list from the current one and passes that builder to
 * InterlockedEx.CompareAndSwap, then either notifies InGroups listeners or publishes a session
 * event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Threading;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.GPS;
using Infrastructure.Common.Interfaces.PTX;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using IprsHandler;

namespace Proxies.ProxyServices.PTX
{
    /// <summary>Base class for a contact keeping track of any changes.</summary>
    public class PTXContact : BaseViewModel, IContact
    {
        /// <summary>
        /// Resolved once in the static constructor and used only by GetOrCreate to fetch the usage
        /// stats given to each new contact.
        /// </summary>
        private static readonly IContactStatsStorageService statsService;
        /// <summary>
        /// Registry of every contact created through GetOrCreate, keyed by ID; no member of this
        /// class removes entries from it.
        /// </summary>
        private static readonly ConcurrentDictionary<ulong, PTXContact> contactDict;
        
        /// <summary>
        /// The add and remove methods below replace this reference with a newly built list rather
        /// than changing the list it points to.
        /// </summary>
        IReadOnlyList<GroupIdentifier> _inGroups;
        IReadOnlyList<ulong>           _inSessions;

        /// <summary>BASE CONSTRUCTOR!</summary>
        private PTXContact(ulong id, IUsageStats stats)
        {
            // A new contact starts with its decimal id as its name (id 42 gives "42"), as a mobile
            // client and not an organization, Suspended, with no GPS data and with empty
            // membership lists, until callers set real values.
            Name       = id.ToString();
            ClientType = ClientType.Mobile;
            ID         = id;

            IsOrganization = false;
            _inGroups      = new List<GroupIdentifier>();
            _inSessions    = new List<ulong>();
            State          = UserState.Suspended;
            GpsState       = GpsDataState.NoData;
            Stats          = stats;
        }

        static PTXContact()
        {
            contactDict = new ConcurrentDictionary<ulong, PTXContact>();
            // The service is looked up once for all contacts, when the type first initializes, so
            // it has to be registered with the locator before any PTXContact member is first used.
            statsService = CommonServiceLocator.ServiceLocator.Current.TryResolve<IContactStatsStorageService>();
        }

        /// <inheritdoc />
        string name;

        /// <inheritdoc />
        bool isSelected;

        /// <inheritdoc />
        ClientType clientType;

        /// <inheritdoc />
        public ulong ID { get; }

        /// <inheritdoc />
        bool isOrganization;

        /// <inheritdoc />
        public string Name
        {
            get => name;
            set
            {
                // The comparison is ordinal, so a name that differs only in letter case counts as
                // a change and raises Name.
                if (string.Equals(name, value, StringComparison.Ordinal)) return;
                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <inheritdoc />
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value) return;
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        /// <inheritdoc />
        public ClientType ClientType
        {
            get => clientType;
            set
            {
                if (clientType == value) return;
                clientType = value;
                OnPropertyChanged(nameof(ClientType));
            }
        }

        /// <inheritdoc />
        public bool IsOrganization
        {
            get => isOrganization;
            set
            {
                if (isOrganization == value) return;
                isOrganization = value;
                OnPropertyChanged(nameof(IsOrganization));
            }
        }

        /// <inheritdoc />
        public IReadOnlyList<GroupIdentifier> InGroups => _inGroups;

        /// <inheritdoc />
        UserState state;

        /// <inheritdoc />
        public UserState State
        {
            get => state;
            set
            {
                if (state == value) return;
                state = value;
                OnPropertyChanged(nameof(State));

            }
        }

        /// <inheritdoc />
        public IUsageStats Stats { get; }

        /// <inheritdoc />
        public IReadOnlyList<ulong> InSessions => _inSessions;

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            // The cast resolves to Equals(IContact), so two distinct instances are equal when
            // client type, organization flag, name, id and state all match.
            return Equals((PTXContact) obj);
        }

        /// <inheritdoc />
        public bool Equals(IContact other)
        {
            if (other is null) return false;

            // State and Name take part in equality, so two contacts with the same ID but different
            // State compare unequal.
            return clientType   == other.ClientType
                   && IsOrganization == other.IsOrganization
                   && string.Equals(Name, other.Name)
                   && Equals(ID, other.ID)
                   && State == other.State;
        }

        public bool IsEqual(IContact other) => this.Equals(other);

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same five fields that Equals compares, folding each one in with the
                // 397 multiplier; unchecked lets the multiplications wrap on overflow instead of
                // throwing.
                var hashCode = (int) ClientType;
                hashCode = (hashCode * 397) ^ IsOrganization.GetHashCode();
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ ID.GetHashCode();
                hashCode = (hashCode * 397) ^ ((int) State);
                return hashCode;
            }
        }
        /// <inheritdoc />
        public ulong CallID() => ID;

        /// <inheritdoc />
        public PTXCallType CallType() => PTXCallType.Private;

        #region ITrackable

        IEnumerable<ulong> ITrackable.GetTargetIds()
        {
            // A single contact tracks only itself, so its target list is just its own ID.
            yield return ID;
        }

        GpsDataState gpsState;

        public GpsDataState GpsState
        {
            get => gpsState;
            set
            {
                if (gpsState == value)
                    return;

                gpsState = value;
                OnPropertyChanged(nameof(GpsState));
            }
        }

        #endregion

        /// <summary>Gets or creates the specified identifier.</summary>
        public static PTXContact GetOrCreate(ulong id)
        {
            // ConcurrentDictionary.GetOrAdd may run the factory more than once when threads race
            // on a new id, which also fetches stats more than once, but only one instance is
            // stored and returned to every caller.
            return contactDict.GetOrAdd(id, s => new PTXContact(s,statsService.GetForContact(s)));
        }


        public static bool Exists(ulong id)
        {
            return contactDict.ContainsKey(id);
        }

        public static PTXContact Get(ulong id)
        {
            // Returns null for an id that was never created; unlike GetOrCreate, it never adds an
            // entry.
            contactDict.TryGetValue(id, out PTXContact con);
            return con;
        }


        /// <inheritdoc      cref="IContact" />
        public void AddGroups(List<GroupIdentifier> groupIdentifiers)
        {
            // The builder reads the current list and returns a new one without touching its input;
            // the notification comes after the swap, so listeners read the updated InGroups.
            InterlockedEx.CompareAndSwap(ref _inGroups, list => AddGroups(list, groupIdentifiers));
            RaisePropertyChanged(nameof(InGroups));
        }

        /// <inheritdoc cref="IContact" />
        public void AddGroup(GroupIdentifier groupIdentifier)
        {
            InterlockedEx.CompareAndSwap(ref _inGroups, list => AddGroup(list, groupIdentifier));
            RaisePropertyChanged(nameof(InGroups));
        }
        
        IReadOnlyList<GroupIdentifier> AddGroups(IReadOnlyList<GroupIdentifier> list, List<GroupIdentifier> toAdd)
        {
            if (list == null || list.Count == 0)
            {
                // When nothing is stored yet, the caller's list itself becomes the membership
                // list, duplicates included; otherwise Union merges without duplicates, so [A,B]
                // with [B,C] gives [A,B,C].
                return toAdd;
            }

            return list.Union(toAdd).ToList();
        }

        IReadOnlyList<GroupIdentifier> AddGroup(IReadOnlyList<GroupIdentifier> list, GroupIdentifier toAdd)
        {
            if (list == null || list.Count == 0)
            {
                return new List<GroupIdentifier>() { toAdd };
            }
                
            return list.Union(new[] { toAdd }).ToList();
        }

        /// <inheritdoc cref="IContact" />
        public void AddToSession(ulong sessionId)
        {
            InterlockedEx.CompareAndSwap(ref _inSessions, list => AddToSession(list,sessionId));
            // The event carries the (contact ID, session ID) pair and is published after the swap
            // whether or not the list changed, for example for a zero id or an id already present.
            EventService.GetEvent<SessionContactAdded>().Publish((ID,sessionId));
        }

        IReadOnlyList<ulong> AddToSession(IReadOnlyList<ulong> list, ulong sessionId)
        {
            // Zero is never stored as a session, so the current list is returned unchanged.
            if (sessionId == 0)
            {
                return list;
            }

            if (list == null || list.Count == 0)
            {
                return new List<ulong>() { sessionId };
            }

            return list.Union(new[] { sessionId }).ToList();
        }

        /// <inheritdoc cref="IContact" />
        public void RemoveGroup(GroupIdentifier group)
        {
            InterlockedEx.CompareAndSwap(ref _inGroups, list => RemoveGroup(list, group));
            RaisePropertyChanged(nameof(InGroups));
        }
        IReadOnlyList<GroupIdentifier> RemoveGroup(IReadOnlyList<GroupIdentifier> list, GroupIdentifier group)
        {
            // Keeps every entry that is not equal to the group, so removing an absent group yields
            // an equal copy.
            return list.Where(g => !g.Equals(group)).ToList();
        }

        /// <inheritdoc cref="IContact" />
        public void RemoveFromSession(ulong sessionId)
        {
            InterlockedEx.CompareAndSwap(ref _inSessions, list => RemoveFromSession(list, sessionId));
            // As in AddToSession, the pair is published after the swap even when the session was
            // not in the list.
            EventService.GetEvent<SessionContactRemoved>().Publish((ID,sessionId));
        }

        IReadOnlyList<ulong> RemoveFromSession(IReadOnlyList<ulong> list, ulong sessionId)
        {
            return list.Where(id => !id.Equals(sessionId)).ToList();
        }

        /// <summary>
        /// Produces text such as id:42,state:Suspended,name:42.
        /// </summary>
        public override string ToString() =>
            $"id:{ID},state:{State},name:{Name}";

    }
}
