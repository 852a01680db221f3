/*
 * Prism event whose whole payload is a single DenialReason value.
 */
using IprsHandler;
using Prism.Events;

namespace Infrastructure.Common.Events
{
	public class PTXSignInDenialArrived : PubSubEvent<DenialReason> { }
}
