/*
 * Pairs an incident date string with a nullable count.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class IncidenceDate : IIncidenceDate
    {
        public string IncidentDate { get; set; }
        public int? Counts { get; set; }
    }
}
