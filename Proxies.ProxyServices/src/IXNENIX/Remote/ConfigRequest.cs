/*
 * Body that writes one configuration value. "server_id" and "scope_mask" use snake_case keys,
 * while Value, Name and Format go out under their C# names.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class ConfigRequest
    {
        [Newtonsoft.Json.JsonProperty("server_id")]
        public string ServerId { get; set; }
        public string Value { get; set; }
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("scope_mask")]
        public string ScopeMask{ get; set; }
        public string Format { get; set; }
    }
}
