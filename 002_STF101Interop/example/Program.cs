using System;
using Microsoft.Office.Interop.Excel;
using PiXl;
using STF101.Interop.Constants;
using STF101.Interop.Reports.Lined;

namespace STF101.Interop.Example
{
    /// <summary>
    /// Does the host's part: an Excel 16 session and its ExcelIO, a burst report over it, that
    /// report's sheet, and the main sheet's names with their addresses. Run it from its output
    /// folder, where template.xlsx lies.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var report = new BurstReportLined(new ExcelIO(new Application("16.0")));

            Console.WriteLine("Report sheet: " + report.GetReportSheet(BURSTREPORT.SHNAME).Name);
            foreach (var address in new MAINSHEET().Addresses(report.GetReportSheet(MAINSHEET.SHNAME)))
                Console.WriteLine(address.Key + " = " + address.Value);
        }
    }
}
