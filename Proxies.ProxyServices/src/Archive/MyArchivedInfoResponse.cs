/*
 * Maps an organization's archive settings JSON onto IMyArchivedInfo: server addresses, latest
 * version, a company name and three branding images, each image paired with an override flag and a
 * file name. Every file-name setter passes the incoming value through
 * AccessControlHelper.ToValidFileName before storing it, so getters return the converted name
 * rather than the raw JSON text.
 */
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Archiver;

using Newtonsoft.Json;


namespace Proxies.ProxyServices.Archive
{
    public class MyArchivedInfoResponse : IMyArchivedInfo
    {
        [JsonProperty("fqdn")]
        public string IprsFqdn { get; set; }

        [JsonProperty("org_id")]
        public string OrgId { get; set; }

        [JsonProperty("map_server")]
        public string MapsServer { get; set; }

        [JsonProperty("latest_mdc_version")]
        public string LatestMdcVersion { get; set; }

        /// <summary>
        /// Paired with the company name read from the "name" key below.
        /// </summary>
        [JsonProperty("override_branding_name")]
        public bool OverrideBrandCompanyName { get; set; }

        [JsonProperty("name")]
        public string BrandCompanyName { get; set; }

        [JsonProperty("override_mdc_logo_image")]
        public bool OverrideBrandLogoImage { get; set; }

        /// <summary>
        /// Holds only the ToValidFileName result; the raw mdc_logo_image_name text is never kept.
        /// </summary>
        private string _logoImageFileName;

        [JsonProperty("mdc_logo_image_name")]
        public string BrandLogoImageFileName
        {
            get => _logoImageFileName; set => _logoImageFileName = AccessControlHelper.ToValidFileName(value);
        }

        [JsonProperty("override_mdc_splash_image")]
        public bool OverrideBrandSplashImage { get; set; }

        /// <summary>
        /// Same rule as the logo field: only the converted splash file name is stored.
        /// </summary>
        private string _splashImageFileName;

        [JsonProperty("mdc_splash_image_name")]
        public string BrandSplashImageFileName
        {
            get => _splashImageFileName; set => _splashImageFileName = AccessControlHelper.ToValidFileName(value);
        }

        [JsonProperty("override_mdc_companyName_image")]
        public bool OverrideBrandCompanyNameImage { get; set; }

        private string _companyNameImageFileName;

        [JsonProperty("mdc_companyName_image_name")]
        public string BrandCompanyNameImageFileName
        {
            get => _companyNameImageFileName;
            set => _companyNameImageFileName = AccessControlHelper.ToValidFileName(value);
        }
    }
}
