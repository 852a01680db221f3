/*
 * Three SOS action phrases numbered 0 to 2, with Issue as the default.
 */
namespace Infrastructure.Common.Enums
{
    public enum SosActionPhrase
    {
        Issue,
        Ack,
        Nack
    }
}
