/*
 * Prism event carrying a denial reason, a string and two uint values.
 */
using IprsHandler;
using Prism.Events;
using System;
using ValueType = System.ValueTuple<IprsHandler.DenialReason, string, uint, uint>;

namespace Infrastructure.Common.Events
{
	public class PTXPasswordDenialArrived : PubSubEvent<ValueType> { }
}
