/*
 * Converts ContactListOrder values to sort-key strings and back. Parse undoes Description for the
 * four listed strings. Alphabetic and "Contact.Name" are the fallback in both directions.
 */
namespace Infrastructure.Common.Enums
{
    public static class ContactListOrderEx
    { 
        public static string Description(this ContactListOrder self)
        {
            switch (self)
            {
                case ContactListOrder.Recent: return "Usage.LastUsed";
                case ContactListOrder.Most: return "Usage.UsedCount";
                case ContactListOrder.GPS: return "Contact.GpsState";
                case ContactListOrder.State: return "Contact.State";
                case ContactListOrder.Alphabetic: 
                // Alphabetic shares the default branch, so any enum value without its own case,
                // including an undefined cast integer, also yields "Contact.Name".
                default: return "Contact.Name";
            }
        }
        public static ContactListOrder Parse(string desc)
        {
            switch (desc)
            {
                case "Usage.LastUsed": return ContactListOrder.Recent;
                case "Usage.UsedCount": return ContactListOrder.Most;
                case "Contact.GpsState": return ContactListOrder.GPS;
                case "Contact.State": return ContactListOrder.State;
                case "Contact.Name":
                // Any unrecognised string, null included, falls here and becomes Alphabetic, and
                // Parse never throws. A string that differs only in case, such as "contact.state",
                // also ends up as Alphabetic, because the switch compares strings exactly.
                default: return ContactListOrder.Alphabetic;
            }
        }
    }
    
}
