/*
 * Prism event with no payload; subscribers learn only that it was published.
 */
using Prism.Events;

namespace Infrastructure.Common.Events
{
	public class PTXLoggedinElsewhere : PubSubEvent { }
}
