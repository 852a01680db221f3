/*
 * Wraps a reply; IsGoodResponse is true only when Msg is exactly "ok".
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class PutResponse
    {
        public string Msg { get; set; }

        public bool IsGoodResponse => Msg == "ok";
    }
}
