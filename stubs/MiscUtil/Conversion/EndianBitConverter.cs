// Stand-in for MiscUtil (MiscUtil.Conversion), written for this project: the byte-order converters
// that EndianBinaryReader reads with (002 ManageContactDeviceInfoViewModel).
namespace MiscUtil.Conversion
{
    /// <summary>
    /// Turns a run of bytes into a number in one byte order.
    /// </summary>
    public abstract class EndianBitConverter
    {
        public static EndianBitConverter Little { get; } = new LittleEndianBitConverter();

        public static EndianBitConverter Big { get; } = new BigEndianBitConverter();

        /// <summary>
        /// Reads count bytes (at most 8) from buffer at startIndex as one unsigned number.
        /// </summary>
        internal abstract ulong ToNumber(byte[] buffer, int startIndex, int count);

        private sealed class LittleEndianBitConverter : EndianBitConverter
        {
            internal override ulong ToNumber(byte[] buffer, int startIndex, int count)
            {
                ulong value = 0;
                for (var i = count - 1; i >= 0; i--)
                {
                    value = (value << 8) | buffer[startIndex + i];
                }
                return value;
            }
        }

        private sealed class BigEndianBitConverter : EndianBitConverter
        {
            internal override ulong ToNumber(byte[] buffer, int startIndex, int count)
            {
                ulong value = 0;
                for (var i = 0; i < count; i++)
                {
                    value = (value << 8) | buffer[startIndex + i];
                }
                return value;
            }
        }
    }
}
