/*
 * Plots two live current traces, one per chart area, from a SensorData buffer shared with the
 * caller. Load builds a SensorChart helper over the chart, applies default Y scales through the
 * menu handlers, sends the "on" text over serial and resets the read count. Update only flags new
 * data and invalidates; Paint drains every pending sample into both series and slides the X axis
 * to the newest 10 seconds. Closing sends the "off" text and hands the form back to the main form.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GalneTix;

namespace GNSS_Monitor
{
    public partial class FormCurrent : Form
    {
        public static readonly string NAME = "FormCurrent";
        private Form1 mainForm;
        private SensorChart sensorChart;
        /// <summary>
        /// Read in Paint and flagged in Update; set only once, by the constructor.
        /// </summary>
        private volatile SensorData amMeterData;

        /// <summary>
        /// Time in seconds of the last point drawn with a value label, so labels appear at most
        /// about once per second.
        /// </summary>
        private Double showLabelTime;

        public FormCurrent(Form1 mainForm, SensorData sensorData)
        {
            this.InitializeComponent();
            this.mainForm = mainForm;
            amMeterData = sensorData;
        }

        private void FormCurrent_Load(object sender, EventArgs e)
        {
            double[] sensorScaleY = { 0.2, 0.8 };
            double[,] sensorScaleX = { { 0.05, 0.4 }, { 0.55, 0.9 } };

            sensorChart = new SensorChart(chart_CURRENT, 5, sensorScaleY, sensorScaleX);

            // The handlers are called directly so the defaults 20 and 5 take the same path as a
            // user click; this must follow the SensorChart construction, since both handlers call
            // sensorChart.SetRange.
            toolStripMenuItem_ACRUX_SCALE_Click(toolStripMenuItem_ACRUX_SCALE_20, null);
            toolStripMenuItem_SENSOR_SCALE_Click(toolStripMenuItem_SENSOR_SCALE_5, null);

            mainForm.SendTextSerial1("@evk,cur_,on");

            amMeterData.ResetReadCount();
            this.Invalidate();
        }

        private void FormCurrent_FormClosing(object sender, FormClosingEventArgs e)
        {
            mainForm.SendTextSerial1("@evk,cur_,off");
            mainForm.CloseChildForm(this);
        }

        /// <summary>
        /// The packet argument is not read here; samples are pulled from amMeterData when Paint
        /// runs.
        /// </summary>
        public void Update(Packet packet)
        {
            try
            {
                amMeterData.IsUpdated();
                this.Invalidate();

            }
            catch(Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void FormCurrent_Paint(object sender, PaintEventArgs e)
        {
            lock(this)
            { 
            try
            {
                Packet p = null;
                uint latestTimeStamp = 0;
                double timeStump = 0;

                // Loops until GetData returns null, so one repaint consumes every pending sample.
                while ((p = amMeterData.GetData(ref latestTimeStamp) ) != null )
                {
                    AMmeter data = p as AMmeter;
                    // Milliseconds become seconds, e.g. TimeStump 12345 gives 12.345 on the X
                    // axis.
                    timeStump = data.TimeStump / 1000d;
                    // Example: with showLabelTime 12.0, a point at 12.9 gets no label, one at 13.0
                    // does and moves showLabelTime to 13.0.
                    bool isShowLabel = timeStump - showLabelTime >= 1;

                    Series acruxSeries = chart_CURRENT.Series[0];
                    double acruxCurrent = data.AcruxElectricity / 1000d;
                    // Keeps each series at no more than MAX_SAMPLES points by dropping the oldest
                    // first.
                    if (acruxSeries.Points.Count >= SensorData.MAX_SAMPLES)
                    {
                        acruxSeries.Points.RemoveAt(0);
                    }
                    DataPoint dataPointAcrux = new DataPoint();
                    dataPointAcrux.SetValueXY(timeStump, acruxCurrent);
                    dataPointAcrux.BorderWidth = 2;
                    dataPointAcrux.IsValueShownAsLabel = isShowLabel;
                    acruxSeries.Points.Add(dataPointAcrux);

                    Series sensorSeries = chart_CURRENT.Series[1];
                    double sensorCurrent = data.SensorElectricity / 1000d;
                    if (sensorSeries.Points.Count >= SensorData.MAX_SAMPLES)
                    {
                        sensorSeries.Points.RemoveAt(0);
                    }
                    DataPoint dataPointSensor = new DataPoint();
                    dataPointSensor.SetValueXY(timeStump, sensorCurrent);
                    dataPointSensor.BorderWidth = 2;
                    dataPointSensor.IsValueShownAsLabel = isShowLabel;
                    sensorSeries.Points.Add(dataPointSensor);

                    if(isShowLabel)
                    {
                        showLabelTime = timeStump;
                    }
                }
                // timeStump stays 0 when no sample was read, leaving the axes as they were;
                // otherwise a last point at 25.3 gives an X range of 15.3 to 25.3. Series.Count
                // indexes ChartAreas because each series has its own area.
                if(timeStump != 0)
                {
                    for(int i = 0; i < chart_CURRENT.Series.Count; i++)
                    {
                        chart_CURRENT.ChartAreas[i].AxisX.Minimum = timeStump - 10;
                        chart_CURRENT.ChartAreas[i].AxisX.Maximum = timeStump;
                    }
                    
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
    }

    private void toolStripMenuItem_ACRUX_SCALE_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The item text, e.g. "0.05", is parsed with the invariant culture so the decimal
            // point reads the same under any locale.
            double axisYMaximum = double.Parse(item.Text, CultureInfo.InvariantCulture);
            chart_CURRENT.ChartAreas[0].AxisY.Maximum = axisYMaximum;
            sensorChart.SetRange(0, 0, axisYMaximum);

            mainForm.updateDropDownItem(item, toolStripMenuItem_ACRUX_SCALE.DropDownItems);
        }

        private void toolStripMenuItem_SENSOR_SCALE_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            double axisYMaximum = double.Parse(item.Text, CultureInfo.InvariantCulture);
            chart_CURRENT.ChartAreas[1].AxisY.Maximum = axisYMaximum;
            sensorChart.SetRange(1, 0, axisYMaximum);

            mainForm.updateDropDownItem(item, toolStripMenuItem_SENSOR_SCALE.DropDownItems);
        }

        private void chart_CURRENT_Click(object sender, EventArgs e)
        {
            // The cast holds because Chart raises Click with mouse arguments; the click position
            // is handed to SensorChart.
            MouseEventArgs mouseEvent = (MouseEventArgs)e;
            sensorChart.UpdateChart(mouseEvent.X, mouseEvent.Y);
        }

    }
}
