/*
 * Reads version information, holding FrontEnd, Api and Mongo as System.Version and Oracle as a
 * plain string.
 */
using System;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class VersionResponse
    {
        public Version FrontEnd { get; set; }

        public Version Api { get; set; }

        public Version Mongo { get; set; }

        public string Oracle { get; set; }
    }
}
