namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// None is 0, so it is the default when no restart reason is set.
    /// </summary>
    public enum RestartReason
    {
        None,
        HasCrash,
        OnCrash = HasCrash,
        UserRequest,
        SIGN_OUT = UserRequest,
        Manual = UserRequest,
        UpgradeVersion,
        MultiSessionChanged,
        MultiSession = MultiSessionChanged,
        SiteMoved,
        SiteMigration = SiteMoved,
        CannotGetOutputDevice,
        IdleTimeExceeded,
        mtidletime = IdleTimeExceeded,
        AutoLogin,
        Brand,
        Cred,
        CredFile,
        Dispatchers
    }
}
