/*
 * Reply to an authentication call: a success flag, a token, and message, error and exception text.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class AuthenticateResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string Token { get; set; }
        public string Error { get; set; }
        public string Exception { get; set; }
    }
}
