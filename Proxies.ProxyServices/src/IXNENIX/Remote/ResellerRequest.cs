/*
 * Request body describing a reseller. Having no JsonProperty attributes, its keys follow the
 * property names. A null ParentReseller is written as null by default.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class ResellerRequest
    {
        public string Name { get; set; }

        public string Address { get; set; }
        
        public string PortalUri { get; set; }

        public string NotificationsTarget { get; set; }
        
        public int? ParentReseller { get; set; }

        public string CrmId { get; set; }

        public string Site { get; set; }
    }
}
