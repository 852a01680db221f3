using System.Collections.Generic;
using Newtonsoft.Json;

namespace BusinessModules.MapModule.Providers
{
    /// <summary>
    /// Describes the status of an Autocomplete request
    /// </summary>
    public enum GoogleAutocompleteStatus
    {
        /// <summary>
        /// Indicates that no errors occurred; the place was successfully detected and at least one result was returned.
        /// </summary>
        OK,

        /// <summary>
        /// Indicates that the search was successful but returned no results. This may occur if the search was passed a bounds
        /// in a remote location.
        /// </summary>
        ZERO_RESULTS,

        /// <summary>
        /// Indicates that you are over your quota.
        /// </summary>
        OVER_QUERY_LIMIT,

        /// <summary>
        /// Indicates that your request was denied, generally because of lack of an invalid key parameter.
        /// </summary>
        REQUEST_DENIED,

        /// <summary>
        /// Generally indicates that the query (address, components or latlng) is missing.
        /// </summary>
        INVALID_REQUEST,
    }

    /// <summary>
    /// Describes the response of a Google Autocomplete search
    /// </summary>
    public class GoogleAutocompleteResult
    {
        /// <summary>
        /// Each prediction is returned in a “pretty” format: Google recommends that applications display the <see cref="GoogleAutocompletePrediction.Description" /> to users.
        /// </summary>
        [JsonProperty("predictions")]
        public List<GoogleAutocompletePrediction> Predictions { get; set; }

        /// <summary>
        /// Status information.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [JsonProperty("status")]
        public GoogleAutocompleteStatus Status { get; set; }

        /// <summary>
        /// On error, additional web-service providers return error information in this field.
        /// </summary>
        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Individual Predictions
    /// </summary>
    public class GoogleAutocompletePrediction
    {
        /// <summary>
        /// Contains the human-readable name for the returned result.
        /// For establishment results, this is usually the canonicalized business.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// A stable identifier denoting this place.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// A textual identifier that uniquely identifies this place.
        /// Learn more about place IDs <see href="https://developers.google.com/places/place-id">here</see>.
        /// </summary>
        [JsonProperty("place_id")]
        public string PlaceId { get; set; }

        /// <summary>
        /// A reference on how to reference this result in a Place Details request.
        /// </summary>
        [JsonProperty("reference")]
        public string Reference { get; set; }
    }
}
