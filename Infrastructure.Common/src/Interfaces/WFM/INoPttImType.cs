/*
 * Three nullable integers: a timer, a minimum burst length and a repeat-alarm count.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface INoPttImType
    {
        int? Timer { get; set; }
        int? MinPttBurstLength { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
    }
}
