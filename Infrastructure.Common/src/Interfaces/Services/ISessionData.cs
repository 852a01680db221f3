/*
 * Holds the mutable state of one session: its id, call, status, enabled controls and end or
 * failure details. Ended and Failed each come with a matching reason field.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Session;
using IprsHandler;

namespace Infrastructure.Common.Interfaces.Services
{
	public interface ISessionData
	{
		ulong Id { get; set; }
		bool EndEnabled { get; set; }
		bool PttEnabled { get; set; }
		bool Record { get; set; }
		ICall Call { get; set; }
		PTXCallStatus CallStatus { get; set; }
		bool Ended { get; set; }
		CallEndReason EndReason { get; set; }
		bool Failed { get; set; }
		CallFailReason FailReason { get; set; }
	}
}
