/*
 * Captures component versions from a remote version response as read-only values exposed through
 * IIxnenixVersion, and formats them into one line for display.
 */
using System;
using Infrastructure.Common.Interfaces.Services;
using Proxies.ProxyServices.IXNENIX.Remote;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    public class IxnenixVersion : IIxnenixVersion
    {
        public Version FrontEnd { get; }
        public Version Api { get; }
        public Version Mongo { get; }
        /// <summary>
        /// Oracle is kept as a string rather than a Version, so it is copied without any parsing.
        /// </summary>
        public string Oracle { get; }

        internal IxnenixVersion(VersionResponse response)
        {
            FrontEnd = response.FrontEnd;
            Api = response.Api;
            Mongo = response.Mongo;
            Oracle = response.Oracle;
        }

        public override string ToString()
        {
            // Yields Name:value pairs separated by a comma and space, in the order FrontEnd, Api,
            // Mongo, Oracle. A null value prints as nothing after its colon.
            return $"{nameof(FrontEnd)}:{FrontEnd}, {nameof(Api)}:{Api}, {nameof(Mongo)}:{Mongo}, {nameof(Oracle)}:{Oracle}";
        }
    }
}
