/*
 * Lists the Excel names used on case sheets; every value except TEMPLATESHEETNAME is
 * CASESHEETIDENTIFIER, an underscore and a suffix, joined at compile time, so CASEINPUTS is
 * "CaseSheet_InputTable". As a non-static IExcelNameContainer, an instance can be passed to Names
 * or Addresses, which read every public const here by reflection.
 */
using Microsoft.Office.Interop.Excel;
using STF101.Logger;
using System.Runtime.InteropServices;

namespace STF101.Interop.Constants
{
    [ComVisible(false)]
    public class CASES : IExcelNameContainer
    {
        /// <summary>
        /// TEMPLATESHEETNAME does not use the prefix, yet Names and Addresses still return it with
        /// the others.
        /// </summary>
        public const string TEMPLATESHEETNAME = "Case_templateClean";

        public const string CASESHEETIDENTIFIER = "CaseSheet";

        /// <summary>
        /// Renaming CASESHEETIDENTIFIER renames every name built from it.
        /// </summary>
        public const string CASESHEETNAME = CASESHEETIDENTIFIER + "_" + "Name";

        public const string CASEINPUTS = CASESHEETIDENTIFIER + "_" + "InputTable";

        public const string CASERESULTS = CASESHEETIDENTIFIER + "_" + "ResultsTable";

        public const string ENABLEDCASES = CASESHEETIDENTIFIER + "_" + "Enabled";

        public const string CASESIDSTOP = CASESHEETIDENTIFIER + "_" + "IDs_top";

        public const string CASESIDSBOTTOM = CASESHEETIDENTIFIER + "_" + "IDs_bottom";

        public const string PARAMETRICSTUDIES2ADD = CASESHEETIDENTIFIER + "_" + "NoOfParamStudiesToAdd";

        public const string NUMBEROFFORMATTEDCASES = CASESHEETIDENTIFIER + "_" + "NumberOfFormattedCases";

        public const string CASESHEETIDENTIFIERRANGE = CASESHEETIDENTIFIER + "_" + "Identifier";
    }
}
