/*
 * Prism event carrying a UInt64 value, an ISosAction and an IContact, delivered together as one
 * value tuple.
 */
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.SOS;
using Prism.Events;
using System;
using ValueType = System.ValueTuple<System.UInt64, Infrastructure.Common.Interfaces.SOS.ISosAction, Infrastructure.Common.Interfaces.Contacts.IContact>;

namespace Infrastructure.Common.Events
{
	public class PtxSosActionArrived : PubSubEvent<ValueType> { }
}
