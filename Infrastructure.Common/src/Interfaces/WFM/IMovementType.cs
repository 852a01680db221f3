/*
 * Settable movement alarm settings; every member is nullable, so null means unset.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IMovementType
    {
        int? Timer { get; set; }
        int? Sensitivity { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
        bool? IgnoreIfCharging { get; set; }
    }
}
