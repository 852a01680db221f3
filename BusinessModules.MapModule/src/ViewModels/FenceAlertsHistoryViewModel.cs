using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessModules.MapModule.ViewModels
{
    /// <summary>
    /// The fence-alert history window's rows; StartTime and EndTime span the alerts and head the
    /// exported report.
    /// </summary>
    public class FenceAlertsHistoryViewModel
    {
        public FenceAlertsHistoryViewModel(List<FenceAlertData> alerts)
        {
            Alerts = alerts;
            StartTime = alerts.Min(a => a.Time);
            EndTime = alerts.Max(a => a.Time);
        }

        public List<FenceAlertData> Alerts { get; }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }
    }
}
