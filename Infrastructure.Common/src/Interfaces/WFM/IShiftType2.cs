/*
 * Like IShiftType, but named and typed by UserTimeSheetActivityEnum, with Scheduled and Actual
 * held as object.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IShiftType2
    {
        string ShiftName { get; set; }
        UserTimeSheetActivityEnum? Type { get; set; }
        object Scheduled { get; set; }
        object Actual { get; set; }
    }
}
