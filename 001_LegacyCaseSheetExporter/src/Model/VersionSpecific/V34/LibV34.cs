using System;
using System.Data;
using STF101;

namespace LegacyCaseSheetExporter.Model.VersionSpecific.V34
{

    /// <summary>
    /// Parsers for V3.4 sheet values. All matches are exact and case-sensitive, and unmatched text
    /// gives null unless noted.
    /// </summary>
    public static class LibV34
    {
        /// <summary>
        /// Accesses the v34 stf 101 excel cell that contains the version string
        /// Requirement n2.d
        /// </summary>
        /// <param name="excelData">the dataset to read the version from</param>
        /// <returns>A string containing the version number e.g. "3.3" or "3.4"</returns>
        public static string GetStF101VersionStringV34(DataSet excelData)
        {
                // The version cell is row index 7, column 1 of the first table, one column to the
                // right of the V3.3 cell. This throws when that table has fewer than 8 rows or 2
                // columns.
                return excelData.Tables[0].Rows[7][1].ToString();
        }

        /// <summary>
        /// This function parses the input variable into one of the Input.SteelDesignFactorInputOptions enumerations.
        /// </summary>
        /// <param name="value">the string read from the cell</param>
        /// <returns>the enumeration value</returns>
        public static ToleranceType? ParseSteelWallThicknessFabricationToleranceInputOption(string value)
        {
            // Never null, because every value other than "Nominal" becomes Min.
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
            // Fallback for every other value, including null.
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
                // Returns the first member whose legacy string equals the cell text.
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
            // Only upper-case Roman numerals are accepted; "i" or "1" give null.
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

            // Only the exact words "Yes" and "No" are accepted. ReaderV34 calls .Value on the
            // result, so anything else throws there.
            if (value == "Yes") return true;
            if (value == "No") return false;

            return null;

        }

        /// <summary>
        /// "Resultant" is accepted here and in ParseMomentType, and each maps to its own enum's
        /// Resultant member.
        /// </summary>
        public static ForceInputOption? ParseForceType(string value) {
            switch (value) {
                case "Line Pipe":
                    return ForceInputOption.LinePipe;
                case "Axial Steel":
                    return ForceInputOption.AxialSteel;
                case "Resultant":
                    return ForceInputOption.Resultant;
                default:
                    return null;
            }
        }

        public static MomentInputOption? ParseMomentType(string value) {
            switch (value) {
                case "In-Plane":
                    return MomentInputOption.InPlane;
                case "Resultant":
                    return MomentInputOption.Resultant;
                case "Bending":
                    return MomentInputOption.Bending;
                default:
                    return null;
            }
        }
        public static StrainInputOption? ParseStrainType(string value) {
            switch (value) {
                case "Concentrated":
                    return StrainInputOption.Concentrated;
                case "Distributed":
                    return StrainInputOption.Distributed;
                default:
                    return null;
            }
        }
    }
}
