/*
 * Lets the user pick four binary images and writes them to the device through the main form's
 * serial link. Paths and the three options are loaded from and saved to the main form's setting
 * file under the NAME section. When Run is pressed, backgroundWorker reads all four files and can
 * send an erase command first. It then transfers images 1 and 3 with LOADH and images 2 and 4 with
 * LOADC through ioProxy, sends EXEC, and can finish with a version query. Each chunk sent, plus
 * EXEC, advances numIndicator toward maxIndicator for the progress bar, and setEnable locks the
 * inputs while the worker is busy.
 */
using GNSS_Monitor.Classes;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GNSS_Monitor {
    /// <summary>
    /// FIRMWARE DownLoad for Gen3(New).
    /// </summary>
    public partial class FirmwareDownloadGen3 : Form {
        /// <summary>
        /// Name attribute.
        /// </summary>
        public static readonly string NAME = "FirmwareDownloadGen3";
        /// <summary>
        /// Setting keys read in FirmwareDownload_Load and written back in
        /// FirmwareDownload_FormClosed; the FormClosed code writes the literal "SameFilename",
        /// which has the same value as SAME_FILENAME.
        /// </summary>
        private static readonly string FIRMWARE1_FILENAME = "FIRMWARE1 name";
        private static readonly string FIRMWARE2_FILENAME = "FIRMWARE2 name";
        private static readonly string FIRMWARE3_FILENAME = "FIRMWARE3 name";
        private static readonly string FIRMWARE4_FILENAME = "FIRMWARE4 name";
        private static readonly string SAME_FILENAME = "SameFilename";
        private const string ERASE_FIRMWARE = "EraseFirmware";
        private const string CHECK_VERSION = "CheckVersion";
        /// <summary>
        /// The numeric values also index acCmdString in fwDTCheck, so 0 selects "LOADH\r" and 1
        /// selects "LOADC\r"; changing them changes which command is sent.
        /// </summary>
        private enum LoadCmd {
            LOADH = 0,
            LOADC = 1,
        }

        private Form1 mainForm = null;
        /// <summary>
        /// Created in the constructor; every command and data packet in this form goes through it.
        /// </summary>
        private IoProxy ioProxy = null;
        /// <summary>
        /// Chunk size for fwDTCheck and the divisor for the block counts in
        /// backgroundWorker_DoWork.
        /// </summary>
        private int TRANSFER_PACKET_SIZE = 8192;
        /// <summary>
        /// Incremented once per chunk before it is sent and once after EXEC succeeds; reset to 0 by
        /// button_OK_Click.
        /// </summary>
        private int numIndicator = 0;   // Number showing progress status
        /// <summary>
        /// Set in backgroundWorker_DoWork to the total chunk count of all four images plus one for
        /// EXEC, and sent as UserState so the progress bar's Maximum follows it.
        /// </summary>
        private int maxIndicator = 0;   // Number showing progress status

        /// <summary>
        /// Get/Set property identifying if showing popup.
        /// </summary>
        public bool PopupEnable { get; set; }

        /// <summary>
        /// Create FirmwareDownload for Gen3(New).
        /// </summary>
        /// <param name="mainForm"></param>
        public FirmwareDownloadGen3(Form1 mainForm) {
            InitializeComponent();

            this.mainForm = mainForm;
            // Sends go through the main form's SendTextSerial1 and SendBinarySerial1 delegates,
            // and log text goes to updateLog; the worker is handed over too.
            this.ioProxy = new IoProxy(mainForm.SendTextSerial1, mainForm.SendBinarySerial1, updateLog, backgroundWorker, null);
            // Cleared in FirmwareDownload_FormClosed so a run that ends after the form has closed
            // shows no message box.
            PopupEnable = true;
        }

        private void FirmwareDownload_Load(object sender, EventArgs e) {
            var rm = Properties.Resources.ResourceManager;
            var settingFile = mainForm.settingFile;

            // Set Icon.
            this.Icon = (Icon)rm.GetObject($"GNSS_Monitor{Form1.EXTENSION_NAME}");

            // Set File Path.
            var setting = new Action<TextBox, string>((tb, key) => {
                // Keeps the caret at the end after a resize, so the file-name end of a long path
                // stays in view.
                tb.Resize += (s, e2) => textBoxScroll(tb);
                // A key that is not stored yields an empty box, which button_OK_Click rejects
                // before a run.
                tb.Text = mainForm.settingFile.GetValue(NAME, key, string.Empty);
                textBoxScroll(tb);
            });
            setting(this.textBox_FIRMWARE1, FIRMWARE1_FILENAME);
            setting(this.textBox_FIRMWARE2, FIRMWARE2_FILENAME);
            setting(this.textBox_FIRMWARE3, FIRMWARE3_FILENAME);
            setting(this.textBox_FIRMWARE4, FIRMWARE4_FILENAME);

            // All three options default to checked when nothing is stored.
            this.checkBox_SAME_FILENAME.Checked = settingFile.GetBool(NAME, SAME_FILENAME, true);
            // Toggling same-filename re-runs setEnable, which enables or disables the boxes and
            // buttons for images 2 to 4.
            this.checkBox_SAME_FILENAME.CheckedChanged += (s, e2) => setEnable();
            this.checkBox_ERASE_FIRMWARE.Checked = settingFile.GetBool(NAME, ERASE_FIRMWARE, true);
            this.checkBox_CHECK_VERSION.Checked = settingFile.GetBool(NAME, CHECK_VERSION, true);

            setEnable();
        }

        /// <summary>
        /// Requests cancellation if a run is active; the worker only notices this between chunks in
        /// fwDTCheck. Booleans are saved as "True"/"False" via ToString and read back with GetBool.
        /// </summary>
        private void FirmwareDownload_FormClosed(object sender, FormClosedEventArgs e) {
            this.PopupEnable = false;
            if (this.backgroundWorker.IsBusy) {
                backgroundWorker.CancelAsync();
            }
            var settingFile = this.mainForm.settingFile;

            this.mainForm.settingFile.SetValue(NAME, FIRMWARE1_FILENAME, this.textBox_FIRMWARE1.Text);
            this.mainForm.settingFile.SetValue(NAME, FIRMWARE2_FILENAME, this.textBox_FIRMWARE2.Text);
            this.mainForm.settingFile.SetValue(NAME, FIRMWARE3_FILENAME, this.textBox_FIRMWARE3.Text);
            this.mainForm.settingFile.SetValue(NAME, FIRMWARE4_FILENAME, this.textBox_FIRMWARE4.Text);

            settingFile.SetValue(NAME, "SameFilename", this.checkBox_SAME_FILENAME.Checked.ToString());
            settingFile.SetValue(NAME, ERASE_FIRMWARE, this.checkBox_ERASE_FIRMWARE.Checked.ToString());
            settingFile.SetValue(NAME, CHECK_VERSION, this.checkBox_CHECK_VERSION.Checked.ToString());
        }

        /// <summary>
        /// Process to update log.
        /// </summary>
        /// <param name="line"></param>
        public void UpdateLine(String line) {
            // Passes a line from outside this form to ioProxy.
            ioProxy.UpdateLine(line);
        }

        /// <summary>
        /// From the worker thread, the append is marshalled to the UI thread, and the worker waits
        /// at most Form1.PORT_TIMEOUT for it; on the UI thread it appends directly.
        /// </summary>
        private void updateLog(string line) {
            if (this.InvokeRequired) {
                this.BeginInvoke(new Action<string>(updateLog), line)
                    .AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
            } else {
                this.textBox_Log.AppendText(line + Environment.NewLine);
            }
        }

        /// <summary>
        /// Makes up to 20 attempts; each sends a bare CR with no reply pattern, then another CR
        /// with "H&gt;" in the last pattern slot and a 100 ms timeout. Only an exception from the
        /// second send is caught and counted as a failed attempt; one from the first send reaches
        /// the catch in backgroundWorker_DoWork.
        /// </summary>
        private bool crReplyCheck() {
            int i  = 0;
            bool r = false;
            int piTimes = 20;
            byte[] cr = System.Text.Encoding.ASCII.GetBytes("\r");
            string[] pattern = { null, null, null, "H>" };
            int timeout = 100; //100ms

            for (i = 0; i < piTimes; i ++) {
                ioProxy.SendData(null, null, cr, timeout);
                try {
                    r = ioProxy.SendData(pattern, null, cr, timeout);
                } catch (Exception) {
                    r = false;
                }
                if (r) {
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Waits up to 180 s for the EXEC reply; on success it makes the final progress step, the
        /// one that maxIndicator adds beyond the chunk counts.
        /// </summary>
        private bool execReplyCheck() {
            int iTimeout = 180000;//180s
            byte[] packet = System.Text.Encoding.ASCII.GetBytes("EXEC\r");
            string[] pattern = { null, "No ", null, "success" };
            bool r = ioProxy.SendData(pattern, null, packet, iTimeout);
            if (r) {
                backgroundWorker.ReportProgress(++this.numIndicator, maxIndicator);
                return r;
            }
            updateLog("Data Error. ");
            return r;
        }

        /// <summary>
        /// Turns two known exception messages into log lines; any other message leaves no log
        /// entry.
        /// </summary>
        private void checkExceptionError(string exMessage) {
            if (string.Compare(exMessage, "Failed to obtain valid data.") == 0) {
                updateLog("Timeout Error. ");
                updateLog("Device no response. ");
            } else if (string.Compare(exMessage, "detect error") == 0) {
                updateLog("Data Error. ");
            }
        }

        /// <summary>
        /// iBinLength is used only for the "Block n/total" log text. The sequence is a CR
        /// handshake, the load command sent with no reply pattern, a 500 ms pause, then the image
        /// in TRANSFER_PACKET_SIZE chunks.
        /// </summary>
        private bool fwDTCheck(byte[] bFileImg, int iLoadCmd, int iBinLength) {
            bool bRet = false;
            Int32 nLeftLength = 0;
            int uMaxData = 500; // 500ms
            int ucInterval = 10; //10ms
            int uTimeOut = 30000; //30s

            byte[][] acCmdString = new byte[][] { System.Text.Encoding.ASCII.GetBytes("LOADH\r"), System.Text.Encoding.ASCII.GetBytes("LOADC\r") };
            string[] lpPattern = { null, "No", "Error", "OK" };

            int index = 0;

            // If the prompt never answers, nothing is sent for this image and the caller stops the
            // run.
            bRet = crReplyCheck();
            if (!bRet) {
                updateLog("Timeout Error. ");
                updateLog("Device no response. ");
                bRet = false;
                return bRet;
            }

            ioProxy.SendData(null, null, acCmdString[iLoadCmd], uTimeOut);

            System.Threading.Thread.Sleep(uMaxData);

            // An empty image skips the loop, and the true result of the handshake is returned.
            nLeftLength = bFileImg.GetLength(0);
            index = 0;
            while (nLeftLength > 0) {
                if (backgroundWorker.CancellationPending) {
                    // Cancellation ends this image with a true result, so the caller carries on
                    // with its next step.
                    bRet = true;
                    break;
                }

                // Only the last chunk can be shorter; for 20000 bytes the chunks are 8192, 8192
                // and 3616.
                Int32 dataLength = (nLeftLength > TRANSFER_PACKET_SIZE) ? TRANSFER_PACKET_SIZE : nLeftLength;
                backgroundWorker.ReportProgress(++this.numIndicator, maxIndicator);

                //send FIRMWARE main Block n/iBlock         
                updateLog(string.Format("### Send FIRMWARE Block {0}/{1}", index + 1, iBinLength));
                byte[] buffer = new byte[dataLength];
                // index counts chunks already sent, so index * TRANSFER_PACKET_SIZE is the offset
                // of the next chunk.
                Array.Copy(bFileImg, index * TRANSFER_PACKET_SIZE, buffer, 0, dataLength);

                // With LOADH, every packet waits for the reply pattern, and a failed reply stops
                // the loop.
                if ((int)LoadCmd.LOADH == iLoadCmd) {
                    bRet = ioProxy.SendData(lpPattern, null, buffer, uTimeOut);
                    if (!bRet) {
                        break;
                    }
                    nLeftLength -= dataLength;
                } else if ((int)LoadCmd.LOADC == iLoadCmd) {
                    // With LOADC, only the final chunk, the one that brings nLeftLength to 0,
                    // waits for the reply pattern; earlier chunks are sent with a null pattern and
                    // a 10 ms gap.
                    nLeftLength -= dataLength;
                    bRet = ioProxy.SendData((nLeftLength > 0) ? null : lpPattern, null, buffer, uTimeOut);

                    //waiting
                    System.Threading.Thread.Sleep(ucInterval);
                }
                index++;
            }

            // Logged for any false result, whether from a failed reply or a failed send.
            if (!bRet) {
                updateLog("Data Error. ");
            }
            return bRet;
        }

        /// <summary>
        /// Any failure sets e.Cancel, which RunWorkerCompleted reports as Cancelled and shows as a
        /// failed download.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            try {
                // load file
                // fileIndex == 1
                byte[] bFileImg1 = null;
                // All four images are read whole before anything is sent, so a missing or
                // unreadable path throws here and the catch ends the run as cancelled before any
                // erase.
                var file1 = new FileStream(textBox_FIRMWARE1.Text, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (file1) {
                    bFileImg1 = new byte[file1.Length];
                    using (BinaryReader bin = new BinaryReader(file1)) {
                        bin.Read(bFileImg1, 0, (int)file1.Length);
                    }
                }
                updateLog($"### load FIRMWARE1 completed [{textBox_FIRMWARE1.Text}]");

                // fileIndex == 2
                byte[] bFileImg2 = null;
                var file2 = new FileStream(textBox_FIRMWARE2.Text, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (file2) {
                    bFileImg2 = new byte[file2.Length];
                    using (BinaryReader bin = new BinaryReader(file2)) {
                        bin.Read(bFileImg2, 0, (int)file2.Length);
                    }
                }
                updateLog($"### load FIRMWARE2 completed [{textBox_FIRMWARE2.Text}]");

                // fileIndex == 3
                byte[] bFileImg3 = null;
                var file3 = new FileStream(textBox_FIRMWARE3.Text, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (file3) {
                    bFileImg3 = new byte[file3.Length];
                    using (BinaryReader bin = new BinaryReader(file3)) {
                        bin.Read(bFileImg3, 0, (int)file3.Length);
                    }
                }
                updateLog($"### load FIRMWARE3 completed [{textBox_FIRMWARE3.Text}]");

                // fileIndex == 4
                byte[] bFileImg4 = null;
                var file4 = new FileStream(textBox_FIRMWARE4.Text, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (file4) {
                    bFileImg4 = new byte[file4.Length];
                    using (BinaryReader bin = new BinaryReader(file4)) {
                        bin.Read(bFileImg4, 0, (int)file4.Length);
                    }
                }
                updateLog($"### load FIRMWARE4 completed [{textBox_FIRMWARE4.Text}]");

                // Erasing happens after the files are read, so a missing file leaves the flash
                // untouched. Its reply is not checked, and the run goes on after a 1 s pause.
                if (this.checkBox_ERASE_FIRMWARE.Checked) {
                    sendFer();
                    System.Threading.Thread.Sleep(1000);
                }

                // Chunks per image, rounded up: a 20000-byte image gives Ceiling(20000 / 8192) =
                // 3, and an empty image gives 0.
                int LOADH_TIMES = (int)Math.Ceiling((double)bFileImg1.GetLength(0) / TRANSFER_PACKET_SIZE);
                int LOADC_TIMES = (int)Math.Ceiling((double)bFileImg2.GetLength(0) / TRANSFER_PACKET_SIZE);
                int LOADH_TIMES_SUB = (int)Math.Ceiling((double)bFileImg3.GetLength(0) / TRANSFER_PACKET_SIZE);
                int LOADC_TIMES_SUB = (int)Math.Ceiling((double)bFileImg4.GetLength(0) / TRANSFER_PACKET_SIZE);
                // Example: images of 20000, 8192, 1 and 16385 bytes give 3 + 1 + 1 + 3 + 1 = 9.
                this.maxIndicator = LOADH_TIMES + LOADC_TIMES + LOADH_TIMES_SUB + LOADC_TIMES_SUB + 1;

                // A false result from any stage stops the sequence, so a later image and EXEC are
                // never sent after an earlier failure.
                updateLog("### Start FIRMWARE Block1");
                if (!fwDTCheck(bFileImg1, (int)LoadCmd.LOADH, LOADH_TIMES)) {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Start FIRMWARE Block2");
                if (!fwDTCheck(bFileImg2, (int)LoadCmd.LOADC, LOADC_TIMES)) {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Start FIRMWARE Block3");
                if (!fwDTCheck(bFileImg3, (int)LoadCmd.LOADH, LOADH_TIMES_SUB)) {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Start FIRMWARE Block4");
                if (!fwDTCheck(bFileImg4, (int)LoadCmd.LOADC, LOADC_TIMES_SUB)) {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Start EXEC");
                if (!execReplyCheck()) {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Finish Firmware Download");
                // Runs 2 s after EXEC; the version reply is only logged and does not change the
                // result.
                if (this.checkBox_CHECK_VERSION.Checked) {
                    System.Threading.Thread.Sleep(2000);
                    sendVer();
                }
            } catch (Exception ex) {
                checkExceptionError(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The value comes from numIndicator, and UserState carries maxIndicator.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            this.toolStrip_ProgressBar.Value = e.ProgressPercentage;
            if (e.UserState != null) {
                this.toolStrip_ProgressBar.Maximum = (int)e.UserState;
            }
        }

        /// <summary>
        /// Only empty paths are rejected here, by a caught ApplicationException shown in a message
        /// box; whether each file exists is found out when the worker opens it.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e) {
            try {
                if (!this.backgroundWorker.IsBusy) {
                    if (textBox_FIRMWARE1.Text == "") {
                        throw new ApplicationException("Select FIRMWARE Block1");
                    } else if (textBox_FIRMWARE2.Text == "") {
                        throw new ApplicationException("Select FIRMWARE Block2");
                    } else if (textBox_FIRMWARE3.Text == "") {
                        throw new ApplicationException("Select FIRMWARE Block3");
                    } else if (textBox_FIRMWARE4.Text == "") {
                        throw new ApplicationException("Select FIRMWARE Block4");
                    }

                    // Green while running; RunWorkerCompleted changes it to red on failure or
                    // DeepSkyBlue on success.
                    this.toolStrip_ProgressBar.ForeColor = System.Drawing.Color.Green;
                    // maxIndicator is not reset here; backgroundWorker_DoWork sets it once the
                    // file sizes are known.
                    this.numIndicator = 0;
                    this.backgroundWorker.RunWorkerAsync();
                }

            } catch (Exception ex) {
                MessageBox.Show(ex.Message, NAME);
            }
            // Runs after RunWorkerAsync, so IsBusy is already true and the inputs get locked.
            setEnable();
        }

        private void button_CLOSE_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            // The run can end after the form is gone; without a handle, BeginInvoke would fail.
            if (this.IsDisposed || !this.IsHandleCreated) {
                return;
            }
            // Marshalled to the UI thread; a successful run closes the form after its message,
            // while a failed one leaves the form open for a retry.
            this.BeginInvoke(new Action(() => {
                if (PopupEnable) {
                    if (e.Cancelled) {
                        this.toolStrip_ProgressBar.ForeColor = System.Drawing.Color.Red;
                        MessageBox.Show("Firmware download is failed", " ", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    } else {
                        this.toolStrip_ProgressBar.ForeColor = System.Drawing.Color.DeepSkyBlue;
                        MessageBox.Show("Firmware download is finished successfully.", " ", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        this.Close();
                    }
                }
                setEnable();
            }));
        }

        /// <summary>
        /// With same-filename checked, the last character of the chosen name is replaced by 2, 3
        /// and 4, so "fw.ebin1" gives "fw.ebin2", "fw.ebin3" and "fw.ebin4" in the same folder.
        /// </summary>
        private void button_FIRMWARE_FILE_Click(object sender, EventArgs e) {
            if (DialogResult.OK == this.openFileDialog_FIRMWARE_FILE.ShowDialog(Name)) {
                string path;
                string filename;
                this.textBox_FIRMWARE1.Text = this.openFileDialog_FIRMWARE_FILE.FileName;
                textBoxScroll(textBox_FIRMWARE1);
                if (this.checkBox_SAME_FILENAME.Checked) {
                    path = Path.GetDirectoryName(this.textBox_FIRMWARE1.Text);
                    filename = Path.GetFileName(this.textBox_FIRMWARE1.Text);
                    var last = filename.Length - 1;
                    setFilePath( this.textBox_FIRMWARE2, path, filename.Substring(0, last) + "2" );
                    setFilePath( this.textBox_FIRMWARE3, path, filename.Substring(0, last) + "3" );
                    setFilePath( this.textBox_FIRMWARE4, path, filename.Substring(0, last) + "4" );
                }
            }
        }

        /// <summary>
        /// Changes only its own box; used when same-filename is off.
        /// </summary>
        private void button_UPDATER_FILE_Click(object sender, EventArgs e) {
            if (DialogResult.OK == openFileDialog_UPDATER_FILE.ShowDialog(this.Name)) {
                this.textBox_FIRMWARE2.Text = openFileDialog_UPDATER_FILE.FileName;
                textBoxScroll(this.textBox_FIRMWARE2);
            }
        }

        private void button_CONFIG_FILE_Click(object sender, EventArgs e) {
            if (DialogResult.OK == openFileDialog_CONFIG_FILE.ShowDialog(Name)) {
                this.textBox_FIRMWARE3.Text = openFileDialog_CONFIG_FILE.FileName;
                textBoxScroll(this.textBox_FIRMWARE3);
            }
        }

        private void button_BIN_FILE4_Click(object sender, EventArgs e) {
            if (DialogResult.OK == openFileDialog_BIN_FILE4.ShowDialog(Name)) {
                this.textBox_FIRMWARE4.Text = openFileDialog_BIN_FILE4.FileName;
                textBoxScroll(this.textBox_FIRMWARE4);
            }
        }

        /// <summary>
        /// Close is disabled while busy, but the window can still be closed; declining the prompt
        /// keeps the form and the run going.
        /// </summary>
        private void FirmwareDownloadGen3_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.backgroundWorker.IsBusy) {
                if (DialogResult.OK != MessageBox.Show("If you close the screen now, the download will be interrupted, is it OK?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Image 1 and all options follow only the busy state. Boxes 2 to 4 are also disabled when
        /// same-filename is checked, because they are then derived from image 1.
        /// </summary>
        private void setEnable() {
            var isBusy = this.backgroundWorker.IsBusy;
            this.textBox_FIRMWARE1.Enabled = (isBusy == false);
            this.button_FIRMWARE1.Enabled = (isBusy == false);
            var isEnable = (this.checkBox_SAME_FILENAME.Checked | isBusy) == false;
            this.textBox_FIRMWARE2.Enabled = isEnable;
            this.button_FIRMWARE2.Enabled = isEnable;
            this.textBox_FIRMWARE3.Enabled = isEnable;
            this.button_FIRMWARE3.Enabled = isEnable;
            this.textBox_FIRMWARE4.Enabled = isEnable;
            this.button_FIRMWARE4.Enabled = isEnable;
            this.checkBox_SAME_FILENAME.Enabled = (isBusy == false);
            this.checkBox_ERASE_FIRMWARE.Enabled = (isBusy == false);
            this.checkBox_CHECK_VERSION.Enabled = (isBusy == false);
            this.button_OK.Enabled = (isBusy == false);
            this.button_CLOSE.Enabled = (isBusy == false);
       }

        /// <summary>
        /// When a derived file is missing, the user is told and the box is cleared, which then
        /// blocks Run until a path is chosen.
        /// </summary>
        private void setFilePath(TextBox textBox, string path, string filename) {
            var checkFile = Path.Combine(path, filename);
            if (File.Exists( checkFile)) {
                textBox.Text = checkFile;
                textBoxScroll( textBox );
            } else {
                MessageBox.Show($"File does not exist{Environment.NewLine}{filename}", NAME);
                textBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// The erase reply is not checked by the caller; the command goes as text with a 10 s
        /// timeout.
        /// </summary>
        private void sendFer() {
            updateLog("### Erase firmware before downloading");
            var pattern = new string[] { "[FER] Done", null, "] Err", null };
            ioProxy.SendData(pattern, "@fer", null, 10000);
        }
        private void sendVer() {
            updateLog("### Check version after donwloading");
            var pattern = new string[] { "[VER] Done", null, "] Err", null };
            // Clearing first keeps earlier received data out of the text passed to the logging
            // callback.
            ioProxy.ClearRecvData();
            ioProxy.SendData(pattern, "@ver", null, 10000, recvData => {
                updateLog(recvData);
            });
        }
        /// <summary>
        /// Moving the caret to the end scrolls a long path so its file name is visible.
        /// </summary>
        private void textBoxScroll(TextBox tb) {
            tb.SelectionStart = tb.Text.Length;
        }
    }
}
