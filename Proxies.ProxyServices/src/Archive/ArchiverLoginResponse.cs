/*
 * Builds a login result through its JsonConstructor, turning the JSON orgsList object's key/value
 * pairs into IOrgId entries alongside status and token strings.
 */
using Infrastructure.Common.Interfaces.Services;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Collections.Generic;
using System.Linq;

namespace Proxies.ProxyServices.Archive
{
    internal class ArchiverLoginResponse
    {
        [JsonConstructor]
        public ArchiverLoginResponse(string status, string token, JObject orgsList)
        {
            Status = status;
            Token = token;
            // Each property of orgsList becomes one OrgId, key as Id and value as Name;
            // {"7":"North"} gives Id "7", Name "North". A null orgsList leaves OrgsList null.
            OrgsList = orgsList?.ToObject<Dictionary<string, string>>()?.Select(t => new OrgId { Id = t.Key, Name = t.Value }).ToList<IOrgId>();
        }

        public string Status { get; set; }
        public string Token { get; set; }
        public List<IOrgId> OrgsList { get; set; }
    }

    internal class OrgId : IOrgId
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
