/*
 * Pairs a sequence of report records with a name, passed together to ReportToPdf.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Export
{
	public class NamedData
	{
		public NamedData(IEnumerable<IReportRecord> records, string name)
		{
			Records = records;
			Name = name;
		}

		public string Name { get; set; }

		public IEnumerable<IReportRecord> Records { get; set; }
	}
}
