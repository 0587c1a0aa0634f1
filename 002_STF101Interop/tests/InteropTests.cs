/*
 * Checks the interop layer against the template workbooks copied beside the tests. Name containers
 * list their constants, and Addresses maps each constant to its cell range on a template sheet.
 * Each report opens the template that matches the Excel version, after closing any copy of it that
 * is already open, and GetReportSheet finds a sheet by its exact name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Interop.Excel;
using PiXl;
using STF101.Interop.Constants;
using STF101.Interop.Reports.Clad;
using STF101.Interop.Reports.Lined;
using Xunit;

namespace STF101.Interop.Tests
{
    public class InteropTests
    {
        public InteropTests()
        {
            // The templates are copied beside the tests, and reports open them from the working
            // directory.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void Names_ListEveryConstOfTheContainer()
        {
            var mainNames = new MAINSHEET().Names();
            var caseNames = new CASES().Names();

            // The 113 names include SHNAME, the sheet's own name constant.
            Assert.Equal(113, mainNames.Count);
            Assert.Contains(MAINSHEET.SHNAME, mainNames);
            Assert.Contains("Main_PressureMinTest", mainNames);
            Assert.Equal(11, caseNames.Count);
            Assert.Contains("CaseSheet_Identifier", caseNames);
        }

        [Fact]
        public void Addresses_GiveEachNamesCellsOnTheTemplateSheetAndThrowWhereTheSheetLacksThem()
        {
            var report = new BurstReportLined(new ExcelIO(new Application("16.0")));

            var main = new MAINSHEET().Addresses(report.GetReportSheet(MAINSHEET.SHNAME));
            var cases = new CASES().Addresses(report.GetReportSheet(CASES.TEMPLATESHEETNAME));

            Assert.Equal(113, main.Count);
            // Addresses come back without "$" signs, as "B1", and a range keeps its colon form, as
            // "D1:F10".
            Assert.Equal("B1", main[MAINSHEET.SHNAME]);
            Assert.Equal("B11", main[MAINSHEET.SMYS]);
            Assert.Equal("D1:F10", cases[CASES.CASEINPUTS]);
            // The burst report sheet defines none of the main sheet's names, so the first lookup
            // throws.
            Assert.Throws<KeyNotFoundException>(() => new MAINSHEET().Addresses(report.GetReportSheet(BURSTREPORT.SHNAME)));
        }

        [Theory]
        [InlineData("16.0", "template.xlsx")]
        [InlineData("15.0", "template.xlsm")]
        public void Report_OpensTheTemplateForTheExcelVersion(string version, string template)
        {
            // Version "16.0" should get template.xlsx and "15.0" template.xlsm.
            var excel = new Application(version);

            new CpbReportClad(new ExcelIO(excel));

            Assert.Equal(1, excel.Workbooks.Count);
            Assert.Equal(template, excel.Workbooks[1].Name);
        }

        [Fact]
        public void Report_ClosesAnOpenCopyOfTheTemplateFirst()
        {
            var excel = new Application("16.0");
            // After the report is built there is still one workbook, and it is a different object
            // from this one. That shows the copy opened here was closed and the template was
            // opened again.
            var openCopy = excel.Workbooks.Open(Path.Combine(Directory.GetCurrentDirectory(), "template.xlsx"));

            new LccReportLined(new ExcelIO(excel));

            Assert.Equal(1, excel.Workbooks.Count);
            Assert.NotSame(openCopy, excel.Workbooks[1]);
        }

        [Fact]
        public void GetReportSheet_FindsEachReportSheetAndThrowsForAnUnknownName()
        {
            var report = new DccReportClad(new ExcelIO(new Application("16.0")));

            foreach (var name in new[] { BURSTREPORT.SHNAME, CPBREPORT.SHNAME, LCCREPORT.SHNAME, DCCREPORT.SHNAME })
                Assert.Equal(name, report.GetReportSheet(name).Name);
            // The lookup takes only the exact sheet name, so a near match such as "burst-report"
            // throws.
            Assert.Throws<InvalidOperationException>(() => report.GetReportSheet("burst-report"));
        }
    }
}
