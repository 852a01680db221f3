/*
 * Describes one uploaded map-layer file as listed in an upload response, mapping lowercase JSON
 * keys such as originalname and mimetype to properties.
 */
using Newtonsoft.Json;

using System.Text;

namespace Proxies.ProxyServices.Archive
{
    public class MapLayerDetails
    {
        [JsonProperty("fieldname")]
        public string Fieldname { get; set; }

        [JsonProperty("originalname")]
        public string Originalname { get; set; }

        [JsonProperty("encoding")]
        public string Encoding { get; set; }

        [JsonProperty("mimetype")]
        public string Mimetype { get; set; }

        /// <summary>
        /// Read as an int here, while MyArchivedInfoResponse reads the same org_id key as a string.
        /// </summary>
        [JsonProperty("org_id")]
        public int OrgId { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; } 

        [JsonProperty("destination")]
        public string Destination { get; set; } 

        [JsonProperty("filename")]
        public string Filename { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }

        [JsonProperty("size")]
        public int Size { get; set; }
    }
}
