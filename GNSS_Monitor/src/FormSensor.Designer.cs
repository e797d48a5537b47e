using System.Windows.Forms;

namespace GNSS_Monitor
{
	partial class FormSensor
	{
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_SENSOR;
        private MenuStrip menuStrip_SENSOR;
        private ToolStripMenuItem accToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_ACC_SCALE;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE;
        private ToolStripMenuItem gyroToolStripMenuItem;
        private ToolStripMenuItem magToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_ACC_SCALE_10;
        private ToolStripMenuItem toolStripMenuItem_ACC_SCALE_20;
        private ToolStripMenuItem toolStripMenuItem_ACC_SCALE_40;
        private ToolStripMenuItem toolStripMenuItem_ACC_SCALE_80;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_STOP;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_1HZ;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_2HZ;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_4HZ;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_8HZ;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_16HZ;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_32HZ;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_64HZ;
        private ToolStripMenuItem toolStripMenuItem_ACC_SAMPLE_RATE_128HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SCALE;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SCALE_05;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SCALE_1;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SCALE_2;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SCALE_8;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_STOP;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SCALE;
        private ToolStripMenuItem toolStripMenuItem_MAG_SCALE_25;
        private ToolStripMenuItem toolStripMenuItem_MAG_SCALE_50;
        private ToolStripMenuItem toolStripMenuItem_MAG_SCALE_100;
        private ToolStripMenuItem toolStripMenuItem_MAG_SCALE_200;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_STOP;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_1HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_2HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_4HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_8HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_16HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_32HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_64HZ;
        private ToolStripMenuItem toolStripMenuItem_MAG_SAMPLE_RATE_128HZ;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SCALE_16;
        private ToolStripMenuItem toolStripMenuItem_GYRO_SCALE_32;
        private ToolStripMenuItem pressureToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SCALE;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SCALE_1;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SCALE_16;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SCALE_256;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SCALE_1024;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_SCALE_4096;
        private ToolStripMenuItem toolStripMenuItem_ACC_INTERVAL_VALUE;
        private ToolStripMenuItem toolStripMenuItem_ACC_INTERVAL_VALUE_0MS;
        private ToolStripMenuItem toolStripMenuItem_ACC_INTERVAL_VALUE_250MS;
        private ToolStripMenuItem toolStripMenuItem_ACC_INTERVAL_VALUE_500MS;
        private ToolStripMenuItem toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS;
        private ToolStripMenuItem toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS;
        private ToolStripMenuItem toolStripMenuItem_GYRO_INTERVAL_VALUE;
        private ToolStripMenuItem toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS;
        private ToolStripMenuItem toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS;
        private ToolStripMenuItem toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS;
        private ToolStripMenuItem toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS;
        private ToolStripMenuItem toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS;
        private ToolStripMenuItem toolStripMenuItem_MAG_INTERVAL_VALUE;
        private ToolStripMenuItem toolStripMenuItem_MAG_INTERVAL_VALUE_0MS;
        private ToolStripMenuItem toolStripMenuItem_MAG_INTERVAL_VALUE_250MS;
        private ToolStripMenuItem toolStripMenuItem_MAG_INTERVAL_VALUE_500MS;
        private ToolStripMenuItem toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS;
        private ToolStripMenuItem toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_INTERVAL_VALUE;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS;
        private ToolStripMenuItem toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS;

        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation1 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation2 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation3 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation4 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSensor));
            this.chart_SENSOR = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuStrip_SENSOR = new System.Windows.Forms.MenuStrip();
            this.accToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SCALE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SCALE_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SCALE_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SCALE_40 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SCALE_80 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_STOP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_1HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_2HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_4HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_16HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_32HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_64HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_SAMPLE_RATE_128HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_INTERVAL_VALUE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS = new System.Windows.Forms.ToolStripMenuItem();
            this.gyroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SCALE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SCALE_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SCALE_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SCALE_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SCALE_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SCALE_16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SCALE_32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_STOP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS = new System.Windows.Forms.ToolStripMenuItem();
            this.magToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SCALE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SCALE_25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SCALE_50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SCALE_100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SCALE_200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_STOP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_1HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_2HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_4HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_16HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_32HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_64HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_SAMPLE_RATE_128HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_INTERVAL_VALUE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS = new System.Windows.Forms.ToolStripMenuItem();
            this.pressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SCALE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SCALE_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SCALE_16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SCALE_256 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SCALE_1024 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SCALE_4096 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.chart_SENSOR)).BeginInit();
            this.menuStrip_SENSOR.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart_SENSOR
            // 
            textAnnotation1.AnchorAlignment = System.Drawing.ContentAlignment.TopLeft;
            textAnnotation1.AxisXName = "ChartArea_ACC\\rX2";
            textAnnotation1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textAnnotation1.ForeColor = System.Drawing.Color.White;
            textAnnotation1.IsMultiline = true;
            textAnnotation1.Name = "TextAnnotation_ACC";
            textAnnotation1.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.Yes;
            textAnnotation1.Text = "TextAnnotation_ACC";
            textAnnotation1.X = 8D;
            textAnnotation1.Y = 0D;
            textAnnotation1.YAxisName = "ChartArea_ACC\\rY2";
            textAnnotation2.AnchorAlignment = System.Drawing.ContentAlignment.TopLeft;
            textAnnotation2.AxisXName = "ChartArea_GYRO\\rX2";
            textAnnotation2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textAnnotation2.ForeColor = System.Drawing.Color.White;
            textAnnotation2.IsMultiline = true;
            textAnnotation2.Name = "TextAnnotation_GYRO";
            textAnnotation2.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.Yes;
            textAnnotation2.Text = "TextAnnotation_GYRO";
            textAnnotation2.X = 8D;
            textAnnotation2.Y = 0D;
            textAnnotation2.YAxisName = "ChartArea_GYRO\\rY2";
            textAnnotation3.AnchorAlignment = System.Drawing.ContentAlignment.TopLeft;
            textAnnotation3.AxisXName = "ChartArea_MAG\\rX2";
            textAnnotation3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textAnnotation3.ForeColor = System.Drawing.Color.White;
            textAnnotation3.IsMultiline = true;
            textAnnotation3.Name = "TextAnnotation_MAG";
            textAnnotation3.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.Yes;
            textAnnotation3.Text = "TextAnnotation_MAG";
            textAnnotation3.X = 8D;
            textAnnotation3.Y = 0D;
            textAnnotation3.YAxisName = "ChartArea_MAG\\rY2";
            textAnnotation4.AnchorAlignment = System.Drawing.ContentAlignment.TopLeft;
            textAnnotation4.AxisXName = "ChartArea_PRESSURE\\rX2";
            textAnnotation4.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textAnnotation4.ForeColor = System.Drawing.Color.White;
            textAnnotation4.IsMultiline = true;
            textAnnotation4.Name = "TextAnnotation_PRESSURE";
            textAnnotation4.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.Yes;
            textAnnotation4.Text = "TextAnnotation_PRESSURE";
            textAnnotation4.X = 8D;
            textAnnotation4.Y = 0D;
            textAnnotation4.YAxisName = "ChartArea_PRESSURE\\rY2";
            this.chart_SENSOR.Annotations.Add(textAnnotation1);
            this.chart_SENSOR.Annotations.Add(textAnnotation2);
            this.chart_SENSOR.Annotations.Add(textAnnotation3);
            this.chart_SENSOR.Annotations.Add(textAnnotation4);
            this.chart_SENSOR.BackColor = System.Drawing.Color.Black;
            this.chart_SENSOR.BorderlineColor = System.Drawing.Color.Empty;
            this.chart_SENSOR.BorderlineWidth = 0;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisX2.Maximum = 8D;
            chartArea1.AxisX2.Minimum = 0D;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LabelStyle.Format = "{F2}";
            chartArea1.AxisY.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.Maximum = 50D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.ScrollBar.Size = 15D;
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.Maximum = 0D;
            chartArea1.AxisY2.Minimum = -1D;
            chartArea1.AxisY2.ScrollBar.Enabled = false;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea_ACC";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 22.5F;
            chartArea1.Position.Width = 93F;
            chartArea1.Position.Y = 3F;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.IsStartedFromZero = false;
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisX.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea2.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea2.AxisX.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea2.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea2.AxisX2.Maximum = 8D;
            chartArea2.AxisX2.Minimum = 0D;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisY.LineColor = System.Drawing.Color.White;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea2.AxisY.Maximum = 100D;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea2.AxisY.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea2.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea2.AxisY.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea2.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea2.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea2.AxisY2.Maximum = 0D;
            chartArea2.AxisY2.Minimum = -1D;
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.Name = "ChartArea_GYRO";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 22.5F;
            chartArea2.Position.Width = 93F;
            chartArea2.Position.Y = 28.5F;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.IsStartedFromZero = false;
            chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisX.LineColor = System.Drawing.Color.White;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea3.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea3.AxisX.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea3.AxisX.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea3.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea3.AxisX.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea3.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea3.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea3.AxisX2.Maximum = 8D;
            chartArea3.AxisX2.Minimum = 0D;
            chartArea3.AxisY.IsLabelAutoFit = false;
            chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisY.LineColor = System.Drawing.Color.White;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea3.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea3.AxisY.Maximum = 1D;
            chartArea3.AxisY.Minimum = 0D;
            chartArea3.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea3.AxisY.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea3.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea3.AxisY.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea3.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea3.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea3.AxisY2.Maximum = 0D;
            chartArea3.AxisY2.Minimum = -1D;
            chartArea3.BackColor = System.Drawing.Color.Transparent;
            chartArea3.Name = "ChartArea_MAG";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 22.5F;
            chartArea3.Position.Width = 93F;
            chartArea3.Position.Y = 54F;
            chartArea4.AxisX.IsLabelAutoFit = false;
            chartArea4.AxisX.IsStartedFromZero = false;
            chartArea4.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisX.LineColor = System.Drawing.Color.White;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea4.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea4.AxisX.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea4.AxisX.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea4.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea4.AxisX.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea4.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea4.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea4.AxisX2.Maximum = 8D;
            chartArea4.AxisX2.Minimum = 0D;
            chartArea4.AxisY.IsLabelAutoFit = false;
            chartArea4.AxisY.IsMarginVisible = false;
            chartArea4.AxisY.IsStartedFromZero = false;
            chartArea4.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisY.LineColor = System.Drawing.Color.White;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea4.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea4.AxisY.Maximum = 1200D;
            chartArea4.AxisY.Minimum = 800D;
            chartArea4.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea4.AxisY.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea4.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea4.AxisY.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea4.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea4.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea4.AxisY2.Maximum = 0D;
            chartArea4.AxisY2.Minimum = -1D;
            chartArea4.BackColor = System.Drawing.Color.Transparent;
            chartArea4.Name = "ChartArea_PRESSURE";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 20.5F;
            chartArea4.Position.Width = 93F;
            chartArea4.Position.Y = 79.5F;
            this.chart_SENSOR.ChartAreas.Add(chartArea1);
            this.chart_SENSOR.ChartAreas.Add(chartArea2);
            this.chart_SENSOR.ChartAreas.Add(chartArea3);
            this.chart_SENSOR.ChartAreas.Add(chartArea4);
            this.chart_SENSOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_SENSOR.IsSoftShadows = false;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.DockedToChartArea = "ChartArea_ACC";
            legend1.ForeColor = System.Drawing.Color.White;
            legend1.Name = "Legend_ACC";
            legend2.BackColor = System.Drawing.Color.Transparent;
            legend2.DockedToChartArea = "ChartArea_GYRO";
            legend2.ForeColor = System.Drawing.Color.White;
            legend2.Name = "Legend_GYRO";
            legend3.BackColor = System.Drawing.Color.Transparent;
            legend3.DockedToChartArea = "ChartArea_MAG";
            legend3.ForeColor = System.Drawing.Color.White;
            legend3.Name = "Legend_MAG";
            legend4.BackColor = System.Drawing.Color.Transparent;
            legend4.DockedToChartArea = "ChartArea_PRESSURE";
            legend4.ForeColor = System.Drawing.Color.White;
            legend4.Name = "Legend_PRESSURE";
            this.chart_SENSOR.Legends.Add(legend1);
            this.chart_SENSOR.Legends.Add(legend2);
            this.chart_SENSOR.Legends.Add(legend3);
            this.chart_SENSOR.Legends.Add(legend4);
            this.chart_SENSOR.Location = new System.Drawing.Point(0, 24);
            this.chart_SENSOR.Name = "chart_SENSOR";
            series1.BorderColor = System.Drawing.Color.Transparent;
            series1.ChartArea = "ChartArea_ACC";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.LabelFormat = "F2";
            series1.Legend = "Legend_ACC";
            series1.Name = "Acc X";
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.Transparent;
            series2.ChartArea = "ChartArea_ACC";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.LabelFormat = "F2";
            series2.Legend = "Legend_ACC";
            series2.Name = "Acc Y";
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.BorderColor = System.Drawing.Color.Transparent;
            series3.ChartArea = "ChartArea_ACC";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.LabelFormat = "F2";
            series3.Legend = "Legend_ACC";
            series3.Name = "Acc Z";
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series4.ChartArea = "ChartArea_GYRO";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series4.LabelForeColor = System.Drawing.Color.White;
            series4.LabelFormat = "F2";
            series4.Legend = "Legend_GYRO";
            series4.Name = "Gyro X";
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series5.ChartArea = "ChartArea_GYRO";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.LabelForeColor = System.Drawing.Color.White;
            series5.Legend = "Legend_GYRO";
            series5.Name = "Gyro Y";
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series6.ChartArea = "ChartArea_GYRO";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.LabelForeColor = System.Drawing.Color.White;
            series6.Legend = "Legend_GYRO";
            series6.Name = "Gyro Z";
            series6.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series7.ChartArea = "ChartArea_MAG";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series7.LabelForeColor = System.Drawing.Color.White;
            series7.LabelFormat = "F2";
            series7.Legend = "Legend_MAG";
            series7.Name = "Mag X";
            series7.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series8.BorderColor = System.Drawing.Color.Transparent;
            series8.ChartArea = "ChartArea_MAG";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Legend = "Legend_MAG";
            series8.Name = "Mag Y";
            series8.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series9.BorderColor = System.Drawing.Color.Transparent;
            series9.ChartArea = "ChartArea_MAG";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.Legend = "Legend_MAG";
            series9.Name = "Mag Z";
            series9.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series10.BorderColor = System.Drawing.Color.Transparent;
            series10.ChartArea = "ChartArea_PRESSURE";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Legend = "Legend_PRESSURE";
            series10.Name = "Pressure";
            series10.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series10.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart_SENSOR.Series.Add(series1);
            this.chart_SENSOR.Series.Add(series2);
            this.chart_SENSOR.Series.Add(series3);
            this.chart_SENSOR.Series.Add(series4);
            this.chart_SENSOR.Series.Add(series5);
            this.chart_SENSOR.Series.Add(series6);
            this.chart_SENSOR.Series.Add(series7);
            this.chart_SENSOR.Series.Add(series8);
            this.chart_SENSOR.Series.Add(series9);
            this.chart_SENSOR.Series.Add(series10);
            this.chart_SENSOR.Size = new System.Drawing.Size(1146, 756);
            this.chart_SENSOR.TabIndex = 15;
            this.chart_SENSOR.Tag = "";
            this.chart_SENSOR.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.Normal;
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.BackColor = System.Drawing.Color.Transparent;
            title1.DockedToChartArea = "ChartArea_ACC";
            title1.DockingOffset = -5;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.White;
            title1.Name = "Title_ACC";
            title1.Text = "Acc";
            title2.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title2.BackColor = System.Drawing.Color.Transparent;
            title2.DockedToChartArea = "ChartArea_GYRO";
            title2.DockingOffset = -5;
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.ForeColor = System.Drawing.Color.White;
            title2.Name = "Title_GYRO";
            title2.Text = "Gyro";
            title3.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title3.BackColor = System.Drawing.Color.Transparent;
            title3.DockedToChartArea = "ChartArea_MAG";
            title3.DockingOffset = -5;
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.ForeColor = System.Drawing.Color.White;
            title3.Name = "Title_MAG";
            title3.Text = "Mag";
            title4.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title4.BackColor = System.Drawing.Color.Transparent;
            title4.DockedToChartArea = "ChartArea_PRESSURE";
            title4.DockingOffset = -5;
            title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title4.ForeColor = System.Drawing.Color.White;
            title4.Name = "Title_PRESSURE";
            title4.Text = "Baro";
            this.chart_SENSOR.Titles.Add(title1);
            this.chart_SENSOR.Titles.Add(title2);
            this.chart_SENSOR.Titles.Add(title3);
            this.chart_SENSOR.Titles.Add(title4);
            this.chart_SENSOR.Click += new System.EventHandler(this.chart_SENSOR_Click);
            // 
            // menuStrip_SENSOR
            // 
            this.menuStrip_SENSOR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accToolStripMenuItem,
            this.gyroToolStripMenuItem,
            this.magToolStripMenuItem,
            this.pressureToolStripMenuItem});
            this.menuStrip_SENSOR.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_SENSOR.Name = "menuStrip_SENSOR";
            this.menuStrip_SENSOR.Size = new System.Drawing.Size(1146, 24);
            this.menuStrip_SENSOR.TabIndex = 16;
            this.menuStrip_SENSOR.Text = "menuStrip1";
            // 
            // accToolStripMenuItem
            // 
            this.accToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ACC_SCALE,
            this.toolStripMenuItem_ACC_SAMPLE_RATE,
            this.toolStripMenuItem_ACC_INTERVAL_VALUE});
            this.accToolStripMenuItem.Name = "accToolStripMenuItem";
            this.accToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.accToolStripMenuItem.Text = "Acc";
            // 
            // toolStripMenuItem_ACC_SCALE
            // 
            this.toolStripMenuItem_ACC_SCALE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ACC_SCALE_10,
            this.toolStripMenuItem_ACC_SCALE_20,
            this.toolStripMenuItem_ACC_SCALE_40,
            this.toolStripMenuItem_ACC_SCALE_80});
            this.toolStripMenuItem_ACC_SCALE.Name = "toolStripMenuItem_ACC_SCALE";
            this.toolStripMenuItem_ACC_SCALE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_SCALE.Text = "Scale";
            // 
            // toolStripMenuItem_ACC_SCALE_10
            // 
            this.toolStripMenuItem_ACC_SCALE_10.Name = "toolStripMenuItem_ACC_SCALE_10";
            this.toolStripMenuItem_ACC_SCALE_10.Size = new System.Drawing.Size(82, 22);
            this.toolStripMenuItem_ACC_SCALE_10.Text = "10";
            this.toolStripMenuItem_ACC_SCALE_10.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SCALE_Click);
            // 
            // toolStripMenuItem_ACC_SCALE_20
            // 
            this.toolStripMenuItem_ACC_SCALE_20.Name = "toolStripMenuItem_ACC_SCALE_20";
            this.toolStripMenuItem_ACC_SCALE_20.Size = new System.Drawing.Size(82, 22);
            this.toolStripMenuItem_ACC_SCALE_20.Text = "20";
            this.toolStripMenuItem_ACC_SCALE_20.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SCALE_Click);
            // 
            // toolStripMenuItem_ACC_SCALE_40
            // 
            this.toolStripMenuItem_ACC_SCALE_40.Name = "toolStripMenuItem_ACC_SCALE_40";
            this.toolStripMenuItem_ACC_SCALE_40.Size = new System.Drawing.Size(82, 22);
            this.toolStripMenuItem_ACC_SCALE_40.Text = "40";
            this.toolStripMenuItem_ACC_SCALE_40.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SCALE_Click);
            // 
            // toolStripMenuItem_ACC_SCALE_80
            // 
            this.toolStripMenuItem_ACC_SCALE_80.Name = "toolStripMenuItem_ACC_SCALE_80";
            this.toolStripMenuItem_ACC_SCALE_80.Size = new System.Drawing.Size(82, 22);
            this.toolStripMenuItem_ACC_SCALE_80.Text = "80";
            this.toolStripMenuItem_ACC_SCALE_80.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SCALE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ACC_SAMPLE_RATE_STOP,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_1HZ,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_2HZ,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_4HZ,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_16HZ,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_32HZ,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_64HZ,
            this.toolStripMenuItem_ACC_SAMPLE_RATE_128HZ});
            this.toolStripMenuItem_ACC_SAMPLE_RATE.Name = "toolStripMenuItem_ACC_SAMPLE_RATE";
            this.toolStripMenuItem_ACC_SAMPLE_RATE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE.Text = "SampleRate";
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_STOP
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_STOP.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_STOP";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_STOP.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_STOP.Tag = "0";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_STOP.Text = "Stop";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_STOP.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_1HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_1HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_1HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_1HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_1HZ.Tag = "1";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_1HZ.Text = "1Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_1HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_2HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_2HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_2HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_2HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_2HZ.Tag = "2";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_2HZ.Text = "2Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_2HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_4HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_4HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_4HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_4HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_4HZ.Tag = "3";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_4HZ.Text = "4Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_4HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_8HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_8HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ.Tag = "4";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ.Text = "8Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_8HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_16HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_16HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_16HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_16HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_16HZ.Tag = "5";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_16HZ.Text = "16Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_16HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_32HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_32HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_32HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_32HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_32HZ.Tag = "6";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_32HZ.Text = "32Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_32HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_64HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_64HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_64HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_64HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_64HZ.Tag = "7";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_64HZ.Text = "64Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_64HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_SAMPLE_RATE_128HZ
            // 
            this.toolStripMenuItem_ACC_SAMPLE_RATE_128HZ.Name = "toolStripMenuItem_ACC_SAMPLE_RATE_128HZ";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_128HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACC_SAMPLE_RATE_128HZ.Tag = "8";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_128HZ.Text = "128Hz";
            this.toolStripMenuItem_ACC_SAMPLE_RATE_128HZ.Click += new System.EventHandler(this.toolStripMenuItem_ACC_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_ACC_INTERVAL_VALUE
            // 
            this.toolStripMenuItem_ACC_INTERVAL_VALUE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS,
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS,
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS,
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS,
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS});
            this.toolStripMenuItem_ACC_INTERVAL_VALUE.Name = "toolStripMenuItem_ACC_INTERVAL_VALUE";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_INTERVAL_VALUE.Tag = "0";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE.Text = "Interval(Value)";
            // 
            // toolStripMenuItem_ACC_INTERVAL_VALUE_0MS
            // 
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS.CheckOnClick = true;
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS.Name = "toolStripMenuItem_ACC_INTERVAL_VALUE_0MS";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS.Tag = "0";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS.Text = "0ms";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_0MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_ACC_INTERVAL_VALUE_250MS
            // 
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS.CheckOnClick = true;
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS.Name = "toolStripMenuItem_ACC_INTERVAL_VALUE_250MS";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS.Tag = "0";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS.Text = "250ms";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_250MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_ACC_INTERVAL_VALUE_500MS
            // 
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS.CheckOnClick = true;
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS.Name = "toolStripMenuItem_ACC_INTERVAL_VALUE_500MS";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS.Tag = "0";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS.Text = "500ms";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_500MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS
            // 
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS.CheckOnClick = true;
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS.Name = "toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS.Tag = "0";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS.Text = "1000ms";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_1000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS
            // 
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS.CheckOnClick = true;
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS.Name = "toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS.Tag = "0";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS.Text = "2000ms";
            this.toolStripMenuItem_ACC_INTERVAL_VALUE_2000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // gyroToolStripMenuItem
            // 
            this.gyroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GYRO_SCALE,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE,
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE});
            this.gyroToolStripMenuItem.Name = "gyroToolStripMenuItem";
            this.gyroToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.gyroToolStripMenuItem.Text = "Gyro";
            // 
            // toolStripMenuItem_GYRO_SCALE
            // 
            this.toolStripMenuItem_GYRO_SCALE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GYRO_SCALE_05,
            this.toolStripMenuItem_GYRO_SCALE_1,
            this.toolStripMenuItem_GYRO_SCALE_2,
            this.toolStripMenuItem_GYRO_SCALE_8,
            this.toolStripMenuItem_GYRO_SCALE_16,
            this.toolStripMenuItem_GYRO_SCALE_32});
            this.toolStripMenuItem_GYRO_SCALE.Name = "toolStripMenuItem_GYRO_SCALE";
            this.toolStripMenuItem_GYRO_SCALE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_SCALE.Text = "Scale";
            // 
            // toolStripMenuItem_GYRO_SCALE_05
            // 
            this.toolStripMenuItem_GYRO_SCALE_05.Name = "toolStripMenuItem_GYRO_SCALE_05";
            this.toolStripMenuItem_GYRO_SCALE_05.Size = new System.Drawing.Size(84, 22);
            this.toolStripMenuItem_GYRO_SCALE_05.Text = "0.5";
            this.toolStripMenuItem_GYRO_SCALE_05.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SCALE_Click);
            // 
            // toolStripMenuItem_GYRO_SCALE_1
            // 
            this.toolStripMenuItem_GYRO_SCALE_1.Name = "toolStripMenuItem_GYRO_SCALE_1";
            this.toolStripMenuItem_GYRO_SCALE_1.Size = new System.Drawing.Size(84, 22);
            this.toolStripMenuItem_GYRO_SCALE_1.Text = "1";
            this.toolStripMenuItem_GYRO_SCALE_1.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SCALE_Click);
            // 
            // toolStripMenuItem_GYRO_SCALE_2
            // 
            this.toolStripMenuItem_GYRO_SCALE_2.Name = "toolStripMenuItem_GYRO_SCALE_2";
            this.toolStripMenuItem_GYRO_SCALE_2.Size = new System.Drawing.Size(84, 22);
            this.toolStripMenuItem_GYRO_SCALE_2.Text = "2";
            this.toolStripMenuItem_GYRO_SCALE_2.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SCALE_Click);
            // 
            // toolStripMenuItem_GYRO_SCALE_8
            // 
            this.toolStripMenuItem_GYRO_SCALE_8.Name = "toolStripMenuItem_GYRO_SCALE_8";
            this.toolStripMenuItem_GYRO_SCALE_8.Size = new System.Drawing.Size(84, 22);
            this.toolStripMenuItem_GYRO_SCALE_8.Text = "8";
            this.toolStripMenuItem_GYRO_SCALE_8.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SCALE_Click);
            // 
            // toolStripMenuItem_GYRO_SCALE_16
            // 
            this.toolStripMenuItem_GYRO_SCALE_16.Name = "toolStripMenuItem_GYRO_SCALE_16";
            this.toolStripMenuItem_GYRO_SCALE_16.Size = new System.Drawing.Size(84, 22);
            this.toolStripMenuItem_GYRO_SCALE_16.Text = "16";
            this.toolStripMenuItem_GYRO_SCALE_16.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SCALE_Click);
            // 
            // toolStripMenuItem_GYRO_SCALE_32
            // 
            this.toolStripMenuItem_GYRO_SCALE_32.Name = "toolStripMenuItem_GYRO_SCALE_32";
            this.toolStripMenuItem_GYRO_SCALE_32.Size = new System.Drawing.Size(84, 22);
            this.toolStripMenuItem_GYRO_SCALE_32.Text = "32";
            this.toolStripMenuItem_GYRO_SCALE_32.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SCALE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_STOP,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ,
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ});
            this.toolStripMenuItem_GYRO_SAMPLE_RATE.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE.Text = "SampleRate";
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_STOP
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_STOP.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_STOP";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_STOP.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_STOP.Tag = "0";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_STOP.Text = "Stop";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_STOP.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ.Tag = "1";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ.Text = "1Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_1HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ.Tag = "2";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ.Text = "2Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_2HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ.Tag = "3";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ.Text = "4Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_4HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ.Tag = "4";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ.Text = "8Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_8HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ.Tag = "5";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ.Text = "16Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_16HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ.Tag = "6";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ.Text = "32Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_32HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ.Tag = "7";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ.Text = "64Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_64HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ
            // 
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ.Name = "toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ.Tag = "8";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ.Text = "128Hz";
            this.toolStripMenuItem_GYRO_SAMPLE_RATE_128HZ.Click += new System.EventHandler(this.toolStripMenuItem_GYRO_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_GYRO_INTERVAL_VALUE
            // 
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS,
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS,
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS,
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS,
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS});
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE.Name = "toolStripMenuItem_GYRO_INTERVAL_VALUE";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE.Tag = "1";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE.Text = "Interval(Value)";
            // 
            // toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS
            // 
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS.CheckOnClick = true;
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS.Name = "toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS.Tag = "1";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS.Text = "0ms";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_0MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS
            // 
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS.CheckOnClick = true;
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS.Name = "toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS.Tag = "1";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS.Text = "250ms";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_250MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS
            // 
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS.CheckOnClick = true;
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS.Name = "toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS.Tag = "1";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS.Text = "500ms";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_500MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS
            // 
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS.CheckOnClick = true;
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS.Name = "toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS.Tag = "1";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS.Text = "1000ms";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_1000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS
            // 
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS.CheckOnClick = true;
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS.Name = "toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS.Tag = "1";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS.Text = "2000ms";
            this.toolStripMenuItem_GYRO_INTERVAL_VALUE_2000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // magToolStripMenuItem
            // 
            this.magToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_MAG_SCALE,
            this.toolStripMenuItem_MAG_SAMPLE_RATE,
            this.toolStripMenuItem_MAG_INTERVAL_VALUE});
            this.magToolStripMenuItem.Name = "magToolStripMenuItem";
            this.magToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.magToolStripMenuItem.Text = "Mag";
            // 
            // toolStripMenuItem_MAG_SCALE
            // 
            this.toolStripMenuItem_MAG_SCALE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_MAG_SCALE_25,
            this.toolStripMenuItem_MAG_SCALE_50,
            this.toolStripMenuItem_MAG_SCALE_100,
            this.toolStripMenuItem_MAG_SCALE_200});
            this.toolStripMenuItem_MAG_SCALE.Name = "toolStripMenuItem_MAG_SCALE";
            this.toolStripMenuItem_MAG_SCALE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_SCALE.Text = "Scale";
            // 
            // toolStripMenuItem_MAG_SCALE_25
            // 
            this.toolStripMenuItem_MAG_SCALE_25.Name = "toolStripMenuItem_MAG_SCALE_25";
            this.toolStripMenuItem_MAG_SCALE_25.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_MAG_SCALE_25.Text = "25";
            this.toolStripMenuItem_MAG_SCALE_25.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SCALE_Click);
            // 
            // toolStripMenuItem_MAG_SCALE_50
            // 
            this.toolStripMenuItem_MAG_SCALE_50.Name = "toolStripMenuItem_MAG_SCALE_50";
            this.toolStripMenuItem_MAG_SCALE_50.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_MAG_SCALE_50.Text = "50";
            this.toolStripMenuItem_MAG_SCALE_50.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SCALE_Click);
            // 
            // toolStripMenuItem_MAG_SCALE_100
            // 
            this.toolStripMenuItem_MAG_SCALE_100.Name = "toolStripMenuItem_MAG_SCALE_100";
            this.toolStripMenuItem_MAG_SCALE_100.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_MAG_SCALE_100.Text = "100";
            this.toolStripMenuItem_MAG_SCALE_100.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SCALE_Click);
            // 
            // toolStripMenuItem_MAG_SCALE_200
            // 
            this.toolStripMenuItem_MAG_SCALE_200.Name = "toolStripMenuItem_MAG_SCALE_200";
            this.toolStripMenuItem_MAG_SCALE_200.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_MAG_SCALE_200.Text = "200";
            this.toolStripMenuItem_MAG_SCALE_200.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SCALE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_MAG_SAMPLE_RATE_STOP,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_1HZ,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_2HZ,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_4HZ,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_16HZ,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_32HZ,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_64HZ,
            this.toolStripMenuItem_MAG_SAMPLE_RATE_128HZ});
            this.toolStripMenuItem_MAG_SAMPLE_RATE.Name = "toolStripMenuItem_MAG_SAMPLE_RATE";
            this.toolStripMenuItem_MAG_SAMPLE_RATE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE.Text = "SampleRate";
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_STOP
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_STOP.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_STOP";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_STOP.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_STOP.Tag = "0";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_STOP.Text = "Stop";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_STOP.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_1HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_1HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_1HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_1HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_1HZ.Tag = "1";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_1HZ.Text = "1Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_1HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_2HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_2HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_2HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_2HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_2HZ.Tag = "2";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_2HZ.Text = "2Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_2HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_4HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_4HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_4HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_4HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_4HZ.Tag = "3";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_4HZ.Text = "4Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_4HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_8HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_8HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ.Tag = "4";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ.Text = "8Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_8HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_16HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_16HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_16HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_16HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_16HZ.Tag = "5";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_16HZ.Text = "16Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_16HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_32HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_32HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_32HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_32HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_32HZ.Tag = "6";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_32HZ.Text = "32Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_32HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_64HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_64HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_64HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_64HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_64HZ.Tag = "7";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_64HZ.Text = "64Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_64HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_SAMPLE_RATE_128HZ
            // 
            this.toolStripMenuItem_MAG_SAMPLE_RATE_128HZ.Name = "toolStripMenuItem_MAG_SAMPLE_RATE_128HZ";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_128HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_MAG_SAMPLE_RATE_128HZ.Tag = "8";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_128HZ.Text = "128Hz";
            this.toolStripMenuItem_MAG_SAMPLE_RATE_128HZ.Click += new System.EventHandler(this.toolStripMenuItem_MAG_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_MAG_INTERVAL_VALUE
            // 
            this.toolStripMenuItem_MAG_INTERVAL_VALUE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS,
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS,
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS,
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS,
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS});
            this.toolStripMenuItem_MAG_INTERVAL_VALUE.Name = "toolStripMenuItem_MAG_INTERVAL_VALUE";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_INTERVAL_VALUE.Tag = "2";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE.Text = "Interval(Value)";
            // 
            // toolStripMenuItem_MAG_INTERVAL_VALUE_0MS
            // 
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS.CheckOnClick = true;
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS.Name = "toolStripMenuItem_MAG_INTERVAL_VALUE_0MS";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS.Tag = "2";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS.Text = "0ms";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_0MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_MAG_INTERVAL_VALUE_250MS
            // 
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS.CheckOnClick = true;
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS.Name = "toolStripMenuItem_MAG_INTERVAL_VALUE_250MS";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS.Tag = "2";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS.Text = "250ms";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_250MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_MAG_INTERVAL_VALUE_500MS
            // 
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS.CheckOnClick = true;
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS.Name = "toolStripMenuItem_MAG_INTERVAL_VALUE_500MS";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS.Tag = "2";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS.Text = "500ms";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_500MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS
            // 
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS.CheckOnClick = true;
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS.Name = "toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS.Tag = "2";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS.Text = "1000ms";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_1000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS
            // 
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS.CheckOnClick = true;
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS.Name = "toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS.Tag = "2";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS.Text = "2000ms";
            this.toolStripMenuItem_MAG_INTERVAL_VALUE_2000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // pressureToolStripMenuItem
            // 
            this.pressureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PRESSURE_SCALE,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE,
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE});
            this.pressureToolStripMenuItem.Name = "pressureToolStripMenuItem";
            this.pressureToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.pressureToolStripMenuItem.Text = "Pressure";
            // 
            // toolStripMenuItem_PRESSURE_SCALE
            // 
            this.toolStripMenuItem_PRESSURE_SCALE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PRESSURE_SCALE_1,
            this.toolStripMenuItem_PRESSURE_SCALE_16,
            this.toolStripMenuItem_PRESSURE_SCALE_256,
            this.toolStripMenuItem_PRESSURE_SCALE_1024,
            this.toolStripMenuItem_PRESSURE_SCALE_4096});
            this.toolStripMenuItem_PRESSURE_SCALE.Name = "toolStripMenuItem_PRESSURE_SCALE";
            this.toolStripMenuItem_PRESSURE_SCALE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_SCALE.Text = "Scale";
            // 
            // toolStripMenuItem_PRESSURE_SCALE_1
            // 
            this.toolStripMenuItem_PRESSURE_SCALE_1.Name = "toolStripMenuItem_PRESSURE_SCALE_1";
            this.toolStripMenuItem_PRESSURE_SCALE_1.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem_PRESSURE_SCALE_1.Text = "1";
            this.toolStripMenuItem_PRESSURE_SCALE_1.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SCALE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SCALE_16
            // 
            this.toolStripMenuItem_PRESSURE_SCALE_16.Name = "toolStripMenuItem_PRESSURE_SCALE_16";
            this.toolStripMenuItem_PRESSURE_SCALE_16.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem_PRESSURE_SCALE_16.Text = "16";
            this.toolStripMenuItem_PRESSURE_SCALE_16.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SCALE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SCALE_256
            // 
            this.toolStripMenuItem_PRESSURE_SCALE_256.Name = "toolStripMenuItem_PRESSURE_SCALE_256";
            this.toolStripMenuItem_PRESSURE_SCALE_256.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem_PRESSURE_SCALE_256.Text = "256";
            this.toolStripMenuItem_PRESSURE_SCALE_256.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SCALE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SCALE_1024
            // 
            this.toolStripMenuItem_PRESSURE_SCALE_1024.Name = "toolStripMenuItem_PRESSURE_SCALE_1024";
            this.toolStripMenuItem_PRESSURE_SCALE_1024.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem_PRESSURE_SCALE_1024.Text = "1024";
            this.toolStripMenuItem_PRESSURE_SCALE_1024.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SCALE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SCALE_4096
            // 
            this.toolStripMenuItem_PRESSURE_SCALE_4096.Name = "toolStripMenuItem_PRESSURE_SCALE_4096";
            this.toolStripMenuItem_PRESSURE_SCALE_4096.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem_PRESSURE_SCALE_4096.Text = "4096";
            this.toolStripMenuItem_PRESSURE_SCALE_4096.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SCALE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ,
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ});
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE.Text = "SmapleRate";
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP.Tag = "0";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP.Text = "Stop";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_STOP.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ.Tag = "1";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ.Text = "1Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_1HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ.Tag = "2";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ.Text = "2Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_2HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ.Tag = "3";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ.Text = "4Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_4HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ.Tag = "4";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ.Text = "8Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_8HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ.Tag = "5";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ.Text = "16Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_16HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ.Tag = "6";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ.Text = "32Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_32HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ.Tag = "7";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ.Text = "64Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_64HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ
            // 
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ.Name = "toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ.Tag = "8";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ.Text = "128Hz";
            this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_128HZ.Click += new System.EventHandler(this.toolStripMenuItem_PRESSURE_SAMPLE_RATE_Click);
            // 
            // toolStripMenuItem_PRESSURE_INTERVAL_VALUE
            // 
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS,
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS,
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS,
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS,
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS});
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE.Name = "toolStripMenuItem_PRESSURE_INTERVAL_VALUE";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE.Tag = "3";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE.Text = "Interval(Value)";
            // 
            // toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS
            // 
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS.CheckOnClick = true;
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS.Name = "toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS.Tag = "3";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS.Text = "0ms";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_0MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS
            // 
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS.CheckOnClick = true;
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS.Name = "toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS.Tag = "3";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS.Text = "250ms";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_250MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS
            // 
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS.CheckOnClick = true;
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS.Name = "toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS.Tag = "3";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS.Text = "500ms";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_500MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS
            // 
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS.CheckOnClick = true;
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS.Name = "toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS.Tag = "3";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS.Text = "1000ms";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_1000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS
            // 
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS.CheckOnClick = true;
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS.Name = "toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS.Tag = "3";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS.Text = "2000ms";
            this.toolStripMenuItem_PRESSURE_INTERVAL_VALUE_2000MS.Click += new System.EventHandler(this.toolStripMenuItem_INTERVAL_VALUE_Click);
            // 
            // FormSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 780);
            this.Controls.Add(this.chart_SENSOR);
            this.Controls.Add(this.menuStrip_SENSOR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip_SENSOR;
            this.Name = "FormSensor";
            this.Text = "FormSensor";
            this.Load += new System.EventHandler(this.FormSensor_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSensor_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSensor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart_SENSOR)).EndInit();
            this.menuStrip_SENSOR.ResumeLayout(false);
            this.menuStrip_SENSOR.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
