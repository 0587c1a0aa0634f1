/*
 * Collects the sheet name "LCC-Report" and the Excel names on it as string constants, each value
 * prefixed "LCCReport_". The class is static and does not implement IExcelNameContainer, so Names
 * and Addresses cannot be called on it.
 */
using System.Runtime.InteropServices;

namespace STF101.Interop.Constants
{
    [ComVisible(false)]
    public static class LCCREPORT
    {
        public const string SHNAME = "LCC-Report";

        public const string STEELDIAMETERINPUTOPTION = "LCCReport_SteelDiameterInputOption";

        public const string COMMONINPUTS = "LCCReport_CommonInputs";

        /// <summary>
        /// Results, code checks and code statuses come in A and B pairs; the values keep the same
        /// suffix as the constant names.
        /// </summary>
        public const string RESULTSA = "LCCReport_ResultsA";

        public const string RESULTSB = "LCCReport_ResultsB";

        public const string COMMONRESULTS1 = "LCCReport_CommonResults1";

        public const string INTERNALOVERPRESSURE = "LCCReport_InternalOverpressure";

        public const string COMMONRESULTS2 = "LCCReport_CommonResults2";

        public const string COMMONRESULTS3 = "LCCReport_CommonResults3";

        public const string CODECHECKA = "LCCReport_CodeCheckA";

        public const string CODECHECKB = "LCCReport_CodeCheckB";

        public const string CODESTATUSA = "LCCReport_CodeStatusA";

        public const string CODESTATUSB = "LCCReport_CodeStatusB";
    }
}
