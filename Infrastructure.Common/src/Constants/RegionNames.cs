/*
 * Names of the Prism regions used to host views. Each string must match the region name declared
 * in XAML exactly, and the field name does not always match its string: SessionDetails is
 * "CallDetailsRegion" and SessionPresence is "SessionPresenseRegion".
 */
namespace Infrastructure.Common.Constants
{
	public class RegionNames
	{
		public const string Contacts = @"ContactsRegion";
		public const string UserActions = @"UserActionsRegion";
		public const string Workspace = @"WorkspaceRegion";
		public const string SelectedOtherTalker = @"SelectedOtherTalkerRegion";
		public const string CameraPanel = @"CameraPanelRegion";
		public const string SessionDetails = @"CallDetailsRegion";
		public const string SessionPTT = @"SessionPTTRegion";
		public const string SessionPresence = @"SessionPresenseRegion";
		public const string SessionLog = @"SessionLogRegion";
		public const string Map = @"MapRegion";
		public const string MapHistory = @"MapHistoryRegion";
		public const string RequestedTalks = @"RequestedTalksRegion";
		public const string Chat = @"ChatRegion";
		public const string SosList = @"SosListRegion";
		/// <summary>
		/// Unlike the fields above, these three strings have no "Region" suffix.
		/// </summary>
		public const string Reports = @"Reports";
		public const string LoneWorker = @"LoneWorker";
		public const string WFM = @"WFM";
	}
}
