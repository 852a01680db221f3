/*
 * Builds a role permission request in which a single numbered bit flag is switched on. The
 * constructor passes the resource id and console type to RolePermissionRequest, turns a bit number
 * into a property name and sets that property through reflection. Every bit flag ignores its
 * default when serialized, so only flags set to true reach the JSON, and right after construction
 * that is exactly one of bit16 to bit63. Json.NET writes list items by their runtime type, so
 * these keys are also sent when this object sits in UpdateRoleRequest's permission list.
 */
using Newtonsoft.Json;
using Infrastructure.Common.Enums;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class OnlyOneBitFrom16Till31RolePermissionRequest : RolePermissionRequest
    {
        /// <summary>
        /// Every Bit property follows this pattern: a false value is left out of the serialized
        /// JSON, and the number in the key equals the number in the property name.
        /// </summary>
        [JsonProperty("bit16", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit16 { get; set; }

        [JsonProperty("bit17", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit17 { get; set; }

        [JsonProperty("bit18", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit18 { get; set; }

        [JsonProperty("bit19", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit19 { get; set; }

        [JsonProperty("bit20", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit20 { get; set; }

        [JsonProperty("bit21", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit21 { get; set; }

        [JsonProperty("bit22", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit22 { get; set; }

        [JsonProperty("bit23", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit23 { get; set; }

        [JsonProperty("bit24", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit24 { get; set; }

        [JsonProperty("bit25", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit25 { get; set; }

        [JsonProperty("bit26", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit26 { get; set; }

        [JsonProperty("bit27", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit27 { get; set; }

        [JsonProperty("bit28", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit28 { get; set; }

        [JsonProperty("bit29", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit29 { get; set; }

        [JsonProperty("bit30", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit30 { get; set; }

        [JsonProperty("bit31", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit31 { get; set; }

        [JsonProperty("bit32", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit32 { get; set; }

        [JsonProperty("bit33", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit33 { get; set; }

        [JsonProperty("bit34", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit34 { get; set; }

        [JsonProperty("bit35", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit35 { get; set; }

        [JsonProperty("bit36", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit36 { get; set; }

        [JsonProperty("bit37", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit37 { get; set; }

        [JsonProperty("bit38", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit38 { get; set; }

        [JsonProperty("bit39", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit39 { get; set; }

        [JsonProperty("bit40", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit40 { get; set; }

        [JsonProperty("bit41", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit41 { get; set; }

        [JsonProperty("bit42", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit42 { get; set; }

        [JsonProperty("bit43", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit43 { get; set; }

        [JsonProperty("bit44", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit44 { get; set; }

        [JsonProperty("bit45", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit45 { get; set; }

        [JsonProperty("bit46", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit46 { get; set; }

        [JsonProperty("bit47", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit47 { get; set; }

        [JsonProperty("bit48", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit48 { get; set; }

        [JsonProperty("bit49", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit49 { get; set; }

        [JsonProperty("bit50", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit50 { get; set; }

        [JsonProperty("bit51", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit51 { get; set; }

        [JsonProperty("bit52", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit52 { get; set; }

        [JsonProperty("bit53", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit53 { get; set; }

        [JsonProperty("bit54", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit54 { get; set; }

        [JsonProperty("bit55", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit55 { get; set; }

        [JsonProperty("bit56", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit56 { get; set; }

        [JsonProperty("bit57", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit57 { get; set; }

        [JsonProperty("bit58", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit58 { get; set; }

        [JsonProperty("bit59", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit59 { get; set; }

        [JsonProperty("bit60", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit60 { get; set; }

        [JsonProperty("bit61", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit61 { get; set; }

        [JsonProperty("bit62", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit62 { get; set; }

        /// <summary>
        /// Bit63 is the highest flag, and the constructor reaches it with bitNum 64.
        /// </summary>
        [JsonProperty("bit63", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Bit63 { get; set; }

        /// <summary>
        /// bitNum counts from 17, one above the property number it selects, so 17 selects Bit16 and
        /// 64 selects Bit63, covering all 48 flags.
        /// </summary>
        public OnlyOneBitFrom16Till31RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType, int bitNum)
            : base(resourceId, consoleType)
        {
            // Any number outside 17 to 64, including zero and negatives, falls back to 17 and so
            // turns on Bit16. For example, bitNum 70 and bitNum 3 both yield Bit16.
            if (bitNum > 64 || bitNum < 17)
            {
                bitNum = 17;
            }

            // The prefix decrement runs before concatenation, so bitNum 20 becomes 19 and the name
            // Bit19 is looked up on the runtime type. After the clamp, every name in range exists
            // on this class, so the null-conditional call does not skip. SetValue then stores true
            // in that bool property.
            GetType().GetProperty("Bit" + (--bitNum))?.SetValue(this, true);
        }


    }
}
