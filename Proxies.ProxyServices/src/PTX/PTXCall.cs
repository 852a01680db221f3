/*
 * Models one push-to-talk call for data binding: each property setter stores a new value and
 * raises a change notification only when it differs from the stored one. Press, release and
 * remote-record requests go to the IPTXService passed to the constructor, addressed by the
 * SessionID of the current Identifier, so Identifier must be non-null when those methods run. The
 * constructor creates an empty PTXCallIdentifier whose fields keep their defaults until something
 * sets them. BroadcastStatus is a localized label that starts from the caller's role and switches
 * to the transmitting text when PTT is pressed on a broadcast call.
 */
namespace Proxies.ProxyServices.PTX
{
    using System;

    using Infrastructure.Common.Enums;
    using Prism.Mvvm;

    using Infrastructure.Common.Interfaces.Contacts;
    using Infrastructure.Common.Interfaces.Services;
    using Infrastructure.Common.Interfaces.Session;
    using Infrastructure.Localization;

    public class PTXCall : BindableBase, ICall
    {
        /// <summary>
        /// Set once in the constructor without a null check; it is first used when PTT or remote
        /// recording is requested.
        /// </summary>
        private readonly IPTXService _ptxService;

        private ICallIdentifier identifier;

        private IContact currentTalker;

        private bool pttEnabled;

        private bool endEnabled;

        private bool isRecording;

        private bool isRemoteRecording;

        private bool isMicMuted;

        private PTXCallStatus callStatus;

        private PTXTalkerStatus talkerStatus;

        /// <summary>
        /// isInitiator fixes both IsInitiator and the starting label: the initiating side is
        /// prompted to press PTT, and the other side is told a broadcast is incoming.
        /// </summary>
        public PTXCall(IPTXService ps, bool isInitiator)
        {
            this._ptxService = ps;

            this.Identifier = new PTXCallIdentifier();
            this.IsInitiator = isInitiator;

            this.BroadcastStatus = isInitiator
                ? LocalizeMarkupExtension.Localize<string>("PressPTTBroadcast_Lbl")
                : LocalizeMarkupExtension.Localize<string>("IncomingBroadcast_Lbl");
        }

        public ICallIdentifier Identifier
        {
            get => this.identifier;
            set
            {
                // For a PTXCallIdentifier, which overrides no Equals, object.Equals is reference
                // equality, so assigning a different instance with identical fields still replaces
                // the identifier and notifies.
                if (Equals(this.identifier, value))
                {
                    return;
                }

                this.identifier = value;
                this.OnPropertyChanged();
            }
        }

        public IContact CurrentTalker
        {
            get => this.currentTalker;
            set
            {
                if (object.Equals(this.currentTalker, value))
                {
                    return;
                }

                this.currentTalker = value;
                this.OnPropertyChanged();
            }
        }

        public bool PTTEnabled
        {
            get => this.pttEnabled;
            set
            {
                if (this.pttEnabled == value)
                {
                    return;
                }

                this.pttEnabled = value;
                this.OnPropertyChanged();
            }
        }

        public bool EndEnabled
        {
            get => this.endEnabled;
            set
            {
                if (this.endEnabled == value)
                {
                    return;
                }

                this.endEnabled = value;
                this.OnPropertyChanged();
            }
        }

        public bool IsRecording
        {
            get => this.isRecording;
            set
            {
                if (this.isRecording == value)
                {
                    return;
                }

                this.isRecording = value;
                this.OnPropertyChanged();
            }
        }

        public bool IsRemoteRecording
        {
            get => this.isRemoteRecording;
            // The private setter means the flag changes only through RemoteRecord.
            private set
            {
                if (this.isRemoteRecording == value)
                {
                    return;
                }

                this.isRemoteRecording = value;
                this.OnPropertyChanged();
            }
        }

        public bool IsInitiator { get; }

        public bool IsMicMuted
        {
            get => this.isMicMuted;
            set
            {
                if (this.isMicMuted == value)
                {
                    return;
                }

                this.isMicMuted = value;
                this.OnPropertyChanged();
            }
        }

        public PTXCallStatus CurrentCallStatus
        {
            get => this.callStatus;
            set
            {
                if (this.callStatus == value)
                {
                    return;
                }

                this.callStatus = value;
                this.OnPropertyChanged();
            }
        }

        public PTXTalkerStatus CurrentTalkerStatus
        {
            get => this.talkerStatus;
            set
            {
                if (this.talkerStatus == value)
                {
                    return;
                }

                this.talkerStatus = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Compares state field by field rather than by reference. A null call is unequal.
        /// Identifier and CurrentTalker count as equal when both are null or when IsEqual holds,
        /// and unequal when only one side is null. IsRecording, IsRemoteRecording, IsMicMuted,
        /// IsInitiator and BroadcastStatus are not compared, so two calls that differ only in mute
        /// state compare equal.
        /// </summary>
        public bool IsEqueal(ICall call)
        {
            if (call == null)
            {
                return false;
            }

            var idCheck = this.Identifier == null
                ? call.Identifier == null
                : call.Identifier != null && this.Identifier.IsEqual(call.Identifier);

            var talkerCheck = this.CurrentTalker == null
                ? call.CurrentTalker == null
                : call.CurrentTalker != null && this.CurrentTalker.IsEqual(call.CurrentTalker);

            if (idCheck && talkerCheck
                && this.PTTEnabled.Equals(call.PTTEnabled) && this.EndEnabled.Equals(call.EndEnabled)
                && this.CurrentCallStatus.Equals(call.CurrentCallStatus)
                && this.CurrentTalkerStatus.Equals(call.CurrentTalkerStatus))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The service is told first. The label update follows only for call types carrying a
        /// broadcast bit, and PTTLeaveUp leaves the label unchanged.
        /// </summary>
        public void PTTPressDown()
        {
            this._ptxService.PTTDown(this.Identifier.SessionID);

            // Treats PTXCallType as a flag set: any broadcast bit in Type
            // switches the label to transmitting.
            if ((this.Identifier.Type & PTXCallType.AnyBroadcast) != 0)
            {
                this.BroadcastStatus = LocalizeMarkupExtension.Localize<string>("TransmittingBroadcast_Lbl");
                // The setter already notifies when the text changes, so listeners get this
                // notification in addition to that one. They also get it when the text was already
                // the transmitting label.
                this.RaisePropertyChanged(nameof(this.BroadcastStatus));
            }
        }

        public void PTTLeaveUp()
        {
            this._ptxService.PTTUp(this.Identifier.SessionID);
        }

        /// <summary>
        /// The flag is set before the service call, so it reflects the request even if that call
        /// throws. Both the phone number and the session id of the current identifier go to the
        /// service.
        /// </summary>
        public void RemoteRecord(bool open)
        {
            this.IsRemoteRecording = open;
            this._ptxService.RemoteRecord(open, this.Identifier.PhonNumber, this.Identifier.SessionID);
        }

        private string iceStatus;

        /// <summary>
        /// Written only by the constructor and PTTPressDown. The comparison is ordinal, so a
        /// differently cased localized string counts as a change.
        /// </summary>
        public string BroadcastStatus
        {
            get => this.iceStatus;
            private set
            {
                if (string.Equals(this.iceStatus, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.iceStatus = value;
                this.OnPropertyChanged();
            }
        }
    }
}
