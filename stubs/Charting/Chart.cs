// Stand-in for System.Windows.Forms.DataVisualization (Mono's is an empty shell here): a Chart
// control that draws titles, chart areas with axes and major grid, each series simply as a
// polyline (or dots for point types), legends and text annotations.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// These colors stand in for the library's default palette, so series without their own
        /// Color look different than under the real chart.
        /// </summary>
        static readonly Color[] Palette = { Color.DodgerBlue, Color.Orange, Color.Crimson, Color.LimeGreen,
            Color.MediumOrchid, Color.Gold, Color.Turquoise, Color.Sienna, Color.HotPink, Color.SlateGray };
        /// <summary>
        /// The real control invalidates itself as elements change; here a 100 ms timer polls
        /// ChartElement.Version instead, so updates can show up to a tick late.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        int painted = -1;

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public ChartNamedElementCollection<Annotation> Annotations { get; } = new ChartNamedElementCollection<Annotation>();
        public Color BorderlineColor { get; set; } = Color.Empty;
        public int BorderlineWidth { get; set; } = 1;
        /// <summary>
        /// IsSoftShadows and TextAntiAliasingQuality are kept but never read when drawing, whereas
        /// the library applies both.
        /// </summary>
        public bool IsSoftShadows { get; set; } = true;
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; } = TextAntiAliasingQuality.High;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            // Points, ranges and texts change without telling the chart; repaint when anything moved.
            timer.Tick += (s, e) => { if (Visible && IsHandleCreated && painted != ChartElement.Version) Invalidate(); };
            timer.Start();
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            painted = ChartElement.Version;
            try { Draw(e.Graphics); }
            catch (Exception ex) { e.Graphics.DrawString(ex.Message, Font, Brushes.Red, 2, 2); }
        }

        void Draw(Graphics g)
        {
            RectangleF full = ClientRectangle;
            if (BorderlineWidth > 0 && BorderlineColor.A > 0)
                using (var pen = new Pen(BorderlineColor, BorderlineWidth)) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            float top = 0;
            foreach (var t in Titles.Where(t => ChartAreas.Find(t.DockedToChartArea) == null))
                top += DrawTitle(g, t, new RectangleF(0, top, full.Width, full.Height - top));
            // Areas with Position.Auto share the space left under the titles, stacked vertically.
            int autoCount = ChartAreas.Count(a => a.Position.Auto), k = 0;
            float h = autoCount > 0 ? (full.Height - top) / autoCount : 0;
            foreach (var a in ChartAreas.ToList())
            {
                var p = a.Position;
                DrawArea(g, a, p.Auto ? new RectangleF(0, top + h * k++, full.Width, h)
                    : new RectangleF(full.Width * p.X / 100, full.Height * p.Y / 100, full.Width * p.Width / 100, full.Height * p.Height / 100));
            }
            foreach (var lg in Legends.Where(l => ChartAreas.Find(l.DockedToChartArea) == null)) DrawLegend(g, lg, full);
            foreach (var an in Annotations.OfType<TextAnnotation>().Where(t => !string.IsNullOrEmpty(t.Text)))
                using (var b = new SolidBrush(an.ForeColor))
                    g.DrawString(an.Text, an.Font ?? Font, b, AnnotationPos(an.AxisXName, an.X, true, full), AnnotationPos(an.YAxisName, an.Y, false, full));
        }

        void DrawArea(Graphics g, ChartArea a, RectangleF r)
        {
            var titles = Titles.Where(t => t.DockedToChartArea == a.Name).ToList();
            foreach (var t in titles.Where(t => !t.IsDockedInsideChartArea))
            {
                float th = DrawTitle(g, t, r);
                r.Y += th; r.Height -= th;
            }
            var series = Series.Where(s => s.ChartArea == a.Name || (s.ChartArea == "" && ChartAreas.IndexOf(a) == 0)).ToList();
            var pts = series.SelectMany(s => s.Points.ToList()).Where(p => p != null && !p.IsEmpty && p.YValues.Length > 0).ToList();
            Range(a.AxisX, pts.Select(p => p.XValue), false, out double x0, out double x1, out double xs);
            Range(a.AxisY, pts.Select(p => p.YValues[0]), true, out double y0, out double y1, out double ys);
            float fh = Font.GetHeight(g);
            var yTicks = Ticks(y0, y1, ys).ToList();
            float labelW = yTicks.Count == 0 ? 0 : yTicks.Max(v => g.MeasureString(Fmt(v, a.AxisY.LabelStyle.Format), Font).Width);
            float left = labelW + 8 + (a.AxisY.Title != "" ? fh : 0), bottom = fh + 8 + (a.AxisX.Title != "" ? fh : 0);
            var p = new RectangleF(r.X + left, r.Y + fh / 2, r.Width - left - fh, r.Height - bottom - fh / 2);
            if (p.Width < 4 || p.Height < 4) return;
            a.Plot = p; a.X0 = x0; a.X1 = x1; a.Y0 = y0; a.Y1 = y1;
            float X(double v) => Clamp(p.Left + (float)((v - x0) / (x1 - x0) * p.Width));
            float Y(double v) => Clamp(p.Bottom - (float)((v - y0) / (y1 - y0) * p.Height));

            if (a.BackColor.A > 0) using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, p);
            using (var grid = new Pen(a.AxisX.MajorGrid.LineColor)) using (var tick = new Pen(a.AxisX.MajorTickMark.LineColor))
            using (var lb = new SolidBrush(a.AxisX.LabelStyle.ForeColor))
            {
                float lastRight = float.MinValue;
                foreach (var v in Ticks(x0, x1, xs))
                {
                    float px = X(v);
                    g.DrawLine(grid, px, p.Top, px, p.Bottom);
                    g.DrawLine(tick, px, p.Bottom, px, p.Bottom + 4);
                    string s = Fmt(v, a.AxisX.LabelStyle.Format);
                    float w = g.MeasureString(s, Font).Width;
                    // Labels that would overlap the previous one are skipped; IsLabelAutoFit and
                    // TextOrientation are never read, where the library shrinks, staggers or turns
                    // labels to fit.
                    if (px - w / 2 > lastRight) { g.DrawString(s, Font, lb, px - w / 2, p.Bottom + 5); lastRight = px + w / 2 + 4; }
                }
            }
            using (var grid = new Pen(a.AxisY.MajorGrid.LineColor)) using (var tick = new Pen(a.AxisY.MajorTickMark.LineColor))
            using (var lb = new SolidBrush(a.AxisY.LabelStyle.ForeColor))
                foreach (var v in yTicks)
                {
                    float py = Y(v);
                    g.DrawLine(grid, p.Left, py, p.Right, py);
                    g.DrawLine(tick, p.Left - 4, py, p.Left, py);
                    string s = Fmt(v, a.AxisY.LabelStyle.Format);
                    var sz = g.MeasureString(s, Font);
                    g.DrawString(s, Font, lb, p.Left - 5 - sz.Width, py - sz.Height / 2);
                }
            using (var pen = new Pen(a.AxisX.LineColor)) g.DrawLine(pen, p.Left, p.Bottom, p.Right, p.Bottom);
            using (var pen = new Pen(a.AxisY.LineColor)) g.DrawLine(pen, p.Left, p.Top, p.Left, p.Bottom);
            if (a.AxisX.Title != "")
                DrawText(g, a.AxisX.Title, Font, a.AxisX.TitleForeColor, new RectangleF(p.Left, p.Bottom + fh + 6, p.Width, fh + 2), a.AxisX.TitleAlignment);
            if (a.AxisY.Title != "")
            {
                var st = g.Save();
                g.TranslateTransform(r.X, p.Bottom);
                g.RotateTransform(-90);
                DrawText(g, a.AxisY.Title, Font, a.AxisY.TitleForeColor, new RectangleF(0, 0, p.Height, fh + 2), a.AxisY.TitleAlignment);
                g.Restore(st);
            }

            var state = g.Save();
            g.SetClip(p);
            foreach (var s in series)
            {
                var color = SeriesColor(s);
                // Only Point and FastPoint differ here: Spline and StepLine draw as the same
                // straight polyline as Line, where the library curves or steps them.
                bool dots = s.ChartType == SeriesChartType.Point || s.ChartType == SeriesChartType.FastPoint;
                var run = new List<PointF>();
                int width = 1;
                void Flush()
                {
                    using (var pen = new Pen(color, width)) using (var b = new SolidBrush(color))
                        if (run.Count > 1 && !dots) g.DrawLines(pen, run.ToArray());
                        else foreach (var q in run) g.FillEllipse(b, q.X - width - 1, q.Y - width - 1, 2 * width + 2, 2 * width + 2);
                    run.Clear();
                }
                foreach (var pt in s.Points.ToList())
                {
                    if (pt == null || pt.IsEmpty || pt.YValues.Length == 0 || double.IsNaN(pt.YValues[0])) { Flush(); continue; }
                    run.Add(new PointF(X(pt.XValue), Y(pt.YValues[0])));
                    width = Math.Max(1, pt.BorderWidth);
                }
                Flush();
                using (var lb = new SolidBrush(s.LabelForeColor))
                    foreach (var pt in s.Points.ToList().Where(q => q != null && q.IsValueShownAsLabel && !q.IsEmpty && q.YValues.Length > 0))
                        g.DrawString(Fmt(pt.YValues[0], s.LabelFormat), Font, lb, X(pt.XValue), Y(pt.YValues[0]) - fh - 2);
            }
            g.Restore(state);
            float inside = p.Top;
            foreach (var t in titles.Where(t => t.IsDockedInsideChartArea))
                inside += DrawTitle(g, t, new RectangleF(p.X + 2, inside, p.Width - 4, p.Bottom - inside));
            foreach (var lg in Legends.Where(l => l.DockedToChartArea == a.Name)) DrawLegend(g, lg, p);
        }

        void DrawLegend(Graphics g, Legend lg, RectangleF box)
        {
            var items = Series.Where(s => s.IsVisibleInLegend && (s.Legend == lg.Name || (s.Legend == "" && Legends.IndexOf(lg) == 0))).ToList();
            if (items.Count == 0) return;
            float fh = Font.GetHeight(g), w = items.Max(s => g.MeasureString(s.Name, Font).Width) + fh * 2 + 6;
            var rr = new RectangleF(box.Right - w - 4, box.Top + 4, w, fh * items.Count + 4);
            if (lg.BackColor.A > 0) using (var b = new SolidBrush(lg.BackColor)) g.FillRectangle(b, rr);
            using (var tb = new SolidBrush(lg.ForeColor))
                for (int i = 0; i < items.Count; i++)
                {
                    float y = rr.Top + 2 + i * fh;
                    using (var pen = new Pen(SeriesColor(items[i]), 2)) g.DrawLine(pen, rr.Left + 2, y + fh / 2, rr.Left + fh * 1.5f, y + fh / 2);
                    g.DrawString(items[i].Name, Font, tb, rr.Left + fh * 2, y);
                }
        }

        /// <summary>
        /// Titles always stack downward from the top here, and DockingOffset is never read, unlike
        /// the library.
        /// </summary>
        float DrawTitle(Graphics g, Title t, RectangleF r)
        {
            if (string.IsNullOrEmpty(t.Text)) return 0;
            var f = t.Font ?? Font;
            var box = new RectangleF(r.X, r.Y, r.Width, g.MeasureString(t.Text, f, (int)Math.Max(1, r.Width)).Height);
            if (t.BackColor.A > 0) using (var b = new SolidBrush(t.BackColor)) g.FillRectangle(b, box);
            int al = (int)t.Alignment; // ContentAlignment bits: 0x111 left, 0x222 centre, 0x444 right
            DrawText(g, t.Text, f, t.ForeColor, box, (al & 0x111) != 0 ? StringAlignment.Near : (al & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center);
            return box.Height;
        }

        static void DrawText(Graphics g, string s, Font f, Color c, RectangleF r, StringAlignment align)
        {
            using (var b = new SolidBrush(c)) using (var sf = new StringFormat { Alignment = align })
                g.DrawString(s, f, b, r, sf);
        }

        Color SeriesColor(Series s) => s.Color.IsEmpty ? Palette[Math.Max(0, Series.IndexOf(s)) % Palette.Length] : s.Color;

        /// <summary>Maps an annotation coordinate: axis values when axisName is "Area\rX2" (X, X2, Y, Y2), else percent of the chart.</summary>
        float AnnotationPos(string axisName, double v, bool horizontal, RectangleF full)
        {
            if (double.IsNaN(v)) v = 0;
            var parts = (axisName ?? "").Replace("\\r", "\r").Split('\r');
            var a = parts.Length == 2 ? ChartAreas.Find(parts[0]) : null;
            if (a == null || a.Plot.Width <= 0) return (float)(v / 100 * (horizontal ? full.Width : full.Height));
            Axis ax = parts[1] == "X" ? a.AxisX : parts[1] == "X2" ? a.AxisX2 : parts[1] == "Y" ? a.AxisY : a.AxisY2;
            double lo = horizontal ? a.X0 : a.Y0, hi = horizontal ? a.X1 : a.Y1;
            if (ax == a.AxisX2 || ax == a.AxisY2) // secondary axes aren't drawn: use their own range when set
            {
                if (!double.IsNaN(ax.Minimum)) lo = ax.Minimum;
                if (!double.IsNaN(ax.Maximum)) hi = ax.Maximum;
            }
            double t = hi > lo ? (v - lo) / (hi - lo) : 0;
            return horizontal ? a.Plot.Left + (float)(t * a.Plot.Width) : a.Plot.Bottom - (float)(t * a.Plot.Height);
        }

        /// <summary>The shown range: the zoomed view, else Minimum/Maximum, else rounded from the data.</summary>
        static void Range(Axis ax, IEnumerable<double> data, bool isY, out double lo, out double hi, out double step)
        {
            // IsMarginVisible is never read here; the library adds a margin at the axis ends when
            // it is true.
            lo = ax.Minimum; hi = ax.Maximum;
            if (!double.IsNaN(ax.ScaleView.Size) && !double.IsNaN(ax.ScaleView.Position)) { lo = ax.ScaleView.Position; hi = lo + ax.ScaleView.Size; }
            if (double.IsNaN(lo) || double.IsNaN(hi))
            {
                double a = double.PositiveInfinity, b = double.NegativeInfinity;
                foreach (var v in data) if (!double.IsNaN(v) && !double.IsInfinity(v)) { a = Math.Min(a, v); b = Math.Max(b, v); }
                if (a > b) { a = 0; b = isY ? 100 : 1; }
                if (isY && ax.IsStartedFromZero) { a = Math.Min(a, 0); b = Math.Max(b, 0); }
                if (!double.IsNaN(lo)) a = lo;
                if (!double.IsNaN(hi)) b = hi;
                if (b <= a) { a -= 0.5; b += 0.5; }
                double s = Nice((b - a) / 5);
                if (double.IsNaN(lo)) lo = Math.Floor(a / s) * s;
                if (double.IsNaN(hi)) hi = Math.Ceiling(b / s) * s;
            }
            if (!(hi > lo)) hi = lo + 1;
            // An Interval that would give more than 50 steps falls back to an automatic step here,
            // and Ticks stops after 101 lines, while the library uses Interval as set.
            step = ax.Interval > 0 && (hi - lo) / ax.Interval <= 50 ? ax.Interval : Nice((hi - lo) / 5);
        }

        static double Nice(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw)) return 1;
            double p = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / p;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * p;
        }

        static IEnumerable<double> Ticks(double lo, double hi, double step)
        {
            double first = Math.Ceiling(lo / step - 1e-9) * step;
            for (int i = 0; i <= 100; i++)
            {
                double v = first + i * step;
                if (v > hi + step * 1e-9) yield break;
                yield return Math.Abs(v) < step * 1e-9 ? 0 : v;
            }
        }

        /// <summary>Formats with the label format, "F2" or "{F2}" alike.</summary>
        static string Fmt(double v, string format)
        {
            format = (format ?? "").Trim('{', '}');
            try { return format.Length > 0 ? v.ToString(format) : Math.Round(v, 10).ToString(); }
            catch (FormatException) { return v.ToString(); }
        }

        static float Clamp(float f) => float.IsNaN(f) ? 0 : Math.Max(-100000f, Math.Min(100000f, f));
    }
}
