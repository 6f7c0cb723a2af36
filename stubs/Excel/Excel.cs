// Stand-in for Microsoft.Office.Interop.Excel (Office is not installed here). It has only the
// members the program calls (MarketHelper's export of rows to a sheet) and writes a real .xlsx
// workbook through ClosedXML instead of driving Excel.
using System;
using System.Collections.Generic;
using System.Drawing;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    public enum XlBorderWeight
    {
        xlThin = 2
    }

    public enum XlColorIndex
    {
        xlColorIndexAutomatic = -4105
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    /// <summary>
    /// The application: its open workbooks and the sheet in front.
    /// </summary>
    public class _Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Nothing is shown.
        /// </summary>
        public bool Visible { set { } }

        public _Worksheet ActiveSheet
        {
            get { return Workbooks.Last?.ActiveSheet; }
        }

        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly List<_Workbook> _workbooks = new List<_Workbook>();

        internal _Workbook Last
        {
            get { return _workbooks.Count > 0 ? _workbooks[_workbooks.Count - 1] : null; }
        }

        /// <summary>
        /// A new workbook with one empty sheet, "Sheet1".
        /// </summary>
        public _Workbook Add(object template)
        {
            _Workbook workbook = new _Workbook();
            _workbooks.Add(workbook);
            return workbook;
        }

        internal void CloseAll()
        {
            foreach (_Workbook workbook in _workbooks)
                workbook.Close(false);
            _workbooks.Clear();
        }
    }

    public class _Workbook
    {
        internal readonly XLWorkbook Book = new XLWorkbook();
        private readonly _Worksheet _sheet;

        internal _Workbook()
        {
            _sheet = new _Worksheet(this, Book.Worksheets.Add("Sheet1"));
        }

        public Sheets Sheets
        {
            get { return new Sheets(this); }
        }

        public _Worksheet ActiveSheet
        {
            get { return _sheet; }
        }

        internal _Worksheet Sheet(string name)
        {
            return _sheet.Sheet.Name == name ? _sheet : new _Worksheet(this, Book.Worksheet(name));
        }

        internal string FileName { get; private set; }

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            FileName = (string)Filename;
            Book.SaveAs(FileName);
        }

        /// <summary>
        /// With SaveChanges, a workbook saved before is written again.
        /// </summary>
        public void Close(object SaveChanges)
        {
            if (SaveChanges is bool save && save && FileName != null)
                Book.SaveAs(FileName);
            Book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly _Workbook _workbook;

        internal Sheets(_Workbook workbook)
        {
            _workbook = workbook;
        }

        public _Worksheet this[object index]
        {
            get { return _workbook.Sheet(index as string ?? _workbook.Book.Worksheet((int)index).Name); }
        }
    }

    public class _Worksheet
    {
        private readonly _Workbook _workbook;
        internal readonly IXLWorksheet Sheet;

        internal _Worksheet(_Workbook workbook, IXLWorksheet sheet)
        {
            _workbook = workbook;
            Sheet = sheet;
        }

        /// <summary>
        /// All cells; Cells[row, column] is one cell, counted from 1.
        /// </summary>
        public Range Cells
        {
            get { return new Range(Sheet, null); }
        }

        public Range Columns
        {
            get { return new Range(Sheet, null); }
        }

        public bool DisplayRightToLeft
        {
            set { Sheet.RightToLeft = value; }
        }

        /// <summary>
        /// The cells from Cell1 to Cell2, e.g. ("A4", "A4").
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(Sheet, Sheet.Range((string)Cell1 + ":" + (string)(Cell2 ?? Cell1)));
        }

        public void SaveAs(string Filename)
        {
            _workbook.SaveAs(Filename);
        }
    }

    /// <summary>
    /// A block of cells, or the whole sheet when no block is given.
    /// </summary>
    public class Range
    {
        private readonly IXLWorksheet _sheet;
        private readonly IXLRange _range;

        internal Range(IXLWorksheet sheet, IXLRange range)
        {
            _sheet = sheet;
            _range = range;
        }

        /// <summary>
        /// Setting a cell writes the value; numbers, dates and booleans keep their kind.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            set { _sheet.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).Value = value; }
        }

        public object HorizontalAlignment
        {
            set
            {
                if ((XlHAlign)value == XlHAlign.xlHAlignCenter)
                    Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            }
        }

        public object ColumnWidth
        {
            set { _sheet.ColumnsUsed().Width = Convert.ToDouble(value); }
        }

        public object AutoFit()
        {
            _sheet.ColumnsUsed().AdjustToContents();
            return true;
        }

        public object BorderAround2(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color, object ThemeColor)
        {
            Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            return true;
        }

        public Interior Interior
        {
            get { return new Interior(Style); }
        }

        private IXLStyle Style
        {
            get { return _range != null ? _range.Style : _sheet.Style; }
        }
    }

    public class Interior
    {
        private readonly IXLStyle _style;

        internal Interior(IXLStyle style)
        {
            _style = style;
        }

        /// <summary>
        /// An OLE colour (System.Drawing.ColorTranslator.ToOle).
        /// </summary>
        public object Color
        {
            set { _style.Fill.BackgroundColor = XLColor.FromColor(ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }
    }
}
