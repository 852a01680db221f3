/*
 * Single-string payload; Newtonsoft binds Version by property name, no attribute.
 */
using Newtonsoft.Json;

using System;

namespace Proxies.ProxyServices.Archive
{
    class ArchiveVersionResponse
    {
        public string Version { get; set; }
    }
}
