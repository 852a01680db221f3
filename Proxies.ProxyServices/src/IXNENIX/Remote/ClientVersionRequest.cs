/*
 * Request body for a client software version: a category id, a version string, a local file path
 * and a description.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class ClientVersionRequest
    {
        public int ClientSoftwareCategoryId { get; set; }
        public string Version { get; set; }
        public string LocalFilePath { get; set; }
        public string Description { get; set; }
    }
}
