/*
 * Asks the public Photon geocoding API for places that match typed text and returns the
 * "properties" object of each result feature. GetPredictionsAsync calls
 * GetPredictionsInternalAsync, which builds the URL with GetCorrectUrl, fetches it and
 * deserializes the JSON into PhotonAutocompleteResult. When the user location has valid
 * coordinates, it is added to the URL so the service can bias results toward it. Predictions
 * compare equal by name, country and district only, so de-duplicating by them merges places that
 * share those three values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common.Helpers;
using Newtonsoft.Json;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Services
{
    public class PhotonAutocompleteProvider
    {
        /// <summary>
        /// Captured once per provider instance, and each URL awaits the same task, so every query
        /// reuses one location. If that task faults, GetCorrectUrl throws and callers receive a
        /// PhotonServiceException.
        /// </summary>
        private readonly Task<Location> _userLocation = MapHelper.UserLocation;

        private const string UrlTemplate = "https://photon.komoot.io/api/?q=";

        /// <summary>
        /// Any failure, including cancellation, comes out as PhotonServiceException with the
        /// original as the inner exception. A successful response without "features" yields a
        /// NullReferenceException here, outside the wrap.
        /// </summary>
        public async Task<List<PhotonAutocompletePrediction>> GetPredictionsAsync(string query, CancellationToken token)
        {
            PhotonAutocompleteResult result;

            try
            {
                result = await GetPredictionsInternalAsync(query, token).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                throw new PhotonServiceException(exception);
            }

            // Each feature is flattened to its properties, so a feature without "properties"
            // becomes a null entry in the list.
            return result.Features.Select(item => item.Properties).ToList();
        }

        private async Task<PhotonAutocompleteResult> GetPredictionsInternalAsync(string query, CancellationToken token)
        {
            var url = await GetCorrectUrl(query);

            // A new HttpClient is created per request and disposed when the request completes.
            using (var client = new HttpClient())
            using (var response = await client.GetAsync(url,token).ConfigureAwait(false))
            {
                // An error status throws here, so it reaches callers as PhotonServiceException.
                response.EnsureSuccessStatusCode();
                var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Fields missing from the JSON stay null, and fields the models do not declare are
                // ignored under Json.NET's default settings.
                return JsonConvert.DeserializeObject<PhotonAutocompleteResult>(json);
            }
        }

        /// <summary>
        /// The query is escaped, so typed text such as "Main St & 5th" is sent whole.
        /// </summary>
        public async Task<string> GetCorrectUrl(string query)
        {
            // Results are capped at 50, and the existing comment's example "Main St & 5th" is sent
            // as "Main%20St%20%26%205th".
            var url = UrlTemplate + Uri.EscapeDataString(query) + "&limit=50";

            var location = await _userLocation;

            // Both coordinates must be real numbers, so a NaN in either one sends the query
            // without a location.
            if (!double.IsNaN(location.Latitude) && !double.IsNaN(location.Longitude))
            {
                // Invariant culture keeps a dot as the decimal separator, so 52.5 is never written
                // as "52,5" under a comma culture, which would corrupt the query string.
                url += "&lon=" + location.Longitude.ToString(CultureInfo.InvariantCulture) +
                       "&lat=" + location.Latitude.ToString(CultureInfo.InvariantCulture);
            }

            return url;
        }
    }

    public class PhotonAutocompleteResult
    {
        [JsonProperty("features")]
        public List<PhotonAutocompleteFeature> Features { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }
    }

    public class PhotonAutocompleteFeature
    {
        [JsonProperty("properties")]
        public PhotonAutocompletePrediction Properties { get; set; }
    }

    public class PhotonAutocompletePrediction
    {
        [JsonProperty("osm_type")]
        public string OsmType { get; set; }

        /// <summary>
        /// Typed as object, so Json.NET stores whatever JSON value arrives, for example a long for
        /// an integer.
        /// </summary>
        [JsonProperty("osm_id")]
        public object OsmId { get; set; }

        [JsonProperty("extent")]
        public List<double> Extent { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("osm_key")]
        public string OsmKey { get; set; }

        [JsonProperty("countrycode")]
        public string Countrycode { get; set; }

        [JsonProperty("osm_value")]
        public string OsmValue { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("postcode")]
        public string Postcode { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("district")]
        public string District { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("housenumber")]
        public string Housenumber { get; set; }

        [JsonProperty("locality")]
        public string Locality { get; set; }

        /// <summary>
        /// Two predictions are equal when Name, Country and District match by ordinal string
        /// comparison and all other fields are ignored; any other object is compared by reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as PhotonAutocompletePrediction;
            if (other != null)
            {
                return Name == other.Name && Country == other.Country && District == other.District;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashes the same three fields that Equals compares, starting from 91 (13*7) and
            // multiplying by 7 at each step, with a null field counted as 0, so equal predictions
            // get equal hashes.
            return ((unchecked(13 * 7) + (Name != null ? Name.GetHashCode() : 0)) * 7 + (Country != null ? Country.GetHashCode() : 0)) * 7 + (District != null ? District.GetHashCode() : 0);
        }
    }

    public class PhotonServiceException : Exception
    {
        /// <summary>
        /// Used by GetPredictionsAsync to wrap any failure under a fixed message.
        /// </summary>
        public PhotonServiceException(Exception e)
            : base("Failure sending request to Photon", e)
        {
        }

        public PhotonServiceException(string message)
            : base(message)
        {
        }

        public PhotonServiceException() { }
    }
}
