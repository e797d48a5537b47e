namespace GNSS_Monitor
{
    partial class FormNumPointGE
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
            this.label_NUM_POINT = new System.Windows.Forms.Label();
            this.numericUpDown_NUM_POINT = new System.Windows.Forms.NumericUpDown();
            this.groupBox_POINT1 = new System.Windows.Forms.GroupBox();
            this.label_POINT_SIZE1 = new System.Windows.Forms.Label();
            this.comboBox_POINT_SIZE1 = new System.Windows.Forms.ComboBox();
            this.label_POINT_COLOR1 = new System.Windows.Forms.Label();
            this.comboBox_POINT_COLOR1 = new System.Windows.Forms.ComboBox();
            this.groupBox_POINT2 = new System.Windows.Forms.GroupBox();
            this.label_POINT_SIZE2 = new System.Windows.Forms.Label();
            this.comboBox_POINT_SIZE2 = new System.Windows.Forms.ComboBox();
            this.label_POINT_COLOR2 = new System.Windows.Forms.Label();
            this.comboBox_POINT_COLOR2 = new System.Windows.Forms.ComboBox();
            this.checkBox_BIRDS_VIEW = new System.Windows.Forms.CheckBox();
            this.label_FOLDER = new System.Windows.Forms.Label();
            this.textBox_FOLDER = new System.Windows.Forms.TextBox();
            this.button_CLOSE = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_STATUS = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NUM_POINT)).BeginInit();
            this.groupBox_POINT1.SuspendLayout();
            this.groupBox_POINT2.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_NUM_POINT
            // 
            this.label_NUM_POINT.AutoSize = true;
            this.label_NUM_POINT.Location = new System.Drawing.Point(12, 14);
            this.label_NUM_POINT.Name = "label_NUM_POINT";
            this.label_NUM_POINT.Size = new System.Drawing.Size(93, 12);
            this.label_NUM_POINT.TabIndex = 0;
            this.label_NUM_POINT.Text = "Number of points";
            // 
            // numericUpDown_NUM_POINT
            // 
            this.numericUpDown_NUM_POINT.Location = new System.Drawing.Point(130, 12);
            this.numericUpDown_NUM_POINT.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_NUM_POINT.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NUM_POINT.Name = "numericUpDown_NUM_POINT";
            this.numericUpDown_NUM_POINT.Size = new System.Drawing.Size(70, 19);
            this.numericUpDown_NUM_POINT.TabIndex = 1;
            this.numericUpDown_NUM_POINT.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBox_POINT1
            // 
            this.groupBox_POINT1.Controls.Add(this.label_POINT_SIZE1);
            this.groupBox_POINT1.Controls.Add(this.comboBox_POINT_SIZE1);
            this.groupBox_POINT1.Controls.Add(this.label_POINT_COLOR1);
            this.groupBox_POINT1.Controls.Add(this.comboBox_POINT_COLOR1);
            this.groupBox_POINT1.Location = new System.Drawing.Point(12, 42);
            this.groupBox_POINT1.Name = "groupBox_POINT1";
            this.groupBox_POINT1.Size = new System.Drawing.Size(290, 78);
            this.groupBox_POINT1.TabIndex = 2;
            this.groupBox_POINT1.TabStop = false;
            this.groupBox_POINT1.Text = "Current point";
            // 
            // label_POINT_SIZE1
            // 
            this.label_POINT_SIZE1.AutoSize = true;
            this.label_POINT_SIZE1.Location = new System.Drawing.Point(10, 22);
            this.label_POINT_SIZE1.Name = "label_POINT_SIZE1";
            this.label_POINT_SIZE1.Size = new System.Drawing.Size(26, 12);
            this.label_POINT_SIZE1.TabIndex = 0;
            this.label_POINT_SIZE1.Text = "Size";
            // 
            // comboBox_POINT_SIZE1
            // 
            this.comboBox_POINT_SIZE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_POINT_SIZE1.FormattingEnabled = true;
            this.comboBox_POINT_SIZE1.Items.AddRange(new object[] {
            "0.3",
            "0.5",
            "0.7",
            "1.0",
            "1.2",
            "1.5",
            "2.0",
            "3.0"});
            this.comboBox_POINT_SIZE1.Location = new System.Drawing.Point(70, 18);
            this.comboBox_POINT_SIZE1.Name = "comboBox_POINT_SIZE1";
            this.comboBox_POINT_SIZE1.Size = new System.Drawing.Size(70, 20);
            this.comboBox_POINT_SIZE1.TabIndex = 1;
            // 
            // label_POINT_COLOR1
            // 
            this.label_POINT_COLOR1.AutoSize = true;
            this.label_POINT_COLOR1.Location = new System.Drawing.Point(10, 50);
            this.label_POINT_COLOR1.Name = "label_POINT_COLOR1";
            this.label_POINT_COLOR1.Size = new System.Drawing.Size(33, 12);
            this.label_POINT_COLOR1.TabIndex = 2;
            this.label_POINT_COLOR1.Text = "Color";
            // 
            // comboBox_POINT_COLOR1
            // 
            this.comboBox_POINT_COLOR1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_POINT_COLOR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_POINT_COLOR1.FormattingEnabled = true;
            this.comboBox_POINT_COLOR1.ItemHeight = 18;
            this.comboBox_POINT_COLOR1.Location = new System.Drawing.Point(70, 45);
            this.comboBox_POINT_COLOR1.Name = "comboBox_POINT_COLOR1";
            this.comboBox_POINT_COLOR1.Size = new System.Drawing.Size(130, 24);
            this.comboBox_POINT_COLOR1.TabIndex = 3;
            this.comboBox_POINT_COLOR1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_POINT_COLOR_DrawItem);
            // 
            // groupBox_POINT2
            // 
            this.groupBox_POINT2.Controls.Add(this.label_POINT_SIZE2);
            this.groupBox_POINT2.Controls.Add(this.comboBox_POINT_SIZE2);
            this.groupBox_POINT2.Controls.Add(this.label_POINT_COLOR2);
            this.groupBox_POINT2.Controls.Add(this.comboBox_POINT_COLOR2);
            this.groupBox_POINT2.Location = new System.Drawing.Point(12, 126);
            this.groupBox_POINT2.Name = "groupBox_POINT2";
            this.groupBox_POINT2.Size = new System.Drawing.Size(290, 78);
            this.groupBox_POINT2.TabIndex = 3;
            this.groupBox_POINT2.TabStop = false;
            this.groupBox_POINT2.Text = "Past points";
            // 
            // label_POINT_SIZE2
            // 
            this.label_POINT_SIZE2.AutoSize = true;
            this.label_POINT_SIZE2.Location = new System.Drawing.Point(10, 22);
            this.label_POINT_SIZE2.Name = "label_POINT_SIZE2";
            this.label_POINT_SIZE2.Size = new System.Drawing.Size(26, 12);
            this.label_POINT_SIZE2.TabIndex = 0;
            this.label_POINT_SIZE2.Text = "Size";
            // 
            // comboBox_POINT_SIZE2
            // 
            this.comboBox_POINT_SIZE2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_POINT_SIZE2.FormattingEnabled = true;
            this.comboBox_POINT_SIZE2.Items.AddRange(new object[] {
            "0.3",
            "0.5",
            "0.7",
            "1.0",
            "1.2",
            "1.5",
            "2.0",
            "3.0"});
            this.comboBox_POINT_SIZE2.Location = new System.Drawing.Point(70, 18);
            this.comboBox_POINT_SIZE2.Name = "comboBox_POINT_SIZE2";
            this.comboBox_POINT_SIZE2.Size = new System.Drawing.Size(70, 20);
            this.comboBox_POINT_SIZE2.TabIndex = 1;
            // 
            // label_POINT_COLOR2
            // 
            this.label_POINT_COLOR2.AutoSize = true;
            this.label_POINT_COLOR2.Location = new System.Drawing.Point(10, 50);
            this.label_POINT_COLOR2.Name = "label_POINT_COLOR2";
            this.label_POINT_COLOR2.Size = new System.Drawing.Size(33, 12);
            this.label_POINT_COLOR2.TabIndex = 2;
            this.label_POINT_COLOR2.Text = "Color";
            // 
            // comboBox_POINT_COLOR2
            // 
            this.comboBox_POINT_COLOR2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_POINT_COLOR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_POINT_COLOR2.FormattingEnabled = true;
            this.comboBox_POINT_COLOR2.ItemHeight = 18;
            this.comboBox_POINT_COLOR2.Location = new System.Drawing.Point(70, 45);
            this.comboBox_POINT_COLOR2.Name = "comboBox_POINT_COLOR2";
            this.comboBox_POINT_COLOR2.Size = new System.Drawing.Size(130, 24);
            this.comboBox_POINT_COLOR2.TabIndex = 3;
            this.comboBox_POINT_COLOR2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_POINT_COLOR_DrawItem);
            // 
            // checkBox_BIRDS_VIEW
            // 
            this.checkBox_BIRDS_VIEW.AutoSize = true;
            this.checkBox_BIRDS_VIEW.Location = new System.Drawing.Point(14, 212);
            this.checkBox_BIRDS_VIEW.Name = "checkBox_BIRDS_VIEW";
            this.checkBox_BIRDS_VIEW.Size = new System.Drawing.Size(84, 16);
            this.checkBox_BIRDS_VIEW.TabIndex = 4;
            this.checkBox_BIRDS_VIEW.Text = "Bird\'s view";
            this.checkBox_BIRDS_VIEW.UseVisualStyleBackColor = true;
            // 
            // label_FOLDER
            // 
            this.label_FOLDER.AutoSize = true;
            this.label_FOLDER.Location = new System.Drawing.Point(12, 238);
            this.label_FOLDER.Name = "label_FOLDER";
            this.label_FOLDER.Size = new System.Drawing.Size(61, 12);
            this.label_FOLDER.TabIndex = 5;
            this.label_FOLDER.Text = "KML folder";
            // 
            // textBox_FOLDER
            // 
            this.textBox_FOLDER.Location = new System.Drawing.Point(12, 254);
            this.textBox_FOLDER.Name = "textBox_FOLDER";
            this.textBox_FOLDER.ReadOnly = true;
            this.textBox_FOLDER.Size = new System.Drawing.Size(290, 19);
            this.textBox_FOLDER.TabIndex = 6;
            // 
            // button_CLOSE
            // 
            this.button_CLOSE.Location = new System.Drawing.Point(227, 282);
            this.button_CLOSE.Name = "button_CLOSE";
            this.button_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.button_CLOSE.TabIndex = 7;
            this.button_CLOSE.Text = "Close";
            this.button_CLOSE.UseVisualStyleBackColor = true;
            this.button_CLOSE.Click += new System.EventHandler(this.button_CLOSE_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_STATUS});
            this.statusStrip.Location = new System.Drawing.Point(0, 314);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(314, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 8;
            // 
            // toolStripStatusLabel_STATUS
            // 
            this.toolStripStatusLabel_STATUS.Name = "toolStripStatusLabel_STATUS";
            this.toolStripStatusLabel_STATUS.Size = new System.Drawing.Size(0, 17);
            // 
            // FormNumPointGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 336);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.button_CLOSE);
            this.Controls.Add(this.textBox_FOLDER);
            this.Controls.Add(this.label_FOLDER);
            this.Controls.Add(this.checkBox_BIRDS_VIEW);
            this.Controls.Add(this.groupBox_POINT2);
            this.Controls.Add(this.groupBox_POINT1);
            this.Controls.Add(this.numericUpDown_NUM_POINT);
            this.Controls.Add(this.label_NUM_POINT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormNumPointGE";
            this.Text = "Google earth";
            this.Load += new System.EventHandler(this.FormNumPointGE_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNumPointGE_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NUM_POINT)).EndInit();
            this.groupBox_POINT1.ResumeLayout(false);
            this.groupBox_POINT1.PerformLayout();
            this.groupBox_POINT2.ResumeLayout(false);
            this.groupBox_POINT2.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_NUM_POINT;
        private System.Windows.Forms.NumericUpDown numericUpDown_NUM_POINT;
        private System.Windows.Forms.GroupBox groupBox_POINT1;
        private System.Windows.Forms.Label label_POINT_SIZE1;
        /// <summary>
        /// IconStyle scale of the newest point. Form1 writes its Text into the KML as it is, so
        /// every item is a plain decimal number.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox_POINT_SIZE1;
        private System.Windows.Forms.Label label_POINT_COLOR1;
        private System.Windows.Forms.ComboBox comboBox_POINT_COLOR1;
        private System.Windows.Forms.GroupBox groupBox_POINT2;
        private System.Windows.Forms.Label label_POINT_SIZE2;
        /// <summary>
        /// IconStyle scale of the older points.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox_POINT_SIZE2;
        private System.Windows.Forms.Label label_POINT_COLOR2;
        private System.Windows.Forms.ComboBox comboBox_POINT_COLOR2;
        /// <summary>
        /// Checked: the LookAt heading follows the course (tilted when moving). Unchecked: north
        /// up from 1000 m.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox_BIRDS_VIEW;
        private System.Windows.Forms.Label label_FOLDER;
        private System.Windows.Forms.TextBox textBox_FOLDER;
        private System.Windows.Forms.Button button_CLOSE;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_STATUS;
    }
}
