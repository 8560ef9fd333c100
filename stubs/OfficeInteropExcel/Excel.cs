// Stand-in for Microsoft.Office.Interop.Excel: the members Excel837 calls, over an EPPlus workbook
// instead of Excel over COM. Indexers return dynamic as the interop assembly does, so that
// "Cells[r, c] = value" and "Cells[r, c].NumberFormat" both work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }
    public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }
    public enum XlFindLookIn { xlFormulas = -4123, xlValues = -4163 }
    public enum XlLookAt { xlPart = 2, xlWhole = 1 }
    public enum XlSearchOrder { xlByRows = 1, xlByColumns = 2 }
    public enum XlSearchDirection { xlNext = 1, xlPrevious = 2 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        public int SheetsInNewWorkbook { get; set; } = 1;
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; }
        public WorksheetFunction WorksheetFunction { get; } = new WorksheetFunction();
        public Workbook ActiveWorkbook => Workbooks.Active;
        public Sheets Sheets => ActiveWorkbook.Sheets;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly Application _app;
        private readonly List<Workbook> _books = new List<Workbook>();

        internal Workbooks(Application app)
        {
            _app = app;
        }

        internal Workbook Active => _books.LastOrDefault();

        public Workbook Add(object template)
        {
            // The template argument is ignored here, and each new workbook gets
            // SheetsInNewWorkbook blank sheets; Excel's Workbooks.Add with a template file name
            // bases the workbook on that file.
            var book = new Workbook(new ExcelPackage());
            for (int i = 1; i <= _app.SheetsInNewWorkbook; i++)
                book.Package.Workbook.Worksheets.Add("Sheet" + i);
            _books.Add(book);
            return book;
        }

        public Workbook Open(string fileName, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            var book = new Workbook(new ExcelPackage(new FileInfo(fileName)));
            _books.Add(book);
            return book;
        }

        public void Close()
        {
            foreach (var book in _books)
                book.Package.Dispose();
            _books.Clear();
        }
    }

    public class Workbook
    {
        internal ExcelPackage Package { get; }
        public Sheets Sheets { get; }
        /// <summary>
        /// Always the first sheet in this stub, unlike Excel, where ActiveSheet is whichever sheet
        /// was last activated.
        /// </summary>
        public object ActiveSheet => Sheets.get_Item(1);

        internal Workbook(ExcelPackage package)
        {
            Package = package;
            Sheets = new Sheets(package);
        }

        /// <summary>Writes the workbook (Office Open XML, whatever the file extension).</summary>
        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            Package.SaveAs(new FileInfo((string)fileName));
        }

        /// <summary>
        /// Empty in this stub: the package stays open and unsaved whatever saveChanges says, until
        /// Quit disposes it; Excel closes the workbook here and saves it when saveChanges is true.
        /// </summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly ExcelPackage _package;

        internal Sheets(ExcelPackage package)
        {
            _package = package;
        }

        [System.Runtime.CompilerServices.IndexerName("Index")]
        public object this[object index] => get_Item(index);

        /// <summary>
        /// A sheet name as index makes Convert.ToInt32 throw FormatException in this stub, unlike
        /// Excel, where Sheets[name] returns that sheet.
        /// </summary>
        public object get_Item(object index) => new Worksheet(_package.Workbook.Worksheets[Convert.ToInt32(index)]);

        public IEnumerator GetEnumerator() => _package.Workbook.Worksheets.Select(ws => new Worksheet(ws)).GetEnumerator();
    }

    public class Worksheet
    {
        internal ExcelWorksheet Sheet { get; }

        internal Worksheet(ExcelWorksheet sheet)
        {
            Sheet = sheet;
        }

        public string Name
        {
            get => Sheet.Name;
            set => Sheet.Name = value;
        }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells => new Range(Sheet, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns, RangeKind.Cells);
        /// <summary>Rows["1:2"] or Rows[1]: whole rows.</summary>
        public Range Rows => new Range(Sheet, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns, RangeKind.Rows);
        /// <summary>Columns[3]: a whole column.</summary>
        public Range Columns => new Range(Sheet, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns, RangeKind.Columns);
        /// <summary>Range[cell1, cell2]: the block between two cells or addresses.</summary>
        public RangeSpan Range => new RangeSpan(Sheet);
    }

    public class RangeSpan
    {
        private readonly ExcelWorksheet _sheet;

        internal RangeSpan(ExcelWorksheet sheet)
        {
            _sheet = sheet;
        }

        public dynamic this[object cell1, object cell2 = null]
        {
            get
            {
                var a = ToAddress(cell1);
                var b = cell2 == null ? a : ToAddress(cell2);
                return new Range(_sheet, Math.Min(a.Start.Row, b.Start.Row), Math.Min(a.Start.Column, b.Start.Column),
                    Math.Max(a.End.Row, b.End.Row), Math.Max(a.End.Column, b.End.Column), RangeKind.Cells);
            }
        }

        private static ExcelAddressBase ToAddress(object cell) =>
            cell is Range range ? new ExcelAddressBase(range.FromRow, range.FromColumn, range.ToRow, range.ToColumn)
                                : new ExcelAddressBase(((string)cell).Replace("$", ""));
    }

    internal enum RangeKind { Cells, Rows, Columns }

    public class Range
    {
        private readonly ExcelWorksheet _sheet;
        private readonly RangeKind _kind;
        internal int FromRow { get; }
        internal int FromColumn { get; }
        internal int ToRow { get; }
        internal int ToColumn { get; }

        internal Range(ExcelWorksheet sheet, int fromRow, int fromColumn, int toRow, int toColumn, RangeKind kind)
        {
            _sheet = sheet;
            FromRow = fromRow;
            FromColumn = fromColumn;
            ToRow = toRow;
            ToColumn = toColumn;
            _kind = kind;
        }

        private ExcelRange Cells => _sheet.Cells[FromRow, FromColumn, ToRow, ToColumn];

        /// <summary>
        /// On Cells: [row, column] is one cell (setting it writes the value). On Rows: ["1:2"] or
        /// [1]. On Columns: [n].
        /// </summary>
        public dynamic this[object index1, object index2 = null]
        {
            get
            {
                switch (_kind)
                {
                    case RangeKind.Rows:
                        var rows = index1.ToString().Split(':');
                        return new Range(_sheet, int.Parse(rows[0]), 1, int.Parse(rows[rows.Length - 1]), ExcelPackage.MaxColumns, RangeKind.Cells);
                    case RangeKind.Columns:
                        int column = Convert.ToInt32(index1);
                        return new Range(_sheet, 1, column, ExcelPackage.MaxRows, column, RangeKind.Cells);
                    default:
                        int row = FromRow + Convert.ToInt32(index1) - 1, col = FromColumn + Convert.ToInt32(index2) - 1;
                        return new Range(_sheet, row, col, row, col, RangeKind.Cells);
                }
            }
            set
            {
                int row = FromRow + Convert.ToInt32(index1) - 1, col = FromColumn + Convert.ToInt32(index2) - 1;
                _sheet.Cells[row, col].Value = Entered(value is Range r ? r.Value2 : (object)value);
            }
        }

        /// <summary>As Excel: a leading apostrophe marks the entry as text and is not stored.</summary>
        private static object Entered(object value) => value is string s && s.StartsWith("'") ? s.Substring(1) : value;

        public int Row => FromRow;
        public int Column => FromColumn;
        public string Address => "$" + ExcelCellAddress.GetColumnLetter(FromColumn) + "$" + FromRow +
            (ToRow != FromRow || ToColumn != FromColumn ? ":$" + ExcelCellAddress.GetColumnLetter(ToColumn) + "$" + ToRow : "");

        public dynamic Value2
        {
            // Only the top-left cell is read or written, unlike Excel, where Value2 of a
            // multi-cell range gives a two-dimensional array and setting it fills every cell.
            get => _sheet.Cells[FromRow, FromColumn].Value;
            set => _sheet.Cells[FromRow, FromColumn].Value = Entered((object)value);
        }

        public string NumberFormat
        {
            get => Cells.Style.Numberformat.Format;
            set => Cells.Style.Numberformat.Format = value;
        }

        public double ColumnWidth
        {
            get => _sheet.Column(FromColumn).Width;
            set
            {
                for (int c = FromColumn; c <= ToColumn; c++)
                    _sheet.Column(c).Width = value;
            }
        }

        public Font Font => new Font(Cells.Style.Font);
        public Borders Borders => new Borders(Cells.Style.Border);

        public XlHAlign HorizontalAlignment
        {
            set => Cells.Style.HorizontalAlignment = value == XlHAlign.xlHAlignCenter ? ExcelHorizontalAlignment.Center
                : value == XlHAlign.xlHAlignRight ? ExcelHorizontalAlignment.Right : ExcelHorizontalAlignment.Left;
        }

        public XlVAlign VerticalAlignment
        {
            set => Cells.Style.VerticalAlignment = value == XlVAlign.xlVAlignCenter ? ExcelVerticalAlignment.Center
                : value == XlVAlign.xlVAlignTop ? ExcelVerticalAlignment.Top : ExcelVerticalAlignment.Bottom;
        }

        public bool WrapText
        {
            set => Cells.Style.WrapText = value;
        }

        public void Merge()
        {
            if (FromRow != ToRow || FromColumn != ToColumn)
                Cells.Merge = true;
        }

        public void BorderAround()
        {
            Cells.Style.Border.BorderAround(ExcelBorderStyle.Thin);
        }

        /// <summary>Lets the row heights follow their contents when the workbook is opened.</summary>
        public void AutoFit()
        {
            // Only the row heights are reset here; Excel's AutoFit resizes at once, and on
            // whole-column ranges it fits the column widths, which this stub never changes.
            for (int r = FromRow; r <= ToRow && r <= Math.Max(FromRow, _sheet.Dimension?.End.Row ?? FromRow); r++)
                _sheet.Row(r).CustomHeight = false;
        }

        /// <summary>Deletes the rows (whole-row ranges) or the columns (whole-column ranges).</summary>
        public void Delete(object shift = null)
        {
            // The shift argument is ignored, and any range that does not span all columns deletes
            // its whole columns; Excel's Delete on a partial range removes only those cells and
            // shifts the rest.
            if (FromColumn == 1 && ToColumn == ExcelPackage.MaxColumns)
                _sheet.DeleteRow(FromRow, ToRow - FromRow + 1);
            else
                _sheet.DeleteColumn(FromColumn, ToColumn - FromColumn + 1);
        }

        /// <summary>
        /// Finds a cell whose text contains what ("*" matches any filled cell). With xlPrevious the
        /// last such cell in the search order is returned; null when there is none.
        /// </summary>
        public Range Find(object what, object after, XlFindLookIn lookIn, XlLookAt lookAt, XlSearchOrder searchOrder,
            XlSearchDirection searchDirection, bool matchCase, bool matchByte, bool searchFormat)
        {
            // The arguments after, lookIn, lookAt and matchCase are ignored, and the whole sheet
            // is searched for a case-sensitive substring; Excel searches only the range, from
            // after, and honours xlWhole and matchCase.
            var text = (string)what;
            var found = _sheet.Cells.Where(c => c.Value != null && c.Text != "" && (text == "*" || c.Text.Contains(text)));
            found = searchOrder == XlSearchOrder.xlByRows
                ? found.OrderBy(c => c.Start.Row).ThenBy(c => c.Start.Column)
                : found.OrderBy(c => c.Start.Column).ThenBy(c => c.Start.Row);
            var cell = searchDirection == XlSearchDirection.xlPrevious ? found.LastOrDefault() : found.FirstOrDefault();
            return cell == null ? null : new Range(_sheet, cell.Start.Row, cell.Start.Column, cell.Start.Row, cell.Start.Column, RangeKind.Cells);
        }

        internal int CountFilled() =>
            _sheet.Cells[FromRow, FromColumn, ToRow, ToColumn].Count(c => c.Value != null && c.Text != "");
    }

    public class Font
    {
        private readonly ExcelFont _font;

        internal Font(ExcelFont font)
        {
            _font = font;
        }

        public string Name { set => _font.Name = value; }
        public float Size { set => _font.Size = value; }
        public bool Bold { set => _font.Bold = value; }
    }

    public class Borders
    {
        private readonly OfficeOpenXml.Style.Border _border;

        internal Borders(OfficeOpenXml.Style.Border border)
        {
            _border = border;
        }

        public XlBorderWeight Weight
        {
            set
            {
                var style = value == XlBorderWeight.xlHairline ? ExcelBorderStyle.Hair
                    : value == XlBorderWeight.xlMedium ? ExcelBorderStyle.Medium
                    : value == XlBorderWeight.xlThick ? ExcelBorderStyle.Thick : ExcelBorderStyle.Thin;
                _border.Top.Style = _border.Bottom.Style = _border.Left.Style = _border.Right.Style = style;
            }
        }
    }

    public class WorksheetFunction
    {
        /// <summary>The number of filled cells in the range.</summary>
        public double CountA(object range) => ((Range)range).CountFilled();
    }
}
