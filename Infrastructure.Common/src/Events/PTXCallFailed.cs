/*
 * Prism event whose payload tuple holds a call status, a failure reason and a ulong value.
 */
using Infrastructure.Common.Enums;
using IprsHandler;
using Prism.Events;
using System;
using ValueType = System.ValueTuple<Infrastructure.Common.Enums.PTXCallStatus, IprsHandler.CallFailReason, ulong>;

namespace Infrastructure.Common.Events
{
	public class PTXCallFailed : PubSubEvent<ValueType> { }
}
