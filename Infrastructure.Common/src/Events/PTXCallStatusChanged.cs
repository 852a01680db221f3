/*
 * Prism event pairing a ulong value with a PTXCallStatus in one tuple.
 */
using Infrastructure.Common.Enums;
using Prism.Events;
using System;
using ValueType = System.ValueTuple<ulong, Infrastructure.Common.Enums.PTXCallStatus>;

namespace Infrastructure.Common.Events
{
	public class PTXCallStatusChanged : PubSubEvent<ValueType> { }
}
