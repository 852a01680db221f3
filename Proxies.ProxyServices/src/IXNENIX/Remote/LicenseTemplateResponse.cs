/*
 * License template read from the server, shaped like LicensePermissionRequest, with its name taken
 * from the "name" key.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class LicenseTemplateResponse
    {
        /// <summary>
        /// The other properties have no attribute and rely on Newtonsoft's case-insensitive name
        /// match, so "startOffNet" fills StartOffNet.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string TemplateName { get; set; }
        public bool Radio { get; set; }
        public bool StartOffNet { get; set; }
        public bool Gps { get; set; }
        public bool Sos { get; set; }
        public bool Dispatcher { get; set; }
        public bool PriorityCall { get; set; }
        public LicenseTerminateAndOriginatePermissionRequest Im { get; set; }
        public LicenseTerminateAndOriginatePermissionRequest Private { get; set; }
        public LicenseTerminateAndOriginatePermissionRequest AdHoc { get; set; }
        public LicenseTerminateAndOriginatePermissionRequest Conference { get; set; }
    }
}
