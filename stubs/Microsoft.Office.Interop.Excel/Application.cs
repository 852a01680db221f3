// Stand-in for Microsoft.Office.Interop.Excel, written for this project. Excel is a host program, so
// this keeps in memory the cells 007's WfmExportHelper*.cs write and SaveAs stores them as an .xlsx
// through ClosedXML; formatting calls are taken and have no effect.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// The sheets of the workbook added last.
        /// </summary>
        public Sheets Sheets => Workbooks.Last.Sheets;

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        internal Workbook Last { get; private set; }

        /// <summary>
        /// A new workbook with one sheet, "Sheet1", active.
        /// </summary>
        public Workbook Add(object Template)
        {
            return Last = new Workbook();
        }
    }

    public enum XlVAlign
    {
        xlVAlignCenter
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange
    }
}
