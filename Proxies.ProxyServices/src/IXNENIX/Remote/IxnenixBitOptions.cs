/*
 * Holds the sixteen permission flags read from JSON keys bit0 to bit15 and reduces them to a
 * single position number.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    /// <summary>
    /// The "options" object of a role permission: the same "bitN" flags the permission requests send.
    /// </summary>
    class IxnenixBitOptions
    {
        [JsonProperty("bit0")] public bool Bit0 { get; set; }
        [JsonProperty("bit1")] public bool Bit1 { get; set; }
        [JsonProperty("bit2")] public bool Bit2 { get; set; }
        [JsonProperty("bit3")] public bool Bit3 { get; set; }
        [JsonProperty("bit4")] public bool Bit4 { get; set; }
        [JsonProperty("bit5")] public bool Bit5 { get; set; }
        [JsonProperty("bit6")] public bool Bit6 { get; set; }
        [JsonProperty("bit7")] public bool Bit7 { get; set; }
        [JsonProperty("bit8")] public bool Bit8 { get; set; }
        [JsonProperty("bit9")] public bool Bit9 { get; set; }
        [JsonProperty("bit10")] public bool Bit10 { get; set; }
        [JsonProperty("bit11")] public bool Bit11 { get; set; }
        [JsonProperty("bit12")] public bool Bit12 { get; set; }
        [JsonProperty("bit13")] public bool Bit13 { get; set; }
        [JsonProperty("bit14")] public bool Bit14 { get; set; }
        [JsonProperty("bit15")] public bool Bit15 { get; set; }

        /// <summary>
        /// Index of the lowest set bit; 0 when none is set.
        /// </summary>
        public int ToIndex()
        {
            // The array order matches the bit numbers, so an array index equals N in bitN.
            var bits = new[] { Bit0, Bit1, Bit2, Bit3, Bit4, Bit5, Bit6, Bit7, Bit8, Bit9, Bit10, Bit11, Bit12, Bit13, Bit14, Bit15 };
            // IndexOf finds the first true entry. With bit3 and bit7 set it returns 3, and it
            // returns -1 when none is set.
            var index = System.Array.IndexOf(bits, true);
            // No bit set and only bit0 set both give 0.
            return index < 0 ? 0 : index;
        }
    }
}
