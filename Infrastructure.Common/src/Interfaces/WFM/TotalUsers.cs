/*
 * Groups four nullable integer counts, so a count can stay unset instead of reading as zero.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class TotalUsers : ITotalUsers
    {
        public int? ScheduledShifts { get; set; }
        public int? ClockedInUsers { get; set; }
        public int? LateShifts { get; set; }
        public int? CustomFormula { get; set; }
    }
}
