/*
 * Builds the JSON body for a license permission set. LicensePermissionRequest copies every flag
 * from an IIxnenixLicensePermission into camelCase keys. Each of the four call kinds (im, private,
 * adHoc, conference) becomes a nested object with its own terminate and originate flags.
 * LicenseTemplateResponse reuses that nested type when templates are read back.
 */
using Infrastructure.Common.Interfaces.Services;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class LicenseTerminateAndOriginatePermissionRequest
    {
        /// <summary>
        /// Each instance carries one call kind's pair of flags, written as {"terminate": ...,
        /// "originate": ...}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("terminate")]
        public bool Terminate { get; set; }
        [Newtonsoft.Json.JsonProperty("originate")]
        public bool Originate { get; set; }
    }

    /// <summary>
    /// Plain flags become top-level booleans, and the four call kinds become nested objects.
    /// </summary>
    internal class LicensePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("radio")]
        public bool Radio { get; set; }
        [Newtonsoft.Json.JsonProperty("startOffNet")]
        public bool StartOffNet { get; set; }
        [Newtonsoft.Json.JsonProperty("gps")]
        public bool Gps { get; set; }
        [Newtonsoft.Json.JsonProperty("sos")]
        public bool Sos { get; set; }
        [Newtonsoft.Json.JsonProperty("dispatcher")]
        public bool Dispatcher { get; set; }
        [Newtonsoft.Json.JsonProperty("priorityCall")]
        public bool PriorityCall { get; set; }
        [Newtonsoft.Json.JsonProperty("im")]
        public LicenseTerminateAndOriginatePermissionRequest Im { get; set; }
        [Newtonsoft.Json.JsonProperty("private")]
        public LicenseTerminateAndOriginatePermissionRequest Private { get; set; }
        [Newtonsoft.Json.JsonProperty("adHoc")]
        public LicenseTerminateAndOriginatePermissionRequest AdHoc { get; set; }
        [Newtonsoft.Json.JsonProperty("conference")]
        public LicenseTerminateAndOriginatePermissionRequest Conference { get; set; }

        /// <summary>
        /// Copies values, not references: each nested object is built fresh from two bools, so
        /// later changes to the source do not reach the request. A null argument, or a null Im,
        /// Private, AdHoc or Conference on it, throws NullReferenceException.
        /// </summary>
        public LicensePermissionRequest(IIxnenixLicensePermission newLicensePermission)
        {
            this.Name = newLicensePermission.Name;
            this.Radio = newLicensePermission.Radio;
            this.StartOffNet = newLicensePermission.StartOffNet;
            this.Gps = newLicensePermission.Gps;
            this.Sos = newLicensePermission.Sos;
            this.Dispatcher = newLicensePermission.Dispatcher;
            this.PriorityCall = newLicensePermission.PriorityCall;
            // Example: an Im with Terminate true and Originate false serializes as "im":
            // {"terminate": true, "originate": false}.
            this.Im = new LicenseTerminateAndOriginatePermissionRequest { Terminate = newLicensePermission.Im.Terminate, Originate= newLicensePermission.Im.Originate};
            this.Private = new LicenseTerminateAndOriginatePermissionRequest { Terminate = newLicensePermission.Private.Terminate, Originate = newLicensePermission.Private.Originate };
            this.AdHoc = new LicenseTerminateAndOriginatePermissionRequest { Terminate = newLicensePermission.AdHoc.Terminate, Originate = newLicensePermission.AdHoc.Originate };
            this.Conference = new LicenseTerminateAndOriginatePermissionRequest { Terminate = newLicensePermission.Conference.Terminate, Originate = newLicensePermission.Conference.Originate };
        }

    }
}
