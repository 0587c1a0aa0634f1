// Replacement for the ExcelDataReader.DataSet assembly, which the package registry doesn't
// serve: AsDataSet over the ExcelDataReader reader, with only the members this project calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        /// <summary>
        /// When true a column takes the type of its first non-blank value, else it holds objects.
        /// </summary>
        public bool UseColumnDataType { get; set; } = true;

        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public class ExcelDataTableConfiguration
    {
        /// <summary>
        /// A column without a header name is called this prefix plus its zero-based index.
        /// </summary>
        public string EmptyColumnNamePrefix { get; set; } = "Column";

        /// <summary>
        /// When true the sheet's first row names the columns and is not a data row.
        /// </summary>
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// Reads every sheet into a DataTable named after it, one row per row the reader gives.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            configuration = configuration ?? new ExcelDataSetConfiguration();
            var result = new DataSet();
            do
            {
                var tableConfiguration = configuration.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                var rows = new List<object[]>();
                while (self.Read())
                {
                    var row = new object[self.FieldCount];
                    for (var i = 0; i < row.Length; i++)
                        row[i] = self.GetValue(i) ?? DBNull.Value;
                    rows.Add(row);
                }

                var header = tableConfiguration.UseHeaderRow && rows.Count > 0 ? rows[0] : null;
                var data = header == null ? rows : rows.Skip(1).ToList();
                var table = new DataTable(self.Name);
                var columnCount = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
                for (var col = 0; col < columnCount; col++)
                {
                    var name = header != null && col < header.Length && !(header[col] is DBNull)
                        ? Convert.ToString(header[col])
                        : tableConfiguration.EmptyColumnNamePrefix + col;
                    var first = data.Select(r => col < r.Length ? r[col] : DBNull.Value).FirstOrDefault(v => !(v is DBNull));
                    table.Columns.Add(name, configuration.UseColumnDataType && first != null ? first.GetType() : typeof(object));
                }

                foreach (var row in data)
                    table.Rows.Add(row);
                result.Tables.Add(table);
            } while (self.NextResult());

            return result;
        }
    }
}
