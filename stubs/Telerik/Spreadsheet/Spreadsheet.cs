// Stand-in for Telerik UI for WPF (Telerik Documents spreadsheet model and XLSX format provider), written
// for this project: a workbook over ClosedXML with the cell, row and style members the export uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public enum UnderlineType
    {
        None,
        Single,
        Double,
    }

    public class CellSelectionStyle
    {
        public double? FontSize { get; set; }

        public bool? IsBold { get; set; }

        public UnderlineType? Underline { get; set; }
    }

    public class Workbook
    {
        public Workbook()
        {
            Inner = new XLWorkbook();
            Worksheets = new WorksheetCollection(this);
        }

        internal XLWorkbook Inner { get; }

        public WorksheetCollection Worksheets { get; }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook workbook;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal WorksheetCollection(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count => sheets.Count;

        public Worksheet this[int index] => sheets[index];

        public Worksheet this[string name] => sheets.FirstOrDefault(s => s.Name == name);

        public Worksheet Add()
        {
            var sheet = new Worksheet(workbook.Inner.Worksheets.Add("Sheet" + (sheets.Count + 1)));
            sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator<Worksheet> GetEnumerator() => sheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet inner)
        {
            Inner = inner;
            Cells = new Cells(this);
            Rows = new Rows(this);
            Columns = new Columns(this);
        }

        internal IXLWorksheet Inner { get; }

        public string Name
        {
            get => Inner.Name;
            set => Inner.Name = value;
        }

        public Cells Cells { get; }

        public Rows Rows { get; }

        public Columns Columns { get; }

        /// <summary>Zero-based bounds of the cells in use (empty when the sheet is empty).</summary>
        public CellRange UsedCellRange
        {
            get
            {
                var used = Inner.RangeUsed();
                return used == null
                    ? new CellRange(0, 0, 0, 0)
                    : new CellRange(used.FirstRow().RowNumber() - 1, used.FirstColumn().ColumnNumber() - 1, used.LastRow().RowNumber() - 1, used.LastColumn().ColumnNumber() - 1);
            }
        }
    }

    public class CellRange
    {
        public CellRange(int fromRow, int fromColumn, int toRow, int toColumn)
        {
            FromIndex = new CellIndex(fromRow, fromColumn);
            ToIndex = new CellIndex(toRow, toColumn);
        }

        public CellIndex FromIndex { get; }

        public CellIndex ToIndex { get; }
    }

    public class CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }

        public int ColumnIndex { get; }
    }

    /// <summary>Cells by zero-based row and column; [r1, c1, r2, c2] selects a block.</summary>
    public class Cells
    {
        private readonly Worksheet worksheet;

        internal Cells(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public CellSelection this[int rowIndex, int columnIndex] => this[rowIndex, columnIndex, rowIndex, columnIndex];

        public CellSelection this[int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex] =>
            new CellSelection(worksheet.Inner.Range(fromRowIndex + 1, fromColumnIndex + 1, toRowIndex + 1, toColumnIndex + 1));

        public CellSelection this[CellIndex index] => this[index.RowIndex, index.ColumnIndex];
    }

    public class CellSelection
    {
        private readonly IXLRange range;

        internal CellSelection(IXLRange range)
        {
            this.range = range;
        }

        public void SetValueAsText(string text) => range.Value = text ?? string.Empty;

        public void SetValue(object value)
        {
            switch (value)
            {
                case null:
                    range.Value = Blank.Value;
                    break;
                case string s:
                    range.Value = s;
                    break;
                case bool b:
                    range.Value = b;
                    break;
                case DateTime d:
                    range.Value = d;
                    break;
                case TimeSpan t:
                    range.Value = t;
                    break;
                case byte _:
                case sbyte _:
                case short _:
                case ushort _:
                case int _:
                case uint _:
                case long _:
                case float _:
                case double _:
                case decimal _:
                    range.Value = Convert.ToDouble(value);
                    break;
                default:
                    range.Value = value.ToString();
                    break;
            }
        }

        /// <summary>
        /// This stub returns the first cell's value as a plain string, while Telerik's GetValue
        /// returns a RangePropertyValue that wraps an ICellValue.
        /// </summary>
        public object GetValue() => range.FirstCell().Value.ToString();

        public void SetFontSize(double size) => range.Style.Font.FontSize = size;

        public void SetIsBold(bool isBold) => range.Style.Font.Bold = isBold;

        public void SetUnderline(UnderlineType underline) => range.Style.Font.Underline = underline switch
        {
            UnderlineType.Single => XLFontUnderlineValues.Single,
            UnderlineType.Double => XLFontUnderlineValues.Double,
            _ => XLFontUnderlineValues.None,
        };

        public void SetStyle(CellSelectionStyle style)
        {
            if (style.FontSize.HasValue)
            {
                SetFontSize(style.FontSize.Value);
            }

            if (style.IsBold.HasValue)
            {
                SetIsBold(style.IsBold.Value);
            }

            if (style.Underline.HasValue)
            {
                SetUnderline(style.Underline.Value);
            }
        }

        public void Clear() => range.Clear();
    }

    /// <summary>Rows by zero-based index; [from, to] selects the rows from..to inclusive.</summary>
    public class Rows
    {
        private readonly Worksheet worksheet;

        internal Rows(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public RowSelection this[int index] => this[index, index];

        public RowSelection this[int fromIndex, int toIndex] => new RowSelection(worksheet, fromIndex, toIndex);

        /// <summary>Rows can be inserted when the rows pushed off the end of the sheet are empty.</summary>
        public bool CanInsert(int index, int itemCount)
        {
            var lastUsed = worksheet.Inner.LastRowUsed()?.RowNumber() ?? 0;
            return index >= 0 && itemCount > 0 && lastUsed + itemCount <= XLHelper.MaxRowNumber;
        }
    }

    public class RowSelection
    {
        private readonly Worksheet worksheet;
        private readonly int fromIndex;
        private readonly int toIndex;

        internal RowSelection(Worksheet worksheet, int fromIndex, int toIndex)
        {
            this.worksheet = worksheet;
            this.fromIndex = fromIndex;
            this.toIndex = toIndex;
        }

        /// <summary>Inserts as many empty rows as are selected, above the first selected row.</summary>
        public void Insert() => worksheet.Inner.Row(fromIndex + 1).InsertRowsAbove(toIndex - fromIndex + 1);

        public void Remove() => worksheet.Inner.Rows(fromIndex + 1, toIndex + 1).Delete();
    }

    /// <summary>Columns by zero-based index; [from, to] selects the columns from..to inclusive.</summary>
    public class Columns
    {
        private readonly Worksheet worksheet;

        internal Columns(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public ColumnSelection this[int index] => this[index, index];

        public ColumnSelection this[int fromIndex, int toIndex] => new ColumnSelection(worksheet, fromIndex, toIndex);
    }

    public class ColumnSelection
    {
        private readonly Worksheet worksheet;
        private readonly int fromIndex;
        private readonly int toIndex;

        internal ColumnSelection(Worksheet worksheet, int fromIndex, int toIndex)
        {
            this.worksheet = worksheet;
            this.fromIndex = fromIndex;
            this.toIndex = toIndex;
        }

        public void Insert() => worksheet.Inner.Column(fromIndex + 1).InsertColumnsBefore(toIndex - fromIndex + 1);

        public void Remove() => worksheet.Inner.Columns(fromIndex + 1, toIndex + 1).Delete();
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    using Telerik.Windows.Documents.Spreadsheet.Model;

    public class XlsxFormatProvider
    {
        public void Export(Workbook workbook, Stream output) => workbook.Inner.SaveAs(output);
    }
}
