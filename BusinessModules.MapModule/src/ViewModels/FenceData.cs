/*
 * Describes one fence: its mode and name, the contacts and groups it applies to, its polygon
 * points, its creator profile, and the map centre and zoom stored with it.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Contacts;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.ViewModels
{
    public class FenceData
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public FenceMode Mode { get; set; }

        public string Name { get; set; }

        public List<ulong> Contacts { get; set; }

        /// <summary>
        /// Only GroupsIDs starts as an empty list; Contacts and Points stay null until assigned.
        /// </summary>
        public List<GroupIdentifier> GroupsIDs { get; set; } = new List<GroupIdentifier>();

        public List<LocationData> Points { get; set; }

        public int FenceCreatorProfileID { get; set; }

        public Location FenceCenterLocation { get; set; }

        public double ZoomLevel { get; set; }
    }
}
