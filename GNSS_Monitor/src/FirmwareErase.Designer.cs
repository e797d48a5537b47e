namespace GNSS_Monitor
{
	partial class FirmwareErase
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareErase));
			this.textBox_LOG = new System.Windows.Forms.TextBox();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// textBox_LOG
			// 
			this.textBox_LOG.Location = new System.Drawing.Point(12, 12);
			this.textBox_LOG.Multiline = true;
			this.textBox_LOG.Name = "textBox_LOG";
			this.textBox_LOG.ReadOnly = true;
			this.textBox_LOG.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_LOG.Size = new System.Drawing.Size(361, 169);
			this.textBox_LOG.TabIndex = 0;
			this.textBox_LOG.WordWrap = false;
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// FirmwareErase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(385, 193);
			this.Controls.Add(this.textBox_LOG);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(401, 231);
			this.Name = "FirmwareErase";
			this.Text = "FirmwareErase";
			this.Load += new System.EventHandler(this.FirmwareErase_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirmwareErase_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox textBox_LOG;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
	}
}
