/*
 * Describes one call session as an observable contract: its identity, current talker, button
 * enablement, recording and mute state, call and talker status, push-to-talk actions and an
 * equality check.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Contacts;
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Session
{
    public interface ICall : INotifyPropertyChanged
    {
        ICallIdentifier Identifier { get; }

        IContact CurrentTalker { get; set; }

        bool PTTEnabled { get; set; }
        bool EndEnabled { get; set; }
        bool IsRecording { get; set; }

        /// <summary>
        /// Unlike IsRecording and IsMicMuted, these two flags have no setter, so code holding an
        /// ICall can only read them.
        /// </summary>
        bool IsRemoteRecording { get; }
        bool IsInitiator { get; }

        bool IsMicMuted { get; set; }


        PTXCallStatus               CurrentCallStatus { get; set; }
        PTXTalkerStatus             CurrentTalkerStatus { get; set; }

        /// <summary>
        /// interface call
        /// </summary>
        /// <param name="call"></param>
        /// <returns></returns>
        bool IsEqueal(ICall call);
        void PTTPressDown();
        void PTTLeaveUp();

        void RemoteRecord(bool open);

        string BroadcastStatus { get; }
    }
}
