/*
 * Declares a lookup that maps each contact to its Telerik map Location.
 */
using Infrastructure.Common.Interfaces.Contacts;
using System.Collections.Generic;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Interfaces.Services
{
	public interface IMapManagerPrismService
	{
		Dictionary<IContact, Location> GetUserToLocationMap();
	}
}
