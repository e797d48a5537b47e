using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace GNSS_Monitor
{
	public partial class FirmwareErase : Form
	{
		public static readonly string NAME = "FirmwareErase";

		private Form1 mainForm;
		private IoProxy ioProxy;

		public bool PopupEnable { get; set; }

		public FirmwareErase(Form1 form1)
		{
			InitializeComponent();

			this.mainForm = form1;
			this.ioProxy = new IoProxy(
				mainForm.SendTextSerial1,
				mainForm.SendBinarySerial1,
				updateLog,
				backgroundWorker,
				null);
			// For every target except GEN3_ES the proxy gets "### resend" as its NCT response.
			// GEN3_ES keeps the null passed above.
			if (mainForm.TargetBD != Form1.TARGET.GEN3_ES)
			{
				this.ioProxy.setNctResponse("### resend"); // GNSSガジェット（NSE-V100-LTE）
			}

			PopupEnable = true; // ポップアップ出す
		}

		// ----------------------------------------------------------------------

		private void FirmwareErase_Load(object sender, EventArgs e)
		{
			ResourceManager rsrcMan = Properties.Resources.ResourceManager;
			this.Icon = (Icon)rsrcMan.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

			// 処理実行
			backgroundWorker.RunWorkerAsync();
		}

		private void FirmwareErase_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Cleared before cancelling so that the completion handler shows no message and does
			// not close a form that is already closed.
			PopupEnable = false; // ポップアップ出さない

			// 画面が閉じられた時にスレッドを破棄する。
			this.backgroundWorker.CancelAsync();
		}

		// ----------------------------------------------------------------------

		public void UpdateLine(String line)
		{
			ioProxy.UpdateLine(line);
		}

		// ----------------------------------------------------------------------

		private void updateLog(string line)
		{
			// 非同期スレッドのため、処理はInvokeするか、ウィンドウをロックする。
			if (this.InvokeRequired == true)
			{
				// The worker waits at most FORM_TIMEOUT for the UI thread to append the line, so a
				// busy form cannot hold up the erase for good.
				this.BeginInvoke(new Action<String>(updateLog), new object[] { line })
					.AsyncWaitHandle
					.WaitOne(Form1.FORM_TIMEOUT);
				return;
			}

			textBox_LOG.AppendText(line + Environment.NewLine);
		}

		// ----------------------------------------------------------------------

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Slot 0 is the OK reply and slot 2 the NG reply. Slots 1 and 3 are unused here.
				string[] ackNcks = new string[] {
					"[FER] Done", // レスポンスOK
					null,
					"] Err",      // レスポンスNG
					null,
				};
				ioProxy.SendData(ackNcks, "@fer", null, Form1.FW_TIMEOUT);
			}
			catch (TimeoutException tex)
			{
				// Errors are caught here and mark the run cancelled, so the completion handler
				// does not report the erase as completed. The message is shown on the UI thread:
				// a message box of this worker thread can hang Mono's X11 driver.
				this.Invoke(new Action(() => MessageBox.Show("No firmware, or it could have been broken." + Environment.NewLine + "Download the firmware by clicking [Option -> Firmware Download]", tex.Message)));
				e.Cancel = true;
			}
			catch (Exception ex)
			{
				this.Invoke(new Action(() => MessageBox.Show(ex.Message)));
				e.Cancel = true;
			}
		}


		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only false after the form has closed. In that case the completion does nothing.
			if (PopupEnable)
			{
				if (e.Cancelled == false)
				{
					if (mainForm.TargetBD == Form1.TARGET.GEN3_ES)
					{
						MessageBox.Show("Erasing completed." + Environment.NewLine + "Please reset target board.", "Please reset the device now.");
					}
					else
					{
						MessageBox.Show("Erasing completed", "Please reset the device now.");
					}
				}

				this.Close();
			}
		}
	}//class
}//namespace
