/*
 * Collects the sheet name "DCC-Report" and the Excel names on it as string constants, each value
 * prefixed "DCCReport_". The class is static and does not implement IExcelNameContainer, so Names
 * and Addresses cannot be called on it.
 */
using System.Runtime.InteropServices;

namespace STF101.Interop.Constants
{
    [ComVisible(false)]
    public static class DCCREPORT
    {
        public const string SHNAME = "DCC-Report";

        public const string STEELDIAMETERINPUTOPTION = "DCCReport_SteelDiameterInputOption";

        public const string COMMONINPUTS = "DCCReport_CommonInputs";

        /// <summary>
        /// The A and B suffixes pair up across strain, code check and code status, and the values
        /// keep the same suffix as the constant names.
        /// </summary>
        public const string COMPRESSIVESTRAINA = "DCCReport_CompressiveStrainA";

        public const string COMPRESSIVESTRAINB = "DCCReport_CompressiveStrainB";

        public const string COMMONRESULTS1 = "DCCReport_CommonResults1";

        public const string INTERNALOVERPRESSURE = "DCCReport_InternalOverpressure";

        public const string COMMONRESULTS2 = "DCCReport_CommonResults2";

        public const string COMMONRESULTS3 = "DCCReport_CommonResults3";

        public const string CODECHECKA = "DCCReport_CodeCheckA";

        public const string CODECHECKB = "DCCReport_CodeCheckB";

        public const string CODESTATUSA = "DCCReport_CodeStatusA";

        public const string CODESTATUSB = "DCCReport_CodeStatusB";
    }
}
