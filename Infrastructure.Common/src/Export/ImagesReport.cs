/*
 * Holds an id and raw image bytes for a report, plus an optional type string; the two-argument
 * constructor leaves Type as the empty string.
 */
#region Using Directives


#endregion

namespace Infrastructure.Common.Export
{
	public class ImagesReport :
		IReportRecord
	{
		#region Construction

		public ImagesReport(string id, byte[] bytes)
		{
			Id = id;
			Bytes = bytes;
		}

		public ImagesReport(string id, byte[] bytes, string type)
		{
			Id = id;
			Bytes = bytes;
			Type = type;
		}

		#endregion

		#region Implementation of IReportRecord

		#region Public properties

		public string Id { get; set; }

		public string Type { get; set; } = string.Empty;

		public byte[] Bytes { get; set; }

		#endregion

		#endregion
	}
}
