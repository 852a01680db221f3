namespace Infrastructure.Common.Export
{
	/// <summary>
	/// One row of a report: ExportHelper writes the records of a report through NamedData.
	/// </summary>
	public interface IReportRecord
	{
	}
}
