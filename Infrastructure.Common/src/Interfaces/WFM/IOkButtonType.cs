/*
 * Has the same two nullable members as IOffLineType: a timer and a repeat-alarm count.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IOkButtonType
    {
        int? Timer { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
    }
}
