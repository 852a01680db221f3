/*
 * Prism event whose whole payload is a single CoreInitError value.
 */
using IprsHandler;
using Prism.Events;


namespace Infrastructure.Common.Events
{
	public class PTXSignInFailedArrived : PubSubEvent<CoreInitError> { }
}
