/*
 * Reads the reply to a subscriber update: msg maps to Message, alongside error and exception
 * strings that stay null when absent.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    public class UpdateSubscriberNameResponse
    {
        [JsonProperty("msg")]
        public string Message { get; set; }
    
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("exception")]
        public string Exception { get; set; }
    }
}
