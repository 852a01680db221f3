/*
 * Holds the fields that identify one call (call type, phone number, session id and name), each
 * notifying on change. It also offers the field-by-field comparison that PTXCall.IsEqueal relies
 * on.
 */
namespace Proxies.ProxyServices.PTX
{
    using System;

    using Infrastructure.Common.Enums;
    using Prism.Mvvm;

    using Infrastructure.Common.Interfaces.Session;

    public class PTXCallIdentifier : BindableBase, ICallIdentifier
    {
        private PTXCallType type;

        private ulong phonNumber;

        private ulong sessionId;

        private string name;

        public PTXCallType Type
        {
            get => this.type;
            set
            {
                if (this.type == value)
                {
                    return;
                }

                this.type = value;
                this.OnPropertyChanged();
            }
        }

        public ulong PhonNumber
        {
            get => this.phonNumber;
            set
            {
                if (this.phonNumber == value)
                {
                    return;
                }

                this.phonNumber = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// The key PTXCall passes to the service for PTT and remote-record requests.
        /// </summary>
        public ulong SessionID
        {
            get => this.sessionId;
            set
            {
                if (this.sessionId == value)
                {
                    return;
                }

                this.sessionId = value;
                this.OnPropertyChanged();
            }
        }

        public string Name
        {
            get => this.name;
            set
            {
                if (string.Equals(this.name, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.name = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns true only when all four fields match. Name is compared ordinally, and two null
        /// names match. identifier is dereferenced without a null check, so callers must pass a
        /// non-null value, as PTXCall.IsEqueal does. Equals and GetHashCode are not overridden, so
        /// this is the only value comparison the type offers.
        /// </summary>
        public bool IsEqual(ICallIdentifier identifier)
        {
            var numberCheck = this.PhonNumber == identifier.PhonNumber;
            var nameCheck = string.Equals(this.Name, identifier.Name);

            if (this.Type.Equals(identifier.Type) && numberCheck && nameCheck && this.SessionID.Equals(identifier.SessionID))
            {
                return true;
            }

            return false;
        }
    }
}
