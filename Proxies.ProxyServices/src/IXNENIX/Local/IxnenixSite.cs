/*
 * Wraps a remote site response as an immutable IIxnenixSite, copying its Id and Name once when it
 * is constructed.
 */
using Infrastructure.Common.Interfaces.Services;
using Proxies.ProxyServices.IXNENIX.Remote;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    public class IxnenixSite : IIxnenixSite
    {
        public string Id { get; }
        public string Name { get; }

        internal IxnenixSite(SiteResponse raw)
        {
            Id = raw.Id;
            Name = raw.Name;
        }
    }
}
