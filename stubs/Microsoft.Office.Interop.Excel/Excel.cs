// Plain stand-in for Excel, a host program that can't run here. It holds only the members this
// project calls: an Application of a given version, its open workbooks, their sheets and the
// defined names on each sheet, read from the workbook file itself.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application(string version)
        {
            Version = version;
            Workbooks = new Workbooks();
        }

        public string Version { get; }

        public Workbooks Workbooks { get; }
    }

    public class Workbooks
    {
        private readonly List<Workbook> _open = new List<Workbook>();

        public int Count => _open.Count;

        /// <summary>
        /// 1-based, like Excel's collections.
        /// </summary>
        public Workbook this[int index] => _open[index - 1];

        /// <summary>
        /// Opens an xlsx or xlsm file and reads its sheet names and defined names. A backslash in
        /// the path is a separator, as in Excel on Windows.
        /// </summary>
        public Workbook Open(string filename)
        {
            var path = filename.Replace('\\', Path.DirectorySeparatorChar);
            XNamespace main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            XElement workbookXml;
            using (var zip = ZipFile.OpenRead(path))
            using (var stream = zip.GetEntry("xl/workbook.xml").Open())
                workbookXml = XElement.Load(stream);

            var sheets = workbookXml.Descendants(main + "sheet")
                .Select(s => new Worksheet((string)s.Attribute("name")))
                .ToList();
            foreach (var definedName in workbookXml.Descendants(main + "definedName"))
            {
                var reference = definedName.Value;
                var separator = reference.LastIndexOf('!');
                var sheetName = reference.Substring(0, separator).Trim('\'').Replace("''", "'");
                var sheet = sheets.FirstOrDefault(s => s.Name == sheetName);
                sheet?.Range.Add((string)definedName.Attribute("name"), new Range(reference.Substring(separator + 1)));
            }

            var workbook = new Workbook(this, Path.GetFileName(path), sheets);
            _open.Add(workbook);
            return workbook;
        }

        internal void Remove(Workbook workbook) => _open.Remove(workbook);
    }

    public class Workbook
    {
        private readonly Workbooks _workbooks;

        internal Workbook(Workbooks workbooks, string name, IEnumerable sheets)
        {
            _workbooks = workbooks;
            Name = name;
            Sheets = sheets;
        }

        public string Name { get; }

        public IEnumerable Sheets { get; }

        public void Close() => _workbooks.Remove(this);
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The defined names that refer to this sheet; an unknown name throws.
        /// </summary>
        public Dictionary<string, Range> Range { get; } = new Dictionary<string, Range>();
    }

    public class Range
    {
        private readonly string[] _cells;

        internal Range(string reference)
        {
            _cells = reference.Replace("$", "").Split(':');
        }

        public RangeAddress AddressLocal => new RangeAddress(_cells);
    }

    public class RangeAddress
    {
        private readonly string[] _cells;

        internal RangeAddress(string[] cells)
        {
            _cells = cells;
        }

        /// <summary>
        /// The address as "B12" or "B12:C14", with "$" before the row and the column as asked.
        /// </summary>
        public string this[bool rowAbsolute, bool columnAbsolute] =>
            string.Join(":", _cells.Select(cell =>
            {
                var digits = cell.IndexOfAny("0123456789".ToCharArray());
                return (columnAbsolute ? "$" : "") + cell.Substring(0, digits) + (rowAbsolute ? "$" : "") + cell.Substring(digits);
            }));
    }
}
