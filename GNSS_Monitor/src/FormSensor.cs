/*
 * Shows live accelerometer, gyro, magnetometer and pressure samples in one chart with four areas,
 * and lets the user set each sensor's scale, sample rate and readout refresh interval from the
 * menus. Update only invalidates the form when some SensorData reports new data, and
 * FormSensor_Paint then drains every buffer into the chart series, scrolls the X axes and
 * refreshes the text annotations on a per-sensor timer. The menu handlers send rate commands to
 * the device through the main form's serial link, rescale Y axes in both the chart and
 * SensorChart, and record annotation intervals. FormSensor_Load must run first, because it builds
 * sensorChart and the interval arrays that the handlers use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using GalneTix;
using NMEA_Parser;
using System.Xml.Linq;

namespace GNSS_Monitor
{
    public partial class FormSensor : Form
    {
        public static readonly String NAME = "FormSensor";

        /// <summary>
        /// The order of this enum is the index of the chart area, title, annotation and legend of
        /// each sensor, and i * 3 is its first series; QUANTITY is the count of sensors.
        /// </summary>
        private enum SENSOR { ACC, GYRO, MAG, PRESSURE, QUANTITY }
        private static readonly int DISP_LABEL_RANGE = SensorData.MAX_SAMPLES / 10;
        private static readonly int MAX_ZOOM = 5;

        /// <summary>
        /// One buffer per sensor, indexed by SENSOR and filled in the constructor.
        /// </summary>
        private volatile SensorData[] sensorArray = new SensorData[(int)SENSOR.QUANTITY];
        private Form1 mainForm;
        private Stopwatch stwt = new Stopwatch();
        private SensorChart sensorChart;
        /// <summary>
        /// Milliseconds between annotation refreshes, per sensor; set by
        /// toolStripMenuItem_INTERVAL_VALUE_Click.
        /// </summary>
        private long[] annotationIntervalArray;
        /// <summary>
        /// Stopwatch time in milliseconds at or after which each sensor's annotation is next
        /// rebuilt.
        /// </summary>
        private long[] annotationTimerArray;
        private bool pressureVisivle = false;


        public FormSensor(Form1 mainForm, Dictionary<GalneTix.Packet.TYPE, SensorData> sensorDataDict)
        {
            InitializeComponent();

            this.mainForm = mainForm;
            // The dictionary indexer throws if any of the four packet types is missing, so the
            // caller must supply all of them.
            sensorArray[(int)SENSOR.ACC]      = sensorDataDict[GalneTix.Packet.TYPE.ACCELERO_METER];
            sensorArray[(int)SENSOR.GYRO]     = sensorDataDict[GalneTix.Packet.TYPE.GYRO];
            sensorArray[(int)SENSOR.MAG]      = sensorDataDict[GalneTix.Packet.TYPE.MAG];
            sensorArray[(int)SENSOR.PRESSURE] = sensorDataDict[GalneTix.Packet.TYPE.PRESSURE];
        }

        private void FormSensor_Load(object sender, EventArgs e)
        {
            System.Resources.ResourceManager rm = GNSS_Monitor.Properties.Resources.ResourceManager;
            this.Icon = (Icon)rm.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

            // Fractions of the chart size handed to SensorChart: one X span shared by all areas
            // and one Y span per sensor row, in SENSOR order.
            double[] axisXrange = new double[] { 0.15, 0.95 };      // for X axis  (0.0 - 1.0)
            double[,] axisYrange = new double[,] { {0.08, 0.20},    // for Y axis  (0.0 - 1.0)
                                                   {0.30, 0.45},
                                                   {0.55, 0.70},
                                                   {0.80, 0.95} };
            sensorChart = new SensorChart(chart_SENSOR, MAX_ZOOM, axisXrange, axisYrange);

            // Annotation due times are measured against this stopwatch, and the chart reveal in
            // FormSensor_Paint waits for 800 ms on it.
            stwt.Start();
            annotationIntervalArray = new long[sensorArray.Length];
            annotationTimerArray    = new long[sensorArray.Length];
            // Sends "@ssop 2" on opening; FormSensor_FormClosing sends "@ssop 0" on close.
            mainForm.SendTextSerial1("@ssop 2");
            for (int i=0; i<sensorArray.Length; i++)
                sensorArray[i].ResetReadCount();
            // Applies the defaults by calling the click handlers directly; the scale calls need
            // sensorChart and the interval calls need the arrays, so both must be created before
            // this point.
            this.toolStripMenuItem_ACC_SAMPLE_RATE_Click(this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ, null);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click(this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ, null);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_Click(this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ, null);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ, null);
            this.toolStripMenuItem_ACC_SCALE_Click(this.toolStripMenuItem_ACC_SCALE_20, null);
            this.toolStripMenuItem_GYRO_SCALE_Click(this.toolStripMenuItem_GYRO_SCALE_1, null);
            this.toolStripMenuItem_MAG_SCALE_Click(this.toolStripMenuItem_MAG_SCALE_50, null);
            this.toolStripMenuItem_PRESSURE_SCALE_Click(this.toolStripMenuItem_PRESSURE_SCALE_1024, null);
            this.toolStripMenuItem_INTERVAL_VALUE_Click(this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS, null);
            this.toolStripMenuItem_INTERVAL_VALUE_Click(this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS, null);
            this.toolStripMenuItem_INTERVAL_VALUE_Click(this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS, null);
            this.toolStripMenuItem_INTERVAL_VALUE_Click(this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS, null);

            // The chart stays hidden until FormSensor_Paint shows it once 800 ms have passed.
            chart_SENSOR.Visible = false;
        }

        private void FormSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            mainForm.SendTextSerial1("@ssop 0");
            mainForm.CloseChildForm(this);
        }

        /// <summary>
        /// Only requests a repaint; the actual read of the buffers happens in FormSensor_Paint, and
        /// one updated sensor is enough to invalidate.
        /// </summary>
        public void Update(Packet packet)
        {
            try
            {
                for (int i=0; i<sensorArray.Length; i++)
                {
                    if (sensorArray[i].IsUpdated())
                    {
                        this.Invalidate();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void FormSensor_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                for (int i=0; i<sensorArray.Length; i++)
                {
                    SensorData sensorData = sensorArray[i];
                    UInt32 latestTimeStamp = 0;
                    Packet packet;
                    double timeStamp = 0;
                    // GetData returns null when the buffer is drained and sets latestTimeStamp to
                    // the time stamp it read, so after the loop timeStamp holds the last sample's
                    // time.
                    while ((packet = sensorData.GetData(ref latestTimeStamp)) != null)
                    {
                        int j = i * 3;
                        int surplus = sensorData.GetCount() % (SensorData.MAX_SAMPLES / 10);
                        // An AcceleroMeter packet adds one point per Axis element to consecutive
                        // series starting at j; any other packet is read as Pressure and feeds one
                        // series.
                        if (packet is GalneTix.AcceleroMeter)
                        {                            
                            float[] data = (packet as AcceleroMeter).Axis;
                            // The time stamp is divided by 1000 for the X axis, so a time stamp of
                            // 12500 plots at 12.5.
                            timeStamp = (double)latestTimeStamp / 1000;
                            foreach (float d in data)
                            {
                                Series series = this.chart_SENSOR.Series[j++];
                                // Each series holds at most SensorData.MAX_SAMPLES points, with
                                // the oldest dropped first.
                                if (series.Points.Count >= SensorData.MAX_SAMPLES)
                                    series.Points.RemoveAt(0);
                                DataPoint dp = new DataPoint();
                                dp.SetValueXY(timeStamp, d);
                                dp.BorderWidth = 2;
                                series.Points.Add(dp);
                            }
                        }
                        else
                        {
                            Pressure pressure = packet as Pressure;                            
                            Series series = this.chart_SENSOR.Series[j++];
                            timeStamp = (double)latestTimeStamp / 1000;                            
                            if (series.Points.Count >= SensorData.MAX_SAMPLES)
                                series.Points.RemoveAt(0);
                            DataPoint dp = new DataPoint();
                            dp.SetValueXY(timeStamp, pressure.Data);
                            dp.BorderWidth = 2;
                            series.Points.Add(dp);
                            // Pressure is the only sensor whose points are passed to
                            // SensorChart.SetAverage, together with that area's X axis.
                            sensorChart.SetAverage(i, series.Points, this.chart_SENSOR.ChartAreas[i].AxisX);
                        }
                    }

                    // latestTimeStamp stays 0 when nothing was read, and the axis is then left
                    // where it was. Otherwise the window is the last 10 units, e.g. 2.5 to 12.5.
                    if (latestTimeStamp != 0)
                    {
                        this.chart_SENSOR.ChartAreas[i].AxisX.Minimum = timeStamp - 10;
                        this.chart_SENSOR.ChartAreas[i].AxisX.Maximum = timeStamp;
                    }
                }

                for (int i = 0; i < sensorArray.Length; i++)
                {
                    // Moving the due time forward by the interval, not to the current time, makes
                    // a late refresh catch up one step per paint; with a 0 ms interval the time
                    // never moves, so the text is rebuilt on every paint.
                    if (annotationTimerArray[i] < stwt.ElapsedMilliseconds)
                    {
                        Annotation annotation = this.chart_SENSOR.Annotations[i];
                        String str = "";
                        // The last sensor, pressure, shows a single value; the others show the
                        // latest X, Y and Z values, each with four decimals.
                        if (i == sensorArray.Length - 1)
                        {
                            Series series = this.chart_SENSOR.Series[i*3];
                            if (series.Points.Count > 0)
                            {
                                str += String.Format("{0:F4}\r\n", series.Points[series.Points.Count - 1].YValues[0]);
                            }
                        }
                        else
                        {
                            String[] axis = new String[] { "X axis", "Y axis", "Z axis" };
                            for (int j = 0; j < 3; j++)
                            {
                                Series series = this.chart_SENSOR.Series[i * 3 + j];
                                if (series.Points.Count > 0)
                                {
                                    str += String.Format("{0}\r\n  {1:F4}\r\n", axis[j], series.Points[series.Points.Count - 1].YValues[0]);
                                }
                            }
                        }
                        (annotation as TextAnnotation).Text = str;
                        annotationTimerArray[i] += annotationIntervalArray[i];
                    }
                }

                // Before the chart is shown, the default scales are applied again, so a scale the
                // user picks in the first 800 ms is replaced by the default.
                if (!chart_SENSOR.Visible && stwt.ElapsedMilliseconds > 800)
                {
                    this.toolStripMenuItem_ACC_SCALE_Click(this.toolStripMenuItem_ACC_SCALE_20, null);
                    this.toolStripMenuItem_GYRO_SCALE_Click(this.toolStripMenuItem_GYRO_SCALE_1, null);
                    this.toolStripMenuItem_MAG_SCALE_Click(this.toolStripMenuItem_MAG_SCALE_50, null);
                    this.toolStripMenuItem_PRESSURE_SCALE_Click(this.toolStripMenuItem_PRESSURE_SCALE_1024, null);
                    chart_SENSOR.Visible = true;
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void updateAxisY(ToolStripMenuItem toolStripMenuItem, ToolStripItemCollection toolStripItemCollection, SENSOR sensorID)
        {
            ChartArea chartArea = this.chart_SENSOR.ChartAreas[(int)sensorID];
            // The menu item text is the limit, and the range is symmetric: "20" gives -20 to 20
            // with a grid step of 5.
            double val = double.Parse(toolStripMenuItem.Text);
            chartArea.AxisY.Minimum = -val;
            chartArea.AxisY.Maximum = val;
            chartArea.AxisY.Interval = val / 4;

            sensorChart.SetRange((int)sensorID, -val, val);
            // Moves the menu's check mark to the chosen item in its drop-down.
            this.mainForm.updateDropDownItem(toolStripMenuItem, toolStripItemCollection);
        }

        private void updatePressureAxisY(ToolStripMenuItem toolStripMenuItem, ToolStripItemCollection toolStripItemCollection, SENSOR sensorID)
        {
            ChartArea chartArea = this.chart_SENSOR.ChartAreas[(int)sensorID];
            double val = double.Parse(toolStripMenuItem.Text);
            // The step is taken from the axis range as it is at this moment: at 800 to 1200 with
            // "1024" selected, 400 / 8 / 1024 gives about 0.049.
            double interval = (chartArea.AxisY.Maximum-chartArea.AxisY.Minimum) / 8 / val;
            chartArea.AxisY.Interval = interval;

            // The pressure range passed to SensorChart is fixed at 800 to 1200, and the selected
            // scale is truncated to int.
            sensorChart.SetRangePressure((int)sensorID, 800, 1200, (int)val);
            this.mainForm.updateDropDownItem(toolStripMenuItem, toolStripItemCollection);
        }

        private void updateSamples(ToolStripMenuItem toolStripMenuItem, ToolStripItemCollection toolStripItemCollection, SENSOR sensorID, String format)
        {
            // The Tag is a rate code rather than a rate in hertz: Stop is 0 and 1Hz through 128Hz
            // are 1 through 8, so gyro at 8Hz sends "@scg 1 4". A null or non-numeric Tag makes
            // int.Parse throw.
            sendCommandToHost(sensorID, int.Parse(toolStripMenuItem.Tag as String));
            // This sleep blocks the UI thread for 100 ms on each rate change, including the four
            // changes made while the form loads.
            System.Threading.Thread.Sleep(100);
            mainForm.updateDropDownItem(toolStripMenuItem, toolStripItemCollection);            
            // Writes the selected rate into the sensor's title, for example "Acc (m/s^2) (Fs =
            // 8Hz)".
            this.chart_SENSOR.Titles[(int)sensorID].Text = String.Format(format, toolStripMenuItem.Text);            
        }

        private void toolStripMenuItem_ACC_SCALE_Click(object sender, EventArgs e)
        {
            updateAxisY(sender as ToolStripMenuItem, this.toolStripMenuItem_ACC_SCALE.DropDownItems, SENSOR.ACC);
        }

        private void toolStripMenuItem_ACC_SAMPLE_RATE_Click(object sender, EventArgs e)
        {
            updateSamples(sender as ToolStripMenuItem, this.toolStripMenuItem_ACC_SAMPLE_RATE.DropDownItems, SENSOR.ACC, "Acc (m/s^2) (Fs = {0})");
        }

        private void toolStripMenuItem_GYRO_SCALE_Click(object sender, EventArgs e)
        {            
            updateAxisY(sender as ToolStripMenuItem, this.toolStripMenuItem_GYRO_SCALE.DropDownItems, SENSOR.GYRO);
        }

        private void toolStripMenuItem_GYRO_SAMPLE_RATE_Click(object sender, EventArgs e)
        {
            updateSamples(sender as ToolStripMenuItem, this.toolStripMenuItem_GYRO_SAMPLE_RATE.DropDownItems, SENSOR.GYRO, "Gyro (rad/s) (Fs = {0})");
        }

        private void toolStripMenuItem_MAG_SCALE_Click(object sender, EventArgs e)
        {            
            updateAxisY(sender as ToolStripMenuItem, this.toolStripMenuItem_MAG_SCALE.DropDownItems, SENSOR.MAG);
        }

        private void toolStripMenuItem_MAG_SAMPLE_RATE_Click(object sender, EventArgs e)
        {
            updateSamples(sender as ToolStripMenuItem, this.toolStripMenuItem_MAG_SAMPLE_RATE.DropDownItems, SENSOR.MAG, "Mag (uT) (Fs = {0})");
        }

        private void toolStripMenuItem_PRESSURE_SCALE_Click(object sender, EventArgs e)
        {
            updatePressureAxisY(sender as ToolStripMenuItem, this.toolStripMenuItem_PRESSURE_SCALE.DropDownItems, SENSOR.PRESSURE);            
        }

        private void toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click(object sender, EventArgs e)
        {
            updateSamples(sender as ToolStripMenuItem, this.toolStripMenuItem_PRESSURE_SAMPLE_RATE.DropDownItems, SENSOR.PRESSURE, "Baro (hPa) (Fs = {0})");
        }

        private void sendCommandToHost(SENSOR sensor, int sample_rate)
        {
            // The first number is the SENSOR value (ACC 0, GYRO 1, MAG 2, PRESSURE 3).
            this.mainForm.SendTextSerial1(String.Format("@scg {0} {1}", (int)sensor, sample_rate));
        }

        private void chart_SENSOR_Click(object sender, EventArgs e)
        {
            // The cast depends on the chart passing MouseEventArgs to Click; any other argument
            // type leaves mouseEvent null and the next line then throws.
            MouseEventArgs mouseEvent = e as MouseEventArgs;            
            sensorChart.UpdateChart(mouseEvent.X, mouseEvent.Y);
        }

        private void toolStripMenuItem_INTERVAL_VALUE_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            ToolStrip toolStrip = toolStripMenuItem.Owner;
            int id;
            // The Tag holds the SENSOR index; it is "0" to "3" on the leaf items in the designer,
            // and items whose Tag is missing or not a number are ignored.
            if (toolStripMenuItem.Tag != null && int.TryParse(toolStripMenuItem.Tag.ToString(), out id))
            {
                // Strips "ms" from the text, so "250ms" gives an interval of 250.
                annotationIntervalArray[id] = int.Parse(toolStripMenuItem.Text.Replace("ms", ""));
                // Clears every item in the same drop-down and then checks the chosen one, so only
                // one interval is checked per sensor; the cast holds because those drop-downs
                // contain only menu items.
                foreach (ToolStripMenuItem toolItem in toolStrip.Items)
                    toolItem.Checked = false;
                toolStripMenuItem.Checked = true;
            }
        }
    }
}
