/*
 * Reads a device record. Name and Deprecated have no JsonProperty, so their JSON names come from
 * the property names and the serializer's settings, and Deprecated is held as a string.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class PttDeviceResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }

        public string Name { get; set; }

        [JsonProperty("device_id")]
        public int DeviceId { get; set; }

        [JsonProperty("client_software_category_id")]
        public int ClientSoftwareCategoryId { get; set; }

        public string Deprecated { get; set; }
    }
}
