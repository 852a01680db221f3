/*
 * Bundles per-call options (priority, who may end or leave the call, simplex mode, presence, audio
 * output device, announcement and an ad hoc timestamp) as settable properties that raise change
 * notifications for bound views.
 */
using IprsHandler;
using Infrastructure.Common.Enums;
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Session
{
    public interface ICallFlags : INotifyPropertyChanged
    {
        SessionPriority             Priority { get; set; }
        bool                        InitiatorEndsCall { get; set; }
        bool                        Simplex { get; set; }
        bool                        NonInitiatorCannotLeave { get; set; }
        PTXCallFlagPresence         Presence { get; set; }
        AudioOutputDevice           AudioOutputDevice { get; set; }
        bool                        Announcement { get; set; }
        string                      AdHocTimestamp { get; set; }
    }
}
