/*
 * Converts a recording archive record into report strings, with digits made native and times
 * converted to local time.
 */
#region Using Directives

using Infrastructure.Common.Extensions;
using Infrastructure.Localization;
using Infrastructure.Common.Interfaces.Recordings;

#endregion Using Directives

namespace Infrastructure.Common.Export
{
	public class RecordingsReportRecord : IReportRecord
	{
		public RecordingsReportRecord(IRecordingsArchiveRecord record)
		{
			Talker = record.Talker.ToNativeDigits() ?? string.Empty;
			// The separators are escaped in this TimeSpan-style pattern, giving minutes, seconds
			// and hundredths such as 01:05.25; hours are not part of the pattern.
			Duration = record.Duration.ToNativeDigits("mm\\:ss\\.ff") ?? string.Empty;
			SessionName = record.SessionName.ToNativeDigits() ?? string.Empty;
			SessionType = record.SessionType.ToNativeDigits() ?? string.Empty;
			// A null FileExist shows "--", while true and false show the localized yes and no
			// labels.
			FileExist = record.FileExist.HasValue ? record.FileExist.Value ? LocalizeMarkupExtension.Localize<string>("Yes_Lbl") : !record.FileExist.Value ? LocalizeMarkupExtension.Localize<string>("No_Lbl") : @"--" : @"--";
			Comment = record.Comment.ToNativeDigits() ?? string.Empty;
			Time = record.ShortTime.ToLocalTime().ToShortTimeString().ToNativeDigits() ?? string.Empty;
			Day = record.ShortTime.ToLocalTime().ToShortDateString().ToNativeDigits() ?? string.Empty;
		}

		public string Talker { get; }

		public string Duration { get; }

		public string SessionName { get; }

		public string SessionType { get; }

		public string FileExist { get; }

		public string Comment { get; }

		public string Time { get; }

		public string Day { get; }

	}
}
