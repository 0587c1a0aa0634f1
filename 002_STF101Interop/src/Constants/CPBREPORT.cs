/*
 * Collects the sheet name "CPB-Report" and the Excel names on it as string constants, each value
 * prefixed "CPBReport_". Like the other report constant classes it is static and does not
 * implement IExcelNameContainer, so the reflection-based Names and Addresses extensions cannot be
 * used on it.
 */
using System.Runtime.InteropServices;

namespace STF101.Interop.Constants
{
    [ComVisible(false)]
    public static class CPBREPORT
    {
        public const string SHNAME = "CPB-Report";

        public const string STEELDIAMETERINPUTOPTION = "CPBReport_SteelDiameterInputOption";

        public const string COMMONINPUTS = "CPBReport_CommonInputs";

        public const string STEELWALLTHICKNESSFABRICATIONTOLERANCEINPUTOPTION = "CPBReport_SteelWallThicknessFabricationToleranceInputOption";

        /// <summary>
        /// Inputs and outputs come as collapse and prop-buckling pairs, each side with its own
        /// inputs, results, status and code-check name.
        /// </summary>
        public const string COLLAPSEINPUTS = "CPBReport_CollapseInputs";

        public const string PROPBUCKLINGINPUTS = "CPBReport_PropBucklingInputs";

        public const string COLLAPSERESULTS = "CPBReport_CollapseResults";

        public const string COLLAPSESTATUS = "CPBReport_CollapseStatus";

        public const string PROPBUCKLINGRESULTS = "CPBReport_PropBucklingResults";

        public const string PROPBUCKLINGSTATUS = "CPBReport_PropBucklingStatus";

        public const string COLLAPSECODECHECK = "CPBReport_CollapseCodeCheck";

        public const string PROPBUCKLINGCODECHECK = "CPBReport_PropBucklingCodeCheck";
    }
}
