/*
 * Reads a server record: ServerRequest's fields plus a string id and LastKeepAlive.
 */
using Newtonsoft.Json;
using System;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class ServerResponse
    {
        [JsonProperty("_id")]
        public string Id { get; set; }

        public string Name { get; set; }

        public int Type { get; set; }

        public string Host { get; set; }

        public int State { get; set; }

        public int AdminState { get; set; }

        /// <summary>
        /// Not nullable. A missing key leaves DateTime.MinValue, and a JSON null makes Json.NET
        /// throw.
        /// </summary>
        public DateTime LastKeepAlive { get; set; }
    }
}
