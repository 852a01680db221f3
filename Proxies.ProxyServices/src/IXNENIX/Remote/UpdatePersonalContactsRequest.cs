/*
 * Sends an array of SubscriberResponse objects under the personalContacts key.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class UpdatePersonalContactsRequest
    {
        [JsonProperty("personalContacts")]
        public SubscriberResponse[] PersonalContacts { get; set; }
    }
}
