/*
 * Implements ICaseReader for one sheet version: ReadInputs is given a sheet and a column index,
 * and GetCasesSheets the whole workbook DataSet.
 */
using LegacyCaseSheetExporter.Model;
using STF101;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace LegacyCaseSheetExporter.Model.VersionSpecific.V32
{
    public class ReaderV32 : ICaseReader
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
