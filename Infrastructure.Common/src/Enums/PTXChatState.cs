using System;

namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Single-bit values, so a chat can be in several of these states at once.
    /// </summary>
    [Flags]
    public enum PTXChatState
    {
        Available = 1,
        Active = Available,
        Unavailable = 2,
        Inactive = Unavailable,
        Ready = 4,
        Failed = 8,
        // StartChat's name for a chat that cannot be written to (contact offline, group inactive).
        ReadOnly = Failed
    };
}
