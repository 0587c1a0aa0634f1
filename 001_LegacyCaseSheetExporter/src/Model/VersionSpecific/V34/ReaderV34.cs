/*
 * Reads STF101 V3.4 workbooks. GetCasesSheets picks the sheets that hold cases, and ReadInputs
 * turns one column of such a sheet into an InputData by reading fixed row positions, one case per
 * column. Some fields come from cells and the rest are set to fixed values whatever the sheet
 * holds. Cells are converted through SupportFunctions, LibV34 helpers or Convert. A blank or
 * unparsable cell in most read positions throws, and since no caller between here and the view
 * model catches it, one bad case ends the whole export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using STF101;

namespace LegacyCaseSheetExporter.Model.VersionSpecific.V34
{

    /// <summary>
    /// Returned by SupportFunctions.GetCaseReader for V34; it holds no state, so one instance can
    /// read any number of sheets.
    /// </summary>
    public class ReaderV34 : ICaseReader
    {

        /// <summary>
        /// This function loads a standard case from an excel spreadsheet and column
        /// </summary>
        /// <param name="sht">the excel data table sheet to read from</param>
        /// <param name="col">the column containing the case we care about</param>
        /// <returns>output refrential variable for case information</returns>
        public InputData ReadInputs(DataTable sht, int col)
        {
            // Row indexes are zero-based positions in a table built with no header row; the sheet
            // needs at least 111 rows, since row 110 is read last, or the row indexer throws.
            var output = new InputData();

            // STF101 Input V3.4 - Case Management Information
            output.CaseName = SupportFunctions.ReadString(sht.Rows[15][col]);
            // ReadString yields null for any non-string cell, so numeric or empty name cells leave
            // these fields null rather than failing.
            output.PrimaryName = SupportFunctions.ReadString(sht.Rows[16][col]);
            output.Designer = SupportFunctions.ReadString(sht.Rows[17][col]);
            output.UserComments = SupportFunctions.ReadString(sht.Rows[18][col]);

            // STF101 Input V3.4 - Pipeline Attributes
            output.NominalDiameter = SupportFunctions.ReadDouble(sht.Rows[3][col]).Value;
            output.WallThickness = SupportFunctions.ReadDouble(sht.Rows[4][col]).Value;
            // Never null: "Nominal" maps to outside diameter, "Internal" to inside diameter, and
            // anything else, including an empty cell, to PipeSize.
            output.SteelDiameterInputType =
                LibV34.ParseSteelDiameterInputOption(SupportFunctions.ReadString(sht.Rows[6][col])).Value;
            // Any text other than "Nominal", or a blank cell, gives ToleranceType.Min.
            output.SteelWallThicknessFabricationTolerance =
                LibV34.ParseSteelWallThicknessFabricationToleranceInputOption(SupportFunctions.ReadString(sht.Rows[7][col])).Value;
            // MTC certification and SMYS tolerance are not read from the sheet; they are always
            // false and 0.
            output.SteelWallThicknessMtcCertified = false;
            output.Smys = SupportFunctions.ReadDouble(sht.Rows[9][col]).Value;
            output.SmysTolerance = 0;
            output.Grade = SupportFunctions.ReadString(sht.Rows[10][col]);
            output.LowerTemperature = SupportFunctions.ReadDouble(sht.Rows[11][col]).Value;
            output.UpperTemperature = SupportFunctions.ReadDouble(sht.Rows[12][col]).Value;

            // STF101 Input V3.4 - Sour Service
            output.SourService = LibV34.ParseYesNoToBool(SupportFunctions.ReadString(sht.Rows[13][col])).Value;

            // Sour service above accepts only exact "Yes" or "No"; any other text makes
            // ParseYesNoToBool return null and .Value throw.
            output.PartialPressure = SupportFunctions.ReadDouble(sht.Rows[14][col]).Value;

            // STF101 Input V3.4 - Cathodic Protection
            output.CathodicProtectionCoatedMaterial = LibV34.ParseYesNoToBool(SupportFunctions.ReadString(sht.Rows[23][col])).Value;


            output.CsaFractureToughnessTier = SupportFunctions.ReadDouble(sht.Rows[24][col]).Value; 
            output.CsaFractureToughnessTierCutoff = SupportFunctions.ReadDouble(sht.Rows[28][col]).Value; 

            output.SmysOperating = Convert.ToDouble(sht.Rows[19][col]);
            output.SmysOperatingStrength = false;


            output.DesignPressure = SupportFunctions.ReadDouble(sht.Rows[20][col]).Value;
            output.TestPressure = SupportFunctions.ReadDouble(sht.Rows[21][col]).Value;
            output.SurgePressure = SupportFunctions.ReadDouble(sht.Rows[22][col]).Value;
            // Fixed setting, not read from the sheet.
            output.TemperatureProfileType = TemperatureProfileType.ReadAndStore;

            // Matched against each PipelineCondition's ToLegacyString text; a cell matching none
            // gives null and .Value throws.
            output.PipelineType =
                LibV34.ParsePipelineCondition(SupportFunctions.ReadString(sht.Rows[25][col])).Value; 

            output.SpanLength = Convert.ToDouble(sht.Rows[26][col]);
            // Only "I" to "IV" are accepted; any other cell throws at .Value.
            output.SafetyClass = LibV34.ParseSafetyClass(SupportFunctions.ReadString(sht.Rows[27][col])).Value;


            // From here the ground displacement, load-type and moment-type fields are fixed
            // defaults; of this block only Fx, My, the two strains and MomentZ come from the
            // sheet, at rows 40 to 44.
            output.GroundDisplacement = false;
            output.GroundDisplacementInstallation = false;
            output.GroundDisplacementInput = DisplacementType.Concentrated;
            output.ElementLength = 0;

            output.AxialForceType = ForceInputOption.LinePipe;
            output.Fx = Convert.ToDouble(sht.Rows[40][col]);
            output.MomentType = MomentInputOption.Resultant;
            output.My = Convert.ToDouble(sht.Rows[41][col]);

            output.StrainTypeLowerTemp = StrainInputOption.Concentrated;
            output.StrainTypeUpperTemp = StrainInputOption.Concentrated;
            output.StrainLowerTemp = Convert.ToDouble(sht.Rows[42][col]);
            output.StrainUpperTemp = Convert.ToDouble(sht.Rows[43][col]);

            output.Fy = 0;
            output.Fz = 0;
            output.Mx = 0;
            output.Mz = 0;
            output.MomentTypeY = MomentInputOption.InPlane;
            output.MomentTypeZ = MomentInputOption.InPlane;
            output.MomentZ = Convert.ToDouble(sht.Rows[44][col]);
            output.MomentMagnitude = 0;


            // Orientation range, radii and the strain and neck settings below are constants,
            // whatever the sheet holds.
            output.MomentOrientationAngleFrom = 0;
            output.MomentOrientationAngleTo = 360;


            output.InPlaneRadius = 0;
            output.OutPlaneNegRadius = 0;
            output.OutPlanePosRadius = 0;

            output.PeakStrainAllowable = 0.5;
            output.NumberOfNecks = 5;

            // Rows 80 to 110 are read in order, skipping 85. Convert.ToBoolean accepts a bool, a
            // number (non-zero is true) or "True"/"False" in any case; other text throws
            // FormatException, and an empty cell throws InvalidCastException.
            output.FatigueAnalysisRequested = Convert.ToBoolean(sht.Rows[80][col]);
            output.LifeCycles = Convert.ToDouble(sht.Rows[81][col]);
            output.PressureRange = Convert.ToDouble(sht.Rows[82][col]);
            output.SoilLockingLength = Convert.ToDouble(sht.Rows[83][col]);
            output.SoilLiftOff = Convert.ToDouble(sht.Rows[84][col]);

            output.AxialDesignFactorLowerTemp = Convert.ToDouble(sht.Rows[86][col]);
            output.AxialDesignFactorUpperTemp = Convert.ToDouble(sht.Rows[87][col]);
            output.InternalPressureDesignFactorLowerTemp = Convert.ToDouble(sht.Rows[88][col]);
            output.InternalPressureDesignFactorUpperTemp = Convert.ToDouble(sht.Rows[89][col]);

            output.SurgePressureLowerTemp = Convert.ToDouble(sht.Rows[90][col]);
            output.SurgePressureUpperTemp =   Convert.ToDouble(sht.Rows[91][col]);
            output.TestPressureLowerTemp = Convert.ToDouble(sht.Rows[92][col]);
            output.TestPressureUpperTemp = Convert.ToDouble(sht.Rows[93][col]);
            output.GroundStiffnessCorrection = Convert.ToBoolean(sht.Rows[94][col]);
            output.IceHeavingStiffnessCorrection = Convert.ToBoolean(sht.Rows[95][col]);
            output.LLNeckCheck = Convert.ToBoolean(sht.Rows[96][col]);
            output.SoilSpringsProvided = Convert.ToBoolean(sht.Rows[97][col]);
            output.ForceFxLowTemp = Convert.ToDouble(sht.Rows[98][col]);
            output.ForceFxHighTemp = Convert.ToDouble(sht.Rows[99][col]);
            output.ForceTranLowTemp = Convert.ToDouble(sht.Rows[100][col]);
            output.ForceTranHighTemp = Convert.ToDouble(sht.Rows[101][col]);
            output.ForceVertLowTemp = Convert.ToDouble(sht.Rows[102][col]);
            output.ForceVertHighTemp = Convert.ToDouble(sht.Rows[103][col]);
            output.MomentAboutSurfLowTemp = Convert.ToDouble(sht.Rows[104][col]);
            output.MomentAboutSurfHighTemp = Convert.ToDouble(sht.Rows[105][col]);
            output.MomentTranLowTemp = Convert.ToDouble(sht.Rows[106][col]);
            output.MomentTranHighTemp = Convert.ToDouble(sht.Rows[107][col]);
            output.MomentVertLowTemp = Convert.ToDouble(sht.Rows[108][col]);
            output.MomentVertHighTemp = Convert.ToDouble(sht.Rows[109][col]);
            output.JetFreeSpan = Convert.ToDouble(sht.Rows[110][col]);
            return output;

        }
        /// <summary>
        /// This function will return all the cases on sheets
        /// </summary>
        /// <param name="stf101File">the STF101 v3.4 file to load cases from</param>
        /// <returns>An initialised collection of 0-n input cases</returns>
        public List<DataTable> GetCasesSheets(DataSet stf101File)
        {
            var caseDataSheets = new List<DataTable>();

            foreach (DataTable sht in stf101File.Tables)
            {
                // && binds tighter than ||, so a sheet qualifies by any of three tests: its name
                // is exactly "Cases"; it has more than 28 rows and 7 columns and holds "STF101" at
                // [7][7] and "Cases" at [28][1]; or its lower-cased name contains "cases". The
                // size checks come first so the cell lookups stay in range.
                if (sht.TableName == "Cases" || // most new spreadsheets
                    sht.Rows.Count > 28 && sht.Columns.Count > 7 &&
                    sht.Rows[7][7].ToString() == "STF101" && sht.Rows[28][1].ToString() == "Cases" ||  // old and magick #s
                    sht.TableName.ToLower().Contains("cases")) // others
                    caseDataSheets.Add(sht);
            }

            // Sheets come back in workbook order, each at most once; an empty list means nothing
            // is exported for the file.
            return caseDataSheets;

        }
    }
}
