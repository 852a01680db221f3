/*
 * Wraps a list of SubscriberRequest items so they are sent in one body under the Subscribers key.
 */
using System.Collections.Generic;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class SubscriberBulkRequest
    {
        public List<SubscriberRequest> Subscribers { get; set; }
    }

}
