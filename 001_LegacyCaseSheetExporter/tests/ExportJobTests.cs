/*
 * Runs a whole export over three workbooks in a temporary folder, then checks the counters, the
 * JSON written for each valid case and the log file. ClosedXML builds a V3.4 workbook with "3.4"
 * at C8 of its first sheet and a "Cases" sheet holding three case columns. The third case fails
 * validation and is only logged. Two more workbooks, one with "3.3" at A8 and one with no version
 * text, are both expected to be counted as ignored. log4net is configured the way the main view
 * model sets it up, and a second run checks that the log is rewritten rather than appended to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using LegacyCaseSheetExporter.Model;
using LegacyCaseSheetExporter.ViewModel;
using log4net.Appender;
using log4net.Config;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LegacyCaseSheetExporter.Tests
{
    public class ExportJobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and never
        /// sees another test's JSON files or LogFile.log.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "stf101-export-" + Guid.NewGuid().ToString("N"));

        public ExportJobTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the JSON files and the log that the export wrote
            // beside the workbooks.
            Directory.Delete(_folder, recursive: true);
        }

        [Fact]
        public void ExportAllFiles_WritesValidV34CasesAndALogEndingWithItsOwnSummary()
        {
            // As ViewModelMain's constructor configures log4net.
            var textBox = new StringBuilder();
            // The text box callback collects lines into a StringBuilder, and 1000 is its row
            // limit, far above what one run logs. The assertion on the invalid case reads from
            // this StringBuilder.
            BasicConfigurator.Configure(new TextBoxAppender(line => textBox.AppendLine(line), 1000), new MemoryAppender());

            var v34 = Path.Combine(_folder, "v34.xlsx");
            using (var workbook = new XLWorkbook())
            {
                // Once the loader drops column x1 (column B), C8 ends up at Rows[7][1], the cell
                // in which GetStF101Version expects "3.4".
                workbook.AddWorksheet("Main").Cell("C8").Value = "3.4";
                var cases = workbook.AddWorksheet("Cases");
                // Columns 4 to 6 are D to F. After B is removed they become indexes 2 to 4, which
                // lie within the columns from the third onward that FindAllPopulatedColumns scans.
                WriteCase(cases, 4, "Case 1", 500, 20);
                WriteCase(cases, 5, "Case 2", 600, 25);
                // A thickness of 300 is not below 500 / 2 = 250, so the validator rejects this
                // case.
                WriteCase(cases, 6, "Too thick", 500, 300);
                workbook.SaveAs(v34);
            }
            var v33 = WriteWorkbook("v33.xlsx", "A8", "3.3");
            var unknown = WriteWorkbook("unknown.xlsx", "C10", "no version");
            var files = new List<string> { v34, v33, unknown };

            // The constructor gets a copy of the list, so the exporter cannot change the test's
            // own list.
            var main = new Main(new List<string>(files), _folder);
            main.ExportAllFiles();

            Assert.Equal(1, main.FilesProcessed);
            Assert.Equal(2, main.FilesIgnored);
            Assert.Equal(2, main.ValidCases);
            Assert.Equal(1, main.InvalidCases);
            // Each valid case gets a file named after the workbook file plus "_Column A" or
            // "_Column B". The rejected case gets no file.
            Assert.Equal(new[] { "v34.xlsx_Column A.json", "v34.xlsx_Column B.json" },
                Directory.GetFiles(_folder, "*.json").Select(Path.GetFileName).OrderBy(n => n));

            var first = JObject.Parse(File.ReadAllText(v34 + "_Column A.json"));
            Assert.Equal("Case 1", (string)first["CaseName"]);
            Assert.Equal("Line A", (string)first["PrimaryName"]);
            Assert.Equal(500.0, (double)first["NominalDiameter"]);
            Assert.Equal(20.0, (double)first["WallThickness"]);
            // This is table row 23, which holds "Yes", and row 24 holds the 2 read just below. Row
            // 28 holds the -20 cutoff.
            Assert.True((bool)first["CathodicProtectionCoatedMaterial"]);
            Assert.Equal(2.0, (double)first["CsaFractureToughnessTier"]);
            Assert.Equal(-20.0, (double)first["CsaFractureToughnessTierCutoff"]);
            // Enums come back from the JSON as integers, so they are compared by member number.
            Assert.Equal((int)STF101.PipelineCondition.UNDER_GROUND, (int)first["PipelineType"]);
            Assert.Equal((int)STF101.SafetyClass.II, (int)first["SafetyClass"]);
            // Table row 110 is the last one the filling loop sets, to 110 + 1 = 111.
            Assert.Equal(111.0, (double)first["JetFreeSpan"]);
            Assert.Equal("Case 2", (string)JObject.Parse(File.ReadAllText(v34 + "_Column B.json"))["CaseName"]);
            Assert.Contains("Case 'Too thick' - not valid!", textBox.ToString());

            AssertLogHoldsOneRun(expectedFilesProcessed: 1);

            // A second run's log starts afresh and holds only its own lines.
            var second = new Main(new List<string> { v33 }, _folder);
            second.ExportAllFiles();
            AssertLogHoldsOneRun(expectedFilesProcessed: 0);
        }

        private void AssertLogHoldsOneRun(int expectedFilesProcessed)
        {
            var log = File.ReadAllLines(Path.Combine(_folder, "LogFile.log"));
            Assert.Single(log, line => line.Contains("Migration Summary"));
            Assert.Contains("INFO:   Files Processed: " + expectedFilesProcessed, log);
            // The summary is the last thing written, and its final line is the skipped-case count.
            Assert.Equal("INFO:   Total skipped cases: 0", log.Last());
        }

        private string WriteWorkbook(string name, string cell, string text)
        {
            var path = Path.Combine(_folder, name);
            using (var workbook = new XLWorkbook())
            {
                workbook.AddWorksheet("Main").Cell(cell).Value = text;
                workbook.SaveAs(path);
            }
            return path;
        }

        /// <summary>
        /// Fills one case column; rowIndex is the zero-based table row the reader uses.
        /// </summary>
        private static void WriteCase(IXLWorksheet sheet, int column, string caseName, double diameter, double wallThickness)
        {
            // ClosedXML rows start at 1 while the reader's rows start at 0, so table row 3 is
            // sheet row 4.
            void Set(int rowIndex, XLCellValue value) => sheet.Cell(rowIndex + 1, column).Value = value;

            // Enumerable.Range(19, 92) covers rows 19 through 110. Each row gets a distinct
            // non-zero number, so a field read from a known row can be checked by its value.
            foreach (var rowIndex in Enumerable.Range(19, 92))
                Set(rowIndex, rowIndex + 1);
            // These rows take a boolean instead, overwriting the number the loop put there. The
            // calls after this one overwrite rows 23 to 28 in the same way.
            foreach (var rowIndex in new[] { 80, 94, 95, 96, 97 })
                Set(rowIndex, true);
            Set(3, diameter);
            Set(4, wallThickness);
            Set(6, "Nominal");
            Set(7, "Nominal");
            Set(9, 450);
            Set(10, "X65");
            Set(11, -10);
            Set(12, 60);
            Set(13, "No");
            Set(14, 0.1);
            Set(15, caseName);
            Set(16, "Line A");
            Set(17, "A. Designer");
            Set(18, "comments");
            Set(23, "Yes");
            Set(24, 2);
            Set(25, "Underground");
            Set(27, "II");
            Set(28, -20);
        }
    }
}
