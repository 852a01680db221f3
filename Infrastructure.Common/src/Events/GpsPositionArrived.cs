/*
 * Prism event carrying a contact paired with its GPS position, delivered to subscribers as one
 * value tuple.
 */
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;
using System;
using ValueType= System.ValueTuple< Infrastructure.Common.Interfaces.Contacts.IContact, Infrastructure.Common.Interfaces.Services.GpsPosition>;

namespace Infrastructure.Common.Events
{
	public class GpsPositionArrived : PubSubEvent<ValueType> { }
}
