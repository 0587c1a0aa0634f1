using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ExcelDataReader;
using LegacyCaseSheetExporter.Model.VersionSpecific.V34;

namespace LegacyCaseSheetExporter.Model
{
    public static class ExcelLib
    {
        /// <summary>
        /// Class to load an excel file, removing column x1
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>An Excel data set with column x1 removed</returns>
        internal static DataSet LoadExcelFile(string filename)
        {
            // The file is opened read-only. ExcelReaderFactory detects the .xls or .xlsx format
            // from the stream.
            using (var stream = System.IO.File.Open(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (var excelReader = ExcelReaderFactory.CreateReader(stream))
            {
                // 2. DataSet - The result of each spreadsheet will be created in the result.Tables

                var conf = new ExcelDataSetConfiguration
                {
                    UseColumnDataType = false,
                    ConfigureDataTable = tableReader => new ExcelDataTableConfiguration
                    {
                        EmptyColumnNamePrefix = "x",
                        UseHeaderRow = false
                    }
                };

                // No header row is used, so the first sheet row is row 0 of each table, and all
                // row indices used later count from there.
                var result = excelReader.AsDataSet(conf);

                // Tables without a column named "x1" are left unchanged.
                foreach (DataTable sht in result.Tables)
                {
                    // remove the first column
                    if (sht.Columns.Contains("x1")) sht.Columns.Remove("x1");
                }
                return result;
            }
        }

        /// <summary>
        /// Determines the STF101 version number of the passed Excel data set file
        /// </summary>
        /// <param name="excelData">The excel file to determine the version for</param>
        /// <returns>The STF101 version number of the excel file passed in</returns>
        public static Stf101Version? GetStF101Version(DataSet excelData)
        {

            // exit if there are no tables
            if (excelData.Tables.Count <= 0) return null;

            // check version number for V3.3
            var vStr = Model.VersionSpecific.V33.LibV33.GetStF101VersionStringV33(excelData);
            // V3.3 is tested first. Both checks read row index 7 of the first table and throw if
            // it has fewer than 8 rows.
            if (vStr == "3.3") return Stf101Version.V33;

            // check version number for V3.4
            vStr = LibV34.GetStF101VersionStringV34(excelData);
            if (vStr == "3.4") return Stf101Version.V34;


            // version undetermined
            return null;

        }

        /// <summary>
        /// This function returns a pretty string with the passed version number
        /// </summary>
        /// <param name="version">The Stf101 version to be pretty</param>
        /// <returns>the pretty string</returns>
        public static string GetStF101PrettyVersionString(Stf101Version? version)
        {
            switch (version)
            {
                case Stf101Version.V33:
                    return "3.3";

                case Stf101Version.V34:
                    return "3.4";

                default:
                    return "UNKNOWN";
            }
        }

        
        /// <summary>
        /// This function will find all the populated columns in the passed DataTable
        /// Requirement F15.a
        /// </summary>
        /// <param name="casesSheet"></param>
        /// <returns></returns>
        public static List<int> FindAllPopulatedColumns(DataTable casesSheet)
        {
            // return the column indexes that are not empty
            var populatedColumns = new List<int>();
            // Index of the last column. Scanning starts at index 2, so the first two columns are
            // never treated as cases.
            var colsInDataTable = casesSheet.Columns.Count - 1;
            for (var col = 2; col <= colsInDataTable; col++)
            {
                if (!ColumnIsEmpty(casesSheet, col))
                {
                    populatedColumns.Add(col);
                }
            }
             
            return populatedColumns;
        }
        /// <summary>
        /// Determines if a column is empty, row 15 contains a case_name as mandated
        /// </summary>
        /// <param name="casesSheet"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static bool ColumnIsEmpty(DataTable casesSheet, int col)
        {

            // Row index 15 holds the case name. A table with fewer than 16 rows throws here.
            var cell = casesSheet.Rows[15][col];

            if (cell == null || cell is DBNull) return true;
            if (cell is double) return cell == null;
            else if (cell is string)
            {
                return string.IsNullOrWhiteSpace((string)cell);
            }

            return false;
        }
    
        public static DataTable GetMainSheet(DataSet excelData) {

            foreach (DataTable sht in excelData.Tables) {

                // LoadExcelFile has removed "x1", so this returns the first table whose second
                // column is "x2", or null when no table matches.
                if (sht.Columns.Count > 1 && sht.Columns[1].ColumnName.Equals("x2")) return sht;
            
            }
            return null;

        }
        public static string GetExcelColumnLetter(int columnNumber) {

            // Index 2 maps to 'A' and 3 maps to 'B' (2 + 65 - 2 = 65, the ASCII code of 'A').
            var asciiChar = columnNumber + 65 - 2;
            // Past 'Z' the letters carry on as AA, AB, ...
            if (asciiChar > 'Z')
                return GetExcelColumnLetter((asciiChar - 'A') / 26 + 1) + GetExcelColumnLetter((asciiChar - 'A') % 26 + 2);

            return Convert.ToChar(asciiChar).ToString();

        }
    }
}
