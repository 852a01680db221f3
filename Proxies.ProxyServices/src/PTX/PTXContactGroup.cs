/*
 * Represents a talk group as a bindable view model, with one shared instance per GroupIdentifier
 * held in a static concurrent registry that GetOrCreate, Get, Exists and TryRemove work on.
 * Presence holds the member contacts. Its change handler keeps one subscription per member to that
 * member's State changes. As a result, AvailableCount, the number of members not Suspended, is
 * recomputed both when members join or leave and when any member's state changes. IsLarge,
 * IsMicMuted, IsAffiliated and EventState have internal setters, so only code in this assembly
 * sets them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.GPS;
using Infrastructure.Common.Interfaces.PTX;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using IprsHandler;

namespace Proxies.ProxyServices.PTX
{
    /// <summary>Base object for talking about Groups. Keeps track of changes for WPF.</summary>
    public class PTXContactGroup : BaseViewModel, IContactGroup
    {
        /// <summary>
        /// Resolved once when the type initializes; GetOrCreate asks it for stats by the numeric ID
        /// part of the identifier.
        /// </summary>
        private static readonly IContactStatsStorageService statsService = ServiceLocator.Current.TryResolve<IContactStatsStorageService>();
        /// <summary>
        /// After TryRemove drops an entry, GetOrCreate builds a new instance for the same
        /// identifier, while holders of the old instance keep it.
        /// </summary>
        private static readonly ConcurrentDictionary<GroupIdentifier, PTXContactGroup> groupDict = new ConcurrentDictionary<GroupIdentifier, PTXContactGroup>();
        
        /// <summary>
        /// One subscription per member contact; this group owns it and disposes it when the member
        /// leaves Presence.
        /// </summary>
        private readonly Dictionary<IContact,IDisposable>                 _subscriptions = new Dictionary<IContact, IDisposable>();

        private PTXContactGroup(GroupIdentifier id, IUsageStats stats)
        {
            Name = string.Empty;
            Identifier = id;

            // The handler is attached before any member is added, so every member added later gets
            // a State subscription.
            Presence = new ObservableCollection<IContact>();
            Presence.CollectionChanged += PresenceOnCollectionChanged;
            Stats = stats;
            LargeGroupInfo = new LargeGroupInfo(0,0);
        }

        private void PresenceOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Move only reorders members, so neither the count nor the subscriptions change.
            if(args.Action == NotifyCollectionChangedAction.Move)
                return;
            
            // Membership has already changed when the event fires, so the count can be refreshed
            // straight away.
            RefreshAvailableCount();

            if (args.OldItems != null)
            {
                foreach (IContact item in args.OldItems)
                {
                    // For a member without a subscription, TryGetValue leaves disposable null, so
                    // Dispose is skipped and Remove does nothing.
                    _subscriptions.TryGetValue(item,out var disposable);
                    disposable?.Dispose();
                    _subscriptions.Remove(item);
                }
            }

            if (args.NewItems != null)
            {
                foreach (IContact item in args.NewItems)
                {
                    // The check avoids a second subscription when the same contact is added again.
                    if (!_subscriptions.ContainsKey(item))
                    {
                        _subscriptions[item] = item.OnPropertyChanges(c => c.State)
                                                   .Subscribe(_ => RefreshAvailableCount());
                    }
                }
            }
        }


        private void RefreshAvailableCount()
        {
            // Counts members whose State is anything but Suspended; three members with one
            // Suspended give 2.
            AvailableCount = Presence.Count(p => p.State != UserState.Suspended);
        }


        /// <summary>Removes the specified identifier.</summary>
        public static bool TryRemove(GroupIdentifier id)
        {
            // Only removes the registry entry; the removed instance and its subscriptions stay as
            // they are for anyone still holding it.
            return groupDict.TryRemove(id, out _);
        }

        /// <summary>Gets or creates the specified identifier.</summary>
        public static PTXContactGroup GetOrCreate(GroupIdentifier id)
        {
            // Same GetOrAdd pattern as for contacts: the factory may run more than once on a race,
            // but one instance wins; stats are fetched by s.ID.
            return groupDict.GetOrAdd(id, s => new PTXContactGroup(s,statsService.GetForGroup(s.ID)));
        }

        /// <summary>Gets the group with the specified identifier.</summary>
        public static PTXContactGroup Get(GroupIdentifier id)
        {
            // ConcurrentDictionary throws on a null key, so a null identifier is answered with
            // null here instead.
            if (id == null)
                return null;

            groupDict.TryGetValue(id, out PTXContactGroup result);
            return result;
        }

        /// <summary>Determines whether the specified group identifier exists.</summary>
        public static bool Exists(GroupIdentifier id)
        {
            return groupDict.ContainsKey(id);
        }

        /// <summary>Gets the group with the specified identifier.</summary>
        public static IContactGroup Get(ulong id)
        {
            try
            {
                // Scans every entry for the first one whose numeric ID matches; with no match,
                // FirstOrDefault yields a default pair whose Value is null, and any exception
                // during the scan also yields null.
                return groupDict.FirstOrDefault(k => k.Key.ID == id).Value;
            }
            catch
            {
                return null;
            }
        }
        /// <inheritdoc      cref="IContactGroup" />
        public bool IsPersonal => Identifier.Type.HasFlag(PTXCallType.PersonalGroup);

        /// <inheritdoc      cref="IContactGroup" />
        public bool IsAdHoc => Identifier.Type.HasFlag(PTXCallType.AdHoc);


        /// <inheritdoc cref="IContactGroup" />
        bool isLarge;

        /// <inheritdoc      cref="IContactGroup" />
        public bool IsLarge
        {
            get => isLarge;
            internal set
            {
                if (isLarge == value) return;
                isLarge = value;
                OnPropertyChanged(nameof(IsLarge));
            }
        }

        /// <inheritdoc      cref="IContactGroup" />
        bool isMicMuted;

        /// <inheritdoc      cref="IContactGroup" />
        public bool IsMicMuted
        {
            get => isMicMuted;
            internal set
            {
                if (isMicMuted == value) return;
                isMicMuted = value;
                OnPropertyChanged(nameof(IsMicMuted));
            }
        }

        /// <inheritdoc      cref="IContactGroup" />
        bool isAffiliated;

        /// <inheritdoc      cref="IContactGroup" />
        public bool IsAffiliated
        {
            get => isAffiliated;
            internal set
            {
                if (isAffiliated == value) return;
                isAffiliated = value;
                OnPropertyChanged(nameof(IsAffiliated));
            }
        }


        #region ITrackable

        /// <summary>
        /// Evaluated lazily, so the IDs reflect Presence at the moment the caller enumerates, not
        /// when this method is called.
        /// </summary>
        IEnumerable<ulong> ITrackable.GetTargetIds() => Presence.Select(p => p.ID);

        #endregion ITrackable

        /// <inheritdoc      cref="ICallable" />
        public ulong CallID() => Identifier.ID;

        /// <inheritdoc      cref="ICallable" />
        public PTXCallType CallType() => Identifier.Type;

        #region IContactGroup

        /// <inheritdoc cref="IContactGroup" />
        GroupIdentifier identifier;

        /// <inheritdoc      cref="IContactGroup" />
        public GroupIdentifier Identifier
        {
            get => identifier;
            private set
            {
                if (Equals(identifier, value)) return;
                identifier = value;
                // IsPersonal and IsAdHoc are derived from Identifier.Type, so they are raised
                // together with Identifier.
                OnPropertyChanged(nameof(IsPersonal));
                OnPropertyChanged(nameof(IsAdHoc));
                OnPropertyChanged(nameof(Identifier));
            }
        }

        /// <inheritdoc cref="IContactGroup" />
        string name;

        /// <inheritdoc      cref="IContactGroup" />
        public string Name
        {
            get => name;
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal)) return;
                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <inheritdoc cref="IContactGroup" />
        GroupState state;

        /// <inheritdoc      cref="IContactGroup" />
        public GroupState State
        {
            get => state;
            set
            {
                if (state == value) return;
                state = value;
                OnPropertyChanged(nameof(State));
            }
        }

        /// <inheritdoc      cref="IContactGroup" />
        public ObservableCollection<IContact> Presence { get; }

        private int _availableCount;

        /// <summary>
        /// The setter is private, so only RefreshAvailableCount changes this value.
        /// </summary>
        public int AvailableCount
        {
            get => _availableCount;
            private set
            {
                if (_availableCount == value)
                    return;

                _availableCount = value;
                OnPropertyChanged(nameof(AvailableCount));
            }
        }

        /// <inheritdoc      cref="IContactGroup" />
        public IUsageStats Stats { get; }

        /// <inheritdoc cref="IContactGroup" />
        LargeGroupInfo largeGroupInfo;

        /// <inheritdoc      cref="IContactGroup" />
        public LargeGroupInfo LargeGroupInfo
        {
            get => largeGroupInfo;
            set
            {
                // Uses LargeGroupInfo's own equality, so a new but equal value raises no
                // notification.
                if (Equals(largeGroupInfo, value)) 
                    return;
                largeGroupInfo = value;
                OnPropertyChanged(nameof(LargeGroupInfo));
            }
        }

        GroupEventState eventState;

        internal GroupEventState EventState
        {
            get => eventState;
            set
            {
                if (eventState == value) return;
                eventState = value;
                OnPropertyChanged(nameof(EventState));
            }
        }
        #endregion IContactGroup

        public override string ToString() => $"{Identifier}";
    }
}
