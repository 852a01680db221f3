/*
 * Identifies a call by type, phone number, session ID and name, and raises change notifications
 * when any of them is set.
 */
using System.ComponentModel;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Interfaces.Session
{
    /// <summary>
    /// Equality between identifiers goes through IsEqual, so each implementation decides which of
    /// these fields count.
    /// </summary>
    public interface ICallIdentifier : INotifyPropertyChanged
    {
        PTXCallType                 Type { get; set; }
        ulong                       PhonNumber { get; set; }
        ulong                       SessionID { get; set; }
        string                      Name { get; set; }

        /// <summary>
        /// interface call-ident
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        bool IsEqual(ICallIdentifier identifier);
    }
}
