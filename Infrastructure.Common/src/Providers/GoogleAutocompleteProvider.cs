/*
 * Fetches address predictions for a text query from the Google Places autocomplete web service and
 * turns the response status into either a list or an exception. The public overload builds the
 * request URL from the escaped query, sends it through one shared HttpClient, deserializes the
 * JSON body, and then branches on its status.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common.Services;
using Newtonsoft.Json;

namespace BusinessModules.MapModule.Providers
{
    public class GoogleAutocompleteProvider
    {
        /// <summary>
        /// Static so every instance reuses one client and its connections rather than creating one
        /// per request.
        /// </summary>
        private static readonly HttpClient SharedHttpClient = new HttpClient();
        private string Key { get; }
        private const string UrlTemplate = "https://maps.googleapis.com/maps/api/place/autocomplete/json?input={0}&types=geocode&key={1}";

        public GoogleAutocompleteProvider(string key)
        {
            Key = key;
        }

        public Task<List<GoogleAutocompletePrediction>> GetPredictionsAsync(string query)
        {
            return GetPredictionsAsync(query, CancellationToken.None);
        }

        public async Task<List<GoogleAutocompletePrediction>> GetPredictionsAsync(string query, CancellationToken token)
        {
            GoogleAutocompleteResult results;
            try
            {
                // Any failure here, including network errors, cancellation or a null query
                // rejected by the escaping, is rethrown wrapped in a GoogleServiceException.
                results = await GetPredictionsInternalAsync(query, token).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw new GoogleServiceException(ex);
            }
            switch (results.Status)
            {
                case GoogleAutocompleteStatus.OK:
                    return results.Predictions;
                case GoogleAutocompleteStatus.ZERO_RESULTS:
                    // No match is not an error: callers get an empty list.
                    return new List<GoogleAutocompletePrediction>();
                case GoogleAutocompleteStatus.OVER_QUERY_LIMIT:
                    throw new GoogleOverLimitException();
                default:
                    throw new GoogleServiceException(String.Format("Google Autocomplete failed with status {0} and message {1}", results.Status, results.ErrorMessage));
            }
        }

        private async Task<GoogleAutocompleteResult> GetPredictionsInternalAsync(string query, CancellationToken token)
        {
            // Escaping keeps spaces, ampersands and other reserved characters in the query from
            // breaking the query string.
            var url = string.Format(UrlTemplate, Uri.EscapeDataString(query), Key);
            using (var response = await SharedHttpClient.GetAsync(url, token).ConfigureAwait(false))
            {
                var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<GoogleAutocompleteResult>(json);
            }
        }
    }
}
