/*
 * Alarm settings for no PTT or IM activity, including a minimum PTT burst length.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface INoPttImType
    {
        int? Timer { get; set; }

        int? MinPttBurstLength { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IsSelected { get; set; }
    }
}
