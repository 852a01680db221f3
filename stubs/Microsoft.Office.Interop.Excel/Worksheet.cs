// Stand-in for Microsoft.Office.Interop.Excel, written for this project: a sheet that keeps the values
// and hyperlinks written into its cells.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Reached mostly through dynamic; being a DynamicObject also lets the callers invoke
    /// Range as a method, worksheet.Range("F2", "F9"), as they may with Excel's COM object.
    /// </summary>
    public class Worksheet : DynamicObject
    {
        // Enough for every row and column an export reaches; a whole column spans all of them.
        internal const int LastRow = 1048576;
        internal const int LastColumn = 16384;

        private readonly Dictionary<(int Row, int Column), object> _values = new Dictionary<(int Row, int Column), object>();
        private readonly Dictionary<(int Row, int Column), string> _hyperlinks = new Dictionary<(int Row, int Column), string>();

        internal Worksheet()
        {
            Hyperlinks = new Hyperlinks(this);
        }

        public string Name { get; set; }

        /// <summary>
        /// All cells; Cells[row, column] is one of them (1-based).
        /// </summary>
        public Range Cells => new Range(this, 1, 1, LastRow, LastColumn);

        /// <summary>
        /// All cells; Range["A1", "L1"] spans the cells between two addresses or two cells.
        /// </summary>
        public Range Range => Cells;

        /// <summary>
        /// All columns; Columns[3, Type.Missing] is the third.
        /// </summary>
        public Range Columns => new Range(this, 1, 1, LastRow, LastColumn, byColumn: true);

        public Hyperlinks Hyperlinks { get; }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            if (binder.Name == nameof(Range) && args.Length is 1 or 2)
            {
                result = Range[args[0], args.Length == 2 ? args[1] : null];
                return true;
            }
            return base.TryInvokeMember(binder, args, out result);
        }

        internal void SetValue(int row, int column, object value)
        {
            _values[(row, column)] = value;
        }

        internal void AddHyperlink(int row, int column, string address)
        {
            _hyperlinks[(row, column)] = address;
            // An empty cell shows the address, as in Excel.
            if (!_values.TryGetValue((row, column), out var value) || value == null)
            {
                _values[(row, column)] = address;
            }
        }

        internal void CopyTo(IXLWorksheet target)
        {
            foreach (var cell in _values)
            {
                // COM hands Excel a boxed enum as its number.
                target.Cell(cell.Key.Row, cell.Key.Column).Value = cell.Value is Enum
                    ? Convert.ToDouble(cell.Value, CultureInfo.InvariantCulture)
                    : XLCellValue.FromObject(cell.Value, CultureInfo.CurrentCulture);
            }
            foreach (var link in _hyperlinks)
            {
                target.Cell(link.Key.Row, link.Key.Column).SetHyperlink(new XLHyperlink(new Uri(link.Value)));
            }
        }
    }

    public class Hyperlinks
    {
        private readonly Worksheet _sheet;

        internal Hyperlinks(Worksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Links the top-left cell of Anchor to Address.
        /// </summary>
        public void Add(object Anchor, string Address)
        {
            var anchor = (Range)Anchor;
            _sheet.AddHyperlink(anchor.Row1, anchor.Column1, Address);
        }
    }
}
