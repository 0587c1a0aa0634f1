/*
 * Collects the sheet name "Burst-Report" and the Excel names on it as string constants, each value
 * prefixed "BurstReport_". The class is static and does not implement IExcelNameContainer, so the
 * Names and Addresses extensions cannot be called on it and these names are read only where they
 * are referenced directly.
 */
using System.Runtime.InteropServices;

namespace STF101.Interop.Constants
{
    [ComVisible(false)]
    public static class BURSTREPORT
    {
        public const string SHNAME = "Burst-Report";

        public const string STEELDIAMETERINPUTOPTION = "BurstReport_SteelDiameterInputOption";

        public const string COMMONINPUTS = "BurstReport_CommonInputs";

        public const string STEELWALLTHICKNESSFABRICATIONTOLERANCEINPUTOPTION = "BurstReport_SteelWallThicknessFabricationToleranceInputOption";

        /// <summary>
        /// The value says "Operation", not "Operational": the workbook name is
        /// "BurstReport_OperationInputs", and the two constants below follow the same pattern.
        /// </summary>
        public const string OPERATIONALINPUTS = "BurstReport_OperationInputs";

        public const string TESTINPUTS = "BurstReport_TestInputs";

        public const string OPERATIONALRESULTS = "BurstReport_OperationResults";

        public const string TESTRESULTS = "BurstReport_TestResults";

        public const string OPERATIONALCODECHECK = "BurstReport_OperationCodeCheck";

        public const string OPERATIONALSTATUS = "BurstReport_OperationStatus";

        public const string TESTCODECHECK = "BurstReport_TestCodeCheck";

        public const string TESTSTATUS = "BurstReport_TestStatus";
    }
}
