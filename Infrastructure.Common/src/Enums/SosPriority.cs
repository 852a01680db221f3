/*
 * SOS priorities numbered 0 to 3. The names are lowercase, so ToString gives "low", "medium" and
 * so on.
 */
namespace Infrastructure.Common.Enums
{
    public enum SosPriority
    {
        low,
        medium,
        high,
        other
    }
}
