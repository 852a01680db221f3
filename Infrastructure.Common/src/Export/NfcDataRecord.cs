/*
 * Stores NFC code data for a report exactly as passed, with no digit conversion; a null parent
 * title becomes the empty string.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Localization;

namespace Infrastructure.Common.Export
{
	public class NfcDataRecord : IReportRecord
	{
		public NfcDataRecord(string parentId, string code, string status, string parentTitle = null)
		{
			ParentId = parentId;
			Code = code;
			Status = status;
			ParentTitle = parentTitle ?? string.Empty;
		}

		public string ParentId { get; set; }

		public string Code { get; set; }

		public string Status { get; set; }
				
		public string ParentTitle { get; set; }
	}
}
