/*
 * Unit tests for the parts the export is built from, each run on DataTables built in memory:
 * version detection, choosing the cases and main sheets, finding case columns, the V3.4 text
 * parsers, the validator and the row limit of the text box appender.
 */
using System;
using System.Data;
using System.Linq;
using LegacyCaseSheetExporter.Model;
using LegacyCaseSheetExporter.Model.VersionSpecific.V34;
using LegacyCaseSheetExporter.ViewModel;
using log4net.Core;
using STF101;
using STF101.Models;
using Xunit;

namespace LegacyCaseSheetExporter.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Columns are named "x" plus their index, the same names the loader gives, so a test can
        /// remove "x1" as the loader does. Every cell starts as DBNull.
        /// </summary>
        private static DataTable Table(string name, int rows, int columns)
        {
            var table = new DataTable(name);
            for (var col = 0; col < columns; col++)
                table.Columns.Add("x" + col, typeof(object));
            for (var row = 0; row < rows; row++)
                table.Rows.Add(Enumerable.Repeat((object)DBNull.Value, columns).ToArray());
            return table;
        }

        /// <summary>
        /// The version is read from row 7 of the first table: "3.3" is expected in column 0 and
        /// "3.4" in column 1. "3.4" placed in column 0 gives null.
        /// </summary>
        [Theory]
        [InlineData(0, "3.3", Stf101Version.V33)]
        [InlineData(1, "3.4", Stf101Version.V34)]
        [InlineData(0, "3.4", null)]
        public void GetStF101Version_ReadsTheVersionCellOfTheFirstSheet(int column, string text, Stf101Version? expected)
        {
            var data = new DataSet();
            var first = Table("Main", 8, 2);
            first.Rows[7][column] = text;
            data.Tables.Add(first);

            Assert.Equal(expected, ExcelLib.GetStF101Version(data));
        }

        [Fact]
        public void GetCasesSheets_TakesSheetsNamedCasesOrMarkedAsCaseSheets()
        {
            // Sheet3 counts as a cases sheet only because of its markers, "STF101" at [7][7] and
            // "Cases" at [28][1]. Sheet4 has the same size without the markers and is left out.
            var marked = Table("Sheet3", 29, 8);
            marked.Rows[7][7] = "STF101";
            marked.Rows[28][1] = "Cases";
            var data = new DataSet();
            foreach (var table in new[] { Table("Main", 8, 2), Table("Cases", 1, 1), Table("More cases", 1, 1), marked, Table("Sheet4", 29, 8) })
                data.Tables.Add(table);

            var sheets = new ReaderV34().GetCasesSheets(data);

            Assert.Equal(new[] { "Cases", "More cases", "Sheet3" }, sheets.Select(s => s.TableName));
        }

        [Fact]
        public void GetMainSheet_TakesTheFirstSheetWithTwoColumnsLeftOnceX1IsRemoved()
        {
            var data = new DataSet();
            // After x1 is removed, Notes keeps one column, Main three and Cases five. The expected
            // result is Main, the first of them keeping more than one column.
            foreach (var table in new[] { Table("Notes", 1, 2), Table("Main", 8, 4), Table("Cases", 16, 6) })
            {
                // As LoadExcelFile leaves each table.
                table.Columns.Remove("x1");
                data.Tables.Add(table);
            }

            Assert.Equal("Main", ExcelLib.GetMainSheet(data)?.TableName);
        }

        [Fact]
        public void FindAllPopulatedColumns_TakesColumnsFromTheThirdWithACaseNameOrNumberInRow15()
        {
            // Columns 0 and 1 hold labels and are never taken. Of the rest, the whitespace in
            // column 3 and the DBNull in column 4 are passed over, while the name in column 2 and
            // the number 7.0 in column 5 count.
            var sheet = Table("Cases", 16, 6);
            sheet.Rows[15][0] = "label";
            sheet.Rows[15][1] = "unit";
            sheet.Rows[15][2] = "Case 1";
            sheet.Rows[15][3] = "  ";
            sheet.Rows[15][5] = 7.0;

            Assert.Equal(new[] { 2, 5 }, ExcelLib.FindAllPopulatedColumns(sheet));
        }

        [Fact]
        public void LibV34Parsers_MatchExactTextAndGiveNullOrTheFallbackForOtherText()
        {
            // Matching is exact and case-sensitive, and most parsers give null for any other text.
            // The diameter and tolerance parsers instead fall back to PipeSize and Min.
            Assert.Equal(PipelineCondition.ABOVE_GROUND, LibV34.ParsePipelineCondition("Aboveground"));
            Assert.Null(LibV34.ParsePipelineCondition("aboveground"));
            Assert.Equal(SafetyClass.III, LibV34.ParseSafetyClass("III"));
            Assert.Null(LibV34.ParseSafetyClass("3"));
            Assert.False(LibV34.ParseYesNoToBool("No"));
            Assert.Null(LibV34.ParseYesNoToBool("yes"));
            Assert.Equal(ForceInputOption.AxialSteel, LibV34.ParseForceType("Axial Steel"));
            Assert.Equal(MomentInputOption.Resultant, LibV34.ParseMomentType("Resultant"));
            Assert.Null(LibV34.ParseMomentType("Axial Steel"));
            Assert.Equal(StrainInputOption.Distributed, LibV34.ParseStrainType("Distributed"));
            Assert.Equal(DiameterType.InsideDiameter, LibV34.ParseSteelDiameterInputOption("Internal"));
            Assert.Equal(DiameterType.PipeSize, LibV34.ParseSteelDiameterInputOption("internal"));
            Assert.Equal(ToleranceType.Min, LibV34.ParseSteelWallThicknessFabricationToleranceInputOption("nominal"));
        }

        [Theory]
        [InlineData(null, "")]
        [InlineData("CaseName", "")]
        [InlineData("NominalDiameter", 0.0)]
        [InlineData("WallThickness", 0.0)]
        [InlineData("WallThickness", 250.0)]
        [InlineData("Smys", -1.0)]
        [InlineData("LowerTemperature", 61.0)]
        public void Validator_PassesAValidCaseAndFlagsEachBrokenRule(string property, object value)
        {
            // This base case is valid because 249 < 500 / 2 = 250 and equal temperatures meet the
            // less-than-or-equal rule. Each data row breaks one rule by reflection, for example
            // 250 is not below 250, and 61 is above the upper temperature of 60.
            var input = new InputData { CaseName = "Case 1", NominalDiameter = 500, WallThickness = 249, Smys = 450, LowerTemperature = 60, UpperTemperature = 60 };
            if (property != null)
                typeof(InputData).GetProperty(property).SetValue(input, value);

            var errors = new STF101Validator().Validate(input).Errors.Select(e => e.PropertyName);

            if (property == null)
                Assert.Empty(errors);
            else
                Assert.Contains(property, errors);
        }

        [Fact]
        public void TextBoxAppender_WritesAtMostMaxRowsUntilReset()
        {
            var lines = new System.Collections.Generic.List<string>();
            // A limit of 2 rows lets "one" and "two" through and drops "three". Reset then lets
            // "four" through.
            var appender = new TextBoxAppender(lines.Add, 2);
            void Log(string message) => appender.DoAppend(new LoggingEvent(new LoggingEventData { Level = Level.Info, Message = message }));

            Log("one");
            Log("two");
            Log("three");
            appender.Reset();
            Log("four");

            Assert.Equal(new[] { "one", "two", "four" }, lines);
        }
    }
}
