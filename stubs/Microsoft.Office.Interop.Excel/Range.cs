// Stand-in for Microsoft.Office.Interop.Excel, written for this project: a block of cells of a
// Worksheet. Writing through its indexer keeps the value in every cell of the block; the formatting
// members take what they are given and change nothing in the saved file.
using System;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly bool _byColumn;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2, bool byColumn = false)
        {
            _sheet = sheet;
            Row1 = Math.Min(row1, row2);
            Column1 = Math.Min(column1, column2);
            Row2 = Math.Max(row1, row2);
            Column2 = Math.Max(column1, column2);
            _byColumn = byColumn;
        }

        internal int Row1 { get; }
        internal int Column1 { get; }
        internal int Row2 { get; }
        internal int Column2 { get; }

        /// <summary>
        /// [row, column]: one cell, counted from this block's top-left (1-based); of the columns,
        /// [n] is the n-th column. ["A1", "G1"] or [cell, cell]: the block between the two, by the
        /// sheet's addresses; a second argument left out means the first alone. Setting writes the
        /// value into every cell of that block.
        /// </summary>
        public dynamic this[object Cell1, object Cell2 = null]
        {
            get => Resolve(Cell1, Cell2);
            set
            {
                Range target = Resolve(Cell1, Cell2);
                for (var row = target.Row1; row <= target.Row2; row++)
                {
                    for (var column = target.Column1; column <= target.Column2; column++)
                    {
                        _sheet.SetValue(row, column, value);
                    }
                }
            }
        }

        public Range EntireColumn => new Range(_sheet, 1, Column1, Worksheet.LastRow, Column2);

        public Font Font { get; } = new Font();

        public Interior Interior { get; } = new Interior();

        public object VerticalAlignment { get; set; }

        public object NumberFormat { get; set; }

        public object WrapText { get; set; }

        public void AutoFit()
        {
        }

        public void Merge()
        {
        }

        private Range Resolve(object cell1, object cell2)
        {
            if (IsNumber(cell1) && (IsMissing(cell2) || IsNumber(cell2)))
            {
                var first = Convert.ToInt32(cell1);
                if (_byColumn)
                {
                    return new Range(_sheet, 1, Column1 + first - 1, Worksheet.LastRow, Column1 + first - 1);
                }
                var row = Row1 + first - 1;
                var column = Column1 + Convert.ToInt32(cell2) - 1;
                return new Range(_sheet, row, column, row, column);
            }

            var from = ToRange(cell1);
            var to = IsMissing(cell2) ? from : ToRange(cell2);
            return new Range(_sheet, Math.Min(from.Row1, to.Row1), Math.Min(from.Column1, to.Column1),
                Math.Max(from.Row2, to.Row2), Math.Max(from.Column2, to.Column2));
        }

        /// <summary>
        /// A Range as it is, or an A1 address ("G12") of the sheet.
        /// </summary>
        private Range ToRange(object cell)
        {
            if (cell is Range range)
            {
                return range;
            }
            var address = ((string)cell).Trim().ToUpperInvariant();
            var column = 0;
            var i = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
            {
                column = column * 26 + (address[i] - 'A' + 1);
            }
            var row = int.Parse(address.Substring(i));
            return new Range(_sheet, row, column, row, column);
        }

        private static bool IsMissing(object cell) => cell == null || cell is Missing;

        private static bool IsNumber(object cell) => cell is int || cell is long || cell is short || cell is double;
    }

    public class Font
    {
        public object Bold { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }
}
