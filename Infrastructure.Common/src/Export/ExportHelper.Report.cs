namespace Infrastructure.Common.Export
{
	using System.Collections.Generic;
	using System.IO;
	using FastReport;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Documents.Spreadsheet.Model;

	public static partial class ExportHelper
	{
		/// <summary>
		/// The report of the given type, from its template for the current culture (see GetFrx), with the
		/// data sets registered under their names and the header values as report parameters, prepared for export.
		/// Throws FileNotFoundException when that template is missing.
		/// </summary>
		private static Report GetReport(string timeZone, string reportStart, string reportEnd, ReportType type, string organizationName, params NamedData[] data)
		{
			using (var frx = GetFrx(type))
			{
				if (frx == null)
				{
					throw new FileNotFoundException($"No report template for {type}");
				}

				var report = new Report();
				report.Load(frx);
				foreach (var namedData in data)
				{
					report.RegisterData(namedData.Records, namedData.Name);
				}

				report.SetParameterValue(nameof(timeZone), timeZone);
				report.SetParameterValue(nameof(reportStart), reportStart);
				report.SetParameterValue(nameof(reportEnd), reportEnd);
				report.SetParameterValue(nameof(organizationName), organizationName);
				report.Prepare();
				return report;
			}
		}

		/// <summary>
		/// The QR codes of the given records as a PDF report titled with <paramref name="name"/>.
		/// </summary>
		public static void QrDataToPdf(ReportType type, string pdfPath, string name, List<QrDataRecord> records)
		{
			ReportToPdf(type, string.Empty, string.Empty, pdfPath, name, new NamedData(records, nameof(ReportType.QrData)));
		}

		/// <summary>
		/// Mirrors the exported grid's columns in the worksheet, so the first grid column ends up rightmost.
		/// </summary>
		private static void ReverseColumnsOrder(RadGridView gridView, Worksheet worksheet)
		{
			var range = worksheet.UsedCellRange;
			var first = range.FromIndex.ColumnIndex;
			var last = range.ToIndex.ColumnIndex;

			for (var row = range.FromIndex.RowIndex; row <= range.ToIndex.RowIndex; row++)
			{
				for (int left = first, right = last; left < right; left++, right--)
				{
					var leftValue = worksheet.Cells[row, left].GetValue();
					worksheet.Cells[row, left].SetValue(worksheet.Cells[row, right].GetValue());
					worksheet.Cells[row, right].SetValue(leftValue);
				}
			}
		}
	}
}
