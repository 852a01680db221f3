/*
 * Stores QR code data for a report as passed, plus a ShortCode produced from Code by ShortString
 * with a limit of 18; a null parent title becomes empty.
 */
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Enums;
using Infrastructure.Localization;

namespace Infrastructure.Common.Export
{
	public class QrDataRecord : IReportRecord
	{
		public QrDataRecord(string parentId, string code, string status, string parentTitle = null)
		{
			ParentId = parentId;
			Code = code;
			ShortCode = Code.ShortString(18);
			Status = status;
			ParentTitle = parentTitle ?? string.Empty;
		}

		public string ParentId { get; set; }

		public string Code { get; set; }

		public string ShortCode { get; set; }

		public string Status { get; set; }

		public string ParentTitle { get; set; }
	}
}
