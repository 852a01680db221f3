/*
 * Two bytes, Major and Minor, held together; no behavior.
 */
namespace Proxies.ProxyServices.IPRS
{
    public struct Sequence
    {
        public byte Major;

        public byte Minor;
    }
}
