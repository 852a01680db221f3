/*
 * Request body pairing a device id with a client software category id, sent under snake_case keys.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class PttDeviceRequest
    {
        [JsonProperty("device_id")]
        public int DeviceId { get; set; }

        [JsonProperty("client_software_category_id")]
        public int ClientSoftwareCategoryId { get; set; }
    }
}
