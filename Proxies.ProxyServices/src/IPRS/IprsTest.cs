/*
 * Sends a fixed four-byte UDP datagram from local port 3002 to remote port 3001, waits for one
 * reply, and reinterprets the reply's leading bytes as a StandardControlHeader. The header struct
 * has an explicit 23-byte layout. Its multi-byte fields are stored byte-swapped, so its properties
 * convert them through EndianHelper on every get and set. A second helper reads a whole file into
 * memory, checks its length against the header size and returns the raw bytes.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IprsHandler;
using System.Net;
using System.Net.Sockets;

namespace Proxies.ProxyServices.IPRS
{
    public static class IprsTest
    {
        public static async void Test()
        {
            var buf = new byte[] {0xDE, 0xAD, 0xBE, 0xEF};
            var udp = new UdpClient(3002);
            
            await udp.SendAsync(buf, buf.Length, IPAddress.Parse("203.0.113.10").ToString(), 3001);

           var response = await udp.ReceiveAsync();

           var value = GetValue(response.Buffer);
        }

        private static StandardControlHeader GetValue(byte[] buffer)
        {
            // This guard keeps the header-sized read from the start of the array inside the
            // buffer; a null or short reply throws instead.
            if (buffer == null || buffer.Length < Unsafe.SizeOf<StandardControlHeader>())
                throw new InvalidDataException("Buffer is too short to hold a control header.");

            unsafe
            {
                // Pinning the first element stops the garbage collector from moving the array
                // while the pointer is in use.
                fixed (byte* b = &buffer[0])
                    return Unsafe.Read<StandardControlHeader>(b);
            }
        }
        
        private static byte[] GetValue()
        {
            using (var fs = File.OpenRead("e:\\Work\\MT\\MDC2000-0x362df06c-0x45.dmp"))
            {
                var buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int) fs.Length);
                if (buffer.Length < Unsafe.SizeOf<StandardControlHeader>())
                    throw new InvalidDataException("Buffer is too short to hold a control header.");

                unsafe
                {
                    fixed (byte* b = &buffer[0])
                    {
                        Unsafe.Read<StandardControlHeader>(b);
                    }
                }

                return buffer;
            }
        }
    }

    /// <summary>
    /// The offsets pack the fields with no padding: version 0–3, recipient 4–11, sender 12–19,
    /// sequence from 20, command at 22.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 23)]
    public struct StandardControlHeader
    {
        [FieldOffset(0)] private uint _version;
        [FieldOffset(4)] private ulong _recipient;
        [FieldOffset(12)] private ulong _sender;
        [FieldOffset(20)] private Sequence _sequence;
        [FieldOffset(22)] private byte _command;

        public byte Command
        {
            // The command lives in the upper six bits of its byte, and setting it clears the low
            // two. Only 0–63 survive a round trip: 5 is stored as 20 and read back as 5, while 64
            // is stored as 0.
            get => (byte) ( _command >> 2 );
            set => _command = (byte)( value << 2);
        }

        public uint Version
        {
            // The value is kept in wire order and swapped on each access. On a little-endian
            // machine, wire bytes 00 00 00 01 read as 1.
            get => EndianHelper.SwapBytes(_version);
            set => _version = EndianHelper.SwapBytes(value);
        }

        public ulong Sender
        {
            get => EndianHelper.SwapBytes(_sender);
           set => _sender = EndianHelper.SwapBytes(value);
        }

        public ulong Recipient
        {
            get => EndianHelper.SwapBytes(_recipient);
            set => _recipient = EndianHelper.SwapBytes(value);
        }

        public Sequence Sequence
        {
            // Sequence is returned as stored, with no byte swap.
            get => _sequence;
            set => _sequence = value;
        }
    };
}
