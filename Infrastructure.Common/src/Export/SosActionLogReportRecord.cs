/*
 * Turns one SOS action into report strings: its type, who performed it, its extra data, and its
 * time and date, each with native digits.
 */
#region Using Directives

using Infrastructure.Common.Extensions;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.SOS;
using System;

#endregion Using Directives

namespace Infrastructure.Common.Export
{
	public class SosActionLogReportRecord : IReportRecord
	{
		public SosActionLogReportRecord(ISosAction record)
		{
			Type = record.Type.FriendlyString().ToNativeDigits() ?? string.Empty;
			By = record.By.Name.ToNativeDigits() ?? string.Empty;
			Information = record.ExtraData.ToNativeDigits() ?? string.Empty;
			// Timestamp is formatted as given, without any conversion to local time.
			Time = record.Timestamp.ToShortTimeString().ToNativeDigits() ?? string.Empty;
			Day = record.Timestamp.ToShortDateString().ToNativeDigits() ?? string.Empty;
		}

		public string Time { get; }

		public string Type { get; }

		public string By { get; }

		public string Information { get; }

		public string Day { get; }

		/// <summary>
		/// The sub-header properties are not set by the constructor and stay null until assigned.
		/// </summary>
		public string TitleSubHeader { get; set; }

		public string FirstSubHeader { get; set; }

		public string SecondSubHeader { get; set; }
	}
}
