/*
 * Request body describing a server; Type, State and AdminState are sent as plain integers.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class ServerRequest
    {
        public string Name { get; set; }

        public int Type { get; set; }

        public string Host { get; set; }

        public int State { get; set; }

        public int AdminState { get; set; }
    }
}
