/*
 * Keeps one shared, mutable group object per raw group ID in a static thread-safe cache, so every
 * caller that resolves the same ID gets the same instance and sees its change notifications.
 * GetOrCreate and AddOrUpdate build instances from a server response through the private
 * constructor, then refresh different subsets of properties on an existing entry. ClearAll empties
 * the cache, so later calls build fresh objects. Setters raise a change event only when the value
 * actually differs. Equality uses the numeric Id, and ordering uses the name.
 */
using System;
using System.Collections.Concurrent;
using Proxies.ProxyServices.IXNENIX.Remote;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using IprsHandler;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    public class IxnenixGroup : BaseViewModel, IIxnenixGroup
    {
        private int _memberCount;
        private string _name;
        private ulong _id;
        private bool _isMicMutedManagedContactInGroup;
        private DateTime? _expiryDate;

        #region Constructors

        /// <summary>
        /// Keyed by the raw string ID, not the parsed numeric Id, and static, so it is shared by
        /// all callers until ClearAll runs.
        /// </summary>
        private static readonly ConcurrentDictionary<string, IxnenixGroup> groupDict =
            new ConcurrentDictionary<string, IxnenixGroup>();

        private IxnenixGroup(GroupResponse raw)
        {
            Name = raw.Name;
            OrganizationId = raw.OrganizationId;
            // ulong.Parse throws on an ID that is not an unsigned decimal number, so such a
            // response never produces a group.
            Id = ulong.Parse(raw.Id);
            Type = raw.Type;
            MemberCount = raw.Count;
            // Stored in local time, and a null expiry stays null.
            ExpiryDate = raw.ExpiryDate?.ToLocalTime();
            IsMicMutedManagedContactInGroup = raw.ClientIsMicMuted == 1;
        }

        public static IxnenixGroup GetOrCreate(GroupResponse raw)
        {
            // When the ID is already cached, the existing instance is returned; under contention
            // the factory may run more than once, but only one result is kept.
            var newGroup = groupDict.GetOrAdd(
                raw.Id,
                (string _) => new IxnenixGroup(raw));
            // On an existing entry only the mic flag is refreshed here, while name, count and
            // expiry keep their cached values.
            newGroup.IsMicMutedManagedContactInGroup = raw.ClientIsMicMuted == 1;
            return newGroup;
        }

        /// <summary>
        /// Unlike GetOrCreate, this refreshes name, member count and expiry on an existing entry
        /// but leaves the mic flag, Type and OrganizationId unchanged.
        /// </summary>
        public static IxnenixGroup AddOrUpdate(GroupResponse raw)
        {
            // invariant: raw.Id is the same string as key
            return groupDict.AddOrUpdate(
                raw.Id,
                (string _) => new IxnenixGroup(raw),
                (key, existingVal) =>
                    {
                        if (raw.Id != key)
                        {
                            throw new ArgumentException($"Duplicate group ID's are not allowed: {raw.Name}.");
                        }
                        existingVal.Name = raw.Name;
                        existingVal.MemberCount = raw.Count;
                        existingVal.ExpiryDate = raw.ExpiryDate?.ToLocalTime();
                        return existingVal;
                    });
        }

        public static void ClearAll()
        {
            groupDict.Clear();
        }

        #endregion

        #region IIxnenixGroup Interface

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public int OrganizationId { get; }

        public ulong Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public GroupType Type { get; }

        public bool IsMicMutedManagedContactInGroup
        {
            get => _isMicMutedManagedContactInGroup;
            set
            {
                if (_isMicMutedManagedContactInGroup == value) return;
                _isMicMutedManagedContactInGroup = value;
                OnPropertyChanged(nameof(IsMicMutedManagedContactInGroup));
            }
        }

        public DateTime? ExpiryDate
        {
            get => _expiryDate;
            set
            {
                // Nullable comparison treats two nulls as equal and a value against null as
                // different, so clearing an expiry still notifies.
                if (_expiryDate == value) return;

                _expiryDate = value;
                OnPropertyChanged(nameof(ExpiryDate));
            }
        }

        public int MemberCount
        {
            get => _memberCount;
            set
            {
                if (_memberCount == value) return;
                _memberCount = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region IEquatable Overrides

        public bool Equals(IIxnenixGroup other)
        {
            if (other == null) { return false; }
            if (ReferenceEquals(this, other)) { return true; }
            return Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            // Requires the exact runtime type, so another IIxnenixGroup implementation with the
            // same Id is unequal here, though Equals(IIxnenixGroup) would accept it.
            if (obj.GetType() != GetType()) { return false; }
            return Equals((IIxnenixGroup) obj);
        }

        public override int GetHashCode()
        {
            return OrganizationId;
        }
        #endregion

        #region IComparable Interface

        public int CompareTo(object other)
        {
            // A non-group argument gives a null name, which string.Compare sorts before any
            // string, so this group returns 1 unless its own Name is also null.
            return string.Compare(Name, (other as IIxnenixGroup)?.Name, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

    }
}
