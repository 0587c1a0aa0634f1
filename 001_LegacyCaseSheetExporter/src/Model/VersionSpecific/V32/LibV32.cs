/*
 * Holds the text-to-option parsers for case sheets of this version, plus a version-string hook
 * that takes the workbook DataSet. Each parser normalises the input with Trim and a case change
 * before testing it. An unrecognised value comes back as null rather than as an exception. Only
 * ParseYesNoToBool accepts null input.
 */
using System;
using System.Data;
using System.Linq;
using log4net;
using LegacyCaseSheetExporter.Model.VersionSpecific.V32;
using STF101;
using ExcelDataReader;
using LegacyCaseSheetExporter.Model;

namespace LegacyCaseSheetExporter.Model.VersionSpecific.V32
{
    public static class LibV32
    {
        public static string GetStF101VersionStringV32(DataSet excelData)
        {
            return null;
        }

        #region Parsing helper methods

        /// <summary>
        /// The first matching fragment decides the result. For example, "HIC met" lower-cases to
        /// "hic met" and returns INCH. SPECIFIC_ED needs both "amer" and "standard" to be present.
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
        /// Whole-string equality after normalising, so surrounding spaces and letter case are
        /// ignored but any other difference gives null.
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
        /// Substring match: "  UnderGround pipe" contains "underg" and returns UNDER_GROUND.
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
        /// Only the four exact codes are accepted, and "r1" upper-cases to match R1.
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
        /// Null, "", "maybe" and other unknown values all give null, leaving the caller to choose a
        /// default.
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
