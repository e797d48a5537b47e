namespace GNSS_Monitor {
    partial class FirmwareDownloadGen3 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareDownloadGen3));
            this.textBox_Log = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStrip_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBox_FIRMWARE1 = new System.Windows.Forms.TextBox();
            this.groupBox_FIRMWARE1 = new System.Windows.Forms.GroupBox();
            this.button_FIRMWARE1 = new System.Windows.Forms.Button();
            this.groupBox_FRIMWARE2 = new System.Windows.Forms.GroupBox();
            this.textBox_FIRMWARE2 = new System.Windows.Forms.TextBox();
            this.button_FIRMWARE2 = new System.Windows.Forms.Button();
            this.groupBox_FRIMWARE3 = new System.Windows.Forms.GroupBox();
            this.textBox_FIRMWARE3 = new System.Windows.Forms.TextBox();
            this.button_FIRMWARE3 = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_CLOSE = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog_FIRMWARE_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_UPDATER_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_CONFIG_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_BIN_FILE4 = new System.Windows.Forms.OpenFileDialog();
            this.group_FRIMWARE4 = new System.Windows.Forms.GroupBox();
            this.textBox_FIRMWARE4 = new System.Windows.Forms.TextBox();
            this.button_FIRMWARE4 = new System.Windows.Forms.Button();
            this.checkBox_SAME_FILENAME = new System.Windows.Forms.CheckBox();
            this.checkBox_ERASE_FIRMWARE = new System.Windows.Forms.CheckBox();
            this.checkBox_CHECK_VERSION = new System.Windows.Forms.CheckBox();
            this.statusStrip.SuspendLayout();
            this.groupBox_FIRMWARE1.SuspendLayout();
            this.groupBox_FRIMWARE2.SuspendLayout();
            this.groupBox_FRIMWARE3.SuspendLayout();
            this.group_FRIMWARE4.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Log
            // 
            this.textBox_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Log.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Log.Location = new System.Drawing.Point(12, 289);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Log.Size = new System.Drawing.Size(453, 123);
            this.textBox_Log.TabIndex = 0;
            this.textBox_Log.WordWrap = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_ProgressBar,
            this.toolStrip_StatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 419);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(477, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // toolStrip_ProgressBar
            // 
            this.toolStrip_ProgressBar.Name = "toolStrip_ProgressBar";
            this.toolStrip_ProgressBar.Size = new System.Drawing.Size(250, 16);
            // 
            // toolStrip_StatusLabel
            // 
            this.toolStrip_StatusLabel.Name = "toolStrip_StatusLabel";
            this.toolStrip_StatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // textBox_FIRMWARE1
            // 
            this.textBox_FIRMWARE1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FIRMWARE1.Location = new System.Drawing.Point(6, 18);
            this.textBox_FIRMWARE1.Name = "textBox_FIRMWARE1";
            this.textBox_FIRMWARE1.Size = new System.Drawing.Size(410, 19);
            this.textBox_FIRMWARE1.TabIndex = 2;
            // 
            // groupBox_FIRMWARE1
            // 
            this.groupBox_FIRMWARE1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_FIRMWARE1.Controls.Add(this.textBox_FIRMWARE1);
            this.groupBox_FIRMWARE1.Controls.Add(this.button_FIRMWARE1);
            this.groupBox_FIRMWARE1.Location = new System.Drawing.Point(12, 12);
            this.groupBox_FIRMWARE1.Name = "groupBox_FIRMWARE1";
            this.groupBox_FIRMWARE1.Size = new System.Drawing.Size(453, 47);
            this.groupBox_FIRMWARE1.TabIndex = 4;
            this.groupBox_FIRMWARE1.TabStop = false;
            this.groupBox_FIRMWARE1.Text = "FIRMWARE1 (*.ebin1/*.bin1)";
            // 
            // button_FIRMWARE1
            // 
            this.button_FIRMWARE1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FIRMWARE1.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FIRMWARE1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FIRMWARE1.Location = new System.Drawing.Point(422, 13);
            this.button_FIRMWARE1.Name = "button_FIRMWARE1";
            this.button_FIRMWARE1.Size = new System.Drawing.Size(25, 28);
            this.button_FIRMWARE1.TabIndex = 3;
            this.button_FIRMWARE1.UseVisualStyleBackColor = true;
            this.button_FIRMWARE1.Click += new System.EventHandler(this.button_FIRMWARE_FILE_Click);
            // 
            // groupBox_FRIMWARE2
            // 
            this.groupBox_FRIMWARE2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_FRIMWARE2.Controls.Add(this.textBox_FIRMWARE2);
            this.groupBox_FRIMWARE2.Controls.Add(this.button_FIRMWARE2);
            this.groupBox_FRIMWARE2.Location = new System.Drawing.Point(12, 65);
            this.groupBox_FRIMWARE2.Name = "groupBox_FRIMWARE2";
            this.groupBox_FRIMWARE2.Size = new System.Drawing.Size(453, 47);
            this.groupBox_FRIMWARE2.TabIndex = 5;
            this.groupBox_FRIMWARE2.TabStop = false;
            this.groupBox_FRIMWARE2.Text = "FIRMWARE2 (*.ebin2/*.bin2)";
            // 
            // textBox_FIRMWARE2
            // 
            this.textBox_FIRMWARE2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FIRMWARE2.Location = new System.Drawing.Point(6, 18);
            this.textBox_FIRMWARE2.Name = "textBox_FIRMWARE2";
            this.textBox_FIRMWARE2.Size = new System.Drawing.Size(410, 19);
            this.textBox_FIRMWARE2.TabIndex = 2;
            // 
            // button_FIRMWARE2
            // 
            this.button_FIRMWARE2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FIRMWARE2.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FIRMWARE2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FIRMWARE2.Location = new System.Drawing.Point(422, 13);
            this.button_FIRMWARE2.Name = "button_FIRMWARE2";
            this.button_FIRMWARE2.Size = new System.Drawing.Size(25, 28);
            this.button_FIRMWARE2.TabIndex = 3;
            this.button_FIRMWARE2.UseVisualStyleBackColor = true;
            this.button_FIRMWARE2.Click += new System.EventHandler(this.button_UPDATER_FILE_Click);
            // 
            // groupBox_FRIMWARE3
            // 
            this.groupBox_FRIMWARE3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_FRIMWARE3.Controls.Add(this.textBox_FIRMWARE3);
            this.groupBox_FRIMWARE3.Controls.Add(this.button_FIRMWARE3);
            this.groupBox_FRIMWARE3.Location = new System.Drawing.Point(12, 118);
            this.groupBox_FRIMWARE3.Name = "groupBox_FRIMWARE3";
            this.groupBox_FRIMWARE3.Size = new System.Drawing.Size(453, 47);
            this.groupBox_FRIMWARE3.TabIndex = 5;
            this.groupBox_FRIMWARE3.TabStop = false;
            this.groupBox_FRIMWARE3.Text = "FIRMWARE3 (*.ebin3/*.bin3)";
            // 
            // textBox_FIRMWARE3
            // 
            this.textBox_FIRMWARE3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FIRMWARE3.Location = new System.Drawing.Point(6, 18);
            this.textBox_FIRMWARE3.Name = "textBox_FIRMWARE3";
            this.textBox_FIRMWARE3.Size = new System.Drawing.Size(410, 19);
            this.textBox_FIRMWARE3.TabIndex = 2;
            // 
            // button_FIRMWARE3
            // 
            this.button_FIRMWARE3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FIRMWARE3.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FIRMWARE3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FIRMWARE3.Location = new System.Drawing.Point(422, 13);
            this.button_FIRMWARE3.Name = "button_FIRMWARE3";
            this.button_FIRMWARE3.Size = new System.Drawing.Size(25, 28);
            this.button_FIRMWARE3.TabIndex = 3;
            this.button_FIRMWARE3.UseVisualStyleBackColor = true;
            this.button_FIRMWARE3.Click += new System.EventHandler(this.button_CONFIG_FILE_Click);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.Location = new System.Drawing.Point(303, 260);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "Run";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_CLOSE
            // 
            this.button_CLOSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_CLOSE.Location = new System.Drawing.Point(384, 260);
            this.button_CLOSE.Name = "button_CLOSE";
            this.button_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.button_CLOSE.TabIndex = 7;
            this.button_CLOSE.Text = "Close";
            this.button_CLOSE.UseVisualStyleBackColor = true;
            this.button_CLOSE.Click += new System.EventHandler(this.button_CLOSE_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // openFileDialog_FIRMWARE_FILE
            // 
            this.openFileDialog_FIRMWARE_FILE.DefaultExt = "(*.bin1;*.ebin1)";
            this.openFileDialog_FIRMWARE_FILE.Filter = "BinFile1|*.bin1;*.ebin1";
            this.openFileDialog_FIRMWARE_FILE.ReadOnlyChecked = true;
            this.openFileDialog_FIRMWARE_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_UPDATER_FILE
            // 
            this.openFileDialog_UPDATER_FILE.DefaultExt = "(*.bin2;*.ebin2)";
            this.openFileDialog_UPDATER_FILE.Filter = "BinFile2|*.bin2;*.ebin2";
            this.openFileDialog_UPDATER_FILE.ReadOnlyChecked = true;
            this.openFileDialog_UPDATER_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_CONFIG_FILE
            // 
            this.openFileDialog_CONFIG_FILE.DefaultExt = "(*.bin3;*.ebin3)";
            this.openFileDialog_CONFIG_FILE.Filter = "BinFile3|*.bin3;*.ebin3";
            this.openFileDialog_CONFIG_FILE.ReadOnlyChecked = true;
            this.openFileDialog_CONFIG_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_BIN_FILE4
            // 
            this.openFileDialog_BIN_FILE4.DefaultExt = "(*.bin4;*.ebin4)";
            this.openFileDialog_BIN_FILE4.Filter = "BinFile4|*.bin4;*.ebin4";
            this.openFileDialog_BIN_FILE4.ReadOnlyChecked = true;
            this.openFileDialog_BIN_FILE4.RestoreDirectory = true;
            // 
            // group_FRIMWARE4
            // 
            this.group_FRIMWARE4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.group_FRIMWARE4.Controls.Add(this.textBox_FIRMWARE4);
            this.group_FRIMWARE4.Controls.Add(this.button_FIRMWARE4);
            this.group_FRIMWARE4.Location = new System.Drawing.Point(12, 171);
            this.group_FRIMWARE4.Name = "group_FRIMWARE4";
            this.group_FRIMWARE4.Size = new System.Drawing.Size(453, 47);
            this.group_FRIMWARE4.TabIndex = 6;
            this.group_FRIMWARE4.TabStop = false;
            this.group_FRIMWARE4.Text = "FIRMWARE4 (*.ebin4/*.bin4)";
            // 
            // textBox_FIRMWARE4
            // 
            this.textBox_FIRMWARE4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FIRMWARE4.Location = new System.Drawing.Point(6, 18);
            this.textBox_FIRMWARE4.Name = "textBox_FIRMWARE4";
            this.textBox_FIRMWARE4.Size = new System.Drawing.Size(410, 19);
            this.textBox_FIRMWARE4.TabIndex = 2;
            // 
            // button_FIRMWARE4
            // 
            this.button_FIRMWARE4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FIRMWARE4.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FIRMWARE4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FIRMWARE4.Location = new System.Drawing.Point(422, 13);
            this.button_FIRMWARE4.Name = "button_FIRMWARE4";
            this.button_FIRMWARE4.Size = new System.Drawing.Size(25, 28);
            this.button_FIRMWARE4.TabIndex = 3;
            this.button_FIRMWARE4.UseVisualStyleBackColor = true;
            this.button_FIRMWARE4.Click += new System.EventHandler(this.button_BIN_FILE4_Click);
            // 
            // checkBox_SAME_FILENAME
            // 
            this.checkBox_SAME_FILENAME.AutoSize = true;
            this.checkBox_SAME_FILENAME.Location = new System.Drawing.Point(18, 227);
            this.checkBox_SAME_FILENAME.Name = "checkBox_SAME_FILENAME";
            this.checkBox_SAME_FILENAME.Size = new System.Drawing.Size(158, 16);
            this.checkBox_SAME_FILENAME.TabIndex = 8;
            this.checkBox_SAME_FILENAME.Text = "All use the same filename";
            this.checkBox_SAME_FILENAME.UseVisualStyleBackColor = true;
            // 
            // checkBox_ERASE_FIRMWARE
            // 
            this.checkBox_ERASE_FIRMWARE.AutoSize = true;
            this.checkBox_ERASE_FIRMWARE.Location = new System.Drawing.Point(18, 247);
            this.checkBox_ERASE_FIRMWARE.Name = "checkBox_ERASE_FIRMWARE";
            this.checkBox_ERASE_FIRMWARE.Size = new System.Drawing.Size(203, 16);
            this.checkBox_ERASE_FIRMWARE.TabIndex = 9;
            this.checkBox_ERASE_FIRMWARE.Text = "Erase firmware before downloading";
            this.checkBox_ERASE_FIRMWARE.UseVisualStyleBackColor = true;
            // 
            // checkBox_CHECK_VERSION
            // 
            this.checkBox_CHECK_VERSION.AutoSize = true;
            this.checkBox_CHECK_VERSION.Location = new System.Drawing.Point(18, 267);
            this.checkBox_CHECK_VERSION.Name = "checkBox_CHECK_VERSION";
            this.checkBox_CHECK_VERSION.Size = new System.Drawing.Size(191, 16);
            this.checkBox_CHECK_VERSION.TabIndex = 10;
            this.checkBox_CHECK_VERSION.Text = "Check version after downloading";
            this.checkBox_CHECK_VERSION.UseVisualStyleBackColor = true;
            // 
            // FirmwareDownloadGen3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 441);
            this.Controls.Add(this.checkBox_CHECK_VERSION);
            this.Controls.Add(this.checkBox_ERASE_FIRMWARE);
            this.Controls.Add(this.checkBox_SAME_FILENAME);
            this.Controls.Add(this.group_FRIMWARE4);
            this.Controls.Add(this.button_CLOSE);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_FRIMWARE2);
            this.Controls.Add(this.groupBox_FRIMWARE3);
            this.Controls.Add(this.groupBox_FIRMWARE1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.textBox_Log);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FirmwareDownloadGen3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FirmwareDownload";
            this.Load += new System.EventHandler(this.FirmwareDownload_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirmwareDownload_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareDownloadGen3_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox_FIRMWARE1.ResumeLayout(false);
            this.groupBox_FIRMWARE1.PerformLayout();
            this.groupBox_FRIMWARE2.ResumeLayout(false);
            this.groupBox_FRIMWARE2.PerformLayout();
            this.groupBox_FRIMWARE3.ResumeLayout(false);
            this.groupBox_FRIMWARE3.PerformLayout();
            this.group_FRIMWARE4.ResumeLayout(false);
            this.group_FRIMWARE4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_Log;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar toolStrip_ProgressBar;
        private System.Windows.Forms.Button button_FIRMWARE1;
        private System.Windows.Forms.TextBox textBox_FIRMWARE1;
        private System.Windows.Forms.GroupBox groupBox_FIRMWARE1;
        private System.Windows.Forms.GroupBox groupBox_FRIMWARE2;
        private System.Windows.Forms.TextBox textBox_FIRMWARE2;
        private System.Windows.Forms.Button button_FIRMWARE2;
        private System.Windows.Forms.GroupBox groupBox_FRIMWARE3;
        private System.Windows.Forms.TextBox textBox_FIRMWARE3;
        private System.Windows.Forms.Button button_FIRMWARE3;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_CLOSE;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.ToolStripStatusLabel toolStrip_StatusLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FIRMWARE_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_UPDATER_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_CONFIG_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_BIN_FILE4;
        private System.Windows.Forms.GroupBox group_FRIMWARE4;
        private System.Windows.Forms.TextBox textBox_FIRMWARE4;
        private System.Windows.Forms.Button button_FIRMWARE4;
        private System.Windows.Forms.CheckBox checkBox_SAME_FILENAME;
        private System.Windows.Forms.CheckBox checkBox_ERASE_FIRMWARE;
        private System.Windows.Forms.CheckBox checkBox_CHECK_VERSION;
    }
}
