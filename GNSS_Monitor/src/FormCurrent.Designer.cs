namespace GNSS_Monitor
{
    partial class FormCurrent
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCurrent));
            this.chart_CURRENT = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_ACRUX = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_005 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ACRUX_SCALE_100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_002 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_005 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SENSOR_SCALE_20 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.chart_CURRENT)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart_CURRENT
            // 
            this.chart_CURRENT.BackColor = System.Drawing.Color.Black;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.Maximum = 10D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea_ACRUX";
            chartArea2.AxisX.IsStartedFromZero = false;
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisX.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.Maximum = 10D;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisX.ScaleBreakStyle.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.ScrollBar.BackColor = System.Drawing.Color.Transparent;
            chartArea2.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea2.AxisX.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea2.AxisX.TitleForeColor = System.Drawing.Color.White;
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
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.Name = "ChartArea_SENSOR";
            this.chart_CURRENT.ChartAreas.Add(chartArea1);
            this.chart_CURRENT.ChartAreas.Add(chartArea2);
            this.chart_CURRENT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_CURRENT.Location = new System.Drawing.Point(0, 26);
            this.chart_CURRENT.Name = "chart_CURRENT";
            series1.ChartArea = "ChartArea_ACRUX";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series1.IsVisibleInLegend = false;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.LabelFormat = "F2";
            series1.Name = "Series_ACC";
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.ChartArea = "ChartArea_SENSOR";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series2.IsVisibleInLegend = false;
            series2.LabelForeColor = System.Drawing.Color.White;
            series2.LabelFormat = "F2";
            series2.Name = "Series_GYRO";
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart_CURRENT.Series.Add(series1);
            this.chart_CURRENT.Series.Add(series2);
            this.chart_CURRENT.Size = new System.Drawing.Size(1119, 474);
            this.chart_CURRENT.TabIndex = 15;
            this.chart_CURRENT.Tag = "3";
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.BackColor = System.Drawing.Color.Transparent;
            title1.DockedToChartArea = "ChartArea_ACRUX";
            title1.DockingOffset = -7;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.White;
            title1.Name = "Title_ACRUX";
            title1.Text = "Acrux (mA)";
            title2.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title2.BackColor = System.Drawing.Color.Transparent;
            title2.DockedToChartArea = "ChartArea_SENSOR";
            title2.DockingOffset = -7;
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.ForeColor = System.Drawing.Color.White;
            title2.Name = "Title_SENSOR";
            title2.Text = "Sensor (mA)";
            this.chart_CURRENT.Titles.Add(title1);
            this.chart_CURRENT.Titles.Add(title2);
            this.chart_CURRENT.Click += new System.EventHandler(this.chart_CURRENT_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ACRUX,
            this.toolStripMenuItem_SENSOR});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1119, 26);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem_ACRUX
            // 
            this.toolStripMenuItem_ACRUX.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ACRUX_SCALE});
            this.toolStripMenuItem_ACRUX.Name = "toolStripMenuItem_ACRUX";
            this.toolStripMenuItem_ACRUX.Size = new System.Drawing.Size(53, 22);
            this.toolStripMenuItem_ACRUX.Text = "Acrux";
            // 
            // toolStripMenuItem_ACRUX_SCALE
            // 
            this.toolStripMenuItem_ACRUX_SCALE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ACRUX_SCALE_005,
            this.toolStripMenuItem_ACRUX_SCALE_01,
            this.toolStripMenuItem_ACRUX_SCALE_02,
            this.toolStripMenuItem_ACRUX_SCALE_05,
            this.toolStripMenuItem_ACRUX_SCALE_1,
            this.toolStripMenuItem_ACRUX_SCALE_2,
            this.toolStripMenuItem_ACRUX_SCALE_5,
            this.toolStripMenuItem_ACRUX_SCALE_10,
            this.toolStripMenuItem_ACRUX_SCALE_20,
            this.toolStripMenuItem_ACRUX_SCALE_50,
            this.toolStripMenuItem_ACRUX_SCALE_100});
            this.toolStripMenuItem_ACRUX_SCALE.Name = "toolStripMenuItem_ACRUX_SCALE";
            this.toolStripMenuItem_ACRUX_SCALE.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem_ACRUX_SCALE.Text = "Scale";
            // 
            // toolStripMenuItem_ACRUX_SCALE_005
            // 
            this.toolStripMenuItem_ACRUX_SCALE_005.Name = "toolStripMenuItem_ACRUX_SCALE_005";
            this.toolStripMenuItem_ACRUX_SCALE_005.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_005.Text = "0.05";
            this.toolStripMenuItem_ACRUX_SCALE_005.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_01
            // 
            this.toolStripMenuItem_ACRUX_SCALE_01.Name = "toolStripMenuItem_ACRUX_SCALE_01";
            this.toolStripMenuItem_ACRUX_SCALE_01.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_01.Text = "0.1";
            this.toolStripMenuItem_ACRUX_SCALE_01.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_02
            // 
            this.toolStripMenuItem_ACRUX_SCALE_02.Name = "toolStripMenuItem_ACRUX_SCALE_02";
            this.toolStripMenuItem_ACRUX_SCALE_02.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_02.Text = "0.2";
            this.toolStripMenuItem_ACRUX_SCALE_02.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_05
            // 
            this.toolStripMenuItem_ACRUX_SCALE_05.Name = "toolStripMenuItem_ACRUX_SCALE_05";
            this.toolStripMenuItem_ACRUX_SCALE_05.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_05.Text = "0.5";
            this.toolStripMenuItem_ACRUX_SCALE_05.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_1
            // 
            this.toolStripMenuItem_ACRUX_SCALE_1.Name = "toolStripMenuItem_ACRUX_SCALE_1";
            this.toolStripMenuItem_ACRUX_SCALE_1.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_1.Text = "1";
            this.toolStripMenuItem_ACRUX_SCALE_1.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_2
            // 
            this.toolStripMenuItem_ACRUX_SCALE_2.Name = "toolStripMenuItem_ACRUX_SCALE_2";
            this.toolStripMenuItem_ACRUX_SCALE_2.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_2.Text = "2";
            this.toolStripMenuItem_ACRUX_SCALE_2.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_5
            // 
            this.toolStripMenuItem_ACRUX_SCALE_5.Name = "toolStripMenuItem_ACRUX_SCALE_5";
            this.toolStripMenuItem_ACRUX_SCALE_5.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_5.Text = "5";
            this.toolStripMenuItem_ACRUX_SCALE_5.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_10
            // 
            this.toolStripMenuItem_ACRUX_SCALE_10.Name = "toolStripMenuItem_ACRUX_SCALE_10";
            this.toolStripMenuItem_ACRUX_SCALE_10.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_10.Text = "10";
            this.toolStripMenuItem_ACRUX_SCALE_10.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_20
            // 
            this.toolStripMenuItem_ACRUX_SCALE_20.Name = "toolStripMenuItem_ACRUX_SCALE_20";
            this.toolStripMenuItem_ACRUX_SCALE_20.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_20.Text = "20";
            this.toolStripMenuItem_ACRUX_SCALE_20.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_50
            // 
            this.toolStripMenuItem_ACRUX_SCALE_50.Name = "toolStripMenuItem_ACRUX_SCALE_50";
            this.toolStripMenuItem_ACRUX_SCALE_50.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_50.Text = "50";
            this.toolStripMenuItem_ACRUX_SCALE_50.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_ACRUX_SCALE_100
            // 
            this.toolStripMenuItem_ACRUX_SCALE_100.Name = "toolStripMenuItem_ACRUX_SCALE_100";
            this.toolStripMenuItem_ACRUX_SCALE_100.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_ACRUX_SCALE_100.Text = "100";
            this.toolStripMenuItem_ACRUX_SCALE_100.Click += new System.EventHandler(this.toolStripMenuItem_ACRUX_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR
            // 
            this.toolStripMenuItem_SENSOR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SENSOR_SCALE});
            this.toolStripMenuItem_SENSOR.Name = "toolStripMenuItem_SENSOR";
            this.toolStripMenuItem_SENSOR.Size = new System.Drawing.Size(60, 22);
            this.toolStripMenuItem_SENSOR.Text = "Sensor";
            // 
            // toolStripMenuItem_SENSOR_SCALE
            // 
            this.toolStripMenuItem_SENSOR_SCALE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SENSOR_SCALE_002,
            this.toolStripMenuItem_SENSOR_SCALE_005,
            this.toolStripMenuItem_SENSOR_SCALE_01,
            this.toolStripMenuItem_SENSOR_SCALE_02,
            this.toolStripMenuItem_SENSOR_SCALE_05,
            this.toolStripMenuItem_SENSOR_SCALE_1,
            this.toolStripMenuItem_SENSOR_SCALE_2,
            this.toolStripMenuItem_SENSOR_SCALE_5,
            this.toolStripMenuItem_SENSOR_SCALE_10,
            this.toolStripMenuItem_SENSOR_SCALE_20});
            this.toolStripMenuItem_SENSOR_SCALE.Name = "toolStripMenuItem_SENSOR_SCALE";
            this.toolStripMenuItem_SENSOR_SCALE.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem_SENSOR_SCALE.Text = "Scale";
            // 
            // toolStripMenuItem_SENSOR_SCALE_002
            // 
            this.toolStripMenuItem_SENSOR_SCALE_002.Name = "toolStripMenuItem_SENSOR_SCALE_002";
            this.toolStripMenuItem_SENSOR_SCALE_002.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_002.Text = "0.02";
            this.toolStripMenuItem_SENSOR_SCALE_002.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_005
            // 
            this.toolStripMenuItem_SENSOR_SCALE_005.Name = "toolStripMenuItem_SENSOR_SCALE_005";
            this.toolStripMenuItem_SENSOR_SCALE_005.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_005.Text = "0.05";
            this.toolStripMenuItem_SENSOR_SCALE_005.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_01
            // 
            this.toolStripMenuItem_SENSOR_SCALE_01.Name = "toolStripMenuItem_SENSOR_SCALE_01";
            this.toolStripMenuItem_SENSOR_SCALE_01.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_01.Text = "0.1";
            this.toolStripMenuItem_SENSOR_SCALE_01.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_02
            // 
            this.toolStripMenuItem_SENSOR_SCALE_02.Name = "toolStripMenuItem_SENSOR_SCALE_02";
            this.toolStripMenuItem_SENSOR_SCALE_02.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_02.Text = "0.2";
            this.toolStripMenuItem_SENSOR_SCALE_02.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_05
            // 
            this.toolStripMenuItem_SENSOR_SCALE_05.Name = "toolStripMenuItem_SENSOR_SCALE_05";
            this.toolStripMenuItem_SENSOR_SCALE_05.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_05.Text = "0.5";
            this.toolStripMenuItem_SENSOR_SCALE_05.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_1
            // 
            this.toolStripMenuItem_SENSOR_SCALE_1.Name = "toolStripMenuItem_SENSOR_SCALE_1";
            this.toolStripMenuItem_SENSOR_SCALE_1.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_1.Text = "1";
            this.toolStripMenuItem_SENSOR_SCALE_1.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_2
            // 
            this.toolStripMenuItem_SENSOR_SCALE_2.Name = "toolStripMenuItem_SENSOR_SCALE_2";
            this.toolStripMenuItem_SENSOR_SCALE_2.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_2.Text = "2";
            this.toolStripMenuItem_SENSOR_SCALE_2.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_5
            // 
            this.toolStripMenuItem_SENSOR_SCALE_5.Name = "toolStripMenuItem_SENSOR_SCALE_5";
            this.toolStripMenuItem_SENSOR_SCALE_5.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_5.Text = "5";
            this.toolStripMenuItem_SENSOR_SCALE_5.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_10
            // 
            this.toolStripMenuItem_SENSOR_SCALE_10.Name = "toolStripMenuItem_SENSOR_SCALE_10";
            this.toolStripMenuItem_SENSOR_SCALE_10.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_10.Text = "10";
            this.toolStripMenuItem_SENSOR_SCALE_10.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // toolStripMenuItem_SENSOR_SCALE_20
            // 
            this.toolStripMenuItem_SENSOR_SCALE_20.Name = "toolStripMenuItem_SENSOR_SCALE_20";
            this.toolStripMenuItem_SENSOR_SCALE_20.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItem_SENSOR_SCALE_20.Text = "20";
            this.toolStripMenuItem_SENSOR_SCALE_20.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_SCALE_Click);
            // 
            // FormCurrent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 500);
            this.Controls.Add(this.chart_CURRENT);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormCurrent";
            this.Text = "FormCurrent";
            this.Load += new System.EventHandler(this.FormCurrent_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormCurrent_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCurrent_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart_CURRENT)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chart_CURRENT;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_005;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_01;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_02;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_05;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_002;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_005;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_01;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_02;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_50;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ACRUX_SCALE_100;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_05;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SENSOR_SCALE_20;
    }
}
