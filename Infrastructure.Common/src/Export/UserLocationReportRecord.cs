/*
 * Converts a user location archive record into report strings: contact name and id, latitude and
 * longitude, satellite data, accuracy, positioning method and timestamp, each with native digits.
 */
#region Using Directives

using Infrastructure.Common.Extensions;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.UserLocation;
using System.Globalization;

#endregion Using Directives

namespace Infrastructure.Common.Export
{
	public class UserLocationReportRecord : IReportRecord
	{
		public UserLocationReportRecord(IUserLocationArchiveRecord record)
		{
			TargetContactName = record.TargetContact.Name.ToNativeDigits() ?? string.Empty;

			TargetContactId = record.TargetContact.ID.ToString().ToNativeDigits() ?? string.Empty;

			// Invariant culture keeps a dot as the decimal separator under every UI culture, and
			// the six fixed decimals pad or round, so 32.0853 becomes "32.085300" before digit
			// conversion.
			Latitude = record.Position.Latitude.ToString("0.000000", CultureInfo.InvariantCulture).ToNativeDigits() ?? string.Empty;

			Longitude = record.Position.Longitude.ToString("0.000000", CultureInfo.InvariantCulture).ToNativeDigits() ?? string.Empty;

			SatelliteCount = record.SatelliteCount.ToString().ToNativeDigits() ?? string.Empty;

			SatelliteInUseCount = record.SatelliteInUseCount.ToString().ToNativeDigits() ?? string.Empty;

			SnrAverage = record.SnrAverage.ToString().ToNativeDigits() ?? string.Empty;

			// Accuracy uses default formatting here, unlike the meter-suffixed pattern used by the
			// fence alert record.
			Accuracy = record.Accuracy.ToString().ToNativeDigits() ?? string.Empty;

			Method = record.Method.FriendlyString().ToNativeDigits() ?? string.Empty;

			// Timestamp is formatted as given, without any conversion to local time.
			Time = record.Timestamp.ToShortTimeString().ToNativeDigits() ?? string.Empty;

			Day = record.Timestamp.ToShortDateString().ToNativeDigits() ?? string.Empty;
		}

		public string TargetContactName { get; set; }

		public string TargetContactId { get; set; }

		public string Latitude { get; set; }

		public string Longitude { get; set; }

		public string SatelliteCount { get; set; }

		public string SatelliteInUseCount { get; set; }

		public string SnrAverage { get; set; }

		public string Accuracy { get; set; }

		public string Method { get; set; }

		public string Time { get; set; }

		public string Day { get; set; }
	}
}
