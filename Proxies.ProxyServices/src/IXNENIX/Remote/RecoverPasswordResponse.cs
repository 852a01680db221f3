/*
 * Holds the single message text returned by a password recovery call.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class RecoverPasswordResponse
    {
        public string Message { get; set; }
    }
}
