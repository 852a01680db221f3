/*
 * Converts between the server's location shapes and the map control's Location type: single pairs
 * in both directions, a location record copied into a LocationType, and a sequence gathered into a
 * LocationCollection.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Conversions between the WFM server's location objects and the map's Location.
    /// A missing pair or coordinate gives NaN, which the map treats as no position.
    /// </summary>
    public static class ApiObjectsTranslation
    {
        /// <summary>
        /// A null pair returns Location.Empty; otherwise only a null coordinate becomes NaN, e.g.
        /// Latitude null and Longitude 24.5 give Location(NaN, 24.5).
        /// </summary>
        public static Location ToLocation(this LocationOutputPair pair)
        {
            return pair == null
                ? Location.Empty
                : new Location((double?)pair.Latitude ?? double.NaN, (double?)pair.Longitude ?? double.NaN);
        }

        /// <summary>
        /// An explicit double-to-decimal conversion throws OverflowException for NaN or infinite
        /// values, so a Location built from a pair with a missing coordinate cannot be sent back as
        /// is.
        /// </summary>
        public static LocationOutputPair ToOutput(this Location location)
        {
            return new LocationOutputPair { Latitude = (decimal)location.Latitude, Longitude = (decimal)location.Longitude };
        }

        /// <summary>
        /// Not an extension method. A null source.Location stays null, a non-null one is copied
        /// into a new list, and the other members are assigned directly.
        /// </summary>
        public static LocationType ToLocation(ILocationType source)
        {
            return new LocationType
            {
                Id = source.Id,
                Name = source.Name,
                Description = source.Description,
                Location = source.Location?.ToList(),
                ZoomLevel = source.ZoomLevel,
                CreatedAt = source.CreatedAt,
                UpdatedAt = source.UpdatedAt,
                DeletedAt = source.DeletedAt,
                OrgId = source.OrgId,
                CreatedBy = source.CreatedBy,
                CreatedUser = source.CreatedUser,
                UpdatedBy = source.UpdatedBy,
                UpdatedUser = source.UpdatedUser,
                DeletedBy = source.DeletedBy,
                DeletedUser = source.DeletedUser,
                IsDeleted = source.IsDeleted,
                MapCenter = source.MapCenter,
                Radius = source.Radius
            };
        }

        /// <summary>
        /// A null sequence gives an empty collection rather than null; items keep their order.
        /// </summary>
        public static LocationCollection ToLocationCollection(this IEnumerable<Location> locations)
        {
            var collection = new LocationCollection();
            if (locations != null)
                foreach (var location in locations)
                    collection.Add(location);
            return collection;
        }
    }
}
