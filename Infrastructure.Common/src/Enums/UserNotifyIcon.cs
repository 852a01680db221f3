/*
 * Notification icons numbered 0 to 4. Info and Warn share the values of Information and Warning.
 */
namespace Infrastructure.Common.Enums
{
    public enum UserNotifyIcon
    {
        CallEnded,
        Information,
        Info = Information,
        Error,
        Success,
        Warning,
        Warn = Warning
    }
}
