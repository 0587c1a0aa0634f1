/*
 * Report class whose base constructor closes any open copy of the template and reopens it; its
 * Create override does nothing.
 */
using Microsoft.Office.Interop.Excel;

using STF101.Models.Interfaces.InputInterfaces;
using STF101.Models.Interfaces.ResultInterfaces;


using STF101.Interop.Reports.Standard;
using PiXl;

using log4net;

namespace STF101.Interop.Reports.Lined
{
    public class CpbReportLined : ReportBase
    {
        private ISTF101Inputs _inputs;
        private ISTF101Results _results;
        /// <summary>
        /// Looked up on every access, with the logger named after this class through the getter's
        /// declaring type.
        /// </summary>
        private ILog Log => LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CpbReportLined(ExcelIO xlIo) : base(xlIo) { }
        
        public override void Create(bool replace = false)
        {
        }
    }
}
