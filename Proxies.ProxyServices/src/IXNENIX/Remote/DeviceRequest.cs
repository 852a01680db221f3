/*
 * Body for a device, holding a name and a manufacturer id under "device_manufacturer_id".
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class DeviceRequest
    {
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("device_manufacturer_id")]
        public int DeviceManufacturerId { get; set; }
    }
}
