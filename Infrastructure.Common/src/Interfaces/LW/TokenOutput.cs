/*
 * Login result from JSON: user id, token, server version and organisation id. Here org_id is a
 * string, while the other types hold it as int?.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class TokenOutput : ITokenOutput
    {
        [JsonProperty("user_id")]
        public string UserId { get; set; }

        public string Token { get; set; }

        [JsonProperty("org_id")]
        public string OrgId { get; set; }

        [JsonProperty("server_version")]
        public string ServerVersion { get; set; }
    }
}
