/*
 * Links a user id and user record to a collection of location pairs. The last location date is
 * typed object, so Newtonsoft.Json takes whatever JSON value arrives there.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserLocationType : IUserLocationType
    {
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        [JsonProperty("user")]
        public WfmUserType User { get; set; }
        [JsonProperty("location")]
        public ICollection<LocationOutputPair> Location { get; set; }
        [JsonProperty("last_location_date")]
        public object LastLocationDate { get; set; }
    }
}
