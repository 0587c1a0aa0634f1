using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using LegacyCaseSheetExporter.Model.VersionSpecific;
using log4net.Appender;
using log4net.Core;
using Newtonsoft.Json;
using STF101;

namespace LegacyCaseSheetExporter.Model
{
    public static class SupportFunctions
    {
        /// <summary>
        /// Tab depth shows nesting in the log: workbook, then sheet, then case, then validation
        /// issue.
        /// </summary>
        public const string WorkbookLogIndent = "\t";
        public const string SheetLogIndent = "\t\t";
        public const string CaseLogIndent = "\t\t\t";
        public const string ValidationResultLogIndent = "\t\t\t\t";

        /// <summary>
        /// A simple class to print JSON to a file
        /// </summary>
        /// <param name="input">The input case data</param>
        /// <param name="fullFilePath">The full path to the file to write</param>
        public static void SerializeAndPrintCase(InputData input, string fullFilePath) {

            var json = JsonConvert.SerializeObject(input, Formatting.Indented);

            // WriteAllText replaces any existing file at this path.
            File.WriteAllText(fullFilePath, json);
        }

        public static string GetJsonOutputFolder(string baseFolderPath) {

            // The result keeps a trailing backslash, e.g. C:\data gives C:\data\ExportedCases\.
            return baseFolderPath + @"\ExportedCases\";
        }

        private static void DeleteOldFile(string fPath)
        {
            if (File.Exists(fPath)) File.Delete(fPath);
        }


        /// <summary>
        /// Simple function to write a text log to the passed path
        /// </summary>
        public static void PrintLoggedEvents(MemoryAppender memoryAppender, string pathToReportFolder) {

            var lines = memoryAppender.GetEvents()
                .Select(myEvent => myEvent.Level + ": " + myEvent.RenderedMessage)
                .ToList();

            var logFilePath = pathToReportFolder + @"\LogFile.log";

            // Needed because PrintList appends. Without it, the previous run's lines would stay at
            // the top of the file.
            DeleteOldFile(logFilePath);

            PrintList(theList: lines, path: logFilePath, transpose: false, eol: true);

            // Cleared so that the next log file holds only events logged after this point.
            memoryAppender.Clear();
        }

        private static void PrintList(List<string> theList, string path, bool transpose, bool eol)
        {

            foreach (var line in theList) {
                File.AppendAllText(path, line);

                if (eol)
                {

                    File.AppendAllText(path, Environment.NewLine);

                }

            }
        }

        public static double? ReadDouble(object cell) {
      
            // Doubles pass through unchanged. Strings are parsed with the current culture and
            // throw FormatException when they are not numeric. Blank strings and any other type,
            // such as DBNull, bool or DateTime, give null.
            if (cell is double) return (double)cell;
            else if (cell is string)
            {
                var text = (string)cell;
                     return string.IsNullOrWhiteSpace(text) ? new Nullable<double>() : Convert.ToDouble(text);
            }
            return null;

        }

        public static string ReadString(object cell) {

            // Non-string cells, including numeric ones, give null.
            if (cell is string) { return (string)cell; } else { return null; }

        }

        /// <summary>
        /// This function creates a valid input reader depending on th version of STF101 that was read from the file
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static ICaseReader GetCaseReader(Stf101Version? version)
        {
            switch (version)
            {
                // Only V3.4 has a reader. V3.3 and null give null, which Main treats as
                // unsupported.
                case Stf101Version.V34:
                    return new VersionSpecific.V34.ReaderV34();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Determine if the file is locked by another process
        /// </summary>
        /// <param name="fullPathToFile">The full path to the file to check</param>
        /// <returns></returns>
        public static bool IsFileInUse(string fullPathToFile)
        {
            try
            {
                // Opening with FileShare.None fails while another process holds the file. Any
                // IOException, including one for a missing file, counts as in use; other
                // exceptions such as UnauthorizedAccessException propagate.
                using (new FileStream(fullPathToFile, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }

            return false;
        }
    }
}
