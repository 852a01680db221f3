/*
 * Request body holding two strings, Key and SecondKey, with keys named after the properties.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class TranslationRequest
    {
        public string Key { get; set; }

        public string SecondKey { get; set; }
    }
}
