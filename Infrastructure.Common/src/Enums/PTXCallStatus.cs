/*
 * Call state flags with one bit per state, plus aliases that reuse those bits.
 */
using System;

namespace Infrastructure.Common.Enums
{
    [Flags]
    public enum PTXCallStatus
    {
        Originating = 1,
        Connected = 2,
        Failed = 4,
        Accepted = 8,
        Query = 16,
        Modified = 32,
        Canceled = 64,
        Requested = 128,
        Disconnecting = 256,
        Ended = 512,
        eOngoingBreak = 1024,
        eAwaitingAnswer = 2048,
        // names the other parts use for the members above
        eIsDialing = Originating,
        Calling = Originating,
        eIncoming = Accepted,
        eIsRinging = Query,
        eIpP2PInitiated = Modified,
        WaitingForPermission = Requested,
        SessionEnded = Ended,
        /// <summary>
        /// Active is Connected | Accepted, which is 10. HasFlag(Active) needs both bits set, while
        /// (status &amp; Active) != 0 needs only one.
        /// </summary>
        Active = Connected | Accepted
    }
}
