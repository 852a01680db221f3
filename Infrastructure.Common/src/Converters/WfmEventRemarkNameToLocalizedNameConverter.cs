/*
 * Converts fixed English event remark names into localized display labels for WPF bindings.
 * Convert matches the incoming string exactly against a list of known names and looks up the
 * matching resource key through LocalizeMarkupExtension.Localize. Any other string comes back
 * unchanged, and any non-string value, null included, is returned as it came. ConvertBack only
 * logs an error and returns null, so the converter is meant for one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;

namespace Infrastructure.Common.Converters
{
	/// <summary>
	/// Holds no fields, so one instance can be shared by any number of bindings.
	/// </summary>
	public class WfmEventRemarkNameToLocalizedNameConverter : IValueConverter
	{
		/// <summary>
		/// The culture argument is never read, so the label's language comes from whatever
		/// LocalizeMarkupExtension.Localize uses, not from the binding's culture.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The pattern match fails for null and for non-string values such as enums or numbers,
			// and those go straight to the final return.
			if (value is string stringValue)
			{
				// A switch on a string compares ordinally and is case-sensitive, so "user clockin"
				// or a name with an extra space falls through to the default branch.
				switch (stringValue)
				{

					// Each key mostly follows the remark name with its spaces removed, as in "User
					// Break Started" to SelectableWfmEventRemarkName_UserBreakStartedLbl, but not
					// always: "New Report Is Added" maps to ...NewReportAddedLbl. Keys therefore
					// can't be derived from the name. Adding a remark needs both a case here and a
					// matching resource entry.
					case "MissionList Assignment Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionListAssignmentAddedLbl", "", "");

					case "MissionList Assignment Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionListAssignmentUpdatedLbl", "", "");

					case "MissionList Assignment Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionListAssignmentDeletedLbl", "", "");

					case "New Report Is Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_NewReportAddedLbl", "", "");

					case "Report Is Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_ReportUpdatedLbl", "", "");

					case "Report Is Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_ReportDeletedLbl", "", "");

					case "User MissionList Ended":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionListEndedLbl", "", "");

					case "User MissionList Started":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionListStartedLbl", "", "");

					case "User MissionList ProgressValue Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionListProgressValueUpdatedLbl", "", "");

					case "User MissionList Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionListDeletedLbl", "", "");

					case "User ClockIn":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserClockInLbl", "", "");

					case "User ClockOut":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserClockOutLbl", "", "");

					case "User Break Started":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserBreakStartedLbl", "", "");
					
					case "User Break Ended":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserBreakEndedLbl", "", "");

					case "UserMission Started":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionStartedLbl", "", "");

					case "UserMission Ended":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionEndedLbl", "", "");

					case "UserMission Uptaded":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionUptadedLbl", "", "");

					case "UserMission Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_UserMissionDeletedLbl", "", "");

					case "CheckList Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_CheckListAddedLbl", "", "");

					case "CheckList Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_CheckListUpdatedLbl", "", "");

					case "CheckList Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_CheckListDeletedLbl", "", "");

					case "Daily User CheckList Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_DailyUserCheckListAddedLbl", "", "");

					case "Daily User CheckList Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_DailyUserCheckListUpdatedLbl", "", "");

					case "Daily User CheckList Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_DailyUserCheckListDeletedLbl", "", "");

					case "Question Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_QuestionAddedLbl", "", "");
					
					case "Question Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_QuestionUpdatedLbl", "", "");
					
					case "Question Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_QuestionDeletedLbl", "", "");

					case "MissionList Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionListAddedLbl", "", "");

					case "MissionList Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionListUpdatedLbl", "", "");

					case "MissionList Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionListDeletedLbl", "", "");

					case "Mission Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionAddedLbl", "", "");

					case "Mission Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionUpdatedLbl", "", "");

					case "Mission Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionDeletedLbl", "", "");

					case "MissionTemplate Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionTemplateAddedLbl", "", "");

					case "MissionTemplate Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionTemplateUpdatedLbl", "", "");

					case "MissionTemplate Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_MissionTemplateDeletedLbl", "", "");

					case "WFM User Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_WFMUserAddedLbl", "", "");

					case "WFM User Updated":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_WFMUserUpdatedLbl", "", "");

					case "WFM User Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_WFMUserDeletedLbl", "", "");

					case "Location Added":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_LocationAddedLbl", "", "");

					case "Location Deleted":
						return LocalizeMarkupExtension.Localize<string>("SelectableWfmEventRemarkName_LocationDeletedLbl", "", "");
						
					// An unknown remark name is shown as its raw text rather than as a blank cell.
					default:
						return stringValue;
				}
			}

			// Returning the value itself lets the converter sit on bindings whose source may be
			// null or not a string.
			return value;
		}

		/// <summary>
		/// Logs through LoggerHelper and returns null instead of throwing, so a two-way binding
		/// gets null back as its source value.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			LoggerHelper.Error("Wrong call to ConvertBack method", nameof(ConvertBack));
			return null;
		}
	}
}
