/*
 * Deserialized client store record whose numeric id comes from the "_id" key. The other fields are
 * matched by property name, which Newtonsoft compares case-insensitively by default.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class ClientStoreResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int SoftwareManufacturerId { get; set; }
        /// <summary>
        /// Nullable, so a null or missing value stays null, while the plain int fields fall back to
        /// 0 when their key is absent.
        /// </summary>
        public int? LatestClientSoftwareId { get; set; }
        public string SmsCapabilities { get; set; }
        public int MaxPttUserNameLen { get; set; }
        public int MaxPttPasswordLen { get; set; }
        public int MaxNumChatrooms { get; set; }
        public int LicenseType { get; set; }
        public int OperatingSystemId { get; set; }
        public string BrandName { get; set; }
    }
}
