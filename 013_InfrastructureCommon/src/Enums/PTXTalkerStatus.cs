namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Members are numbered 0 to 3 in the order listed.
    /// </summary>
    public enum PTXTalkerStatus
    {
        None,
        Zero,
        You,
        Other
    }
}
