/*
 * Aggregates dashboard figures: incident counts by status and by date, user totals and failed
 * scans as collections, plus single counts for incomplete tasks, open incidents, and visitors and
 * employees on site.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class DashboardData : IDashboardData
    {
        public ICollection<IncidenceDashboardType> IncidentByStatus { get; set; } 
        public ICollection<IncidenceDate> IncidentByDate { get; set; } 
        public ICollection<TotalUsers> UsersCount { get; set; } 
        public int? InCompleteTasks { get; set; } 
        public ICollection<FailedScans> FailedScans { get; set; } 
        public int? OpenIncidents { get; set; } 
        public int? VisitorsOnSite { get; set; } 
        public int? EmployeesOnSite { get; set; } 
    }
}
