/*
 * Body naming a manufacturer, sent under the key Name.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class ManufacturerRequest
    {
        public string Name { get; set; }
    }
}
