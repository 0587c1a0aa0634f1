using System;
using System.IO;
using System.Linq;

using Microsoft.Office.Interop.Excel;

using PiXl;

using log4net;

namespace STF101.Interop.Reports.Standard
{
    public class ReportBase
    {
        public ReportBase(ExcelIO xlIo)
        {
            _excelApplicationInstance = xlIo.Application;
            _wb = GetTemplateBook();
        }

        public virtual void Create(bool replace = false)
        {

        }

        private Application _excelApplicationInstance;

        private Workbook _wb;

        public Worksheet GetReportSheet(string shname, bool replace = false)
        {
            // Single throws if no sheet, or more than one sheet, has exactly this name, and the
            // match is case-sensitive.
            return _wb.Sheets.OfType<Worksheet>().Single(s => s.Name == shname);
        }

        /// <summary>
        /// Determine the path to the template file
        /// </summary>
        /// <returns>
        ///  Returns the full path to the template file based on version of Excel
        /// </returns>
        private string GetTemplatePath()
        {
            // check version of excel
            string version = _excelApplicationInstance.Version;
            // Only the major version counts, and the path is taken from the working directory:
            // "15.0" gives 15 and picks the .xlsm template, "16.0" gives .xlsx.
            if (Convert.ToInt32(version.Split('.')[0]) <= 15)
                return $@"{Directory.GetCurrentDirectory()}\template.xlsm";
            else
                return $@"{Directory.GetCurrentDirectory()}\template.xlsx";
        }
        
        
        /// <summary>
        /// Get the template workbook.
        /// </summary>
        /// <returns>
        /// Template as Excel.Workbook object.
        /// </returns>
        private Workbook GetTemplateBook()
        {
            // Check to see if workbook is already open, if  so, close it
            string excelFilePath = GetTemplatePath();
            
            // Excel collections are 1-based. Matching is by file name only, so a same-named
            // workbook open from any folder is closed.
            for (int i = 1; i <= this._excelApplicationInstance.Workbooks.Count; i++)
            {
                if (this._excelApplicationInstance.Workbooks[i].Name == Path.GetFileName(excelFilePath))
                    this._excelApplicationInstance.Workbooks[i].Close();
            }

            return this._excelApplicationInstance.Workbooks.Open(excelFilePath);
        }
    }
}
