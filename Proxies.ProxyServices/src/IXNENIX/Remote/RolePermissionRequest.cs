/*
 * Builds JSON bodies that set one role permission on one resource for one console type.
 * RolePermissionRequest always writes "resource_id" and the console type as an int, and each
 * subclass adds its own boolean keys. Newtonsoft writes only the properties a class has, so the
 * keys in a body depend on which subclass is chosen. Web requests carry six access flags set
 * together, and the broadcast and Boolean classes take caller-chosen bits. Each OnlyBitN class
 * writes a single "bitN": true.
 */
using Infrastructure.Common.Enums;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class RolePermissionRequest
    {
        /// <summary>
        /// Sent by every subclass, so each body names its resource and console type.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("resource_id")]
        public string ResourceId { get; set; }
        [Newtonsoft.Json.JsonProperty("console_type")]
        public int ConsoleType { get; set; }

        public RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType)
        {
            ResourceId = resourceId;
            // Casts to the enum's underlying number, so the value sent follows the numbering of
            // IxnenixConsoleType.
            ConsoleType = (int)consoleType;
        }
    }

    /// <summary>
    /// Web console permission whose body carries the six access flags declared here.
    /// </summary>
    internal class WebRolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("get_access")]
        public bool GetAccess { get; set; }
        [Newtonsoft.Json.JsonProperty("post_access")]
        public bool PostAccess { get; set; }
        [Newtonsoft.Json.JsonProperty("put_access")]
        public bool PutAccess { get; set; }
        [Newtonsoft.Json.JsonProperty("delete_access")]
        public bool DeleteAccess { get; set; }
        [Newtonsoft.Json.JsonProperty("batch_access")]
        public bool BatchAccess { get; set; }
        [Newtonsoft.Json.JsonProperty("himpact_access")]
        public bool HimpactAccess { get; set; }

        /// <summary>
        /// Fixes the console type to Web. The one bool argument becomes every access flag.
        /// </summary>
        public WebRolePermissionRequest(string resourceId, bool isIsAdminCheckBoxChecked) : 
            base(resourceId, IxnenixConsoleType.Web)
        {
            // The assignment chains right to left: GetAccess is set first and each flag to its
            // left takes the same value. True grants all six, and false still sends all six as
            // false.
            HimpactAccess = BatchAccess = DeleteAccess = PutAccess = PostAccess = GetAccess = isIsAdminCheckBoxChecked;
        }
    }

    /// <summary>
    /// Broadcast permission for the dispatcher console with keys bit1, bit2 and bit4, and no bit0
    /// or bit3.
    /// </summary>
    internal class DispatcherBroadcastRolePermissionRequest: RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit1")]
        public bool Bit1 { get; set; }
        [Newtonsoft.Json.JsonProperty("bit2")]
        public bool Bit2 { get; set; }
        [Newtonsoft.Json.JsonProperty("bit4")]
        public bool Bit4 { get; set; }
        /// <summary>
        /// The resource id and console type are fixed here, and callers choose only the three bits.
        /// </summary>
        public DispatcherBroadcastRolePermissionRequest(bool bit1, bool bit2, bool bit4) : 
            base("broadcast_capabilities_resource", IxnenixConsoleType.Dispatcher)
        {
            Bit1 = bit1;
            Bit2 = bit2;
            Bit4 = bit4;
        }
    }

    /// <summary>
    /// Mobile counterpart that carries only bit1 and bit2 under the same fixed resource id.
    /// </summary>
    internal class MobileBroadcastRolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit1")]
        public bool Bit1 { get; set; }
        [Newtonsoft.Json.JsonProperty("bit2")]
        public bool Bit2 { get; set; }

        /// <summary>
        /// The console type is Mobile, and a false bit is still written as false.
        /// </summary>
        public MobileBroadcastRolePermissionRequest(bool bit1, bool bit2) : 
            base("broadcast_capabilities_resource", IxnenixConsoleType.Mobile)
        {
            Bit1 = bit1;
            Bit2 = bit2;
        }
    }

    /// <summary>
    /// A single caller-chosen "bit1" for any resource and console type. False is written out too.
    /// </summary>
    internal class BooleanRolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit1")]
        public bool Bit1 { get; set; }

        public BooleanRolePermissionRequest(string resourceId, IxnenixConsoleType consoleType, bool bit1) : 
            base(resourceId, consoleType)
        {
            Bit1 = bit1;
        }
    }

    /// <summary>
    /// Fixes the console type to Dispatcher and leaves the resource and bit to the caller.
    /// </summary>
    internal class DispatcherBooleanRolePermissionRequest : BooleanRolePermissionRequest
    {
        public DispatcherBooleanRolePermissionRequest(string resourceId, bool bit1) : 
            base(resourceId, IxnenixConsoleType.Dispatcher, bit1)
        { }
    }

    /// <summary>
    /// Fixes the console type to Mobile and leaves the resource and bit to the caller.
    /// </summary>
    internal class MobileBooleanRolePermissionRequest : BooleanRolePermissionRequest
    {
        public MobileBooleanRolePermissionRequest(string resourceId, bool bit1) :
            base(resourceId, IxnenixConsoleType.Mobile, bit1)
        { }
    }

    /// <summary>
    /// The OnlyBitN classes below, for N from 0 to 15, differ only in their key. Each body holds
    /// resource_id, console_type and one "bitN": true.
    /// </summary>
    internal class OnlyBit0RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit0")]
        public bool Bit0 { get; set; }
        public OnlyBit0RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Always true at construction because the constructor takes no value for it. Only the
            // public setter can make it false afterward.
            Bit0 = true;
        }
    }

    internal class OnlyBit1RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit1")]
        public bool Bit1 { get; set; }
        public OnlyBit1RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Example: OnlyBit1RolePermissionRequest("r", IxnenixConsoleType.Mobile) sends
            // resource_id "r", Mobile's number as console_type, and "bit1": true.
            Bit1 = true;
        }
    }

    internal class OnlyBit2RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit2")]
        public bool Bit2 { get; set; }
        public OnlyBit2RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Only "bit2" is added beside the two base keys.
            Bit2 = true;
        }
    }

    internal class OnlyBit3RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit3")]
        public bool Bit3 { get; set; }
        public OnlyBit3RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Only "bit3" is added, and bit3 appears in no other class here.
            Bit3 = true;
        }
    }

    internal class OnlyBit4RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit4")]
        public bool Bit4 { get; set; }
        public OnlyBit4RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Same key as the dispatcher broadcast's bit4, but for any resource and console type.
            Bit4 = true;
        }
    }

    internal class OnlyBit5RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit5")]
        public bool Bit5 { get; set; }
        public OnlyBit5RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit5": true and nothing else beyond the base keys.
            Bit5 = true;
        }
    }

    internal class OnlyBit6RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit6")]
        public bool Bit6 { get; set; }
        public OnlyBit6RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit6": true.
            Bit6 = true;
        }
    }

    internal class OnlyBit7RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit7")]
        public bool Bit7 { get; set; }
        public OnlyBit7RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit7": true.
            Bit7 = true;
        }
    }

    internal class OnlyBit8RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit8")]
        public bool Bit8 { get; set; }
        public OnlyBit8RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit8": true.
            Bit8 = true;
        }
    }

    internal class OnlyBit9RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit9")]
        public bool Bit9 { get; set; }
        public OnlyBit9RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit9": true.
            Bit9 = true;
        }
    }

    internal class OnlyBit10RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit10")]
        public bool Bit10 { get; set; }
        public OnlyBit10RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit10": true, with the key spelled out as digits.
            Bit10 = true;
        }
    }

    internal class OnlyBit11RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit11")]
        public bool Bit11 { get; set; }
        public OnlyBit11RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit11": true.
            Bit11 = true;
        }
    }

    internal class OnlyBit12RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit12")]
        public bool Bit12 { get; set; }
        public OnlyBit12RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit12": true.
            Bit12 = true;
        }
    }

    internal class OnlyBit13RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit13")]
        public bool Bit13 { get; set; }
        public OnlyBit13RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit13": true.
            Bit13 = true;
        }
    }

    internal class OnlyBit14RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit14")]
        public bool Bit14 { get; set; }
        public OnlyBit14RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // Writes "bit14": true.
            Bit14 = true;
        }
    }

    /// <summary>
    /// Highest class in the family: bit15 is the last key, and no class writes bit16.
    /// </summary>
    internal class OnlyBit15RolePermissionRequest : RolePermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("bit15")]
        public bool Bit15 { get; set; }
        public OnlyBit15RolePermissionRequest(string resourceId, IxnenixConsoleType consoleType) :
            base(resourceId, consoleType)
        {
            // As in every OnlyBitN class, the bit starts true, and false needs a later assignment.
            Bit15 = true;
        }
    }
}
