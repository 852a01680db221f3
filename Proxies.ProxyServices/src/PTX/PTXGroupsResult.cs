/*
 * Result wrapper for a group query; it starts invalid, with an empty group list and an empty error
 * message, until a caller fills it in.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.PTX;

namespace Proxies.ProxyServices.PTX
{
    public class PTXGroupsResult : IPTXResult<IEnumerable<IContactGroup>>
    {
        public PTXGroupsResult()
        {
            Result = new List<IContactGroup>();
            ErrorMessage = string.Empty;
            IsValid = false;
        }
        public bool IsValid { get; set; }
        public string ErrorMessage { get; set; }
        public IEnumerable<IContactGroup> Result { get; set; }
    }
}
