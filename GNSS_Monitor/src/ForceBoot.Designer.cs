namespace GNSS_Monitor
{
	partial class ForceBoot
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForceBoot));
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.textBox_LOG = new System.Windows.Forms.TextBox();
			this.button_CANCEL = new System.Windows.Forms.Button();
			this.label_INFOMATION = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_STATUS = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_ERROR = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// textBox_LOG
			// 
			this.textBox_LOG.Location = new System.Drawing.Point(12, 41);
			this.textBox_LOG.Multiline = true;
			this.textBox_LOG.Name = "textBox_LOG";
			this.textBox_LOG.ReadOnly = true;
			this.textBox_LOG.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_LOG.Size = new System.Drawing.Size(380, 186);
			this.textBox_LOG.TabIndex = 1;
			this.textBox_LOG.WordWrap = false;
			// 
			// button_CANCEL
			// 
			this.button_CANCEL.Location = new System.Drawing.Point(317, 12);
			this.button_CANCEL.Name = "button_CANCEL";
			this.button_CANCEL.Size = new System.Drawing.Size(75, 23);
			this.button_CANCEL.TabIndex = 2;
			this.button_CANCEL.Text = "Cancel";
			this.button_CANCEL.UseVisualStyleBackColor = true;
			this.button_CANCEL.Click += new System.EventHandler(this.button_CANCEL_Click);
			// 
			// label_INFOMATION
			// 
			this.label_INFOMATION.AutoSize = true;
			this.label_INFOMATION.BackColor = System.Drawing.Color.White;
			this.label_INFOMATION.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_INFOMATION.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label_INFOMATION.Location = new System.Drawing.Point(12, 12);
			this.label_INFOMATION.Name = "label_INFOMATION";
			this.label_INFOMATION.Size = new System.Drawing.Size(195, 17);
			this.label_INFOMATION.TabIndex = 3;
			this.label_INFOMATION.Text = "Please reset the device now.";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel_STATUS,
			this.toolStripStatusLabel_ERROR});
			this.statusStrip1.Location = new System.Drawing.Point(0, 230);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(404, 22);
			this.statusStrip1.TabIndex = 4;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel_STATUS
			// 
			this.toolStripStatusLabel_STATUS.Name = "toolStripStatusLabel_STATUS";
			this.toolStripStatusLabel_STATUS.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabel_ERROR
			// 
			this.toolStripStatusLabel_ERROR.ForeColor = System.Drawing.Color.IndianRed;
			this.toolStripStatusLabel_ERROR.Name = "toolStripStatusLabel_ERROR";
			this.toolStripStatusLabel_ERROR.Size = new System.Drawing.Size(0, 17);
			// 
			// ForceBoot
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 252);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.label_INFOMATION);
			this.Controls.Add(this.button_CANCEL);
			this.Controls.Add(this.textBox_LOG);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(420, 290);
			this.Name = "ForceBoot";
			this.Text = "ForceBoot for FirmwareDownload";
			this.Load += new System.EventHandler(this.ForceBoot_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ForceBoot_FormClosed);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.TextBox textBox_LOG;
		private System.Windows.Forms.Button button_CANCEL;
		private System.Windows.Forms.Label label_INFOMATION;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_STATUS;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ERROR;
	}
}
