/*
 * Flattens a fence alert archive record into report strings, converting digits to their native
 * form and localizing the alert mode and positioning method. All values are computed once in the
 * constructor; the public setters let later code overwrite them.
 */
#region Using Directives

using Infrastructure.Common.Extensions;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.FenceAlert;
using Infrastructure.Localization;

#endregion Using Directives

namespace Infrastructure.Common.Export
{
	public class FenceAlertReportRecord : IReportRecord
	{
		public FenceAlertReportRecord(IFenceAlertArchiveRecord record)
		{
			FenceName = record.FenceName.ToNativeDigits() ?? string.Empty;

			UserName = record.UserName.ToNativeDigits() ?? string.Empty;

			// NotifyOnLeave gets its own label; NotifyOnEnter and any other FenceMode value both
			// show the NotifyOnEnter text.
			Alert = record.Alert == FenceMode.NotifyOnEnter ? LocalizeMarkupExtension.Localize<string>("NotifyOnEnter") : record.Alert == FenceMode.NotifyOnLeave ? LocalizeMarkupExtension.Localize<string>("NotifyOnLeave") : LocalizeMarkupExtension.Localize<string>("NotifyOnEnter");

			Coordinate = record.Coordinate.ToNativeDigits();

			SatelliteCount = record.SatelliteCount.ToString().ToNativeDigits() ?? string.Empty;

			SatelliteInUseCount = record.SatelliteInUseCount.ToString().ToNativeDigits() ?? string.Empty;

			SnrAverage = record.SnrAverage.ToString().ToNativeDigits() ?? string.Empty;

			// Satellite and WifiOrNetwork get their own labels; Unknown and any unlisted method
			// fall back to the unknown label.
			Method = record.Method == Interfaces.Services.GpsPositionMethod.Unknown ? LocalizeMarkupExtension.Localize<string>("UnknownClientType_Lbl") : record.Method == Interfaces.Services.GpsPositionMethod.Satellite ? LocalizeMarkupExtension.Localize<string>("Satellite_Lbl") : record.Method == Interfaces.Services.GpsPositionMethod.WifiOrNetwork ? LocalizeMarkupExtension.Localize<string>("WifiOrNet_Lbl") : LocalizeMarkupExtension.Localize<string>("UnknownClientType_Lbl");

			// Three format sections: positive values get an m suffix and no decimals (25 gives
			// "25m"), negative values print "---", and zero prints "0m".
			Accuracy = record.Accuracy.ToString("#m;---;0m").ToNativeDigits();

			// record.Time is formatted as given, without any conversion to local time.
			Time = record.Time.ToShortTimeString().ToNativeDigits() ?? string.Empty;

			Day = record.Time.ToShortDateString().ToNativeDigits() ?? string.Empty;
		}

		public string FenceName { get; set; }

		public string UserName { get; set; }

		public string Coordinate { get; set; }

		public string Alert { get; set; }

		public string SatelliteCount { get; set; }

		public string SatelliteInUseCount { get; set; }

		public string SnrAverage { get; set; }

		public string Method { get; set; }

		public string Accuracy { get; set; }

		public string Time { get; set; }

		public string Day { get; set; }
	}
}
