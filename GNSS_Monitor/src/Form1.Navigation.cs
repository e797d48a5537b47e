using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Where the SEND worker reports a failure: the error bar for the button, the caller's
        /// action for SendNavigationData.
        /// </summary>
        private Action<string> sendNavigationError;

        /// <summary>
        /// Reads the message into the file in the background. The frames' payloads are written one
        /// after another; WaitForGetNavigationData gives the result.
        /// </summary>
        public void GetNavigationData(string fileName, NAVI_MSG id)
        {
            isSuccess = false;
            backgroundWorker_GET_NAVIGATION.RunWorkerAsync(new object[] { fileName, id });
        }

        public bool WaitForGetNavigationData()
        {
            while (backgroundWorker_GET_NAVIGATION.IsBusy)
            {
                Thread.Sleep(BASE_VEL);
            }
            return isSuccess;
        }

        /// <summary>
        /// Writes the file to the receiver in the background; WaitForSendNavigationData gives the
        /// result.
        /// </summary>
        public void SendNavigationData(string fileName, NAVI_MSG id, Action<string> error)
        {
            isSuccess = false;
            sendNavigationError = error;
            backgroundWorker_SEND_NAVIGATION.RunWorkerAsync(new object[] { fileName, id });
        }

        public bool WaitForSendNavigationData()
        {
            while (backgroundWorker_SEND_NAVIGATION.IsBusy)
            {
                Thread.Sleep(BASE_VEL);
            }
            return isSuccess;
        }

        private void button_GET_Click(object sender, EventArgs e)
        {
            if (backgroundWorker_GET_NAVIGATION.IsBusy)
            {
                return;
            }
            NAVI_MSG id = (NAVI_MSG)comboBox_NAVIGATION.SelectedIndex;
            saveFileDialog_GET_NAVIGATION.DefaultExt = alm_eph_exts[(int)id];
            saveFileDialog_GET_NAVIGATION.Filter = string.Format("{0}(*.{1})|*.{1}", comboBox_NAVIGATION.Text, alm_eph_exts[(int)id]);
            if (saveFileDialog_GET_NAVIGATION.ShowDialog(this.Name, CURRENT_PATH_GET) == DialogResult.OK)
            {
                GetNavigationData(saveFileDialog_GET_NAVIGATION.FileName, id);
            }
        }

        private void button_SEND_Click(object sender, EventArgs e)
        {
            if (backgroundWorker_SEND_NAVIGATION.IsBusy)
            {
                return;
            }
            NAVI_MSG id = (NAVI_MSG)comboBox_NAVIGATION.SelectedIndex;
            openFileDialog_LOAD_NAVIGATION.DefaultExt = alm_eph_exts[(int)id];
            openFileDialog_LOAD_NAVIGATION.Filter = string.Format("{0}(*.{1})|*.{1}", comboBox_NAVIGATION.Text, alm_eph_exts[(int)id]);
            if (openFileDialog_LOAD_NAVIGATION.ShowDialog(this.Name, CURRENT_PATH_SEND) == DialogResult.OK)
            {
                SendNavigationData(openFileDialog_LOAD_NAVIGATION.FileName, id, UpdateErrorBar);
            }
        }

        /// <summary>
        /// The command of the target for the message. GEN1's names carry their "@" or "#", the
        /// later targets' names are sent after an "@".
        /// </summary>
        private string naviCommand(string[,] table, NAVI_MSG id)
        {
            string cmd = table[(int)TargetBD, (int)id];
            return (cmd[0] == '@' || cmd[0] == '#') ? cmd : "@" + cmd;
        }

        private void backgroundWorker_GET_NAVIGATION_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            string cmd = naviCommand(getNaviCmd, (NAVI_MSG)args[1]);

            // While this worker runs, dataReceived queues each frame that comes before the reply.
            lock (this) binDataArray.Clear();
            if (!execCommand(cmd, cmd, sender as BackgroundWorker))
            {
                throw new ApplicationException(cmd + " failed.");
            }
            using (FileStream fs = new FileStream((string)args[0], FileMode.Create, FileAccess.Write))
            {
                while (IsGetPacketData())
                {
                    byte[] data = GetPacketData();
                    fs.Write(data, 0, data.Length);
                }
            }
            isSuccess = true;
        }

        private void backgroundWorker_GET_NAVIGATION_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                UpdateErrorBar(e.Error.Message);
            }
        }

        private void backgroundWorker_SEND_NAVIGATION_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = (object[])e.Argument;
            string cmd = naviCommand(sendNaviCmd, (NAVI_MSG)args[1]);
            byte[] bin = File.ReadAllBytes((string)args[0]);

            // The whole file goes in one frame after the command, laid out as FormAssist sends CEP:
            // A0 80, 2-byte big-endian length, data, 2-byte checksum of the bytes before it, 00 B0.
            byte[] sendData = new byte[bin.Length + 8];
            sendData[0x00] = 0xA0;
            sendData[0x01] = 0x80;
            sendData[0x02] = (byte)(bin.Length >> 8);
            sendData[0x03] = (byte)(bin.Length & 0xff);
            Array.Copy(bin, 0, sendData, 0x04, bin.Length);
            Int32 sum = 0;
            for (Int32 n = 0; n < sendData.Length - 4; n++)
            {
                sum = sum + sendData[n];
            }
            sendData[sendData.Length - 4] = (byte)(sum >> 8);
            sendData[sendData.Length - 3] = (byte)(sum & 0xff);
            sendData[sendData.Length - 2] = 0x00;
            sendData[sendData.Length - 1] = 0xB0;

            // As execCommand waits, with the frame sent between the command and the wait.
            var doneMsg = string.Format("[{0}] Done", cmd.Substring(1).ToUpper());
            var errMsg = string.Format("[{0}] Err", cmd.Substring(1).ToUpper());
            lock (this.waitCmd)
            {
                this.waitCmd.Add(errMsg, false);
                this.waitCmd.Add(doneMsg, false);
            }
            try
            {
                this.SendTextSerial1(cmd);
                this.SendBinarySerial1(sendData);
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                while (!this.waitCmd[doneMsg])
                {
                    if (this.waitCmd[errMsg] || stopwatch.ElapsedMilliseconds > 5000 || worker.CancellationPending)
                    {
                        throw new ApplicationException(cmd + " failed.");
                    }
                    Thread.Sleep(BASE_VEL);
                }
            }
            finally
            {
                lock (this.waitCmd)
                {
                    this.waitCmd.Remove(errMsg);
                    this.waitCmd.Remove(doneMsg);
                }
            }
            isSuccess = true;
        }

        private void backgroundWorker_SEND_NAVIGATION_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                sendNavigationError(e.Error.Message);
            }
        }
    }
}
