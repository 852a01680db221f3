/*
 * Holds the changeable state of one session, keyed by the numeric Id given at construction, and
 * exposes it through ISessionData. Every other member is a plain auto-property that keeps its
 * default until something sets it.
 */
using Infrastructure.Common.Interfaces.Services;
using IprsHandler;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Session;

namespace BusinessModules.SessionModule.Services
{
    class SessionData : ISessionData
    {
        /// <summary>
        /// Only Id is set here. Ended, Failed and the other flags start false, Call starts null,
        /// and the enum properties start at zero.
        /// </summary>
        public SessionData(ulong id)
        {
            Id = id;
        }

        public ulong Id { get; set; }

        public bool EndEnabled { get; set; }

        public bool PttEnabled { get; set; }

        public bool Ended { get; set; }

        public CallEndReason EndReason { get; set; }

        public bool Record { get; set; }

        public ICall Call { get; set; }

        public PTXCallStatus CallStatus { get; set; }

        public bool Failed { get; set; }

        public CallFailReason FailReason { get; set; }

    }
}
