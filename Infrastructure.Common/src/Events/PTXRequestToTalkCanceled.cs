/*
 * Prism event published with a call status, an ICallable and a UInt64 value, packed together in
 * one tuple.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Session;
using Prism.Events;
using System;
using ValueType = System.ValueTuple<Infrastructure.Common.Enums.PTXCallStatus, Infrastructure.Common.Interfaces.Session.ICallable, System.UInt64>;

namespace Infrastructure.Common.Events
{
	public class PTXRequestToTalkCanceled : PubSubEvent<ValueType> { }
}
