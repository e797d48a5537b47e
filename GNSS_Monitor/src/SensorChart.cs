/*
 * Handles zoom for the Y axes of a chart with several areas. Each area has a stored range, a zoom
 * level and an average, and updateChartRange turns range and level into a scale view centred on
 * the range. UpdateChart maps a mouse position to an area and, depending on which half was hit,
 * raises or lowers that area's level. An area named ChartArea_PRESSURE instead toggles a floating
 * mode, in which SetAverage pins its axis to ±0.1 around the latest average.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public class SensorChart
    {
        /// <summary>
        /// Per area, [0] holds the minimum and [1] the maximum of the stored Y range.
        /// </summary>
        private double[,] rangeArray;
        private double[] averageArray;
        /// <summary>
        /// Per-area zoom level: 0 shows the whole range; at level n the view spans the range
        /// divided by 2n.
        /// </summary>
        private double[] zoomArray;
        private bool[] isFloatingArray;
        Chart chart;
        int   maxScale;
        /// <summary>
        /// inboundWidth [0] and [1] bound the plot as fractions of chart width; inboundHeight
        /// gives, per area, the top [j,0] and bottom [j,1] as fractions of chart height.
        /// </summary>
        double[] inboundWidth;
        double[,] inboundHeight;

        /// <summary>
        /// Arrays are sized to the areas present now. funcDict is filled by its field initializer
        /// before this body runs, so the Add here works. Each area starts at level 0, with its axis
        /// limits from the designer as its range.
        /// </summary>
        public SensorChart(Chart chart, int maxScale, double[] inboundWidth, double[,] inboundHeight ) {
            this.chart = chart;
            rangeArray = new double[chart.ChartAreas.Count, 2];
            averageArray = new double[chart.ChartAreas.Count];
            zoomArray = new double[chart.ChartAreas.Count];
            isFloatingArray = new bool[chart.ChartAreas.Count];
            this.maxScale = maxScale;
            this.inboundWidth  = inboundWidth;
            this.inboundHeight = inboundHeight;

            this.funcDict.Add("ChartArea_PRESSURE", this.FloatingBaro);

            for (int i=0; i< chart.ChartAreas.Count; i++) {
                ChartArea area = chart.ChartAreas[i];
                area.AxisX.LabelStyle.Format = "{F2}";
                area.AxisX.Interval = 1;

                area.AxisY.ScaleView.ZoomReset();
                area.AxisY.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                area.AxisY.LabelStyle.Format = "{F4}";

                SetRange(i, area.AxisY.Minimum, area.AxisY.Maximum);
            }
        }
        public void SetRange(int index, double minimum, double maximum)
        {
            rangeArray[index, 0] = minimum;
            rangeArray[index, 1] = maximum;

            updateChartRange(index);
        }
        /// <summary>
        /// Centres the view on the axis's current limits, not on the minimum and maximum passed in,
        /// then moves its position to the stored average minus half the view height. For 800..1200
        /// at rate 4 the view is 100 high (depth 50). A rate of 1 removes the zoom.
        /// </summary>
        public void SetRangePressure(int index, double minimum, double maximum, int zoomRate)
        {
            rangeArray[index, 0] = minimum;
            rangeArray[index, 1] = maximum;

            zoomArray[index] = zoomRate;
            Axis axis = chart.ChartAreas[index].AxisY;
            double viewCenter = (axis.Maximum - axis.Minimum) / 2 + axis.Minimum;
            double viewDepth  = (maximum - minimum) / zoomArray[index] / 2;
            double viewTop    = averageArray[index] - viewDepth;

            axis.ScaleView.Zoom(viewCenter - viewDepth, viewCenter + viewDepth);
            axis.ScaleView.SmallScrollMinSize = viewDepth / 10;
            axis.ScaleView.Position = viewTop;
            axis.Interval =  viewDepth / 4;

            if (zoomArray[index] == 1) {
                axis.ScaleView.ZoomReset();
            }
        }

        /// <summary>
        /// Fixes the axis limits with four grid intervals, e.g. 1013.151..1013.351 gives 0.05
        /// steps, and drops any zoom.
        /// </summary>
        public void SetAxisY(int index, double minimum, double maximum)
        {
            ChartArea area = chart.ChartAreas[index];
            area.AxisY.Minimum = minimum;
            area.AxisY.Maximum = maximum;
            area.AxisY.Interval = (maximum - minimum) / 4;
            area.AxisY.ScaleView.ZoomReset();
        }

        /// <summary>
        /// Averages the first Y value of points whose X lies past the axis minimum; with no such
        /// points the average is 0. The result is rounded up to three decimals, e.g. 1013.2501
        /// becomes 1013.251, and in floating mode it becomes the centre of an axis 0.2 wide.
        /// </summary>
        public void SetAverage(int index, DataPointCollection points, Axis axis)
        {
            double average = 0;
            double accume = 0;
            double count = 0;
            foreach (DataPoint point in points)
            {
                if (point.XValue > axis.Minimum)
                {
                    accume += point.YValues[0];
                    count++;
                }
            }
            if (count != 0)
            {
                average = (accume / count);
            }
            average = Math.Ceiling(average * 1000) / 1000;
            if ( isFloatingArray[index])
            {
                SetAxisY(index, average - 0.1, average + 0.1);
            }
            this.averageArray[index] = average;
        }

        /// <summary>
        /// For range 800..1200 the centre is 1000: level 0 gives depth 200 followed by ZoomReset,
        /// level 1 gives depth 100 for a 900..1100 view, and level 2 gives depth 50 for 950..1050.
        /// An existing scroll position is kept; only an unset (NaN) one moves to the average minus
        /// depth.
        /// </summary>
        private void updateChartRange(int index)
        {
            Axis axis = chart.ChartAreas[index].AxisY;
            double center = (rangeArray[index, 1] - rangeArray[index,0]) / 2 + rangeArray[index, 0];
            double depth  = (rangeArray[index, 1]  - center)/ (zoomArray[index] != 0 ? 2 * zoomArray[index] : 1);
            double position = axis.ScaleView.Position;
            axis.ScaleView.Zoom(center - depth, center + depth);
            axis.ScaleView.SmallScrollMinSize = depth / 10;
            axis.ScaleView.Position = double.IsNaN(position)? averageArray[index] - depth: position;
            axis.Interval = depth/4;
            if (zoomArray[index] == 0)
            {
                axis.ScaleView.ZoomReset();
            }
        }

        /// <summary>
        /// Maps an area name to a handler that replaces level stepping; the handler returns true
        /// when the view must be rebuilt.
        /// </summary>
        private Dictionary<String, Func<int, ChartArea, bool, bool>> funcDict = new Dictionary<string, Func<int, ChartArea, bool, bool>>();

        /// <summary>
        /// The upper half turns floating mode on; the lower half turns it off and restores a fixed
        /// 800..1200 axis and range. Repeating the same action returns false.
        /// </summary>
        private bool FloatingBaro(int index, ChartArea chartArea, bool isZoom)
        {
            // ズームアップ
            if (isZoom)
            {
                if (!this.isFloatingArray[index])
                {
                    this.isFloatingArray[index] = true;
                    return true;
                }
            }
            // 元に戻す
            else
            {
                if (this.isFloatingArray[index])
                {
                    this.isFloatingArray[index] = false;
                    chartArea.AxisY.Minimum = 800;
                    chartArea.AxisY.Maximum = 1200;
                    this.SetRange(index, 800, 1200);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// mx and my are pixel positions in the chart, turned into fractions of its size to compare
        /// with the bounds.
        /// </summary>
        public void UpdateChart(double mx, double my)
        {
            double ptX = mx / chart.Width;
            double ptY = my / chart.Height;
            if (ptX >= this.inboundWidth[0] && ptX <= inboundWidth[1])
            {
                for (int j = 0; j < chart.ChartAreas.Count; j++)
                {
                    if (ptY >= inboundHeight[j, 0] && ptY <= inboundHeight[j, 1])
                    {
                        ChartArea chartArea = chart.ChartAreas[j];
                        // A hit in the upper half of the area's band zooms in and the lower half
                        // zooms out, keeping the level within 0..maxScale.
                        bool isZoom = (ptY - inboundHeight[j, 0]) / (inboundHeight[j, 1] - inboundHeight[j, 0]) <= 0.5 ? true : false;
                        bool needToUpdate = false;
                        if (funcDict.ContainsKey(chartArea.Name))
                        {
                            needToUpdate = funcDict[chartArea.Name](j, chartArea, isZoom);
                        }
                        else if (isZoom)
                        {
                            if (zoomArray[j] < maxScale)
                            {
                                zoomArray[j]++;
                                needToUpdate = true;
                            }
                        }
                        else if (zoomArray[j] != 0)
                        {
                            zoomArray[j]--;
                            needToUpdate = true;
                        }

                        if (needToUpdate ) {
                            updateChartRange(j);
                        }
                    }
                }
            }
        }
    }
}
