/*
 * Dashboard figures: incident counts by status and by date, user counts, failed scans per site,
 * and nullable totals for incomplete tasks, open incidents, visitors and employees on site.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IDashboardData
    {
        ICollection<IncidenceDashboardType> IncidentByStatus { get; set; }
        ICollection<IncidenceDate> IncidentByDate { get; set; }
        ICollection<TotalUsers> UsersCount { get; set; }
        Int32? InCompleteTasks { get; set; }
        ICollection<FailedScans> FailedScans { get; set; }
        Int32? OpenIncidents { get; set; }
        Int32? VisitorsOnSite { get; set; }
        Int32? EmployeesOnSite { get; set; }
    }
}
