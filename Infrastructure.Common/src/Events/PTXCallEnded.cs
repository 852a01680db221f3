/*
 * Prism event published with a call status, an end reason and a ulong value in one tuple.
 */
using Infrastructure.Common.Enums;
using IprsHandler;
using Prism.Events;
using System;
using ValueType = System.ValueTuple<Infrastructure.Common.Enums.PTXCallStatus, IprsHandler.CallEndReason, ulong>;

namespace Infrastructure.Common.Events
{
	public class PTXCallEnded : PubSubEvent<ValueType> { }
}
