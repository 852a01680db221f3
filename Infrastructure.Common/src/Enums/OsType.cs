/*
 * Operating system kinds that JSON writes by name through StringEnumConverter, which uses each
 * EnumMember value. For example, Unknown is written as "UNKNOWN", and reading "UNKNOWN" gives 0.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OsType
    {
        [EnumMember(Value = "UNKNOWN")]
        Unknown = 0,
        [EnumMember(Value = "Android")]
        Android = 1,
        [EnumMember(Value = "IOS")]
        IOS = 2,
        [EnumMember(Value = "Windows")]
        Windows = 3,
        [EnumMember(Value = "Linux")]
        Linux = 4,
        [EnumMember(Value = "Mac")]
        Mac = 5,
        // the name the contacts module uses; it still serializes as "IOS"
        Ios = IOS
    }
}
