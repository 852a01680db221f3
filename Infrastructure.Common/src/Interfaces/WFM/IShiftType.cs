/*
 * A shift entry with a nullable Activity type and string category, scheduled and actual values.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IShiftType
    {
        Activity? Type { get; set; }
        string Category { get; set; }
        string Scheduled { get; set; }
        string Actual { get; set; }
    }
}
