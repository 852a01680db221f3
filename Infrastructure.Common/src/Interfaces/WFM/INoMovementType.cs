/*
 * Has the same four nullable members as IMovementType, in the same order.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface INoMovementType
    {
        int? Timer { get; set; }
        int? Sensitivity { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
        bool? IgnoreIfCharging { get; set; }
    }
}
