// Stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel): no Excel, no COM. It works on
// .xlsx files through ClosedXML and offers only the shapes GNSS Monitor's ExcelObject uses.
// Indices are 1-based and indexers return object, as in the interop. Optional arguments left out
// or passed as Type.Missing take Excel's defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFindLookIn { xlFormulas = -4123, xlComments = -4144, xlValues = -4163 }
    public enum XlLookAt { xlWhole = 1, xlPart = 2 }
    public enum XlSearchOrder { xlByRows = 1, xlByColumns = 2 }
    public enum XlSearchDirection { xlNext = 1, xlPrevious = 2 }

    internal static class Arg
    {
        internal static bool Given(object o) => o != null && !(o is Missing);
    }

    /// <summary>Hidden "Excel": only keeps the workbooks opened through it.</summary>
    public class Application
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public AddIns AddIns { get; } = new AddIns();
        public Workbooks Workbooks { get; }
        public Application() { Workbooks = new Workbooks(this); }
        /// <summary>Closes every open workbook without saving.</summary>
        public void Quit() { foreach (var wb in Workbooks.Open_.ToList()) wb.Close(false); }
    }

    /// <summary>No add-ins exist here.</summary>
    public class AddIns { public int Count => 0; }

    public class Workbooks
    {
        internal readonly List<Workbook> Open_ = new List<Workbook>();
        readonly Application app;
        internal Workbooks(Application app) { this.app = app; }
        public int Count => Open_.Count;

        /// <summary>Opens an .xlsx/.xlsm file. Only ReadOnly is honoured; Password is refused.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null,
            object Delimiter = null, object Editable = null, object Notify = null, object Converter = null,
            object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            if (Arg.Given(Password)) throw new NotSupportedException("Password-protected workbooks are not supported.");
            var wb = new Workbook(this, new XLWorkbook(Filename), Arg.Given(ReadOnly) && Convert.ToBoolean(ReadOnly));
            Open_.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        readonly Workbooks owner;
        readonly bool readOnly;
        internal XLWorkbook Xl;
        internal Workbook(Workbooks owner, XLWorkbook xl, bool readOnly) { this.owner = owner; Xl = xl; this.readOnly = readOnly; Sheets = new Sheets(this); }
        public Sheets Sheets { get; }

        /// <summary>Writes the workbook back to the file it was opened from.</summary>
        public void Save()
        {
            if (readOnly) throw new InvalidOperationException("The workbook was opened read-only.");
            Xl.Save();
        }

        /// <summary>Saves only when SaveChanges is true (to Filename if given); otherwise changes are dropped.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Xl == null) return;
            if (Arg.Given(SaveChanges) && Convert.ToBoolean(SaveChanges))
            {
                if (Arg.Given(Filename)) Xl.SaveAs((string)Filename); else Save();
            }
            Xl.Dispose();
            Xl = null;
            owner.Open_.Remove(this);
        }
    }

    public class Sheets : IEnumerable
    {
        readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }
        public int Count => wb.Xl.Worksheets.Count;

        /// <summary>By 1-based position or by name; returns a Worksheet as object.</summary>
        public object this[object Index]
        {
            get
            {
                IXLWorksheet ws;
                if (Index is string name) { if (!wb.Xl.Worksheets.TryGetWorksheet(name, out ws)) throw new ArgumentException("No sheet named " + name); }
                else ws = wb.Xl.Worksheet(Convert.ToInt32(Index));
                return new Worksheet(ws);
            }
        }

        public IEnumerator GetEnumerator() { for (int i = 1; i <= Count; i++) yield return this[i]; }
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet Xl;
        internal Worksheet(IXLWorksheet xl) { Xl = xl; }
        public string Name => Xl.Name;

        /// <summary>Every cell of the sheet; index it as Cells[row, column].</summary>
        public Range Cells => new Range(Xl, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, Range.Kind.Cells);

        /// <summary>From the first to the last cell holding a value, formula or own formatting (A1 on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                var used = Xl.RangeUsed(XLCellsUsedOptions.AllContents | XLCellsUsedOptions.NormalFormats | XLCellsUsedOptions.MergedRanges);
                if (used == null) return new Range(Xl, 1, 1, 1, 1, Range.Kind.Cells);
                var a = used.RangeAddress;
                return new Range(Xl, a.FirstAddress.RowNumber, a.FirstAddress.ColumnNumber, a.LastAddress.RowNumber, a.LastAddress.ColumnNumber, Range.Kind.Cells);
            }
        }

        /// <summary>Worksheet.Range[Cell1, Cell2]: each cell a Range or an A1 address; the result spans both.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            var a = Bounds(Cell1);
            var b = Arg.Given(Cell2) ? Bounds(Cell2) : a;
            return new Range(Xl, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2), Range.Kind.Cells);
        }

        Range Bounds(object cell)
        {
            if (cell is Range r) return r;
            var a = Xl.Range((string)cell).RangeAddress;
            return new Range(Xl, a.FirstAddress.RowNumber, a.FirstAddress.ColumnNumber, a.LastAddress.RowNumber, a.LastAddress.ColumnNumber, Range.Kind.Cells);
        }
    }

    /// <summary>A rectangle of cells. Columns and Rows give the same rectangle counted by column or row.</summary>
    public class Range
    {
        internal enum Kind { Cells, Rows, Columns }
        readonly IXLWorksheet ws;
        readonly Kind kind;
        internal readonly int R1, C1, R2, C2;
        internal Range(IXLWorksheet ws, int r1, int c1, int r2, int c2, Kind kind) { this.ws = ws; R1 = r1; C1 = c1; R2 = r2; C2 = c2; this.kind = kind; }

        public Range Columns => new Range(ws, R1, C1, R2, C2, Kind.Columns);
        public Range Rows => new Range(ws, R1, C1, R2, C2, Kind.Rows);

        public int Count => kind == Kind.Rows ? R2 - R1 + 1 : kind == Kind.Columns ? C2 - C1 + 1 : checked((R2 - R1 + 1) * (C2 - C1 + 1));

        /// <summary>Cells[row, column] relative to the top-left cell; on Rows or Columns, [i] is the i-th row or column.</summary>
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex);
                if (kind == Kind.Rows) return new Range(ws, R1 + i - 1, C1, R1 + i - 1, C2, Kind.Cells);
                if (kind == Kind.Columns) return new Range(ws, R1, C1 + i - 1, R2, C1 + i - 1, Kind.Cells);
                if (!Arg.Given(ColumnIndex))   // single index runs across the rows
                {
                    int w = C2 - C1 + 1;
                    return new Range(ws, R1 + (i - 1) / w, C1 + (i - 1) % w, R1 + (i - 1) / w, C1 + (i - 1) % w, Kind.Cells);
                }
                int r = R1 + i - 1, c = C1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(ws, r, c, r, c, Kind.Cells);
            }
        }

        IXLCell First => ws.Cell(R1, C1);

        /// <summary>The top-left cell as displayed (number format applied).</summary>
        public object Text => First.GetFormattedString();

        /// <summary>Raw value of the top-left cell: double (dates as serial numbers), string, bool, or null when blank.
        /// Setting writes every cell: null clears, a string starting with '=' becomes a formula and a string
        /// that reads as a number becomes that number, as when typed into Excel.</summary>
        public object Value2
        {
            get
            {
                var v = First.Value;
                switch (v.Type)
                {
                    case XLDataType.Blank: return null;
                    case XLDataType.Boolean: return v.GetBoolean();
                    case XLDataType.Number: return v.GetNumber();
                    case XLDataType.DateTime: return v.GetDateTime().ToOADate();
                    case XLDataType.TimeSpan: return v.GetTimeSpan().TotalDays;
                    default: return v.ToString(CultureInfo.InvariantCulture);
                }
            }
            set
            {
                foreach (var cell in ws.Range(R1, C1, R2, C2).Cells(false))
                {
                    if (value is string s && s.StartsWith("=") && s.Length > 1) cell.FormulaA1 = s.Substring(1);
                    else if (value is string t && double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) && !double.IsNaN(d) && !double.IsInfinity(d)) cell.Value = d;
                    else cell.Value = Arg.Given(value) ? XLCellValue.FromObject(value, CultureInfo.InvariantCulture) : Blank.Value;
                }
            }
        }

        /// <summary>First cell after After (default: the top-left cell, which is then looked at last) whose value or
        /// formula text contains (xlPart) or equals (xlWhole) What; null when none. Case-insensitive unless MatchCase.</summary>
        public Range Find(object What, object After = null, object LookIn = null, object LookAt = null, object SearchOrder = null,
            XlSearchDirection SearchDirection = XlSearchDirection.xlNext, object MatchCase = null, object MatchByte = null, object SearchFormat = null)
        {
            string what = Convert.ToString(What, CultureInfo.InvariantCulture);
            bool formulas = Arg.Given(LookIn) && Convert.ToInt32(LookIn) == (int)XlFindLookIn.xlFormulas;
            bool whole = Arg.Given(LookAt) && Convert.ToInt32(LookAt) == (int)XlLookAt.xlWhole;
            bool byCols = Arg.Given(SearchOrder) && Convert.ToInt32(SearchOrder) == (int)XlSearchOrder.xlByColumns;
            var cmp = Arg.Given(MatchCase) && Convert.ToBoolean(MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

            var cells = ws.Range(R1, C1, R2, C2).CellsUsed(XLCellsUsedOptions.AllContents)
                .Select(c => (r: c.Address.RowNumber, c: c.Address.ColumnNumber, cell: c)).ToList();
            Func<(int r, int c), long> key = p => byCols ? (long)(p.c - C1) * (R2 - R1 + 1) + (p.r - R1) : (long)(p.r - R1) * (C2 - C1 + 1) + (p.c - C1);
            var start = After is Range a ? (a.R1, a.C1) : (R1, C1);
            long startKey = key(start), size = (long)(R2 - R1 + 1) * (C2 - C1 + 1);
            bool back = SearchDirection == XlSearchDirection.xlPrevious;
            // Distance from the After cell in the search direction; the After cell itself comes last.
            var order = cells.OrderBy(x => { long d = ((back ? startKey - key((x.r, x.c)) : key((x.r, x.c)) - startKey) % size + size) % size; return d == 0 ? size : d; });
            foreach (var x in order)
            {
                string text = formulas && x.cell.HasFormula ? "=" + x.cell.FormulaA1 : x.cell.GetFormattedString();
                if (whole ? string.Equals(text, what, cmp) : text.IndexOf(what, cmp) >= 0)
                    return new Range(ws, x.r, x.c, x.r, x.c, Kind.Cells);
            }
            return null;
        }
    }
}
