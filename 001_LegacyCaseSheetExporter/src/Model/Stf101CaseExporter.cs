using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using LegacyCaseSheetExporter.Model.VersionSpecific;
using log4net;
using STF101;
using STF101.Models;

namespace LegacyCaseSheetExporter.Model
{
    /// <summary>
    /// Exports every case column of one workbook. Counters are per instance; Main creates one per
    /// file and adds them to its totals.
    /// </summary>
    public class Stf101CaseExporter
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds a new exporter to read legacy STF101 input file data
        /// </summary>
        /// <param name="reader">The Excel Case reader to load the case data with</param>
        public Stf101CaseExporter(ICaseReader reader)
        {

            _reader = reader;
            _validator = new STF101Validator();

        }

        /// <summary>
        /// Exports all cases for a given excel file
        /// </summary>
        /// <param name="casesSheets">The cases spreadsheets from the excel file</param>
        /// <param name="fullPathToFile">The full path to the excel file</param>
        public void ExportAllCasesInFile(List<DataTable> casesSheets, string fullPathToFile)
        {
            foreach (var sht in casesSheets)
            {
                // Columns from index 2 onward whose row-15 case name is filled. A sheet with none
                // is skipped without logging.
                var columnsToReadFromSheet =
                    ExcelLib.FindAllPopulatedColumns(sht);

                if (columnsToReadFromSheet.Count <= 0)
                    continue;

                Logger.Info(SupportFunctions.SheetLogIndent +
                            $"Preparing to export all cases in sheet {sht.TableName}");

                // export all columns
                ExportAllCasesInSheet(sht, columnsToReadFromSheet, fullPathToFile);
            }
        }

        /// <summary>
        /// This function exports all the legacy cases in a sheet
        /// </summary>
        /// <param name="sht">The sheet to export</param>
        /// <param name="caseColumns">a list of columns which have cases contained within them</param>
        /// <param name="fullPathToFile">The full STF101 file path to the file being processed</param>
        private void ExportAllCasesInSheet(DataTable sht, List<int> caseColumns, string fullPathToFile)
        {
            // Functional Requirement n1.a
            if (sht == null) {
                throw new Exception("Sheet was null!");
            }

            if (caseColumns == null) {
                Logger.Info(System.String.Format("STF101 file '{0}', sheet '{1}', no cases to process.", fullPathToFile, sht.TableName));
                return;
            }

            foreach (var col in caseColumns)
            {

                var caseLetter = ExcelLib.GetExcelColumnLetter(col);

                Logger.Info(SupportFunctions.CaseLogIndent + $"Reading excel spreadsheet column {caseLetter}");

                // ReadInputs throws on blank or wrongly typed required cells. That is not caught
                // here, so it stops the whole run.
                var inputData = _reader.ReadInputs(sht, col);

                // Validate the data and log the result!
                var validatorResults = _validator.Validate(inputData);
                // A case with any validation error is counted as invalid and gets no JSON file.
                if (validatorResults.Errors.Any())
                {
                    Logger.Info(SupportFunctions.CaseLogIndent + $"Validation issues for case {inputData.CaseName}:");
                    LogListOfValidationErrorsAsInfo(validatorResults);
                    Logger.Info(SupportFunctions.CaseLogIndent +
                                $"Case '{inputData.CaseName}' - not valid! skipping Error Count: {validatorResults.Errors.Count}");

                    InvalidCases++;
                    continue;
                }

                // The file is written next to the workbook. For example, C:\data\a.xlsx with
                // column C gives C:\data\a.xlsx_Column C.json, and an existing file there is
                // replaced.
                var outputFilePath = fullPathToFile + $"_Column {caseLetter}.json";

                SupportFunctions.SerializeAndPrintCase(inputData, outputFilePath);

                Logger.Info(SupportFunctions.CaseLogIndent + $"Case '{inputData.CaseName}' - exported");

                ValidCases++;

            }

        }

        /// <summary>
        /// Utility function to log a list of validation errors - makes the code more readable :)
        /// </summary>
        /// <param name="infos"></param>
        private static void LogListOfValidationErrorsAsInfo(FluentValidation.Results.ValidationResult infos)
        {
            // Each error goes on its own line at the deepest indent.
            var msg = infos.Errors.Select(
                violation => SupportFunctions.ValidationResultLogIndent + violation.ToString()).ToList();
            Logger.Info(
                $"\n{SupportFunctions.CaseLogIndent}Found {infos.Errors.Count} validation issues: \n{string.Join(Environment.NewLine, msg)}"
            );
        }

        public int ValidCases { get; private set; }
        public int InvalidCases { get; private set; }
        public int SkippedCases { get; private set; }
        private ICaseReader _reader;
        private STF101Validator _validator;
    }
}
