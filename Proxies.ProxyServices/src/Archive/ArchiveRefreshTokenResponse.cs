/*
 * Single-string payload; Newtonsoft binds NewToken by property name, no attribute.
 */
using Newtonsoft.Json;


namespace Proxies.ProxyServices.Archive
{
    class ArchiveRefreshTokenResponse
    {
        public string NewToken { get; set; }
    }
}
