using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IprsHandler
{
  // this converter is used to convert an enum to a string, as per the value given in the enum definition
  // for example: "Online Dormant" as apposed to "OnlineDormant"
  [JsonConverter(typeof(StringEnumConverter))]
  [Flags]
  public enum UserState
  {
    /// <summary>
    /// Plain values 0 to 4 are the base states. The combined values below are matched by exact
    /// number, so they are never built by OR-ing these members.
    /// </summary>
    Offline = 0,
    Disconnected = Offline,
    Suspended = Offline,
    Unregistered = Offline,
    Online = 1,
    Available = Online,
    Dispatcher = Online,
    Pageme = 2,
    PagMe = Pageme,
    DND = 3,
    Unknown = 4,
    Dormant = 17,  // Dormant
    /// <summary>
    /// StringEnumConverter writes this text instead of the member name, and reads it back only in
    /// that exact form.
    /// </summary>
    [EnumMember(Value = "Online Dormant")]
    OnlineDormant = 33,  // Online | Dormant
    [EnumMember(Value = "Pageme Dormant")]
    PagemeDormant = 66,  // Pageme | Dormant
    [EnumMember(Value = "DND Dormant")]
    DNDDormant = 131,  // DND | Dormant
    [EnumMember(Value = "On_The_Phone")]
    OnThePhone = 258,  // On the phone
    [EnumMember(Value = "On_Data_Call")]
    OnDataCall = 514,  // On data call
    Away = 1026,  // Away
    [EnumMember(Value = "Bad_Coverage")]
    BadCoverage = 2052,  // Bad coverage
    Undefined = 4100,
    UnSubscribed = Undefined,
  }
}
