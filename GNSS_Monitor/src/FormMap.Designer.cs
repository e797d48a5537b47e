namespace GNSS_Monitor
{
    partial class FormMap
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
            this.pictureBox = new GNSS_Monitor.DoubleBufferedPictureBox();
            this.panel_TOOL = new System.Windows.Forms.Panel();
            this.label_COURSE = new System.Windows.Forms.Label();
            this.comboBox_PortNumber = new System.Windows.Forms.ComboBox();
            this.label_TYPE = new System.Windows.Forms.Label();
            this.comboBox_TYPE = new System.Windows.Forms.ComboBox();
            this.label_SCALE = new System.Windows.Forms.Label();
            this.comboBox_SCALE = new System.Windows.Forms.ComboBox();
            this.label_NUM_FILE = new System.Windows.Forms.Label();
            this.comboBox_NUM_FILE = new System.Windows.Forms.ComboBox();
            this.checkBox_AUTO = new System.Windows.Forms.CheckBox();
            this.button_CLEAR = new System.Windows.Forms.Button();
            this.label_STATUS = new System.Windows.Forms.Label();
            this.label_POSITION = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel_TOOL.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 62);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(800, 578);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            this.pictureBox.SizeChanged += new System.EventHandler(this.pictureBox_SizeChanged);
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            // 
            // panel_TOOL
            // 
            this.panel_TOOL.Controls.Add(this.label_COURSE);
            this.panel_TOOL.Controls.Add(this.comboBox_PortNumber);
            this.panel_TOOL.Controls.Add(this.label_TYPE);
            this.panel_TOOL.Controls.Add(this.comboBox_TYPE);
            this.panel_TOOL.Controls.Add(this.label_SCALE);
            this.panel_TOOL.Controls.Add(this.comboBox_SCALE);
            this.panel_TOOL.Controls.Add(this.label_NUM_FILE);
            this.panel_TOOL.Controls.Add(this.comboBox_NUM_FILE);
            this.panel_TOOL.Controls.Add(this.checkBox_AUTO);
            this.panel_TOOL.Controls.Add(this.button_CLEAR);
            this.panel_TOOL.Controls.Add(this.label_STATUS);
            this.panel_TOOL.Controls.Add(this.label_POSITION);
            this.panel_TOOL.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_TOOL.Location = new System.Drawing.Point(0, 0);
            this.panel_TOOL.Name = "panel_TOOL";
            this.panel_TOOL.Size = new System.Drawing.Size(800, 62);
            this.panel_TOOL.TabIndex = 0;
            // 
            // label_COURSE
            // 
            this.label_COURSE.AutoSize = true;
            this.label_COURSE.Location = new System.Drawing.Point(8, 9);
            this.label_COURSE.Name = "label_COURSE";
            this.label_COURSE.Size = new System.Drawing.Size(41, 12);
            this.label_COURSE.TabIndex = 0;
            this.label_COURSE.Text = "Course";
            // 
            // comboBox_PortNumber (the course list; the name is the one Form1 calls the handler by)
            // 
            this.comboBox_PortNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PortNumber.FormattingEnabled = true;
            this.comboBox_PortNumber.Location = new System.Drawing.Point(56, 5);
            this.comboBox_PortNumber.MaxDropDownItems = 16;
            this.comboBox_PortNumber.Name = "comboBox_PortNumber";
            this.comboBox_PortNumber.Size = new System.Drawing.Size(150, 20);
            this.comboBox_PortNumber.TabIndex = 1;
            this.comboBox_PortNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBox_PortNumber_SelectionChangeCommitted);
            // 
            // label_TYPE
            // 
            this.label_TYPE.AutoSize = true;
            this.label_TYPE.Location = new System.Drawing.Point(216, 9);
            this.label_TYPE.Name = "label_TYPE";
            this.label_TYPE.Size = new System.Drawing.Size(30, 12);
            this.label_TYPE.TabIndex = 2;
            this.label_TYPE.Text = "Type";
            // 
            // comboBox_TYPE
            // 
            this.comboBox_TYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TYPE.FormattingEnabled = true;
            this.comboBox_TYPE.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBox_TYPE.Location = new System.Drawing.Point(252, 5);
            this.comboBox_TYPE.Name = "comboBox_TYPE";
            this.comboBox_TYPE.Size = new System.Drawing.Size(44, 20);
            this.comboBox_TYPE.TabIndex = 3;
            this.comboBox_TYPE.SelectionChangeCommitted += new System.EventHandler(this.comboBox_TYPE_SelectionChangeCommitted);
            // 
            // label_SCALE
            // 
            this.label_SCALE.AutoSize = true;
            this.label_SCALE.Location = new System.Drawing.Point(306, 9);
            this.label_SCALE.Name = "label_SCALE";
            this.label_SCALE.Size = new System.Drawing.Size(33, 12);
            this.label_SCALE.TabIndex = 4;
            this.label_SCALE.Text = "Scale";
            // 
            // comboBox_SCALE
            // 
            this.comboBox_SCALE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SCALE.FormattingEnabled = true;
            this.comboBox_SCALE.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_SCALE.Location = new System.Drawing.Point(345, 5);
            this.comboBox_SCALE.Name = "comboBox_SCALE";
            this.comboBox_SCALE.Size = new System.Drawing.Size(44, 20);
            this.comboBox_SCALE.TabIndex = 5;
            this.comboBox_SCALE.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SCALE_SelectionChangeCommitted);
            // 
            // label_NUM_FILE
            // 
            this.label_NUM_FILE.AutoSize = true;
            this.label_NUM_FILE.Location = new System.Drawing.Point(399, 9);
            this.label_NUM_FILE.Name = "label_NUM_FILE";
            this.label_NUM_FILE.Size = new System.Drawing.Size(29, 12);
            this.label_NUM_FILE.TabIndex = 6;
            this.label_NUM_FILE.Text = "Files";
            // 
            // comboBox_NUM_FILE
            // 
            this.comboBox_NUM_FILE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NUM_FILE.FormattingEnabled = true;
            this.comboBox_NUM_FILE.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBox_NUM_FILE.Location = new System.Drawing.Point(434, 5);
            this.comboBox_NUM_FILE.Name = "comboBox_NUM_FILE";
            this.comboBox_NUM_FILE.Size = new System.Drawing.Size(44, 20);
            this.comboBox_NUM_FILE.TabIndex = 7;
            this.comboBox_NUM_FILE.SelectionChangeCommitted += new System.EventHandler(this.comboBox_NUM_FILE_SelectionChangeCommitted);
            // 
            // checkBox_AUTO
            // 
            this.checkBox_AUTO.AutoSize = true;
            this.checkBox_AUTO.Location = new System.Drawing.Point(490, 7);
            this.checkBox_AUTO.Name = "checkBox_AUTO";
            this.checkBox_AUTO.Size = new System.Drawing.Size(48, 16);
            this.checkBox_AUTO.TabIndex = 8;
            this.checkBox_AUTO.Text = "Auto";
            this.checkBox_AUTO.UseVisualStyleBackColor = true;
            this.checkBox_AUTO.CheckedChanged += new System.EventHandler(this.checkBox_AUTO_CheckedChanged);
            // 
            // button_CLEAR
            // 
            this.button_CLEAR.Location = new System.Drawing.Point(550, 3);
            this.button_CLEAR.Name = "button_CLEAR";
            this.button_CLEAR.Size = new System.Drawing.Size(62, 23);
            this.button_CLEAR.TabIndex = 9;
            this.button_CLEAR.Text = "CLEAR";
            this.button_CLEAR.UseVisualStyleBackColor = true;
            this.button_CLEAR.Click += new System.EventHandler(this.button_CLEAR_Click);
            // 
            // label_STATUS
            // 
            this.label_STATUS.AutoSize = true;
            this.label_STATUS.Location = new System.Drawing.Point(8, 30);
            this.label_STATUS.Name = "label_STATUS";
            this.label_STATUS.Size = new System.Drawing.Size(0, 12);
            this.label_STATUS.TabIndex = 10;
            // 
            // label_POSITION
            // 
            this.label_POSITION.AutoSize = true;
            this.label_POSITION.Location = new System.Drawing.Point(8, 46);
            this.label_POSITION.Name = "label_POSITION";
            this.label_POSITION.Size = new System.Drawing.Size(0, 12);
            this.label_POSITION.TabIndex = 11;
            // 
            // FormMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.panel_TOOL);
            this.Name = "FormMap";
            this.Text = "Map";
            this.Load += new System.EventHandler(this.FormMap_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMap_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel_TOOL.ResumeLayout(false);
            this.panel_TOOL.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The map image (set by Form1) with the plots painted over it.
        /// </summary>
        public GNSS_Monitor.DoubleBufferedPictureBox pictureBox;
        private System.Windows.Forms.Panel panel_TOOL;
        private System.Windows.Forms.Label label_COURSE;
        private System.Windows.Forms.ComboBox comboBox_PortNumber;
        private System.Windows.Forms.Label label_TYPE;
        private System.Windows.Forms.ComboBox comboBox_TYPE;
        private System.Windows.Forms.Label label_SCALE;
        private System.Windows.Forms.ComboBox comboBox_SCALE;
        private System.Windows.Forms.Label label_NUM_FILE;
        private System.Windows.Forms.ComboBox comboBox_NUM_FILE;
        private System.Windows.Forms.CheckBox checkBox_AUTO;
        private System.Windows.Forms.Button button_CLEAR;
        private System.Windows.Forms.Label label_STATUS;
        private System.Windows.Forms.Label label_POSITION;
    }
}
