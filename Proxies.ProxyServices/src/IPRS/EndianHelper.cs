/*
 * Reverses the byte order of 32- and 64-bit integers with shift-and-mask swaps, so a value stored
 * in one endianness reads correctly in the other. The signed overloads reinterpret their bits as
 * unsigned and reuse the unsigned versions.
 */
using System.Runtime.CompilerServices;

namespace Proxies.ProxyServices.IPRS
{
    public static class EndianHelper
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static uint SwapBytes(uint x)
        {
            x = x >> 16 | x << 16;
            // First the halves are rotated, then bytes are swapped within each half. For example,
            // 0x11223344 becomes 0x33441122 after the rotate, then 0x44332211.
            return (x & 0xFF00FF00) >> 8 | (x & 0x00FF00FF) << 8;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int SwapBytes(int x)
        {
            return (int) SwapBytes((uint) x);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ulong SwapBytes(ulong x)
        {
            x = x >> 32 | x << 32;
            x = (x & 0xFFFF0000FFFF0000) >> 16 | (x & 0x0000FFFF0000FFFF) << 16;
            return (x & 0xFF00FF00FF00FF00) >> 8 | (x & 0x00FF00FF00FF00FF) << 8;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static long SwapBytes(long x)
        {
            return (long) SwapBytes((ulong) x);
        }
    }
}
