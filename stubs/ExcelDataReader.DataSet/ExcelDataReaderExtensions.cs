// Stand-in for ExcelDataReader.DataSet, written for this project: AsDataSet() over the served
// ExcelDataReader, used by 007 WfmImportHelper.
using System;
using System.Collections.Generic;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// Reads every sheet, from the first, into a table named after the sheet. Every row is
        /// data (the first row too); columns are "Column0", "Column1", … of type object, and an
        /// empty cell is DBNull.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader reader)
        {
            var dataSet = new DataSet();
            reader.Reset();
            do
            {
                var table = new DataTable(reader.Name);
                var rows = new List<object[]>();
                var width = 0;
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    for (var i = 0; i < values.Length; i++)
                    {
                        values[i] = reader.GetValue(i) ?? DBNull.Value;
                    }
                    width = Math.Max(width, values.Length);
                    rows.Add(values);
                }

                for (var i = 0; i < width; i++)
                {
                    table.Columns.Add("Column" + i, typeof(object));
                }
                foreach (var values in rows)
                {
                    table.Rows.Add(values);
                }
                dataSet.Tables.Add(table);
            }
            while (reader.NextResult());

            return dataSet;
        }
    }
}
