// Stand-in for the package ExcelDataReader.DataSet (not served): IExcelDataReader.AsDataSet(),
// reading every sheet into a DataTable named after the sheet, with columns Column0, Column1 ...
// (no header row), each column typed by its values where they all share one type, and the
// trailing empty rows of a sheet left out.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        /// <summary>全シートを DataSet に読み込む</summary>
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            var result = new DataSet();
            self.Reset();
            do
            {
                var rows = new List<object[]>();
                int emptyRows = 0, width = 0;
                while (self.Read())
                {
                    var values = new object[self.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = self.GetValue(i);
                    }
                    if (values.All(v => v == null))
                    {
                        emptyRows++;
                        continue;
                    }
                    for (; emptyRows > 0; emptyRows--) rows.Add(new object[0]);
                    rows.Add(values);
                    width = Math.Max(width, values.Length);
                }

                var table = new DataTable(self.Name);
                for (int c = 0; c < width; c++)
                {
                    var types = rows.Where(r => c < r.Length && r[c] != null).Select(r => r[c].GetType()).Distinct().ToList();
                    table.Columns.Add("Column" + c, types.Count == 1 ? types[0] : typeof(object));
                }
                table.BeginLoadData();
                foreach (var values in rows)
                {
                    var row = table.NewRow();
                    for (int c = 0; c < values.Length; c++)
                    {
                        row[c] = values[c] ?? DBNull.Value;
                    }
                    table.Rows.Add(row);
                }
                table.EndLoadData();
                result.Tables.Add(table);
            } while (self.NextResult());
            result.AcceptChanges();
            return result;
        }
    }
}
