// Stand-in for MiscUtil (MiscUtil.IO), written for this project: a binary reader whose numbers are read in
// the byte order of the given EndianBitConverter (002 ManageContactDeviceInfoViewModel, device-info TLVs).
using System.IO;
using MiscUtil.Conversion;

namespace MiscUtil.IO
{
    public class EndianBinaryReader
    {
        private readonly EndianBitConverter _bitConverter;
        private readonly Stream _stream;

        public EndianBinaryReader(EndianBitConverter bitConverter, Stream stream)
        {
            _bitConverter = bitConverter;
            _stream = stream;
        }

        /// <summary>
        /// Throws EndOfStreamException at the end of the stream.
        /// </summary>
        public byte ReadByte()
        {
            var value = _stream.ReadByte();
            if (value < 0)
            {
                throw new EndOfStreamException();
            }
            return (byte)value;
        }

        public ushort ReadUInt16()
        {
            return (ushort)_bitConverter.ToNumber(ReadBytesOrThrow(sizeof(ushort)), 0, sizeof(ushort));
        }

        public ulong ReadUInt64()
        {
            return _bitConverter.ToNumber(ReadBytesOrThrow(sizeof(ulong)), 0, sizeof(ulong));
        }

        /// <summary>
        /// Reads up to count bytes; fewer come back when the stream ends first.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = _stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    var shorter = new byte[read];
                    System.Array.Copy(buffer, shorter, read);
                    return shorter;
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Reads exactly count bytes or throws EndOfStreamException.
        /// </summary>
        public byte[] ReadBytesOrThrow(int count)
        {
            var buffer = ReadBytes(count);
            if (buffer.Length < count)
            {
                throw new EndOfStreamException();
            }
            return buffer;
        }
    }
}
