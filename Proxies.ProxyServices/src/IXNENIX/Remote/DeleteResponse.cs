/*
 * Delete reply that counts as good only when Msg is exactly "ok" or "success". A null Msg or "OK"
 * gives false.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class DeleteResponse
    {
        public string Msg { get; set; }
        public bool IsGoodResponse => Msg == "ok" || Msg == "success";
    }
}
