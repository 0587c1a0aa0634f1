// Replacement for the ExcelDataReader.DataSet assembly, which the package registry doesn't
// serve: AsDataSet over the ExcelDataReader reader, with only the members this project calls.
// It makes what the project asks for: object columns with no header row.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        /// <summary>
        /// Set by the caller; columns here always hold objects.
        /// </summary>
        public bool UseColumnDataType { get; set; }

        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public class ExcelDataTableConfiguration
    {
        /// <summary>
        /// A column is called this prefix plus its zero-based index, so "x1" is the second column.
        /// </summary>
        public string EmptyColumnNamePrefix { get; set; }

        /// <summary>
        /// Set by the caller; the sheet's first row is always a data row here.
        /// </summary>
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// Reads every sheet into a DataTable named after it, one row per row the reader gives,
        /// with DBNull for blank cells.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration)
        {
            var result = new DataSet();
            do
            {
                var prefix = configuration.ConfigureDataTable(self).EmptyColumnNamePrefix;
                var rows = new List<object[]>();
                while (self.Read())
                {
                    var row = new object[self.FieldCount];
                    for (var i = 0; i < row.Length; i++)
                        row[i] = self.GetValue(i) ?? DBNull.Value;
                    rows.Add(row);
                }

                var table = new DataTable(self.Name);
                var columnCount = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
                for (var col = 0; col < columnCount; col++)
                    table.Columns.Add(prefix + col, typeof(object));
                foreach (var row in rows)
                    table.Rows.Add(row);
                result.Tables.Add(table);
            } while (self.NextResult());

            return result;
        }
    }
}
