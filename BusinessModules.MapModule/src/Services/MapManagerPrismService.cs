/*
 * Exports a shared service that snapshots the live map's shown icons as a dictionary from each
 * contact to its last position. Icons hidden by the map's filters are left out.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.Services
{
    [Shared]
    [Export(typeof(IMapManagerPrismService))]
    public class MapManagerPrismService : IMapManagerPrismService
    {
        public Dictionary<IContact, Location> GetUserToLocationMap()
        {
            var res = new Dictionary<IContact, Location>();

            try
            {
                // Null entries and entries with no contact are skipped.
                foreach (var user in MapModuleDataProvider.Instance.UserPositions)
                {
                    var contact = user?.TargetContact;
                    if (contact != null)
                    {
                        // Add throws on a contact that is already a key; the catch then logs it
                        // and returns the entries gathered so far, so a failure yields a partial
                        // map rather than an exception.
                        res.Add(contact, user.Position);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message, "GetUserToLocationMap");
            }

            return res;
        }
    }
}
