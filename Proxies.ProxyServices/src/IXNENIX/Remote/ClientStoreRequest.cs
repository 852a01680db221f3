/*
 * Request body holding a name, a description, a manufacturer id and a license type, each keyed by
 * its C# property name.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class ClientStoreRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public int SoftwareManufacturerId { get; set; }
        public int LicenseType { get; set; }
    }
}
