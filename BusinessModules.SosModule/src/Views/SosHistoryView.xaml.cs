/*
 * Code-behind for the SOS history screen, which exports either the SOS records grid or the action
 * log grid of the selected record. Each export handler builds a file name from a localized label
 * plus a timestamp and asks for a target path. It then picks the output from the path's ending: a
 * PDF through ExportHelper.ReportToPdf built from the grid's current rows, or a CSV or Excel file
 * written from the grid control itself. The export work runs in Task.Run while a busy indicator is
 * shown, and any exception is logged rather than shown to the user. The header helpers turn the
 * selected record into localized text lines, and the grid filter handlers adjust the date filter
 * editor and its operators.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Export;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using BusinessModules.SosModule.ViewModels;
using Proxies.ProxyServices.SOS.Objects;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System.Threading.Tasks;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Interfaces.Services;

namespace BusinessModules.SosModule.Views
{
	public partial class SosHistoryView
	{
		/// <summary>
		/// Ctor.
		/// </summary>
		public SosHistoryView()
		{
			InitializeComponent();
			AccessControlHelper.SetThreadCultures();
		}


		/// <summary>
		/// An Event handler of Sos History Table Export Button.
		/// </summary>
		private async void SosHistoryTableExportButton_Click(object sender, RoutedEventArgs e)
		{
			// If DataContext is not a SosHistoryViewModel, the click does nothing and shows no
			// message.
			if (!(DataContext is SosHistoryViewModel viewModel))
				return;

			// Emptiness is checked on the view model list, not on the grid, so a grid filtered
			// down to zero rows still goes on to export.
			if (viewModel.SosHistoryRecords == null || viewModel.SosHistoryRecords.Count == 0)
			{
				ShowEmptyTableMessage();
				return;
			}

			// The flag is raised before the try block, so the finally block clears it on every
			// return path and after any exception.
			BusyIndicatorExport.IsBusy = true;

			try
			{
				DateTime today = DateTime.Now;

				// The "yyyyMMddHHmmss" format gives a 14-digit stamp from year to second,
				// converted to native digits, so each export within the same second gets a
				// distinct default name.
				string defaultFileNameWithDateParam = LocalizeDictionary.Instance.Localize("SOShistoryDefaultFileNameReport_Lbl", "", "") + "_" +
				today.ToNativeDigits("yyyyMMddHHmmss");
				// Get target File Name.
				var finalPath = AccessControlHelper.GetFileNameToSave(defaultFileNameWithDateParam);

				// A null or empty path counts as a cancelled dialog: nothing is written, and the
				// finally block still clears the busy indicator.
				if (!string.IsNullOrEmpty(finalPath))
				{
					var organizationName = ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?.OrganizationName;
					// The fallback label is used when the service cannot be resolved, when it has
					// no name, or when the name is blank.
					if (string.IsNullOrEmpty(organizationName) || string.IsNullOrWhiteSpace(organizationName)) {
						organizationName = LocalizeDictionary.Instance.Localize("NotAvailable_Lbl", "", "");
					}

					// Nullable.Value throws when a picker has no selection; that exception reaches
					// the catch block and is only logged.
					string start = GetLongDate(this.TimePickerStart.SelectedValue.Value);
					string end = GetLongDate(this.TimePickerEnd.SelectedValue.Value);

					#region Is PDF supported

					// EndsWith here is case-sensitive and has no dot, so a path ending in ".PDF"
					// does not match and falls through to the final error log.
					if (finalPath.EndsWith("pdf"))
					{
						// When PDF export is not supported for this report type, the handler
						// returns without writing a file or telling the user.
						if (ExportHelper.IsPDFSupported(ReportType.Sos))
						{
							// Exports the grid's current Items, so grid filtering and sorting
							// decide which rows go to the PDF, not the full view model list. The
							// grid may only be read on the UI thread, so they are read here.
							var records = SosListGrid.Items.Cast<SosRecordFromJson>()
								.Select(ToExportSos).ToList();
							// The records list is built before this point, so the background work
							// uses only that list and the captured strings.
							await Task.Run(() =>
							{
								ExportHelper.ReportToPdf(
									ReportType.Sos,
									start,
									end,
									finalPath,
									organizationName,
									new NamedData(records, $"{ReportType.Sos}"));
							});
							return;
						}
						return;
					}

					#endregion Is PDF supported

					#region Is CSV supported

					if (finalPath.EndsWith("csv"))
					{
						await Task.Run(() => ExportHelper.RadGridViewToCsv(finalPath, SosListGrid));
						return;
					}

					#endregion Is CSV supported

					#region Is EXCEL supported

					if (finalPath.EndsWith("xlsx"))
					{
						string excelSheetName = LocalizeDictionary.Instance.Localize("SOShistorySheetNameReport_Lbl", "", "");

						// Four header lines: the selected time range, the creation time with the
						// time zone, the organization, and the report title; ?? turns a null title
						// into an empty line.
						var headerRows = new List<string>
						{
							LocalizeDictionary.Instance.Localize("From_Lbl", "", "") + " " + start + " " + LocalizeDictionary.Instance.Localize("To_Lbl", "", "") + " " + end + ".",
							LocalizeDictionary.Instance.Localize("ReportCreatedAt_Lbl", "", "") + " " + GetLongDate(DateTime.Now) + " " + ExportHelper.CurrentTimeZone,
							LocalizeDictionary.Instance.Localize("OrganizationName_Lbl", "", "") + ": " + organizationName + ".",
							LocalizeDictionary.Instance.Localize("SOShistoryDefaultFileNameReport_Lbl", "", "") ?? ""
						};

						await Task.Run(() => ExportHelper.RadGridViewToExcel(finalPath, excelSheetName, headerRows, SosListGrid));
						return;
					}

					#endregion Is EXCEL supported

					// Reached only when the path ends in none of pdf, csv or xlsx.
					LoggerHelper.Error("unsupported file format", nameof(SosHistoryTableExportButton_Click));
				}

			}
			catch (Exception ex)
			{
				// Every failure, including file-dialog or write errors, is logged under the
				// handler's name and never shown to the user.
				LoggerHelper.Error(ex, nameof(SosHistoryTableExportButton_Click));
			}
			finally
			{
				BusyIndicatorExport.IsBusy = false; ;
			}
		}

		/// <summary>
		/// Mapping helpers used by Select to turn grid items into the report record types that
		/// ReportToPdf receives.
		/// </summary>
		private SosReportRecord ToExportSos(SosRecordFromJson rec) => new SosReportRecord(rec);
		private SosActionLogReportRecord ToExportSosActionLog(SosAction rec) => new SosActionLogReportRecord(rec);

		/// <summary>
		/// To convert a date to a string type in native digits with short date pattern.
		/// </summary>
		/// <param name="d">A date value that we need to convert.</param>
		/// <returns>A string of input date in the native digits.</returns>
		private string GetShortDate(DateTime d)
		{
			return d.ToNativeDigits(CultureInfo.DefaultThreadCurrentCulture.DateTimeFormat.ShortDatePattern);
		}

		/// <summary>
		/// To convert a date to a string type in native digits with Long date format pattern.
		/// </summary>
		/// <param name="d">A date value that we need to convert.</param>
		/// <returns>A string of input date in the native digits.</returns>
		private string GetLongDate(DateTime d)
		{

			// A fixed format from UIElements is used instead of the culture's pattern, so every
			// exported date shares one layout, rendered in native digits.
			return d.ToNativeDigits(UIElements.DateTimeStringFormat);
		}
		private void SosListGrid_OnFieldFilterEditorCreated(object sender, EditorCreatedEventArgs e)
		{

			// The null-conditional guards against null args; only date-time picker editors are
			// switched, so a filter value can carry a time as well as a date.
			if (e?.Editor is RadDateTimePicker editor)
			{
				editor.InputMode = InputMode.DateTimePicker;
			}
		}
		private void SosListGrid_OnFilterOperatorsLoading(object sender, FilterOperatorsLoadingEventArgs e)
		{

			// Equality operators are removed and the two default operators become greater-than and
			// less-than, so the two-condition filter forms a range by default.
			e.AvailableOperators.Remove(FilterOperator.IsEqualTo);
			e.AvailableOperators.Remove(FilterOperator.IsNotEqualTo);
			e.DefaultOperator1 = FilterOperator.IsGreaterThan;
			e.DefaultOperator2 = FilterOperator.IsLessThan;
		}
		private string GetTitleSubHeaderOfSosActionLogReport(Infrastructure.Common.Interfaces.SOS.ISosRecord selectedRecord)
		{
			// The record argument is not read; the result is the localized title followed by
			// ":\n".
			return LocalizeDictionary.Instance.Localize("SOSactionLogHistoryDefaultHeaderNameReport_Part1_Lbl", "", "") + ":\n";
		}

		private string GetFirstSubHeaderOfSosActionLogReport(Infrastructure.Common.Interfaces.SOS.ISosRecord selectedRecord)
		{
			// Each of the four parts ends in ".\n"; the Excel export splits on those newlines to
			// get one header row per part.
			string firstSubHeader = LocalizeDictionary.Instance.Localize("SosListTableId_Hdr", "", "") + ": " + selectedRecord.Id.ToString().ToNativeDigits() + ".\n" +
				LocalizeDictionary.Instance.Localize("SosHistoryTableUserName_Lbl", "", "") + ": " + selectedRecord.Contact.Name.ToNativeDigits() + ".\n" +
				LocalizeDictionary.Instance.Localize("SosHistoryTableUserId_Lbl", "", "") + ": " + selectedRecord.Contact.ID.ToString().ToNativeDigits() + ".\n" +
				LocalizeDictionary.Instance.Localize("SosHistoryTableStartTime_Hdr", "", "") + ": " + GetLongDate(selectedRecord.CreationTime) + ".\n";
			return firstSubHeader;
		}

		private string GetSecondSubHeaderOfSosActionLogReport(Infrastructure.Common.Interfaces.SOS.ISosRecord selectedRecord)
		{
			// When ExtraData is null, the null-conditional yields null and concatenation treats it
			// as empty, so the last part ends with ": " and has no trailing newline.
			string secondSubHeader = LocalizeDictionary.Instance.Localize("SosHistoryTableState_Hdr", "", "") + ": " + selectedRecord.LastAction.Type.FriendlyString() + ".\n" +
				LocalizeDictionary.Instance.Localize("SosHistoryTableLastActionBy_Lbl", "", "") + ": " + selectedRecord.LastAction.By.Name.ToNativeDigits() + ".\n" +
				LocalizeDictionary.Instance.Localize("SosHistoryTableLastActionDate_Hdr", "", "") + ": " + GetLongDate(selectedRecord.LastAction.Timestamp) + ".\n" +
				LocalizeDictionary.Instance.Localize("SosHistoryTableLastActionExtraData_Hdr", "", "") + ": " + selectedRecord.LastAction.ExtraData?.ToNativeDigits();
			return secondSubHeader;
		}
		private async void SosHistoryLogActionTableExportButton_Click(object sender, RoutedEventArgs e)
		{

			// This export depends on a selected record rather than on grid rows, so when nothing
			// is selected the empty-table message appears even if the grid has rows.
			if (DataContext is SosHistoryViewModel viewModel)
			{
				var selectedRecord = viewModel.SelectedRecord;

				if (selectedRecord == null)
				{
					ShowEmptyTableMessage();
					return;
				}

				BusyIndicatorExport.IsBusy = true;

				try
				{
					DateTime today = DateTime.Now;

					string defaultFileNameWithDateParam = LocalizeDictionary.Instance.Localize("SOSactionLogHistoryDefaultFileNameReport_Lbl", "", "") +
								"_" + today.ToNativeDigits("yyyyMMddHHmmss");
					// Get target File Name.
					var finalPath = AccessControlHelper.GetFileNameToSave(defaultFileNameWithDateParam);

					if (!string.IsNullOrEmpty(finalPath))
					{
						var organizationName = ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?.OrganizationName;
						if (string.IsNullOrEmpty(organizationName) || string.IsNullOrWhiteSpace(organizationName))
						{
							organizationName = LocalizeDictionary.Instance.Localize("NotAvailable_Lbl", "", "");
						}

						string start = this.GetLongDate(this.TimePickerStart.SelectedValue.Value);
						string end = this.GetLongDate(this.TimePickerEnd.SelectedValue.Value);

						#region Is PDF supported

						if (finalPath.EndsWith("pdf"))
						{
							if (ExportHelper.IsPDFSupported(ReportType.SosActionLog))
							{
								// Items of the grid are read here on the UI thread, and the
								// selected record's headers are built inside Task.Run; every
								// record then receives the same three header strings.
								var records = SosActionLogGrid.Items.Cast<SosAction>()
								.Select(ToExportSosActionLog).ToList();
								await Task.Run(() =>
								{
									// Only a culture name of exactly "ru" selects the Russian
									// variants; a name such as "ru-RU" gets the newline-separated
									// versions.
									string titleSubHeader = CultureInfo.DefaultThreadCurrentCulture.Name == "ru" ?
									GetTitleSubHeaderOfSosActionLogReportForRussianLanguage(selectedRecord) :
									GetTitleSubHeaderOfSosActionLogReport(selectedRecord);
									records.ForEach(record =>
									{
										record.TitleSubHeader = titleSubHeader;
									});
									string firstSubHeader = CultureInfo.DefaultThreadCurrentCulture.Name == "ru" ?
									GetFirstSubHeaderOfSosActionLogReportForRussianLanguage(selectedRecord) :
									GetFirstSubHeaderOfSosActionLogReport(selectedRecord);
									records.ForEach(record =>
									{
										record.FirstSubHeader = firstSubHeader;
									});
									string secondSubHeader = CultureInfo.DefaultThreadCurrentCulture.Name == "ru" ?
									GetSecondSubHeaderOfSosActionLogReportForRussianLanguage(selectedRecord) :
									GetSecondSubHeaderOfSosActionLogReport(selectedRecord);
									records.ForEach(record =>
									{
										record.SecondSubHeader = secondSubHeader;
									});
									ExportHelper.ReportToPdf(
										ReportType.SosActionLog,
										start,
										end,
										finalPath,
										organizationName,
										new NamedData(records, $"{ReportType.SosActionLog}"));
								});
								return;
							}
							return;
						}

						#endregion Is PDF supported

						#region Is CSV supported

						if (finalPath.EndsWith("csv"))
						{
							await Task.Run(() => ExportHelper.RadGridViewToCsv(finalPath, SosActionLogGrid));
							return;
						}

						#endregion Is CSV supported

						#region Is EXCEL supported

						if (finalPath.EndsWith("xlsx"))
						{
							string excelSheetName = LocalizeDictionary.Instance.Localize("SOSactionLogHistorySheetNameReport_Lbl", "", "");

							// create Header Rows of report
							var headerRows = GetTitleSubHeaderOfSosActionLogReport(selectedRecord).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
								.ToList();
							headerRows.AddRange(GetFirstSubHeaderOfSosActionLogReport(selectedRecord).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
								.ToList());
							headerRows.AddRange(GetSecondSubHeaderOfSosActionLogReport(selectedRecord).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
								.ToList());
							// Each row is inserted above the previous ones, so the list runs bottom to top.
							headerRows.Reverse();
							// These four lines are appended after the reversal, so they keep their
							// written order; they match the SOS export except for the title label.
							headerRows.AddRange(new List<string>
							{
								LocalizeDictionary.Instance.Localize("From_Lbl", "", "") + " " + start + " " + LocalizeDictionary.Instance.Localize("To_Lbl", "", "") + " " + end + ".",
								LocalizeDictionary.Instance.Localize("ReportCreatedAt_Lbl", "", "") + " " + GetLongDate(DateTime.Now) + " " + ExportHelper.CurrentTimeZone,
								LocalizeDictionary.Instance.Localize("OrganizationName_Lbl", "", "") + ": " + organizationName + ".",
								LocalizeDictionary.Instance.Localize("SOSactionLogHistoryDefaultFileNameReport_Lbl", "", "") ?? ""
							});

							await Task.Run(() => ExportHelper.RadGridViewToExcel(finalPath, excelSheetName, headerRows, SosActionLogGrid));
							return;
						}
						#endregion Is EXCEL supported

						// Reached only when the path ends in none of pdf, csv or xlsx.
						LoggerHelper.Error("unsupported file format", nameof(SosHistoryLogActionTableExportButton_Click));
					}
				}
				catch (Exception ex)
				{
					// Failures here, including an exception from a header helper, are logged under
					// this handler's name and not shown.
					LoggerHelper.Error(ex, nameof(SosHistoryLogActionTableExportButton_Click));
				}
				finally
				{
					BusyIndicatorExport.IsBusy = false;
				}
			}
		}


		#region RuTranslated
		private string GetTitleSubHeaderOfSosActionLogReportForRussianLanguage(Infrastructure.Common.Interfaces.SOS.ISosRecord selectedRecord)
		{
			// Returns the same text as the non-Russian title helper.
			return LocalizeDictionary.Instance.Localize("SOSactionLogHistoryDefaultHeaderNameReport_Part1_Lbl", "", "") + ":\n";
		}
		private string GetFirstSubHeaderOfSosActionLogReportForRussianLanguage(Infrastructure.Common.Interfaces.SOS.ISosRecord selectedRecord)
		{
			// The parts are joined with ". " instead of newlines, so the whole sub-header stays on
			// one line in the PDF.
			string firstSubHeader = LocalizeDictionary.Instance.Localize("SosListTableId_Hdr", "", "") + ": " + selectedRecord.Id.ToString().ToNativeDigits() + ". " +
				LocalizeDictionary.Instance.Localize("SosHistoryTableUserName_Lbl", "", "") + ": " + selectedRecord.Contact.Name.ToNativeDigits() + ". " +
				LocalizeDictionary.Instance.Localize("SosHistoryTableUserId_Lbl", "", "") + ": " + selectedRecord.Contact.ID.ToString().ToNativeDigits() + ". " +
				LocalizeDictionary.Instance.Localize("SosHistoryTableStartTime_Hdr", "", "") + ": " + GetLongDate(selectedRecord.CreationTime) + ". ";
			return firstSubHeader;
		}
		private string GetSecondSubHeaderOfSosActionLogReportForRussianLanguage(Infrastructure.Common.Interfaces.SOS.ISosRecord selectedRecord)
		{
			// The same four parts as the non-Russian version on one line; a null ExtraData leaves
			// the text ending in ": ".
			string secondSubHeader = LocalizeDictionary.Instance.Localize("SosHistoryTableState_Hdr", "", "") + ": " + selectedRecord.LastAction.Type.FriendlyString() + ". " +
				LocalizeDictionary.Instance.Localize("SosHistoryTableLastActionBy_Lbl", "", "") + ": " + selectedRecord.LastAction.By.Name.ToNativeDigits() + ". " +
				LocalizeDictionary.Instance.Localize("SosHistoryTableLastActionDate_Hdr", "", "") + ": " + GetLongDate(selectedRecord.LastAction.Timestamp) + ". " +
				LocalizeDictionary.Instance.Localize("SosHistoryTableLastActionExtraData_Hdr", "", "") + ": " + selectedRecord.LastAction.ExtraData?.ToNativeDigits();
			return secondSubHeader;
		}
		#endregion RuTranslated

		#region Private Methods

		/// <summary>
		/// Shows message indicating that cannot export an empty table.
		/// </summary>
		private void ShowEmptyTableMessage()
		{
			// The returned task is not awaited, so the calling handler returns before the user
			// closes the message.
			UserInteractionHelper.ShowInfoMessageAsync(LocalizeDictionary.Instance.Localize("TryExportEmptyTable_Msg", "", ""),
				LocalizeDictionary.Instance.Localize("ExportTableErr_Title", "", ""),
				UserMessageOption.OK);
		}

		#endregion Private Methods
	}
}
