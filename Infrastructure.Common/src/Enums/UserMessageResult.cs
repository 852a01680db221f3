/*
 * Dialog answers. Yes jumps to 6 and No to 7, so the values 3 to 5 name no member.
 */
namespace Infrastructure.Common.Enums
{
    public enum UserMessageResult
    {
        None,
        Ok,
        Cancel,
        Yes = 6,
        No = 7
    }
}
