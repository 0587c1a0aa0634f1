/*
 * Defines a report type that derives from ReportBase, passes the ExcelIO it is built with to the
 * base constructor, and overrides Create with a replace flag that defaults to false.
 */
using Microsoft.Office.Interop.Excel;
using log4net;
using PiXl;
using STF101.Interop.Reports.Standard;
using STF101.Interop.Constants;
using STF101.Logger;
using STF101.Models.Interfaces.InputInterfaces;
using STF101.Models.Interfaces.ResultInterfaces;

namespace STF101.Interop.Reports.Clad
{
    public class LccReportClad : ReportBase
    {
        private ISTF101Inputs _inputs;
        private ISTF101Results _results;

        /// <summary>
        /// Re-evaluated on each access, calling GetLogger every time.
        /// </summary>
        private ILog Log => LogHelper<LccReportClad>.GetLogger();

        public LccReportClad(ExcelIO xlIo) : base(xlIo) { }
        
        public override void Create(bool replace = false)
        {
        }
    }
}
