/*
 * Upload result pairing a status string with the JSON img_key as ImageKey.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.Archive
{
    public class UploadFileResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("img_key")]
        public string ImageKey { get; set; }
    }
}
