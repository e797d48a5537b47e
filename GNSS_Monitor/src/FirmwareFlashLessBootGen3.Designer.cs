namespace GNSS_Monitor
{
    partial class FirmwareFlashLessBootGen3
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareFlashLessBootGen3));
            this.textBox_Log = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStrip_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBox_FRIMWARE1 = new System.Windows.Forms.TextBox();
            this.groupBox_FIRMWARE1 = new System.Windows.Forms.GroupBox();
            this.button_FRIMWARE1 = new System.Windows.Forms.Button();
            this.groupBox_FRIMWARE2 = new System.Windows.Forms.GroupBox();
            this.textBox_FRIMWARE2 = new System.Windows.Forms.TextBox();
            this.button_FRIMWARE2 = new System.Windows.Forms.Button();
            this.groupBox_FRIMWARE3 = new System.Windows.Forms.GroupBox();
            this.textBox_FRIMWARE3 = new System.Windows.Forms.TextBox();
            this.button_FRIMWARE3 = new System.Windows.Forms.Button();
            this.button_Run = new System.Windows.Forms.Button();
            this.button_CLOSE = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog_FIRMWARE1_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_FIRMWARE2_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_FIRMWARE3_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_FIRMWARE4_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_LOADER1_FILE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_LOADER2_FILE = new System.Windows.Forms.OpenFileDialog();
            this.groupBox_FRIMWARE4 = new System.Windows.Forms.GroupBox();
            this.textBox_FRIMWARE4 = new System.Windows.Forms.TextBox();
            this.button_FRIMWARE4 = new System.Windows.Forms.Button();
            this.groupBox_LOADER1 = new System.Windows.Forms.GroupBox();
            this.textBox_LOADER1 = new System.Windows.Forms.TextBox();
            this.button_LOADER1 = new System.Windows.Forms.Button();
            this.groupBox_LOADER2 = new System.Windows.Forms.GroupBox();
            this.textBox_LOADER2 = new System.Windows.Forms.TextBox();
            this.button_LOADER2 = new System.Windows.Forms.Button();
            this.statusStrip.SuspendLayout();
            this.groupBox_FIRMWARE1.SuspendLayout();
            this.groupBox_FRIMWARE2.SuspendLayout();
            this.groupBox_FRIMWARE3.SuspendLayout();
            this.groupBox_FRIMWARE4.SuspendLayout();
            this.groupBox_LOADER1.SuspendLayout();
            this.groupBox_LOADER2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Log
            // 
            this.textBox_Log.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Log.Location = new System.Drawing.Point(12, 343);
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
            this.statusStrip.Location = new System.Drawing.Point(0, 469);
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
            // textBox_FRIMWARE1
            // 
            this.textBox_FRIMWARE1.Location = new System.Drawing.Point(6, 18);
            this.textBox_FRIMWARE1.Name = "textBox_FRIMWARE1";
            this.textBox_FRIMWARE1.Size = new System.Drawing.Size(410, 19);
            this.textBox_FRIMWARE1.TabIndex = 2;
            // 
            // groupBox_FIRMWARE1
            // 
            this.groupBox_FIRMWARE1.Controls.Add(this.textBox_FRIMWARE1);
            this.groupBox_FIRMWARE1.Controls.Add(this.button_FRIMWARE1);
            this.groupBox_FIRMWARE1.Location = new System.Drawing.Point(12, 106);
            this.groupBox_FIRMWARE1.Name = "groupBox_FIRMWARE1";
            this.groupBox_FIRMWARE1.Size = new System.Drawing.Size(453, 47);
            this.groupBox_FIRMWARE1.TabIndex = 6;
            this.groupBox_FIRMWARE1.TabStop = false;
            this.groupBox_FIRMWARE1.Text = "FRIMWARE1(*.ebin1/*.bin1)";
            // 
            // button_FRIMWARE1
            // 
            this.button_FRIMWARE1.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FRIMWARE1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FRIMWARE1.Location = new System.Drawing.Point(422, 13);
            this.button_FRIMWARE1.Name = "button_FRIMWARE1";
            this.button_FRIMWARE1.Size = new System.Drawing.Size(25, 28);
            this.button_FRIMWARE1.TabIndex = 3;
            this.button_FRIMWARE1.UseVisualStyleBackColor = true;
            this.button_FRIMWARE1.Click += new System.EventHandler(this.button_FRIMWARE1_Click);
            // 
            // groupBox_FRIMWARE2
            // 
            this.groupBox_FRIMWARE2.Controls.Add(this.textBox_FRIMWARE2);
            this.groupBox_FRIMWARE2.Controls.Add(this.button_FRIMWARE2);
            this.groupBox_FRIMWARE2.Location = new System.Drawing.Point(12, 159);
            this.groupBox_FRIMWARE2.Name = "groupBox_FRIMWARE2";
            this.groupBox_FRIMWARE2.Size = new System.Drawing.Size(453, 47);
            this.groupBox_FRIMWARE2.TabIndex = 7;
            this.groupBox_FRIMWARE2.TabStop = false;
            this.groupBox_FRIMWARE2.Text = "FRIMWARE2 (*.ebin2/*.bin2)";
            // 
            // textBox_FRIMWARE2
            // 
            this.textBox_FRIMWARE2.Location = new System.Drawing.Point(6, 18);
            this.textBox_FRIMWARE2.Name = "textBox_FRIMWARE2";
            this.textBox_FRIMWARE2.Size = new System.Drawing.Size(410, 19);
            this.textBox_FRIMWARE2.TabIndex = 2;
            // 
            // button_FRIMWARE2
            // 
            this.button_FRIMWARE2.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FRIMWARE2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FRIMWARE2.Location = new System.Drawing.Point(422, 13);
            this.button_FRIMWARE2.Name = "button_FRIMWARE2";
            this.button_FRIMWARE2.Size = new System.Drawing.Size(25, 28);
            this.button_FRIMWARE2.TabIndex = 3;
            this.button_FRIMWARE2.UseVisualStyleBackColor = true;
            this.button_FRIMWARE2.Click += new System.EventHandler(this.button_FRIMWARE2_Click);
            // 
            // groupBox_FRIMWARE3
            // 
            this.groupBox_FRIMWARE3.Controls.Add(this.textBox_FRIMWARE3);
            this.groupBox_FRIMWARE3.Controls.Add(this.button_FRIMWARE3);
            this.groupBox_FRIMWARE3.Location = new System.Drawing.Point(12, 212);
            this.groupBox_FRIMWARE3.Name = "groupBox_FRIMWARE3";
            this.groupBox_FRIMWARE3.Size = new System.Drawing.Size(453, 47);
            this.groupBox_FRIMWARE3.TabIndex = 8;
            this.groupBox_FRIMWARE3.TabStop = false;
            this.groupBox_FRIMWARE3.Text = "FRIMWARE3 (*.ebin3/*.bin3)";
            // 
            // textBox_FRIMWARE3
            // 
            this.textBox_FRIMWARE3.Location = new System.Drawing.Point(6, 18);
            this.textBox_FRIMWARE3.Name = "textBox_FRIMWARE3";
            this.textBox_FRIMWARE3.Size = new System.Drawing.Size(410, 19);
            this.textBox_FRIMWARE3.TabIndex = 2;
            // 
            // button_FRIMWARE3
            // 
            this.button_FRIMWARE3.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FRIMWARE3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FRIMWARE3.Location = new System.Drawing.Point(422, 13);
            this.button_FRIMWARE3.Name = "button_FRIMWARE3";
            this.button_FRIMWARE3.Size = new System.Drawing.Size(25, 28);
            this.button_FRIMWARE3.TabIndex = 3;
            this.button_FRIMWARE3.UseVisualStyleBackColor = true;
            this.button_FRIMWARE3.Click += new System.EventHandler(this.button_FRIMWARE3_Click);
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(303, 314);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(75, 23);
            this.button_Run.TabIndex = 10;
            this.button_Run.Text = "Run(&R)";
            this.button_Run.UseVisualStyleBackColor = true;
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // button_CLOSE
            // 
            this.button_CLOSE.Location = new System.Drawing.Point(384, 314);
            this.button_CLOSE.Name = "button_CLOSE";
            this.button_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.button_CLOSE.TabIndex = 11;
            this.button_CLOSE.Text = "Close(&C)";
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
            // openFileDialog_FIRMWARE1_FILE
            // 
            this.openFileDialog_FIRMWARE1_FILE.DefaultExt = "(*.bin1;*.ebin1)";
            this.openFileDialog_FIRMWARE1_FILE.Filter = "BinFile1|*.bin1;*.ebin1";
            this.openFileDialog_FIRMWARE1_FILE.ReadOnlyChecked = true;
            this.openFileDialog_FIRMWARE1_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_FIRMWARE2_FILE
            // 
            this.openFileDialog_FIRMWARE2_FILE.DefaultExt = "(*.bin2;*.ebin2)";
            this.openFileDialog_FIRMWARE2_FILE.Filter = "BinFile2|*.bin2;*.ebin2";
            this.openFileDialog_FIRMWARE2_FILE.ReadOnlyChecked = true;
            this.openFileDialog_FIRMWARE2_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_FIRMWARE3_FILE
            // 
            this.openFileDialog_FIRMWARE3_FILE.DefaultExt = "(*.bin3;*.ebin3)";
            this.openFileDialog_FIRMWARE3_FILE.Filter = "BinFile3|*.bin3;*.ebin3";
            this.openFileDialog_FIRMWARE3_FILE.ReadOnlyChecked = true;
            this.openFileDialog_FIRMWARE3_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_FIRMWARE4_FILE
            // 
            this.openFileDialog_FIRMWARE4_FILE.DefaultExt = "(*.bin4;*.ebin4)";
            this.openFileDialog_FIRMWARE4_FILE.Filter = "BinFile4|*.bin4;*.ebin4";
            this.openFileDialog_FIRMWARE4_FILE.ReadOnlyChecked = true;
            this.openFileDialog_FIRMWARE4_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_LOADER1_FILE
            // 
            this.openFileDialog_LOADER1_FILE.DefaultExt = "(*.bin1;*.ebin1)";
            this.openFileDialog_LOADER1_FILE.Filter = "LOADERFile1|*.bin1;*.ebin1";
            this.openFileDialog_LOADER1_FILE.ReadOnlyChecked = true;
            this.openFileDialog_LOADER1_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_LOADER2_FILE
            // 
            this.openFileDialog_LOADER2_FILE.DefaultExt = "(*.bin2;*.ebin2)";
            this.openFileDialog_LOADER2_FILE.Filter = "LOADERFile2|*.bin2;*.ebin2";
            this.openFileDialog_LOADER2_FILE.ReadOnlyChecked = true;
            this.openFileDialog_LOADER2_FILE.RestoreDirectory = true;
            // 
            // groupBox_FRIMWARE4
            // 
            this.groupBox_FRIMWARE4.Controls.Add(this.textBox_FRIMWARE4);
            this.groupBox_FRIMWARE4.Controls.Add(this.button_FRIMWARE4);
            this.groupBox_FRIMWARE4.Location = new System.Drawing.Point(12, 265);
            this.groupBox_FRIMWARE4.Name = "groupBox_FRIMWARE4";
            this.groupBox_FRIMWARE4.Size = new System.Drawing.Size(453, 47);
            this.groupBox_FRIMWARE4.TabIndex = 9;
            this.groupBox_FRIMWARE4.TabStop = false;
            this.groupBox_FRIMWARE4.Text = "FRIMWARE4 (*.ebin4/*.bin4)";
            // 
            // textBox_FRIMWARE4
            // 
            this.textBox_FRIMWARE4.Location = new System.Drawing.Point(6, 18);
            this.textBox_FRIMWARE4.Name = "textBox_FRIMWARE4";
            this.textBox_FRIMWARE4.Size = new System.Drawing.Size(410, 19);
            this.textBox_FRIMWARE4.TabIndex = 2;
            // 
            // button_FRIMWARE4
            // 
            this.button_FRIMWARE4.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_FRIMWARE4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_FRIMWARE4.Location = new System.Drawing.Point(422, 13);
            this.button_FRIMWARE4.Name = "button_FRIMWARE4";
            this.button_FRIMWARE4.Size = new System.Drawing.Size(25, 28);
            this.button_FRIMWARE4.TabIndex = 3;
            this.button_FRIMWARE4.UseVisualStyleBackColor = true;
            this.button_FRIMWARE4.Click += new System.EventHandler(this.button_FRIMWARE4_Click);
            // 
            // groupBox_LOADER1
            // 
            this.groupBox_LOADER1.Controls.Add(this.textBox_LOADER1);
            this.groupBox_LOADER1.Controls.Add(this.button_LOADER1);
            this.groupBox_LOADER1.Location = new System.Drawing.Point(12, 4);
            this.groupBox_LOADER1.Name = "groupBox_LOADER1";
            this.groupBox_LOADER1.Size = new System.Drawing.Size(453, 47);
            this.groupBox_LOADER1.TabIndex = 4;
            this.groupBox_LOADER1.TabStop = false;
            this.groupBox_LOADER1.Text = "LOADER1(*.ebin1/*.bin1)";
            // 
            // textBox_LOADER1
            // 
            this.textBox_LOADER1.Location = new System.Drawing.Point(6, 18);
            this.textBox_LOADER1.Name = "textBox_LOADER1";
            this.textBox_LOADER1.Size = new System.Drawing.Size(410, 19);
            this.textBox_LOADER1.TabIndex = 2;
            // 
            // button_LOADER1
            // 
            this.button_LOADER1.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_LOADER1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_LOADER1.Location = new System.Drawing.Point(422, 13);
            this.button_LOADER1.Name = "button_LOADER1";
            this.button_LOADER1.Size = new System.Drawing.Size(25, 28);
            this.button_LOADER1.TabIndex = 3;
            this.button_LOADER1.UseVisualStyleBackColor = true;
            this.button_LOADER1.Click += new System.EventHandler(this.button_LOADER1_Click);
            // 
            // groupBox_LOADER2
            // 
            this.groupBox_LOADER2.Controls.Add(this.textBox_LOADER2);
            this.groupBox_LOADER2.Controls.Add(this.button_LOADER2);
            this.groupBox_LOADER2.Location = new System.Drawing.Point(12, 55);
            this.groupBox_LOADER2.Name = "groupBox_LOADER2";
            this.groupBox_LOADER2.Size = new System.Drawing.Size(453, 47);
            this.groupBox_LOADER2.TabIndex = 5;
            this.groupBox_LOADER2.TabStop = false;
            this.groupBox_LOADER2.Text = "LOADER2(*.ebin1/*.bin1)";
            // 
            // textBox_LOADER2
            // 
            this.textBox_LOADER2.Location = new System.Drawing.Point(6, 18);
            this.textBox_LOADER2.Name = "textBox_LOADER2";
            this.textBox_LOADER2.Size = new System.Drawing.Size(410, 19);
            this.textBox_LOADER2.TabIndex = 2;
            // 
            // button_LOADER2
            // 
            this.button_LOADER2.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_LOADER2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_LOADER2.Location = new System.Drawing.Point(422, 13);
            this.button_LOADER2.Name = "button_LOADER2";
            this.button_LOADER2.Size = new System.Drawing.Size(25, 28);
            this.button_LOADER2.TabIndex = 3;
            this.button_LOADER2.UseVisualStyleBackColor = true;
            this.button_LOADER2.Click += new System.EventHandler(this.button_LOADER2_Click);
            // 
            // FirmwareFlashLessBootGen3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 491);
            this.Controls.Add(this.groupBox_LOADER2);
            this.Controls.Add(this.groupBox_LOADER1);
            this.Controls.Add(this.groupBox_FRIMWARE4);
            this.Controls.Add(this.button_CLOSE);
            this.Controls.Add(this.button_Run);
            this.Controls.Add(this.groupBox_FRIMWARE2);
            this.Controls.Add(this.groupBox_FRIMWARE3);
            this.Controls.Add(this.groupBox_FIRMWARE1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.textBox_Log);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(493, 530);
            this.Name = "FirmwareFlashLessBootGen3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FirmwareLessBoot";
            this.Load += new System.EventHandler(this.FirmwareFlashLessBoot_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirmwareLessBoot_FormClosed);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox_FIRMWARE1.ResumeLayout(false);
            this.groupBox_FIRMWARE1.PerformLayout();
            this.groupBox_FRIMWARE2.ResumeLayout(false);
            this.groupBox_FRIMWARE2.PerformLayout();
            this.groupBox_FRIMWARE3.ResumeLayout(false);
            this.groupBox_FRIMWARE3.PerformLayout();
            this.groupBox_FRIMWARE4.ResumeLayout(false);
            this.groupBox_FRIMWARE4.PerformLayout();
            this.groupBox_LOADER1.ResumeLayout(false);
            this.groupBox_LOADER1.PerformLayout();
            this.groupBox_LOADER2.ResumeLayout(false);
            this.groupBox_LOADER2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Log;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar toolStrip_ProgressBar;
        private System.Windows.Forms.Button button_FRIMWARE1;
        private System.Windows.Forms.TextBox textBox_FRIMWARE1;
        private System.Windows.Forms.GroupBox groupBox_FIRMWARE1;
        private System.Windows.Forms.GroupBox groupBox_FRIMWARE2;
        private System.Windows.Forms.TextBox textBox_FRIMWARE2;
        private System.Windows.Forms.Button button_FRIMWARE2;
        private System.Windows.Forms.GroupBox groupBox_FRIMWARE3;
        private System.Windows.Forms.TextBox textBox_FRIMWARE3;
        private System.Windows.Forms.Button button_FRIMWARE3;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Button button_CLOSE;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.ToolStripStatusLabel toolStrip_StatusLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FIRMWARE1_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FIRMWARE2_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FIRMWARE3_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FIRMWARE4_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_LOADER1_FILE;
        private System.Windows.Forms.OpenFileDialog openFileDialog_LOADER2_FILE;
        private System.Windows.Forms.GroupBox groupBox_FRIMWARE4;
        private System.Windows.Forms.TextBox textBox_FRIMWARE4;
        private System.Windows.Forms.Button button_FRIMWARE4;
        private System.Windows.Forms.GroupBox groupBox_LOADER1;
        private System.Windows.Forms.TextBox textBox_LOADER1;
        private System.Windows.Forms.Button button_LOADER1;
        private System.Windows.Forms.GroupBox groupBox_LOADER2;
        private System.Windows.Forms.TextBox textBox_LOADER2;
        private System.Windows.Forms.Button button_LOADER2;
    }
}
