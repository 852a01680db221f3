/*
 * Pairs an incident type name with a nullable count.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class IncidenceDashboardType : IIncidenceDashboardType
    {
        public string IncidentType { get; set; }
        public int? Counts { get; set; }
    }
}
