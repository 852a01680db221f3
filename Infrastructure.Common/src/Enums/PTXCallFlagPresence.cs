/*
 * Three presence choices numbered from 1, so the default value 0 names no member.
 */
namespace Infrastructure.Common.Enums
{
    public enum PTXCallFlagPresence
    {
        None = 1,
        Initiator,
        All
    }
}
