namespace GNSS_Monitor
{
    partial class FormOperatingModeSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOperatingModeSetting));
            this.label_MODE = new System.Windows.Forms.Label();
            this.label_FIX_INTERVAL = new System.Windows.Forms.Label();
            this.label_SLEEP_TIME = new System.Windows.Forms.Label();
            this.comboBox_MODE = new System.Windows.Forms.ComboBox();
            this.button_APLLY = new System.Windows.Forms.Button();
            this.button_CLOSE = new System.Windows.Forms.Button();
            this.numericUpDown_FIX_INTERVAL = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SLEEP_TIME = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FIX_INTERVAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SLEEP_TIME)).BeginInit();
            this.SuspendLayout();
            // label_MODE
            this.label_MODE.AutoSize = true;
            this.label_MODE.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_MODE.Location = new System.Drawing.Point(70, 11);
            this.label_MODE.Name = "label_MODE";
            this.label_MODE.Size = new System.Drawing.Size(95, 13);
            this.label_MODE.TabIndex = 0;
            this.label_MODE.Text = "Operating mode";
            this.label_MODE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // label_FIX_INTERVAL
            this.label_FIX_INTERVAL.AutoSize = true;
            this.label_FIX_INTERVAL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_FIX_INTERVAL.Location = new System.Drawing.Point(12, 37);
            this.label_FIX_INTERVAL.Name = "label_FIX_INTERVAL";
            this.label_FIX_INTERVAL.Size = new System.Drawing.Size(153, 13);
            this.label_FIX_INTERVAL.TabIndex = 1;
            this.label_FIX_INTERVAL.Text = "Output NMEA Interval[ms]";
            this.label_FIX_INTERVAL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // label_SLEEP_TIME
            this.label_SLEEP_TIME.AutoSize = true;
            this.label_SLEEP_TIME.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_SLEEP_TIME.Location = new System.Drawing.Point(63, 62);
            this.label_SLEEP_TIME.Name = "label_SLEEP_TIME";
            this.label_SLEEP_TIME.Size = new System.Drawing.Size(102, 13);
            this.label_SLEEP_TIME.TabIndex = 2;
            this.label_SLEEP_TIME.Text = "Sleep Period[ms]";
            this.label_SLEEP_TIME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // comboBox_MODE
            this.comboBox_MODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MODE.FormattingEnabled = true;
            this.comboBox_MODE.Items.AddRange(new object[] {
            "NORMAL",
            "LOW POWER",
            "HIGH ACCURACY",
            "BALANCE"});
            this.comboBox_MODE.Location = new System.Drawing.Point(179, 9);
            this.comboBox_MODE.Name = "comboBox_MODE";
            this.comboBox_MODE.Size = new System.Drawing.Size(130, 20);
            this.comboBox_MODE.TabIndex = 3;
            this.comboBox_MODE.SelectedIndexChanged += new System.EventHandler(this.comboBox_MODE_SelectedIndexChanged);
            // button_APLLY
            this.button_APLLY.Location = new System.Drawing.Point(153, 91);
            this.button_APLLY.Name = "button_APLLY";
            this.button_APLLY.Size = new System.Drawing.Size(75, 23);
            this.button_APLLY.TabIndex = 6;
            this.button_APLLY.Text = "Apply";
            this.button_APLLY.UseVisualStyleBackColor = true;
            this.button_APLLY.Click += new System.EventHandler(this.button_APLLY_Click);
            // button_CLOSE
            this.button_CLOSE.Location = new System.Drawing.Point(234, 91);
            this.button_CLOSE.Name = "button_CLOSE";
            this.button_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.button_CLOSE.TabIndex = 7;
            this.button_CLOSE.Text = "Close";
            this.button_CLOSE.UseVisualStyleBackColor = true;
            this.button_CLOSE.Click += new System.EventHandler(this.button_CLOSE_Click);
            // numericUpDown_FIX_INTERVAL
            this.numericUpDown_FIX_INTERVAL.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_FIX_INTERVAL.Location = new System.Drawing.Point(179, 35);
            this.numericUpDown_FIX_INTERVAL.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_FIX_INTERVAL.Name = "numericUpDown_FIX_INTERVAL";
            this.numericUpDown_FIX_INTERVAL.Size = new System.Drawing.Size(130, 19);
            this.numericUpDown_FIX_INTERVAL.TabIndex = 8;
            this.numericUpDown_FIX_INTERVAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_FIX_INTERVAL.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // numericUpDown_SLEEP_TIME
            this.numericUpDown_SLEEP_TIME.Enabled = false;
            this.numericUpDown_SLEEP_TIME.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_SLEEP_TIME.Location = new System.Drawing.Point(179, 61);
            this.numericUpDown_SLEEP_TIME.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_SLEEP_TIME.Name = "numericUpDown_SLEEP_TIME";
            this.numericUpDown_SLEEP_TIME.Size = new System.Drawing.Size(130, 19);
            this.numericUpDown_SLEEP_TIME.TabIndex = 9;
            this.numericUpDown_SLEEP_TIME.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_SLEEP_TIME.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // FormOperatingModeSetting
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 126);
            this.Controls.Add(this.numericUpDown_SLEEP_TIME);
            this.Controls.Add(this.numericUpDown_FIX_INTERVAL);
            this.Controls.Add(this.button_CLOSE);
            this.Controls.Add(this.button_APLLY);
            this.Controls.Add(this.comboBox_MODE);
            this.Controls.Add(this.label_SLEEP_TIME);
            this.Controls.Add(this.label_FIX_INTERVAL);
            this.Controls.Add(this.label_MODE);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormOperatingModeSetting";
            this.Text = "OperatingModeSetting";
            this.Load += new System.EventHandler(this.FormOperatingModeSetting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOperatingModeSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FIX_INTERVAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SLEEP_TIME)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_MODE;
        private System.Windows.Forms.Label label_FIX_INTERVAL;
        private System.Windows.Forms.Label label_SLEEP_TIME;
        private System.Windows.Forms.ComboBox comboBox_MODE;
        private System.Windows.Forms.Button button_APLLY;
        private System.Windows.Forms.Button button_CLOSE;
        private System.Windows.Forms.NumericUpDown numericUpDown_FIX_INTERVAL;
        private System.Windows.Forms.NumericUpDown numericUpDown_SLEEP_TIME;
    }
}
