/*
 * Only a nullable timer and repeat-alarm count; IOkButtonType has the same two members.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IOffLineType
    {
        int? Timer { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
    }
}
