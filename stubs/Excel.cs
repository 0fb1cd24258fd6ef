// Stand-in for the Microsoft Excel interop assembly. Excel is a host program reached through COM,
// which Mono lacks, so this holds only what src/ calls. It keeps one worksheet's cells in memory;
// SaveAs and ExportAsFixedFormat write them row by row to the file, comma-separated for CSV and
// tab-separated for every other format.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignRight = -4152
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlCSVWindows = 23,
        xlTextWindows = 20
    }

    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3
    }

    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();

        /// <summary>
        /// Does nothing, unlike Excel, where Quit closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly _Worksheet sheet = new _Worksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        public void SaveAs(object fileName, object fileFormat, object password, object writePassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode,
            object conflictResolution, object addToRecent, object codePage, object visualLayout, object local)
        {
            sheet.Write((string)fileName, (XlFileFormat)fileFormat == XlFileFormat.xlCSVWindows ? "," : "\t");
        }

        /// <summary>
        /// Writes tab-separated cell text, unlike Excel, which exports a PDF. The format type and
        /// every other argument are ignored.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType type, object fileName, object quality,
            object includeDocProperties, object ignorePrintAreas, object from, object to,
            object openAfterPublish, object fixedFormatExtClassPtr)
        {
            sheet.Write((string)fileName, "\t");
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class _Worksheet
    {
        internal readonly Dictionary<int, Dictionary<int, object>> rows = new Dictionary<int, Dictionary<int, object>>();

        public Range Cells
        {
            get { return new Range(this); }
        }

        /// <summary>
        /// Ignores both corner cells and returns a range over the whole sheet, unlike Excel, which
        /// limits the range to those cells.
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            return new Range(this);
        }

        internal void Write(string fileName, string separator)
        {
            int lastRow = 0;
            int lastColumn = 0;
            foreach (KeyValuePair<int, Dictionary<int, object>> row in rows)
            {
                lastRow = System.Math.Max(lastRow, row.Key);
                foreach (int column in row.Value.Keys)
                {
                    lastColumn = System.Math.Max(lastColumn, column);
                }
            }

            using (StreamWriter writer = new StreamWriter(fileName))
            {
                for (int r = 1; r <= lastRow; r++)
                {
                    string[] line = new string[lastColumn];
                    for (int c = 1; c <= lastColumn; c++)
                    {
                        line[c - 1] = System.Convert.ToString(this.Cells[r, c]);
                    }
                    writer.WriteLine(string.Join(separator, line));
                }
            }
        }
    }

    public class Range
    {
        private readonly _Worksheet sheet;

        public Range(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public object this[int row, int column]
        {
            get
            {
                Dictionary<int, object> cells;
                object value;
                return sheet.rows.TryGetValue(row, out cells) && cells.TryGetValue(column, out value) ? value : null;
            }
            set
            {
                if (!sheet.rows.ContainsKey(row))
                {
                    sheet.rows[row] = new Dictionary<int, object>();
                }
                sheet.rows[row][column] = value;
            }
        }

        public Font Font = new Font();

        public XlHAlign HorizontalAlignment;

        public Range Columns
        {
            get { return this; }
        }

        /// <summary>
        /// Resizes nothing and returns null, unlike Excel, which fits the column widths to their
        /// contents.
        /// </summary>
        public object AutoFit()
        {
            return null;
        }
    }

    public class Font
    {
        public bool Bold;
    }
}
