/*
 * Declares forward geocoding, from an address text with an optional OSM id, and reverse geocoding,
 * from a Telerik map Location.
 */
using System.Threading.Tasks;
using Infrastructure.Common.Helpers;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Interfaces.Services
{
	public interface INominatimProxyService
	{
		/// <summary>
		/// osmId defaults to null, so callers may pass only the address.
		/// </summary>
		Task<GeoResponse> GetGeocoding(string address, string osmId = null);
		Task<GeoReverseResponse> GetReverseGeocoding(Location location);
	}
}
