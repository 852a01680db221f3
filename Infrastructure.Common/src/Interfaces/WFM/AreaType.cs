/*
 * Groups clients by listing them twice: ClientId reads the raw ids from client_id, and Client
 * holds typed ClientType entries under its own property name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class AreaType : IAreaType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        [JsonProperty("client_id")]
        public ICollection<object> ClientId { get; set; }
        public ICollection<ClientType> Client { get; set; }
    }
}
