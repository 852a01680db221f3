/*
 * Keeps one location record in properties that raise change notifications, either copied from an
 * ILocationType or cleared to defaults by Reset. Each setter returns early when the new value
 * equals the stored one, and otherwise stores it and calls OnPropertyChanged with the matching nr
 * member, so bound views hear only real changes. The copy constructor also turns the first point
 * of Location into PinLocation through ApiObjectsTranslation.ToLocation. Equality and hashing both
 * rest on Id and Name.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Interfaces.WFM;
using Telerik.Windows.Controls.Map;
using System.Collections.ObjectModel;
using System.Linq;

namespace BusinessModules.WfmModule.ViewModels
{
    public class LocationViewModel : BaseViewModel, ILocationType
    {
        #region constructor

        /// <summary>
        /// Starts from the Reset state: null Id, empty Name and Description, an empty Location
        /// collection and the default zoom level.
        /// </summary>
        public LocationViewModel()
        {
            Reset();
        }
        /// <summary>
        /// A null source gives the same state as the parameterless constructor. UpdatedAt,
        /// DeletedAt, UpdatedBy, UpdatedUser, DeletedBy, DeletedUser and IsDeleted are not copied,
        /// so they stay null here.
        /// </summary>
        public LocationViewModel(ILocationType source)
        {
            if (source == null)
            {
                Reset();
            }
            else
            {
                Id = source.Id;
                Name = source.Name;
                // The null-conditional call keeps a missing timestamp null; a present one is
                // converted to local time before it is stored.
                CreatedAt = source.CreatedAt?.ToLocalTime();
                CreatedBy = source.CreatedBy;
                Description = source.Description;
                // The points go into a new ObservableCollection, so adding or removing items here
                // leaves the source's collection unchanged. A null source collection becomes an
                // empty one.
                Location = new ObservableCollection<LocationOutputPair>(
                    source.Location ?? new LocationOutputPair[] { });
                // Location cannot be null at this point, so only emptiness is tested. With no
                // points, PinLocation is not assigned and keeps its field's initial value.
                if (Location?.Any() == true)
                {
                    // Only the first point is used for the pin: with three points, the pin goes to
                    // the first one.
                    PinLocation =
                        ApiObjectsTranslation.ToLocation(Location.FirstOrDefault());
                }
                ZoomLevel = source.ZoomLevel;
                OrgId = source.OrgId;
                MapCenter = source.MapCenter;
                Radius = source.Radius;
                CreatedUser = source.CreatedUser;
            }
        }

        /// <summary>
        /// Public, so callers can clear an existing instance. It does not touch the Updated*,
        /// Deleted* or IsDeleted properties, which keep their current values.
        /// </summary>
        public void Reset()
        {
            Id = null;
            Name = string.Empty;
            Description = string.Empty;
            Location = new ObservableCollection<LocationOutputPair>();
            PinLocation = default(Telerik.Windows.Controls.Map.Location);
            // The zoom level falls back to DefaultValues.DefaultZoomLevel rather than null.
            ZoomLevel = DefaultValues.DefaultZoomLevel;
            OrgId = null;
            CreatedAt = null;
            CreatedBy = null;
            MapCenter = null;
            Radius = null;
            CreatedUser = null;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Id is typed object. The static Equals is null-safe and uses the stored value's own
        /// Equals, so two boxed ints holding 7 count as equal and raise no notification.
        /// </summary>
        public object Id
        {
            get { return id; }
            set
            {
                if (Equals(id, value))
                {
                    return;
                }
                id = value;
                OnPropertyChanged(nr.Id);
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                // The comparison is ordinal: changing "abc" to "ABC" raises a notification, and so
                // does changing null to an empty string.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }
                name = value;
                OnPropertyChanged(nr.Name);
            }
        }
        public string Description
        {
            get { return description; }
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                {
                    return;
                }
                description = value;
                OnPropertyChanged(nr.Description);
            }
        }
        /// <summary>
        /// Equals here compares the collection objects themselves. Assigning a different collection
        /// with the same items still notifies, while adding or removing items in place never passes
        /// through this setter.
        /// </summary>
        public ICollection<LocationOutputPair> Location
        {
            get { return location; }
            set
            {
                if (Equals(Location, value))
                {
                    return;
                }
                location = value;
                OnPropertyChanged(nr.Location);
            }
        }

        public Location PinLocation
        {
            get { return pinLocation; }
            set
            {
                // Reassigning an equal location raises no notification.
                if (Telerik.Windows.Controls.Map.Location.Equals(pinLocation, value))
                {
                    return;
                }
                pinLocation = value;
                OnPropertyChanged(nr.PinLocation);
            }
        }

        public int? OrgId
        {
            get { return orgId; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null as different from 0, so
                // clearing OrgId from 0 to null notifies.
                if (Nullable.Equals(OrgId, value))
                {
                    return;
                }
                orgId = value;
                OnPropertyChanged(nr.OrgId);
            }
        }

        public int? ZoomLevel
        {
            get
            {
                return zoomLevel;
            }
            set
            {
                if (Nullable.Equals(ZoomLevel, value))
                {
                    return;
                }
                zoomLevel = value;
                OnPropertyChanged(nr.ZoomLevel);
            }
        }

        /// <summary>
        /// Stored exactly as given; only the copy constructor converts the value to local time.
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get
            {
                return createdAt;
            }
            set
            {
                if (Nullable.Equals(CreatedAt, value))
                {
                    return;
                }
                createdAt = value;
                OnPropertyChanged(nr.CreatedAt);
            }
        }
        public DateTimeOffset? UpdatedAt
        {
            get
            {
                return updatedAt;
            }
            set
            {
                if (Nullable.Equals(UpdatedAt, value))
                {
                    return;
                }
                updatedAt = value;
                OnPropertyChanged(nr.UpdatedAt);
            }
        }
        public DateTimeOffset? DeletedAt
        {
            get
            {
                return deletedAt;
            }
            set
            {
                if (Nullable.Equals(DeletedAt, value))
                {
                    return;
                }
                deletedAt = value;
                OnPropertyChanged(nr.DeletedAt);
            }
        }

        public string CreatedBy
        {
            get { return createdBy; }
            set
            {
                if (string.Equals(createdBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                createdBy = value;
                OnPropertyChanged(nr.CreatedBy);
            }
        }
        public WfmUserType CreatedUser
        {
            get { return createdUser; }
            set
            {
                if (Equals(createdUser, value))
                {
                    return;
                }
                createdUser = value;
                OnPropertyChanged(nr.CreatedUser);
            }
        }

        public string UpdatedBy
        {
            get { return updatedBy; }
            set
            {
                if (string.Equals(updatedBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                updatedBy = value;
                OnPropertyChanged(nr.UpdatedBy);
            }
        }
        public WfmUserType UpdatedUser
        {
            get { return updatedUser; }
            set
            {
                if (Equals(updatedUser, value))
                {
                    return;
                }
                updatedUser = value;
                OnPropertyChanged(nr.UpdatedUser);
            }
        }

        public string DeletedBy
        {
            get { return deletedBy; }
            set
            {
                if (string.Equals(deletedBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                deletedBy = value;
                OnPropertyChanged(nr.DeletedBy);
            }
        }
        public WfmUserType DeletedUser
        {
            get { return deletedUser; }
            set
            {
                if (Equals(deletedUser, value))
                {
                    return;
                }
                deletedUser = value;
                OnPropertyChanged(nr.DeletedUser);
            }
        }

        /// <summary>
        /// Null stays distinct from false, so the flag can also mean "unknown".
        /// </summary>
        public bool? IsDeleted
        {
            get
            {
                return isDeleted;
            }
            set
            {
                if (Nullable.Equals(IsDeleted, value))
                {
                    return;
                }
                isDeleted = value;
                OnPropertyChanged(nr.IsDeleted);
            }
        }

        public LocationOutputPair MapCenter
        {
            get { return mapCenter; }
            set
            {
                if (Equals(mapCenter, value))
                {
                    return;
                }
                mapCenter = value;
                OnPropertyChanged(nr.MapCenter);
            }
        }

        /// <summary>
        /// Decimal equality ignores scale, so setting 1.00 after 1.0 raises no notification.
        /// </summary>
        public decimal? Radius
        {
            get
            {
                return radius;
            }
            set
            {
                if (Nullable.Equals(Radius, value))
                {
                    return;
                }
                radius = value;
                OnPropertyChanged(nr.Radius);
            }
        }

        #endregion
        #region internal fields

        #pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
        #pragma warning disable SA1300 // Element should begin with upper-case letter
        #pragma warning disable SA1600 // Elements should be documented
        /// <summary>
        /// Backing fields for the properties above. Writing them directly skips both the equality
        /// check and the change notification.
        /// </summary>
        object id;
        string name;
        string description;
        ICollection<LocationOutputPair> location;
        Location pinLocation;
        int? orgId;
        int? zoomLevel;
        DateTimeOffset? createdAt;
        DateTimeOffset? updatedAt;
        DateTimeOffset? deletedAt;
        string createdBy;
        WfmUserType createdUser;
        string updatedBy;
        WfmUserType updatedUser;
        string deletedBy;
        WfmUserType deletedUser;
        bool? isDeleted;
        LocationOutputPair mapCenter;
        decimal? radius;

        #endregion
        /// <summary>
        /// When Id is set, two instances are equal if their Ids match through Id.Equals and their
        /// Names match ordinally. When Id is null, the other Id must also be null and base.Equals
        /// decides the rest. Any object that is not a LocationViewModel goes straight to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is LocationViewModel other)
            {
                if (Id == null)
                {
                    return other.Id == null && base.Equals(obj);
                }
                else
                {
                    return Id.Equals(other.Id) &&
                        string.Equals(Name, other.Name);
                }
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// 0 * 397 is 0, so the first term is just the Id hash. For an Id hash of 5 and a Name hash
        /// of 2, the result is 5 * 397 = 1985, and 1985 ^ 2 = 1987. Because Id and Name can be set
        /// at any time, the hash changes with them.
        /// </summary>
        public override int GetHashCode() =>
            (unchecked(0 * 397) ^ (Id != null ? Id.GetHashCode() : 0)) * 397 ^
            (Name != null ? Name.GetHashCode() : 0);

        #pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
        #pragma warning restore SA1300 // Element should begin with upper-case letter
        #pragma warning restore SA1600 // Elements should be documented
    }
}
