/*
 * Holds one archived fence alert as a record with setters: the fence, the user, the alert mode and
 * the time, plus the position reading with its method and its satellite, signal and accuracy
 * figures.
 */
using System;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.FenceAlert;
using Infrastructure.Common.Interfaces.Services;

namespace BusinessModules.MapModule.ViewModels
{
    public class FenceAlertData : IFenceAlertArchiveRecord
    {
        /// <summary>
        /// Each new instance gets its own fresh Guid unless a caller assigns one.
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();
        public string FenceName { get; set; }

        public string UserId { get; set; }

        public string UserName { get; set; }

        public string Coordinate { get; set; }

        public FenceMode Alert { get; set; }

        public DateTime Time { get; set; }

        public GpsPositionMethod Method { get; set; }

        public int SatelliteCount { get; set; }

        public int SatelliteInUseCount { get; set; }

        public int SnrAverage { get; set; }

        public int Accuracy { get; set; }

        public int CreatorProfileID { get; set; }
    }
}
