// Stand-in for Microsoft.Office.Interop.Excel, written for this project: a workbook whose SaveAs writes
// the cell values and hyperlinks of its sheets to an .xlsx through ClosedXML.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null);

        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        internal Workbook()
        {
            Sheets = new Sheets(this);
            Sheets.Add();
        }

        /// <summary>
        /// The sheet added last (at first "Sheet1").
        /// </summary>
        public dynamic ActiveSheet { get; internal set; }

        internal Sheets Sheets { get; }

        /// <summary>
        /// Writes every sheet, in order and under its name, to the file Filename; the other
        /// arguments are Excel's save options and change nothing here.
        /// </summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            using var workbook = new XLWorkbook();
            for (var i = 1; i <= Sheets.Count; i++)
            {
                ((Worksheet)Sheets[i]).CopyTo(workbook.Worksheets.Add(((Worksheet)Sheets[i]).Name));
            }
            workbook.SaveAs((string)Filename);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }
    }

    public class Sheets
    {
        private readonly Workbook _workbook;
        private readonly System.Collections.Generic.List<Worksheet> _sheets = new System.Collections.Generic.List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        public int Count => _sheets.Count;

        /// <summary>
        /// The sheet at a 1-based position.
        /// </summary>
        public object this[object Index] => _sheets[System.Convert.ToInt32(Index) - 1];

        /// <summary>
        /// Adds a sheet named "Sheet{n}" after the sheet After (first when none is given) and makes
        /// it the active one.
        /// </summary>
        public object Add(object After = null)
        {
            var number = _sheets.Count + 1;
            while (_sheets.Exists(s => s.Name == "Sheet" + number))
            {
                number++;
            }
            var sheet = new Worksheet { Name = "Sheet" + number };
            _sheets.Insert(After is Worksheet after ? _sheets.IndexOf(after) + 1 : 0, sheet);
            _workbook.ActiveSheet = sheet;
            return sheet;
        }
    }
}
