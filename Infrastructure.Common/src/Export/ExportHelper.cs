/*
 * Exports report data and Telerik grids to files, then opens the result. PDF reports are built by
 * GetReport from FastReport templates chosen by report type and thread culture, and IsPDFSupported
 * limits them to the listed types and cultures. Grids go to xlsx through a Telerik workbook, or
 * directly to csv or plain pdf; excluded columns are given as display indexes. Grid work runs on
 * the UI thread through ThreadAwareBindableBase.OnUiThread. Hebrew and Arabic culture names count
 * as right-to-left, which reverses the Excel columns and moves the header text.
 */
namespace Infrastructure.Common.Export
{
	#region Using Directives

	using FastReport;
	using FastReport.Export;
	using FastReport.Export.Pdf;
	using Helpers;
	using Localization;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Resources;
	using System.Windows;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;
	using Telerik.Windows.Documents.Spreadsheet.Model;
	using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
	using Enums;
	using Constants;
	using Infrastructure.Common.Interfaces.SOS;
	using Infrastructure.Common.Interfaces.Chat;
	using Infrastructure.Common.Interfaces.Recordings;
	using Infrastructure.Common.Interfaces.UserLocation;
	using Infrastructure.Common.Interfaces.FenceAlert;
	using Common.Extensions;
	using Infrastructure.Common.Interfaces.WFM;

	#endregion Using Directives

	public static partial class ExportHelper
	{
		#region Public Static Methods

		/// <summary>
		/// True only when the type is one of the seven listed and the default thread culture name
		/// exactly matches one of the eight listed; a culture such as "fr" or "he-IL" gives false
		/// for every type.
		/// </summary>
		public static bool IsPDFSupported(ReportType type) =>
			(type == ReportType.Messages
			 || type == ReportType.Recording
			 || type == ReportType.FenceAlerts
			 || type == ReportType.UserLocation
			 || type == ReportType.Sos
			 || type == ReportType.SosActionLog
			 || type == ReportType.Events) &&
			(CultureInfo.DefaultThreadCurrentCulture.Name == "he"
			 || CultureInfo.DefaultThreadCurrentCulture.Name == "en-US"
			 || CultureInfo.DefaultThreadCurrentCulture.Name == "ar"
			 || CultureInfo.DefaultThreadCurrentCulture.Name == "es"
			 || CultureInfo.DefaultThreadCurrentCulture.Name == "pt"
			 || CultureInfo.DefaultThreadCurrentCulture.Name == "ru"
			 || CultureInfo.DefaultThreadCurrentCulture.Name == "en-GB"
			 || CultureInfo.DefaultThreadCurrentCulture.Name == "ro");

		/// <summary>
		/// The file is opened in the finally block only after a successful export, so a file left
		/// at the path by an earlier export is not opened as this report.
		/// </summary>
		public static void ReportToPdf(ReportType type, string reportStart, string reportEnd, string pdfPath, string organizationName, params NamedData[] data)
		{
			var exported = false;
			try
			{
				// Errors from building or exporting the report are logged through Error and not
				// rethrown, so the caller gets no failure signal.
				var artReport = GetReport(CurrentTimeZone, reportStart, reportEnd, type, organizationName, data);
				artReport.Export(new PDFExport(), pdfPath);
				exported = true;
			}
			catch (Exception ex)
			{
				ex.Error();
			}
			finally
			{
				if (exported)
				{
					Open(pdfPath);
				}
			}
		}

		/// <summary>
		/// Only the whole hours of the local offset are shown, with an explicit sign: +02:00 gives
		/// "(UTC +2)", zero gives "(UTC +0)", -05:00 gives "(UTC -5)" and +05:30 gives "(UTC +5)".
		/// </summary>
		public static string CurrentTimeZone => $"(UTC {DateTimeOffset.Now.Offset.Hours:+0;-#})";

		public static void RadGridViewToExcel(string excelPath, string excelSheetName, List<string> headerRows, RadGridView gridView, IList<int> excludeColumn = null)
		{
			try
			{
				// Removing the handler before adding it keeps exactly one subscription, even if an
				// earlier call threw before reaching its own removal below.
				gridView.ElementExportingToDocument -= TableListGrid_ElementExportingToDocumentExcel;
				gridView.ElementExportingToDocument += TableListGrid_ElementExportingToDocumentExcel;

				Workbook workbook = null;

				var gridViewDocumentExportOptions = new GridViewDocumentExportOptions
				{
					ShowColumnHeaders = true
				};

				if (excludeColumn != null)
				{
					// Indexes are display positions, mapped to whichever columns are currently
					// shown at those positions.
					excludeColumn.ForEach(i => gridViewDocumentExportOptions.ExcludedColumns.Add(gridView.ColumnFromDisplayIndex(i)));
				}

				// workbook stays null until this lambda runs on the UI thread, and it is read on
				// the next line.
				ThreadAwareBindableBase.OnUiThread(() => workbook = gridView.ExportToWorkbook(gridViewDocumentExportOptions));

				var worksheet = workbook.Worksheets[0];

				if (IsRightToLeft)
				{
					ReverseColumnsOrder(gridView, worksheet);
				}

				// Excel allows at most 31 characters in a sheet name, so a 40-character title
				// keeps only its first 31.
				if (excelSheetName.Length > 31)
				{
					excelSheetName = excelSheetName.Remove(31);
				}

				worksheet.Name = excelSheetName;

				// Header rows are inserted above the exported table, pushing it down one row per
				// entry.
				AddHeaderRowsToExcel(worksheet, headerRows, gridView.Columns.Count);

				// FileMode.Create overwrites an existing file; if another program holds that file
				// open, the IOException branch below handles it.
				using (var stream = new FileStream(excelPath, FileMode.Create, FileAccess.Write))
				{
					new XlsxFormatProvider().Export(workbook, stream);
				}

				gridView.ElementExportingToDocument -= TableListGrid_ElementExportingToDocumentExcel;

				Open(excelPath);
			}
			catch (IOException ex)
			{
				// The existing file is left in place, and the user is told the target may already
				// be open instead of having it deleted.
				UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("NoPermitExportToSameFileWhenFileAlreadyOpen_prefix_Msg") + excelPath + LocalizeMarkupExtension.Localize<string>("NoPermitExportToSameFileWhenFileAlreadyOpen_suffix_Msg"), LocalizeMarkupExtension.Localize<string>("FileError_Title"), UserMessageOption.Error);

				ex.Error();
			}
			catch (Exception ex)
			{
				// For any other failure, a partly written file is deleted so no broken workbook
				// stays at the path.
				if (File.Exists(excelPath))
				{
					File.Delete(excelPath);
				}

				ex.Error();
			}
		}

		public static void RadGridViewToCsv(string csvPath, RadGridView gridView, IList<int> excludeColumn = null)
		{
			// Excluded columns are hidden only while the export runs and are made visible again
			// before the stream closes.
			ThreadAwareBindableBase.OnUiThread(() =>
			{
				using (var csvFile = new FileStream(csvPath, FileMode.Create, FileAccess.Write))
				{
					excludeColumn?.ForEach(i => gridView.ColumnFromDisplayIndex(i).IsVisible = false);

					gridView.Export(
						csvFile,
						new GridViewExportOptions()
						{
							Format = ExportFormat.Csv,
							ShowColumnHeaders = true,
							ShowGroupFooters = true,
							ShowColumnFooters = true
						});

					excludeColumn?.ForEach(i => gridView.ColumnFromDisplayIndex(i).IsVisible = true);
				}
			});

			Open(csvPath);
		}

		public static void RadGridViewToPdf_JustText(string pdfPath, RadGridView gridView, IList<int> excludeColumn = null)
		{
			// Uses the same hide, export and restore steps as the csv export, but takes the grid's
			// own PDF output instead of a FastReport template.
			ThreadAwareBindableBase.OnUiThread(() =>
			{
				using (var fileStream = new FileStream(pdfPath, FileMode.Create, FileAccess.Write))
				{
					excludeColumn?.ForEach(i => gridView.ColumnFromDisplayIndex(i).IsVisible = false);

					gridView.ExportToPdf(fileStream);

					excludeColumn?.ForEach(i => gridView.ColumnFromDisplayIndex(i).IsVisible = true);
				}
			});

			Open(pdfPath);
		}
		#endregion Public and Internal Methods

		#region Private Static Methods

		private static void AddHeaderRowsToExcel(Worksheet worksheet, List<string> headerRows, int columnCount)
		{
			// Text goes to column 0, or in right-to-left cultures to column index columnCount,
			// just past the grid's last column.
			int rowsCount = IsRightToLeft ? columnCount : 0;

			foreach (var row in headerRows)
			{
				// Each header becomes a new row 0 and pushes earlier ones down, so ["Title",
				// "Range"] leaves "Range" in row 0 and "Title" in row 1; headers are skipped when
				// no row can be inserted.
				if (worksheet.Rows.CanInsert(0, 1))
				{
					worksheet.Rows[0, 1].Insert();

					worksheet.Cells[0, rowsCount].SetValueAsText(row);

					worksheet.Cells[0, rowsCount].SetFontSize(20);

					worksheet.Cells[0, rowsCount].SetIsBold(true);

					worksheet.Cells[0, rowsCount].SetUnderline(UnderlineType.Single);
				}
			}
		}

		/// <summary>
		/// Does nothing when the path does not exist; otherwise the path is passed to
		/// Process.Start.
		/// </summary>
		public static void Open(string filePath)
		{
			if (File.Exists(filePath))
			{
				Process.Start(filePath);
			}
		}

		/// <summary>
		/// Resource name pattern: "{type}-{culture}.frx", for example "Sos-en-US.frx", read from the
		/// assembly's WPF resources ("{assembly}.g", keys in lower case) that the pack URI
		/// component/Export/... names, without WPF's Application. The stream is null when no such resource exists.
		/// </summary>
		private static Stream GetFrx(ReportType type) => new ResourceManager(
				$"{Assembly.GetExecutingAssembly().GetName().Name}.g", Assembly.GetExecutingAssembly()).GetStream(
					$"Export/{type}-{CultureInfo.DefaultThreadCurrentCulture.Name}.frx".ToLowerInvariant());

		/// <summary>
		/// Styles the exported rows and converts numbers to native digits (for excel file only).
		/// </summary>
		private static void TableListGrid_ElementExportingToDocumentExcel(object sender, GridViewElementExportingToDocumentEventArgs e)
		{
			// Only events raised by a RadGridView that carry document visual parameters are
			// styled; all others pass through unchanged.
			if (sender is RadGridView)
			{
				if (e.VisualParameters is GridViewDocumentVisualExportParameters visualExportParameters)
				{
					switch (e.Element)
					{
						case ExportElement.HeaderRow:
							visualExportParameters.Style = new CellSelectionStyle()
							{
								FontSize = 16d,
								IsBold = true,
								Underline = UnderlineType.Single
							};
							break;

						case ExportElement.Row:
							visualExportParameters.Style = new CellSelectionStyle()
							{
								FontSize = 14d
							};
							break;

						case ExportElement.Cell:
							// Only ulong and string cell values are converted to native digits;
							// other value types keep their original value.
							if (e.Value is ulong ulongVal)
							{
								e.Value = ulongVal.ToString().ToNativeDigits();
							}
							else if (e.Value is string str)
							{
								e.Value = str.ToNativeDigits();
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Matches the exact culture names only, so "he-IL" or "ar-SA" are not treated as
		/// right-to-left.
		/// </summary>
		private static bool IsRightToLeft => CultureInfo.DefaultThreadCurrentCulture.Name == "he" || CultureInfo.DefaultThreadCurrentCulture.Name == "ar";
		#endregion Private Static Methods
	}
}
