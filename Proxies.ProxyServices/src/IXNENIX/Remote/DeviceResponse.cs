/*
 * Server record of a device model. Each snake_case key is mapped by attribute onto a PascalCase
 * property, while CommercialModelName has no attribute and is matched by name. The int fields,
 * including the type and method codes, read as 0 when their key is absent.
 */
using GraphQL;
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class DeviceResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        public string Name { get; set; }
        [JsonProperty("device_manufacturer_id")]
        public int DeviceManufacturerId { get; set; }
        [JsonProperty("device_type")]
        public int DeviceType { get; set; }
        [JsonProperty("authentication_methods")]
        public int AuthenticationMethods { get; set; }
        [JsonProperty("sms_sender_id_format")]
        public int SmsSenderIdFormat { get; set; }
        [JsonProperty("browser_type")]
        public int BrowserType { get; set; }
        [JsonProperty("max_apn_authname_len")]
        public int MaxApnAuthnameLen { get; set; }
        [JsonProperty("operating_system_id")]
        public int OperatingSystemId { get; set; }
        public string CommercialModelName { get; set; }
    }
}
