using System;
using System.Data;
using STF101;

namespace LegacyCaseSheetExporter.Model.VersionSpecific.V33
{

    /// <summary>
    /// Parsers for V3.3 sheet values. All matches are exact and case-sensitive.
    /// </summary>
    public class LibV33
    {
        /// <summary>
        /// Accesses the v33 stf 101 excel cell that contains the version string
        /// Requirement n2.d
        /// </summary>
        /// <param name="excelData">the dataset to read the version from</param>
        /// <returns>A string containing the version number e.g. "3.3" or "3.4"</returns>
        public static string GetStF101VersionStringV33(DataSet excelData)
        {

                // The version cell is row index 7, column 0 of the first table. This throws if the
                // table has fewer than 8 rows, and a DBNull cell gives an empty string.
                return excelData.Tables[0].Rows[7][0].ToString();

        }




        /// <summary>
        /// This function parses the input variable into one of the Input.SteelDesignFactorInputOptions enumerations.
        /// </summary>
        /// <param name="value">the string read from the cell</param>
        /// <returns>the enumeration value</returns>
        public static ToleranceType? ParseSteelWallThicknessFabricationToleranceInputOption(string value)
        {
            // Anything other than "Nominal", including null, gives Min, so this never returns
            // null.
            return value == "Nominal" ? ToleranceType.Nominal : ToleranceType.Min;
        }


        /// <summary>
        /// This function parses the steel diameter input
        /// </summary>
        /// <param name="value">the string read from the cell</param>
        /// <returns>the enumeration value</returns>
        public static DiameterType? ParseSteelDiameterInputOption(string value)
        {
            if (value == "Nominal") {
                return DiameterType.OutsideDiameter;
            } else if (value == "Internal") {
                return DiameterType.InsideDiameter;
            }
            // Any other value, including null, gives PipeSize.
            return DiameterType.PipeSize;
        }

        /// <summary>
        /// This function parses the input variable into one of the Input.SteelDesignFactorInputOptions enumerations.
        /// </summary>
        /// <param name="value">the string read from the cell</param>
        /// <returns>the enumeration value</returns>
        public static PipelineCondition? ParsePipelineCondition(string value)
        {
            var options = Enum.GetValues(typeof(PipelineCondition));
            foreach (var option in options)
            {
                var opt = (PipelineCondition)option;
                // The first enum member whose legacy string equals the text wins. If nothing
                // matches, the result is null.
                if (value == opt.ToLegacyString()) return opt;
            }
            return null;
        }

        /// <summary>
        /// This function parses the input variable into one of the safety class constants
        /// </summary>
        /// <param name="value">the string read from the cell</param>
        /// <returns>the enumeration value</returns>
        public static SafetyClass? ParseSafetyClass(string value)
        {
            if (value == "I")
                return SafetyClass.I;
            if (value == "II")
                return SafetyClass.II;
            if (value == "III")
                return SafetyClass.III;
            if (value == "IV")
                return SafetyClass.IV;

            return null;
        }
        /// <summary>
        /// This function parses the input variable into a Yes/No Enum
        /// </summary>
        /// <param name="value">the string read from the cell</param>
        /// <returns>the enumeration value</returns>
        public static Nullable<bool> ParseYesNoToBool(string value) {

            if (value == "Yes") return true;
            if (value == "No") return false;

            // Blank or any other text gives null, so a caller that takes .Value throws.
            return null;

        }
    }
}
