using Microsoft.Office.Interop.Excel;
using log4net;
using STF101.VersionExtensions;
using STF101.Constants.LegacyReportNumbers;
using STF101.FileHelpers;
using STF101.Interop.ExcelObjectExtensions;
using STF101.Interop.DataLayer.ExcelLayer.OperationClasses;
using STF101.Interop.Interfaces;
using STF101.Interop.Reports.Standard;
using STF101.Interop.CaseSheets;
using STF101.Interop.Constants;
using STF101.Logger;
using STF101.Models.Interfaces.InputInterfaces;
using STF101.Models.Interfaces.ResultInterfaces;
using STF101.Models.MessagesContainer;
using STF101.BusinessLogic;
using STF101.Interop.Mappers;

namespace STF101.Interop.Reports.Clad
{
    public class BurstReportClad : ReportBase
    {
        private ISTF101Inputs _inputs;
        private ISTF101Results _results;

        private ILog Log => LogHelper<BurstReportClad>.GetLogger();
        
        public override void Create(bool replace = false)
        {
        }
    }
}
