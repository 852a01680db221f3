/*
 * Holds archivable per-contact values as plain strings, exposed through IContactArchivableInfo.
 * There is no parsing or validation, and each property starts as an empty string rather than null.
 */
using Infrastructure.Common.Interfaces.Contacts;

namespace BusinessModules.ContactsModule.Objects
{
    /// <summary>
    /// Archivable contact information for contact
    /// </summary>
    public class ContactArchivableInfo : IContactArchivableInfo
    {
        /// <summary>
        /// The empty-string defaults let consumers read any property without a null check, even
        /// when it was never assigned.
        /// </summary>
        public string Id { get; set; } = string.Empty;
        public string EndBlockPttTime { get; set; } = string.Empty;
        public string EndOpenKioskTime { get; set; } = string.Empty;
        public string Sip { get; set; } = string.Empty;
        public string Color { get; set; } = string.Empty;
        public string SecondColor { get; set; } = string.Empty;
        public string BrandName { get; set; } = string.Empty;
    }
}
