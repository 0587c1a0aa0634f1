// Stand-in for PiXl, an outside library that the package registry doesn't serve: ExcelIO only
// holds the Excel Application that the host hands it.
using Microsoft.Office.Interop.Excel;

namespace PiXl
{
    public class ExcelIO
    {
        public ExcelIO(Application application)
        {
            Application = application;
        }

        public Application Application { get; }
    }
}
