// Stand-in for System.Windows.Forms.DataVisualization (Mono's is an empty shell here): the chart
// elements and collections the GNSS monitor sets, holding values for Chart to draw simply.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, Spline, FastLine, StepLine }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }
    public enum ScrollBarButtonStyles { None = 0, ResetZoom = 1, SmallScroll = 2, All = 3 }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }
    public enum LabelOutsidePlotAreaStyle { Yes, No, Partial }
    public enum TextAntiAliasingQuality { Normal, High, SystemDefault }

    public abstract class ChartElement
    {
        // Bumped by data and range changes; each Chart repaints when it moves (see Chart's timer).
        internal static int Version;
        /// <summary>
        /// Version is one counter for all charts, so any change anywhere makes every visible Chart
        /// repaint on its next tick.
        /// </summary>
        internal static void Touch() => Threading.Interlocked.Increment(ref Version);
    }

    public abstract class ChartNamedElement : ChartElement
    {
        public virtual string Name { get; set; } = "";
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal T Find(string name)
        {
            foreach (var e in this) if (e != null && e.Name == name) return e;
            return null;
        }
        protected override void InsertItem(int i, T item) { base.InsertItem(i, item); ChartElement.Touch(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); ChartElement.Touch(); }
        protected override void ClearItems() { base.ClearItems(); ChartElement.Touch(); }
    }

    public class ElementPosition : ChartElement
    {
        float x, y, w, h;
        public bool Auto { get; set; } = true;
        public float X { get => x; set { x = value; Auto = false; Touch(); } }
        public float Y { get => y; set { y = value; Auto = false; Touch(); } }
        public float Width { get => w; set { w = value; Auto = false; Touch(); } }
        public float Height { get => h; set { h = value; Auto = false; Touch(); } }
    }

    public class ChartArea3DStyle { public bool Enable3D { get; set; } }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ElementPosition Position { get; } = new ElementPosition();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        // Filled in by Chart.OnPaint: the plot rectangle and the ranges shown, for annotations.
        internal RectangleF Plot;
        internal double X0, X1 = 1, Y0, Y1 = 1;
    }

    public class Grid { public Color LineColor { get; set; } = Color.Black; }
    public class TickMark : Grid { }
    public class LabelStyle { public Color ForeColor { get; set; } = Color.Black; public string Format { get; set; } = ""; }
    public class AxisScaleBreakStyle { public Color LineColor { get; set; } = Color.Black; }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; } = Color.White;
        public Color ButtonColor { get; set; } = Color.LightGray;
        public Color LineColor { get; set; } = Color.Black;
        public double Size { get; set; } = 14;
        public bool Enabled { get; set; } = true;
        public ScrollBarButtonStyles ButtonStyle { get; set; } = ScrollBarButtonStyles.All;
    }

    /// <summary>The zoomed view of an axis: Position..Position+Size, or NaN when not zoomed.</summary>
    public class AxisScaleView : ChartElement
    {
        double pos = double.NaN;
        /// <summary>
        /// Size is internal here and set only by Zoom and ZoomReset; the library exposes it as a
        /// public property.
        /// </summary>
        internal double Size = double.NaN;
        public double Position { get => pos; set { pos = value; Touch(); } }
        public double SmallScrollMinSize { get; set; } = 1;
        public void Zoom(double viewStart, double viewEnd) { pos = viewStart; Size = viewEnd - viewStart; Touch(); }
        /// <summary>
        /// ZoomReset clears the whole zoom at once; the library keeps a history of views and undoes
        /// one zoom per call.
        /// </summary>
        public void ZoomReset() { pos = Size = double.NaN; Touch(); }
    }

    public class Axis : ChartElement
    {
        double min = double.NaN, max = double.NaN, interval;
        /// <summary>NaN (the default) means the range comes from the data.</summary>
        public double Minimum { get => min; set { min = value; Touch(); } }
        public double Maximum { get => max; set { max = value; Touch(); } }
        /// <summary>Grid step; 0 means automatic.</summary>
        public double Interval { get => interval; set { interval = value; Touch(); } }
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsMarginVisible { get; set; } = true;
        public string Title { get; set; } = "";
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public Color TitleForeColor { get; set; } = Color.Black;
        public Color LineColor { get; set; } = Color.Black;
        public TextOrientation TextOrientation { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        /// <summary>
        /// Setting these style properties does not call Touch, so a color or width change alone
        /// does not repaint; the library redraws on such changes.
        /// </summary>
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color LabelForeColor { get; set; } = Color.Black;
        public string LabelFormat { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
    }

    public class DataPoint : DataPointCustomProperties
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = { 0 };
        public bool IsEmpty { get; set; }
        public void SetValueXY(object xValue, params object[] yValue)
        {
            XValue = Convert.ToDouble(xValue);
            YValues = Array.ConvertAll(yValue, v => Convert.ToDouble(v));
            Touch();
        }
    }

    /// <summary>
    /// Only the Collection members are offered: there is no AddXY or AddY, as the library has.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        protected override void InsertItem(int i, DataPoint item) { base.InsertItem(i, item); ChartElement.Touch(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); ChartElement.Touch(); }
        protected override void ClearItems() { base.ClearItems(); ChartElement.Touch(); }
    }

    public class Series : DataPointCustomProperties
    {
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Title : ChartNamedElement
    {
        string text = "";
        public string Text { get => text; set { text = value; Touch(); } }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public string DockedToChartArea { get; set; } = "";
        public int DockingOffset { get; set; }
        public bool IsDockedInsideChartArea { get; set; } = true;
    }

    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color TitleForeColor { get; set; } = Color.Black;
        public string DockedToChartArea { get; set; } = "";
    }

    public class SmartLabelStyle { public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; } = LabelOutsidePlotAreaStyle.Partial; }

    /// <summary>X/Y are the top-left corner, in the values of the axes named by AxisXName/YAxisName
    /// ("AreaName\rX2") when set, else in percent of the chart.</summary>
    public abstract class Annotation : ChartNamedElement
    {
        public double X { get; set; } = double.NaN;
        public double Y { get; set; } = double.NaN;
        public string AxisXName { get; set; } = "";
        public string YAxisName { get; set; } = "";
        public ContentAlignment AnchorAlignment { get; set; } = ContentAlignment.BottomCenter;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
    }

    public class TextAnnotation : Annotation
    {
        string text = "";
        public string Text { get => text; set { text = value; Touch(); } }
        public bool IsMultiline { get; set; }
    }
}
