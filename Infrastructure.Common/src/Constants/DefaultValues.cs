/*
 * Holds the client's default settings: the recordings folder, sound repeat counts and volumes, GPS
 * timings and notification ports, session and list limits, map defaults, message limits and part
 * prefixes, right-to-left margins, input patterns, and pack URIs for sounds and branding. Every
 * member except RecordedDirectoryPath and MapCenter is a compile-time const, so assemblies that
 * use them copy the values in when they are built.
 */
using Infrastructure.Common.Helpers;

namespace Infrastructure.Common.Constants
{
	public class DefaultValues
	{
		/// <summary>
		/// Asks AccessControlHelper for the folder on every call; the result is not cached.
		/// </summary>
		public static string RecordedDirectoryPath()
		{
			return AccessControlHelper.GetLocalFolder(@"PtxRecordedFiles");
		}

		public const int ZoomLevelForContactPosition = 80;
		public const int SosRepeatSoundTimes = 1;
		public const int RTTRepeatSoundTimes = 1;
		public const int IncomingCallRepeatSoundTime = 1;
		public const int ChatRepeatSoundTimes = 1;
		public const double RTTVolumeLevel = 0.5;
		public const double IncomingCallRingVolume = 0.5;
		public const double SOSAlertsVolume = 0.5;
		public const double ChatAlertVolume = 0.5;
		public const double PttPressVolume = 0.5;
		public const int GPSSamePosition = 300;
		public const int GPSDataSendingRate = 600;
		public const int GPSUserSubscribtionExpiration = 1800;
		public const int GPSNotificationPort = 26000;
		public const int SOSNotificationPort = 26001;
		public const int SOSSessionLimit = 1;
		public const int OutgoingSessionLimit = 1;
		public const int PersonalGroupsLimit = 40;
		public const int FencesLimit = 20;
		public const int MapCenterLocationsLimit = 20;
		public const int MinPhoneNumberLength = 7;

		/// <summary>
		/// static readonly rather than const, because C# const allows only built-in types. The
		/// Telerik Location constructor takes latitude first, then longitude.
		/// </summary>
		public static readonly Telerik.Windows.Controls.Map.Location MapCenter = new Telerik.Windows.Controls.Map.Location(51.477822, -0.001526);

		public const int LargeTrackingIconWidth = 240;
		public const int SmallTrackingIconWidth = 140;

		public const string SETTINGS_XAML_PATH = "Settings.xaml";

		public const int CommentLimitLength = 60;
		public const float DefaultOutputVolume = 0.5f;
		public const int DefaultLogTimeout = 60;

		/// <summary>
		/// Length limits for instant messages; the limit for file messages is the smaller of the
		/// two.
		/// </summary>
		public const int MaxImLength = 167;
		public const int MaxImFileLength = 124;

		public const int DefaultZoomLevel = 8;

		public const int MaxIdleMinutes = 20;

		/// <summary>
		/// Prefixes of the form "(n/m) " mark part n of a message split into m parts, for up to
		/// five parts. Each prefix ends in a space so the text follows straight after it.
		/// </summary>
		public const string Initial1of2ofIm = "(1/2) ";
		public const string Initial1of3ofIm = "(1/3) ";
		public const string Initial1of4ofIm = "(1/4) ";
		public const string Initial1of5ofIm = "(1/5) ";

		public const string Initial2of2ofIm = "(2/2) ";
		public const string Initial2of3ofIm = "(2/3) ";
		public const string Initial2of4ofIm = "(2/4) ";
		public const string Initial2of5ofIm = "(2/5) ";

		public const string Initial3of3ofIm = "(3/3) ";
		public const string Initial3of4ofIm = "(3/4) ";
		public const string Initial3of5ofIm = "(3/5) ";

		public const string Initial4of4ofIm = "(4/4) ";
		public const string Initial4of5ofIm = "(4/5) ";

		public const string Initial5of5ofIm = "(5/5) ";

		/// <summary>
		/// Left margins for individual views, chosen by UI language. Some views use one value for
		/// both Hebrew and Arabic, while others have a separate value for each.
		/// </summary>
		public const int LeftMarginInCaseOfHebrewOrArabic_recordingsHistory = 300;
		public const int LeftMarginInCaseOfHebrewOrArabic_locationsHistory = 360;
		public const int LeftMarginInCaseOfHebrewOrArabic_sosHistoryTable = 0;
		public const int LeftMarginInCaseOfHebrewOrArabic_sosLogActionHistoryTable = 420;
		public const int LeftMarginInCaseOfHebrew_imHistory = 150;
		public const int LeftMarginInCaseOfArabic_imHistory = 170;
		public const int LeftMarginInCaseOfHebrew_fenceAlertsHistory = 250;
		public const int LeftMarginInCaseOfArabic_fenceAlertsHistory = 230;

		/// <summary>
		/// OnlyDigitsPattern needs one or more digits and nothing else, so an empty string fails.
		/// DisplayNamePattern needs at least one character and rejects any of \ / : * ? " &lt; &gt;
		/// |; for example "Team A" passes and "A/B" fails.
		/// </summary>
		public const string OnlyDigitsPattern = @"^\d+$";
		public const string DisplayNamePattern = @"^[^\\/:*?""<>|]+$";


		/// <summary>
		/// WPF pack URIs that point to resources built into the application assembly.
		/// </summary>
		public const string PttPressSoundPath = "pack://application:,,,/SoundResources/PTTBeginShort.wav";
		public const string PttReleaseSoundPath = "pack://application:,,,/SoundResources/PTTEndShort.wav";
		public const string PttInPressSoundPath = "pack://application:,,,/SoundResources/PTTInBeginShort.wav";
		public const string PttInReleaseSoundPath = "pack://application:,,,/SoundResources/PTTInEndShort.wav";



		public const string IconUrl = "pack://application:,,,/Images/GalteTro_icon.ico";
		public const string CompanyName = "GalteTro";
		public const string SplashUrl = "pack://application:,,,/Images/EvtaRo_splash_image.png";
	}
}
