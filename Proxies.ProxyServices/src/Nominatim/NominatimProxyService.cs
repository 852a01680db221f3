using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Composition;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Telerik.Windows.Controls.Map;

namespace Proxies.ProxyServices.Nominatim
{
    /// <summary>
    /// Geocoding over HTTP to a Nominatim service: an address, or the OSM object a Photon suggestion
    /// names (type letter and id, e.g. "W104393803"), to its place with the outline as GeoJSON; and a
    /// point to its address. Null when nothing is found or the call fails.
    /// </summary>
    [Export(typeof(INominatimProxyService)), Shared]
    public class NominatimProxyService : INominatimProxyService
    {
        private const string UrlTemplate = "https://nominatim.openstreetmap.org/";
        private static readonly HttpClient client = new HttpClient();

        static NominatimProxyService()
        {
            // The service turns away requests that do not name their application.
            client.DefaultRequestHeaders.UserAgent.ParseAdd("MDC2000");
        }

        public async Task<GeoResponse> GetGeocoding(string address, string osmId = null)
        {
            var url = string.IsNullOrEmpty(osmId)
                ? UrlTemplate + "search?q=" + Uri.EscapeDataString(address ?? string.Empty) + "&limit=1"
                : UrlTemplate + "lookup?osm_ids=" + Uri.EscapeDataString(osmId);
            return (await GetAsync<List<GeoResponse>>(url + "&format=json&polygon_geojson=1"))?.FirstOrDefault();
        }

        public Task<GeoReverseResponse> GetReverseGeocoding(Location location)
            => GetAsync<GeoReverseResponse>(UrlTemplate + "reverse?format=json&lat=" + location.Latitude.ToString(CultureInfo.InvariantCulture)
                                            + "&lon=" + location.Longitude.ToString(CultureInfo.InvariantCulture));

        private static async Task<T> GetAsync<T>(string url)
        {
            try
            {
                using (var response = await client.GetAsync(url).ConfigureAwait(false))
                {
                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException($"nominatim error {response.StatusCode}: {body}");
                    }
                    return JsonConvert.DeserializeObject<T>(body);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"nominatim request {url} failed", e);
                return default;
            }
        }
    }
}
