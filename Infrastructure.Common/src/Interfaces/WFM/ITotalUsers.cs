/*
 * Four nullable counts: scheduled shifts, clocked-in users, late shifts and a custom formula
 * value.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface ITotalUsers
    {
        int? ScheduledShifts { get; set; }
        int? ClockedInUsers { get; set; }
        int? LateShifts { get; set; }
        int? CustomFormula { get; set; }
    }
}
