/*
 * Body for an organization: name, address, domain, CrmId, parent reseller and site, each keyed by
 * property name.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class OrganizationRequest
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string Domain { get; set; }
        public int ParentReseller { get; set; }
        public string CrmId { get; set; }
        public int Site { get; set; }
    }
}
