namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// None is 0, so it is the default when no restart reason is set.
    /// </summary>
    public enum RestartReason
    {
        None,
        HasCrash,
        UserRequest,
        UpgradeVersion,
        MultiSessionChanged,
        SiteMoved,
        CannotGetOutputDevice,
        IdleTimeExceeded
    }
}
