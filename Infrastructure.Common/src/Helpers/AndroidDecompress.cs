/*
 * Rebuilds XML text from Android binary XML by walking its chunks in order: the string pool chunk
 * fills _strings, namespace chunks map namespace URIs to prefixes, and element and text chunks
 * append tags, attributes and text, naming everything by string pool index. A pool index read
 * before the pool, or past its end, gives an empty name. Every read goes through U16, U32 and Str,
 * which give 0 or an empty string past the buffer instead of throwing, so truncated input yields
 * shortened text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Turns the binary AndroidManifest.xml of an .apk (Android binary XML: a string pool followed by element chunks)
    /// back into XML text, e.g. &lt;manifest android:versionCode="12" android:versionName="1.2.3" ...&gt;.
    /// Reading stops at the end of the XML chunk or of the buffer, whichever comes first.
    /// </summary>
    public class AndroidDecompress
    {
        private const int StringPoolType = 0x0001;
        private const int XmlType = 0x0003;
        private const int StartNamespaceType = 0x0100;
        private const int StartElementType = 0x0102;
        private const int EndElementType = 0x0103;
        private const int CDataType = 0x0104;
        private const int Utf8Flag = 0x100;

        /// <summary>
        /// Buffer and string pool of the current call live in fields, so concurrent calls on one
        /// instance share them.
        /// </summary>
        private byte[] _xml;
        private string[] _strings = new string[0];

        public string DecompressXML(byte[] xml)
        {
            _xml = xml;
            var sb = new StringBuilder();
            // Input shorter than the 8-byte file header, or not starting with the XML chunk type,
            // gives an empty string.
            if (xml == null || xml.Length < 8 || U16(0) != XmlType)
                return string.Empty;

            // The declared total size at offset 4 is capped at the buffer length, and chunks are
            // read only up to the smaller of the two.
            var end = (int)Math.Min(U32(4), (uint)xml.Length);
            var prefixes = new Dictionary<uint, string>();
            var pos = U16(2);
            while (pos + 8 <= end)
            {
                var type = U16(pos);
                var headerSize = U16(pos + 2);
                var size = (int)U32(pos + 4);
                // A size under 8 cannot hold a chunk header (0 would never advance pos), and a
                // chunk past end would be read outside the document, so either stops reading.
                if (size < 8 || pos + size > end)
                    break;

                switch (type)
                {
                    case StringPoolType:
                        ReadStringPool(pos);
                        break;
                    case StartNamespaceType:
                        // prefix and uri follow the 16-byte node header
                        prefixes[U32(pos + 20)] = Str(U32(pos + 16));
                        break;
                    case StartElementType:
                        // The element's namespace index at pos+16 is not used, so element names
                        // appear without a prefix.
                        sb.Append('<').Append(Str(U32(pos + 20)));
                        // The attribute offset at pos+24 counts from the end of the chunk header,
                        // e.g. header 16 and offset 20 put the first attribute at pos+36, the rest
                        // attributeSize bytes apart.
                        var attributeStart = pos + headerSize + U16(pos + 24);
                        var attributeSize = U16(pos + 26);
                        var attributeCount = U16(pos + 28);
                        for (var i = 0; i < attributeCount; i++)
                        {
                            var at = attributeStart + i * attributeSize;
                            // An attribute needing bytes past end stops the list, but the tag is
                            // still closed.
                            if (at + 20 > end)
                                break;
                            sb.Append(' ');
                            if (prefixes.TryGetValue(U32(at), out var prefix) && !string.IsNullOrEmpty(prefix))
                                sb.Append(prefix).Append(':');
                            sb.Append(Str(U32(at + 4))).Append("=\"").Append(Value(at)).Append('"');
                        }
                        sb.Append('>');
                        break;
                    case EndElementType:
                        sb.Append("</").Append(Str(U32(pos + 20))).Append('>');
                        break;
                    case CDataType:
                        sb.Append(Str(U32(pos + 16)));
                        break;
                }

                // Chunks of any other type are skipped by their size.
                pos += size;
            }

            return sb.ToString();
        }

        private string Value(int attribute)
        {
            // The raw string index equals uint.MaxValue when absent; the typed value has its type
            // byte at +15 and its data at +16.
            var raw = U32(attribute + 8);
            var dataType = _xml[attribute + 15];
            var data = U32(attribute + 16);
            switch (dataType)
            {
                case 0x03: // string
                    return Str(raw != uint.MaxValue ? raw : data);
                case 0x01: // reference
                    // References and attributes are printed as 8 hex digits, not resolved: data
                    // 0x10 gives "@00000010".
                    return "@" + data.ToString("X8");
                case 0x02: // attribute
                    return "?" + data.ToString("X8");
                case 0x04: // float
                    return BitConverter.ToSingle(_xml, attribute + 16).ToString(CultureInfo.InvariantCulture);
                case 0x11: // hex int
                    return "0x" + data.ToString("x8");
                case 0x12: // boolean
                    return data != 0 ? "true" : "false";
                default:
                    // Otherwise the raw string, else data as signed decimal, so 0xFFFFFFFF prints
                    // "-1".
                    return raw != uint.MaxValue ? Str(raw) : ((int)data).ToString(CultureInfo.InvariantCulture);
            }
        }

        private void ReadStringPool(int chunk)
        {
            var count = (int)U32(chunk + 8);
            var utf8 = (U32(chunk + 16) & Utf8Flag) != 0;
            var stringsStart = chunk + (int)U32(chunk + 20);
            var headerSize = U16(chunk + 2);
            // A later pool replaces the earlier one; entries whose offset lies past the buffer
            // stay null, which Str turns into empty strings.
            _strings = new string[count];
            for (var i = 0; i < count; i++)
            {
                var offsetAt = chunk + headerSize + i * 4;
                if (offsetAt + 4 > _xml.Length)
                    break;
                var at = stringsStart + (int)U32(offsetAt);
                _strings[i] = utf8 ? Utf8String(at) : Utf16String(at);
            }
        }

        private string Utf16String(int at)
        {
            int length = U16(at);
            at += 2;
            // With the high bit set the length spans two words: 0x8001 then 0x0002 gives (1 << 16)
            // | 2 = 65538 characters.
            if ((length & 0x8000) != 0)
            {
                length = ((length & 0x7FFF) << 16) | U16(at);
                at += 2;
            }

            return at + length * 2 <= _xml.Length ? Encoding.Unicode.GetString(_xml, at, length * 2) : string.Empty;
        }

        private string Utf8String(int at)
        {
            // the UTF-16 length comes first, then the UTF-8 byte length; each takes two bytes when its high bit is set
            at += (_xml[at] & 0x80) != 0 ? 2 : 1;
            int length = _xml[at];
            if ((length & 0x80) != 0)
            {
                // Two-byte byte length: 0x81 then 0x05 gives (1 << 8) | 5 = 261 bytes.
                length = ((length & 0x7F) << 8) | _xml[at + 1];
                at++;
            }

            at++;
            return at + length <= _xml.Length ? Encoding.UTF8.GetString(_xml, at, length) : string.Empty;
        }

        /// <summary>
        /// Any index past the pool, including uint.MaxValue, gives an empty string.
        /// </summary>
        private string Str(uint index) => index < _strings.Length ? _strings[index] ?? string.Empty : string.Empty;

        private int U16(int at) => at + 2 <= _xml.Length ? _xml[at] | (_xml[at + 1] << 8) : 0;

        private uint U32(int at) => at + 4 <= _xml.Length ? BitConverter.ToUInt32(_xml, at) : 0;
    }
}
