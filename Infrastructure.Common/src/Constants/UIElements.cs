/*
 * Holds shared UI values: file dialog filters written as "label|patterns" pairs, and mutable
 * static formatting state. The fields without an initializer stay null or default until something
 * assigns them.
 */
using Infrastructure.Common.Enums;
using System.Windows;

namespace Infrastructure.Common.Constants
{
	public class UIElements
	{
		public const string ImageOpenDialogFilter = @"Image Files|*.jpg;*.jpeg;*.jpe;*.png;*.bmp;*.gif";
		public const string VideoOpenDialogFilter = "Video Files|*.avi;*.mp4;*.mov;*.wmv";
		public const string OtherOpenDialogFilter = "Other Files|*.txt;*.pdf;*.xls;*.xlsx;*.doc;*.docx;*.ppt;*.pptx;*.mp3;*.wav;*.wma;*.aac;*.flac;*.ogg;*.m4a";
		public const string SetupOpenDialogFilter = "Setup Files|*.exe;*.apk|MDC2000 Setup Files|*.exe;*.msi|Android Setup Files|*.apk|All Files|*.*";
		public static bool IsInTypingMode;
		public static string DateTimeStringFormat;
		public static string DateTimeStringFormatWithMili;
		public static string ShortDateStringFormat;
		public static string ShortTimeStringFormat;
		/// <summary>
		/// Appends the .NET "zzz" specifier, which gives the UTC offset in hours and minutes, such
		/// as "+02:00". If the base format is null, the result is just "zzz".
		/// </summary>
		public static string TimeZoneStringFormat
		{
			get { return DateTimeStringFormat + "zzz"; }
		}
		/// <summary>
		/// Always Collapsed, whatever the build.
		/// </summary>
		public static Visibility IsDebug
		{
			get { return Visibility.Collapsed; }
		}

		public static FlowDirection FlowDirection;
	}
}
