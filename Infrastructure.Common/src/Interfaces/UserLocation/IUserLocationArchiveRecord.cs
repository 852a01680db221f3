/*
 * One archived GPS fix for a contact: map position, timestamp, satellite counts, average SNR,
 * accuracy and positioning method, all settable.
 */
using System;
using Telerik.Windows.Controls.Map;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.Services;

namespace Infrastructure.Common.Interfaces.UserLocation
{
    public interface IUserLocationArchiveRecord
    {
        /// <summary>
        /// Position uses the Telerik map Location type rather than a plain pair of coordinates.
        /// </summary>
        Location                Position { get; set; }
        IContact                TargetContact { get; set; }
        DateTime                Timestamp { get; set; }
        int                     SatelliteCount { get; set; }
        int                     SatelliteInUseCount { get; set; }
        int                     SnrAverage { get; set; }
        int                     Accuracy { get; set; }
        GpsPositionMethod       Method { get; set; }
    }
}
