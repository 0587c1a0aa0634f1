/*
 * Implements ICaseReader for another sheet version, taking a single DataTable plus column, or the
 * full workbook DataSet.
 */
using System.Collections.Generic;
using System.Data;
using STF101;

namespace LegacyCaseSheetExporter.Model.VersionSpecific.V33
{
    public class ReaderV33 : ICaseReader
    {
        public InputData ReadInputs(DataTable sht, int col)
        {
            return null;
        }

        public List<DataTable> GetCasesSheets(DataSet stf101File)
        {
            return null;
        }
    }
}
