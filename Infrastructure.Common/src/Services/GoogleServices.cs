/*
 * Exception types and Json.NET models for Google autocomplete responses, with JSON names such as
 * "place_id" mapped onto properties. GoogleOverLimitException derives from GoogleServiceException,
 * so catching the base type also catches it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Infrastructure.Common.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Services
{
    /// <summary>
    /// This Exception is thrown if the Google service didn't respond appropiately.
    /// </summary>
    public class GoogleServiceException : Exception
    {
        /// <summary>
        /// Keeps the lower-level failure as the inner exception under a fixed message.
        /// </summary>
        public GoogleServiceException(Exception e)
            : base("Failure sending request to Google", e)
        {
        }

        public GoogleServiceException(string message)
            : base(message)
        {
        }

        public GoogleServiceException() { }
    }

    public class GoogleOverLimitException : GoogleServiceException
    {
        /// <summary>
        /// Only a parameterless constructor exists, so the message is always the default Exception
        /// message.
        /// </summary>
        public GoogleOverLimitException() { }
    }

    public class GoogleAutocompleteResult
    {
        [JsonProperty("predictions")]
        public List<GoogleAutocompletePrediction> Predictions { get; set; }
        /// <summary>
        /// StringEnumConverter matches the "status" string to a GoogleAutocompleteStatus member by
        /// name, and a string with no matching member makes deserialization fail.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public GoogleAutocompleteStatus Status { get; set; }
        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }
    }

    public class GoogleAutocompletePrediction
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("place_id")]

        public string PlaceId { get; set; }

        [JsonProperty("reference")]
        public string Reference { get; set; }
    }
}
