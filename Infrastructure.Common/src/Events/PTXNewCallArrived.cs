/*
 * Prism event delivering an ICall together with its PTXCallStatus to subscribers as a single value
 * tuple.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Session;
using Prism.Events;
using System;
using ValueType = System.ValueTuple<Infrastructure.Common.Interfaces.Session.ICall, Infrastructure.Common.Enums.PTXCallStatus>;

namespace Infrastructure.Common.Events
{
	public class PTXNewCallArrived : PubSubEvent<ValueType> { }
}
