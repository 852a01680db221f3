/*
 * Restart reasons where each alias shares the number of the member above it. None and Manual are
 * both 0, the default.
 */
namespace Infrastructure.Common.Helpers
{
    public enum RestartReason
    {
        None,
        Manual = None,
        HasCrash,
        OnCrash = HasCrash,
        UserRequest,
        SIGN_OUT = UserRequest,
        UpgradeVersion,
        MultiSessionChanged,
        MultiSession = MultiSessionChanged,
        SiteMoved,
        SiteMigration = SiteMoved,
        CannotGetOutputDevice,
        IdleTimeExceeded,
        mtidletime = IdleTimeExceeded
    }
}
