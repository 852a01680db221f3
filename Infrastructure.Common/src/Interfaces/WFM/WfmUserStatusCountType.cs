/*
 * One row of a user-count breakdown: a user state string and how many users are in that state.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class WfmUserStatusCountType : IWfmUserStatusCountType
    {
        [JsonProperty("user_state")]
        public string UserState { get; set; }
        [JsonProperty("user_count")]
        public int? UserCount { get; set; }
    }
}
