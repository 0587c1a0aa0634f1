/*
 * Turns free-text cell values from a case sheet into the nullable enums and booleans the model
 * uses. An ICaseReader sits alongside and takes either one DataTable with a column index or a
 * whole workbook DataSet. Each parser trims and folds case before comparing, and returns null for
 * unrecognised text.
 */
using LegacyCaseSheetExporter.Model;
using STF101;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace LegacyCaseSheetExporter.Model.VersionSpecific.V31
{
    public class ReaderV31 : ICaseReader
    {
        public InputData ReadInputs(DataTable sht, int col)
        {
            return null;
        }

        public List<DataTable> GetCasesSheets(DataSet stf101File)
        {
            return null;
        }

    }

    public static class LibV31
    {
        public static string GetStF101VersionStringV31(DataSet excelData)
        {
            return null;
        }

        #region Parsing helper methods

        /// <summary>
        /// The substring tests run in order and the first hit wins, so text containing both "hic"
        /// and "met" gives INCH. A null value throws on Trim. For example, " XMETX " becomes
        /// "xmetx" and gives MILLIMETER.
        /// </summary>
        public static ToleranceType? ParseSteelWallThicknessFabricationToleranceInputOption(string value)
        {
            var inputText = value.Trim().ToLower();

            if (inputText.Contains("hic"))
                return ToleranceType.INCH;

            if (inputText.Contains("met"))
                return ToleranceType.MILLIMETER;

            if (inputText.Contains("amer") && inputText.Contains("standard"))
                return ToleranceType.SPECIFIC_ED;

            return null;
        }

        /// <summary>
        /// This parser needs an exact match rather than a substring. " Pogonna Grupa B" gives
        /// GROUP_B_TOLERANCE, but a doubled inner space gives null.
        /// </summary>
        public static DiameterType? ParseSteelDiameterInputOption(string value)
        {
            var stringValue = value.Trim().ToLower();

            if (stringValue == "pogonna grupa a")
                return DiameterType.GROUP_A_TOLERANCE;

            if (stringValue == "pogonna grupa b")
                return DiameterType.GROUP_B_TOLERANCE;

            return null;
        }

        /// <summary>
        /// "abovegr" is checked first, so text containing both fragments maps to ABOVE_GROUND.
        /// </summary>
        public static PipelineCondition? ParsePipelineCondition(string value)
        {
            var inputText = value.Trim().ToLower();

            if (inputText.Contains("abovegr"))
                return PipelineCondition.ABOVE_GROUND;

            if (inputText.Contains("underg"))
                return PipelineCondition.UNDER_GROUND;

            return null;
        }

        /// <summary>
        /// The comparison is exact after upper-casing, so " r3 " gives R3 and "R5" gives null.
        /// </summary>
        public static SafetyClass? ParseSafetyClass(string value)
        {
            value = value.Trim().ToUpper();

            if (value == "R1")
                return SafetyClass.R1;

            if (value == "R2")
                return SafetyClass.R2;

            if (value == "R3")
                return SafetyClass.R3;

            if (value == "R4")
                return SafetyClass.R4;

            return null;
        }

        /// <summary>
        /// A null value is folded to an empty string, so it gives null instead of throwing. "Yes "
        /// gives true, and "y" gives null.
        /// </summary>
        public static bool? ParseYesNoToBool(string value)
        {
            string inputValue = (value ?? string.Empty).Trim().ToLower();

            if (inputValue == "yes")
                return true;

            if (inputValue == "no")
                return false;

            return null;
        }

        #endregion
    }
}
