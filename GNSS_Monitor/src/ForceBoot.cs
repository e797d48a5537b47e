/*
 * Sends the "@fud" command over the main form's serial link on a background worker, retrying until
 * IoProxy.SendData reports success or cancellation is requested, then tells the user to start the
 * firmware download. Replies from the board reach IoProxy through UpdateLine, and log and status
 * text are passed to the UI thread. Closing the form and the Cancel button both request
 * cancellation, which the loop checks before each attempt.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace GNSS_Monitor
{
	public partial class ForceBoot : Form
	{
		private Form1 mainForm;
		private IoProxy ioProxy;
		/// <summary>
		/// Set only by the worker on success and read by the completion handler, so a cancelled run
		/// shows no message and leaves the form open.
		/// </summary>
		private bool isSuccess;

		public ForceBoot(Form1 form1)
		{
			InitializeComponent();

			this.mainForm = form1;
			this.ioProxy = new IoProxy(
				mainForm.SendTextSerial1,
				mainForm.SendBinarySerial1,
				updateLog,
				backgroundWorker,
				"### resend");
		}

		// ----------------------------------------------------------------------

		private void ForceBoot_Load(object sender, EventArgs e)
		{
			ResourceManager rsrcMan = Properties.Resources.ResourceManager;
			this.Icon = (Icon)rsrcMan.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

			backgroundWorker.RunWorkerAsync();
		}

		private void ForceBoot_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.backgroundWorker.IsBusy)
			{
				this.backgroundWorker.CancelAsync();
			}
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
				// The worker waits for the UI thread to append the line, but for at most
				// FORM_TIMEOUT, so a busy UI thread cannot hold it indefinitely.
				this.BeginInvoke(new Action<String>(updateLog), new object[] { line })
					.AsyncWaitHandle
					.WaitOne(Form1.FORM_TIMEOUT);
				return;
			}
			textBox_LOG.AppendText(line + Environment.NewLine);
		}


		private void updateStatusBar(string line)
		{
			// 非同期スレッドのため、処理はInvokeするか、ウィンドウをロックする。
			if (this.InvokeRequired == true)
			{
				this.BeginInvoke(new Action<String>(updateStatusBar), new object[] { line })
					.AsyncWaitHandle
					.WaitOne(Form1.FORM_TIMEOUT);
				return;
			}
			toolStripStatusLabel_STATUS.Text = line;
		}


		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				string[] ackNcks = new string[] {
					null,
					null,     // Ack(未定義)
					"] Err",  // Nck(Error)
					"[fud] Done-"
				};
				string cmd = "@fud";
				int times = 0;

				while (true)
				{
					if (this.backgroundWorker.CancellationPending)
					{
						break;
					}

					try
					{
						// The count is post-incremented, so the first attempt reads "0Times".
						updateStatusBar("sending command [" + cmd + "] " + (times++) + "Times");
						// An exception from one attempt only updates the status bar and the loop
						// retries, so only success or cancellation ends it.
						if (ioProxy.SendData(ackNcks, cmd, null, -1L))
						{
							isSuccess = true;
							break;
						}
					}
					catch (Exception ex)
					{
						updateStatusBar(ex.Message);
					}
				}
			}
			catch(Exception ex)
			{
				updateStatusBar(ex.Message);
			}

		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (isSuccess == true)
			{
				MessageBox.Show("Start boot mode. Download the firmware by clicking [Option -> Firmware Download]");
				Close();
			}
		}

		private void button_CANCEL_Click(object sender, EventArgs e)
		{
			if (this.backgroundWorker.IsBusy)
			{
				this.backgroundWorker.CancelAsync();
			}
		}
	}
}
