/*
 * Lets the user pick an updater image, a firmware image and a config file, then streams them to
 * the device over the main form's first serial port on a BackgroundWorker. The three paths and two
 * option flags are restored from the main form's setting file on Load and written back on
 * FormClosed. DoWork reads all three files and can send "@fer" first. It then sends "@udl" with
 * the updater in chunks plus its 14-byte tail, and "@fdl" with the config, the firmware chunks and
 * the firmware tail, and can finish with "@ver". Every send goes through one IoProxy, which also
 * receives the lines UpdateLine forwards; progress and the result return to the UI thread through
 * the worker's events, and setEnable locks the inputs while the worker is busy.
 */
using GNSS_Monitor.Classes;
using GNSS_Monitor.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public class FirmwareDownload : Form
    {
        #region フィールド
        /// <summary>
        /// FirmwareDownload
        /// </summary>
        public static readonly string NAME = "FirmwareDownload";

        /// <summary>
        /// FirmwareFilename
        /// </summary>
        private static readonly string FIRMWARE_FILENAME = "FirmwareFilename";

        /// <summary>
        /// UpdateFilename
        /// </summary>
        private static readonly string UPDATE_FILENAME = "UpdateFilename";

        /// <summary>
        /// ConfigFilename
        /// </summary>
        private static readonly string CONFIG_FILENAME = "ConfigFilename";

        /// <summary>
        /// ERASE_FIRMWARE
        /// </summary>
        private const string ERASE_FIRMWARE = "EraseFirmware";

        /// <summary>
        /// CHECK_VERSION
        /// </summary>
        private const string CHECK_VERSION = "CheckVersion";

        /// <summary>
        /// メインフォーム
        /// </summary>
        private Form1 mainForm;

        /// <summary>
        /// 送受信プロキシ
        /// </summary>
        private IoProxy ioProxy;
        #endregion

        #region プロパティ
        /// <summary>
        /// PopupEnable
        /// </summary>
        public bool PopupEnable { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FirmwareDownload(Form1 mainForm)
        {
            InitializeComponent();

            this.mainForm = mainForm;
            // The proxy sends text and binary through the main form's serial-1 senders and is
            // handed updateLog, the worker and the "### resend" text; it is created here so
            // UpdateLine and DoWork share the same instance.
            ioProxy = new IoProxy(
                mainForm.SendTextSerial1,
                mainForm.SendBinarySerial1,
                updateLog, backgroundWorker, "### resend");
            // Stays true until FormClosed, so RunWorkerCompleted shows its message boxes and calls
            // Close only while this window is still open.
            PopupEnable = true;
        }
        #endregion

        #region イベント
        /// <summary>
        /// Load
        /// </summary>
        private void FirmwareDownload_Load(object sender, EventArgs e)
        {
            var resources = Resources.ResourceManager;
            // The icon resource name is built from the main form's EXTENSION_NAME and replaces the
            // icon that InitializeComponent set.
            Icon = (Icon)resources.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

            // For each path box: move the caret to the end on every resize, load the saved path
            // (empty when none is stored) and scroll once, so the end of a long path stays in
            // view.
            Action<TextBox, string> textBoxSet = (tb, key) =>
            {
                tb.Resize += (s, e2) =>
                {
                    textBoxScroll(tb);
                };

                tb.Text = mainForm.settingFile.GetValue(FirmwareDownload.NAME, key, string.Empty);
                textBoxScroll(tb);
            };

            textBoxSet(textBox_FIRMWARE_FILE, FIRMWARE_FILENAME);
            textBoxSet(textBox_UPDATER_FILE, UPDATE_FILENAME);
            textBoxSet(textBox_CONFIG_FILE, CONFIG_FILENAME);

            var st = mainForm.settingFile;
            // Both options default to checked when the setting file holds no value.
            checkBox_ERASE_FIRMWARE.Checked = st.GetBool(NAME, ERASE_FIRMWARE, true);
            checkBox_CHECK_VERSION.Checked = st.GetBool(NAME, CHECK_VERSION, true);
        }

        /// <summary>
        /// FormClosed
        /// </summary>
        private void FirmwareDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared before anything else so a worker that finishes after the close neither shows
            // a message nor calls Close on this form.
            PopupEnable = false;

            if (backgroundWorker.IsBusy)
            {
                // This only requests a stop; DoWork itself checks CancellationPending only at the
                // top of each chunk loop iteration.
                backgroundWorker.CancelAsync();
            }

            mainForm.settingFile.SetValue(NAME, FIRMWARE_FILENAME, textBox_FIRMWARE_FILE.Text);
            mainForm.settingFile.SetValue(NAME, UPDATE_FILENAME, textBox_UPDATER_FILE.Text);
            mainForm.settingFile.SetValue(NAME, CONFIG_FILENAME, textBox_CONFIG_FILE.Text);

            var st = mainForm.settingFile;
            // The flags are stored as bool.ToString text ("True" or "False"), which Load reads
            // back with GetBool.
            st.SetValue(NAME, ERASE_FIRMWARE, checkBox_ERASE_FIRMWARE.Checked.ToString());
            st.SetValue(NAME, CHECK_VERSION, checkBox_CHECK_VERSION.Checked.ToString());
        }

        /// <summary>
        /// 受信行の通知
        /// </summary>
        public void UpdateLine(string line)
        {
            // Forwards each received line unchanged to the same IoProxy that DoWork sends through.
            ioProxy.UpdateLine(line);
        }

        /// <summary>
        /// ログ更新要求（UIスレッド）
        /// </summary>
        private void updateLog(string line)
        {
            // Called directly from the worker thread; the call is re-posted to the UI thread, and
            // the worker waits at most Form1.PORT_TIMEOUT for the append, so a busy UI thread
            // slows logging but cannot hold the download forever.
            if (InvokeRequired)
            {
                var result = BeginInvoke(new Action<string>(updateLog), line);
                result.AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
                return;
            }

            textBox_Log.AppendText(line + Environment.NewLine);
        }

        /// <summary>
        /// DoWork
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception, such as a missing file or an image too short for its tail, ends up in
            // the catch below and marks the run as failed.
            try
            {
                // アップデートファイルのロード
                byte[] updaterData;
                // The files are read before the optional erase, so an unreadable path ends the
                // run with the flash untouched.
                using (var fs = new FileStream(textBox_UPDATER_FILE.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    updaterData = new byte[fs.Length];
                    using (var br = new BinaryReader(fs))
                    {
                        br.Read(updaterData, 0, (int)fs.Length);
                    }
                }
                updateLog("### load firmware completed [" + textBox_UPDATER_FILE.Text + "]");

                // 目的のファームウェアファイルのロード
                byte[] firmwareData;
                using (var fs = new FileStream(textBox_FIRMWARE_FILE.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    firmwareData = new byte[fs.Length];
                    using (var br = new BinaryReader(fs))
                    {
                        br.Read(firmwareData, 0, (int)fs.Length);
                    }
                }
                updateLog("### load firmware completed [" + textBox_FIRMWARE_FILE.Text + "]");

                // 設定ファイルのロード
                byte[] configData;
                using (var fs = new FileStream(textBox_CONFIG_FILE.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    configData = new byte[fs.Length];
                    using (var br = new BinaryReader(fs))
                    {
                        br.Read(configData, 0, (int)fs.Length);
                    }
                }
                updateLog("### load firmware completed [" + textBox_CONFIG_FILE.Text + "]");

                if (checkBox_ERASE_FIRMWARE.Checked)
                {
                    // フラッシュ消去
                    sendFer();
                    // Fixed pause after "@fer" before "@udl" is sent.
                    Thread.Sleep(1000);
                }

                // Each image ends in a 14-byte tail that is sent on its own as the terminator; the
                // body before it goes out in chunks of 32,768 + 14 = 32,782 bytes.
                const int CHUNK_SIZE_SIG = (14);
                const int CHUNK_SIZE = (1024 * 32) + CHUNK_SIZE_SIG;

                // Body chunks are counted by rounding up: a 70,000-byte updater has a 69,986-byte
                // body, and 69,986 / 32,782 ≈ 2.13 gives 3 chunks of 32,782, 32,782 and 4,422
                // bytes.
                var chunkNumberUpdater = (int)Math.Ceiling((double)(updaterData.GetLength(0) - CHUNK_SIZE_SIG) / CHUNK_SIZE);
                var chunkNumberFirmware = (int)Math.Ceiling((double)(firmwareData.GetLength(0) - CHUNK_SIZE_SIG) / CHUNK_SIZE);

                // One progress step per body chunk of both images, plus the two terminators and
                // the config file.
                var progressMaximum = chunkNumberUpdater + chunkNumberFirmware + 2 + 1;
                var progressValue = 0;

                // アップデートプログラムのダウンロード
                var acceptWords = new string[]{ "[cmd] Ready", "[udl] Resnd", "[udl] Error", "[udl] Done-" };
                // acceptWords holds the four updater-stage reply texts and is reused for "@udl",
                // for each chunk and for the terminator.
                updateLog("### start updater");
                // "@udl" goes out as text with no binary payload, before the first updater chunk.
                ioProxy.SendData(acceptWords, "@udl", null, Form1.FW_TIMEOUT);

                // The body length leaves out the tail; an image of exactly 14 bytes skips the loop
                // and sends only the terminator, and a shorter one makes the terminator's
                // Array.Copy throw, which fails the run.
                int srcLength = updaterData.GetLength(0) - CHUNK_SIZE_SIG;
                // addr is the zero-based chunk index, not a byte address; the source offset is
                // addr * CHUNK_SIZE.
                int addr = 0;
                
                while (0 < srcLength)
                {
                    // A stop requested by FormClosed ends the worker here without setting
                    // e.Cancel; PopupEnable is already false by then, so no message follows.
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }

                    // Full chunks are sent until the remainder, which goes out as the last,
                    // shorter chunk.
                    var copyLength = srcLength > CHUNK_SIZE ? CHUNK_SIZE : srcLength;

                    backgroundWorker.ReportProgress(++progressValue, progressMaximum);
                    updateLog(string.Format("### send updater {0}/{1}", addr, chunkNumberUpdater));

                    var chunk = new byte[copyLength];
                    Array.Copy(updaterData, (addr * CHUNK_SIZE), chunk, 0, copyLength);
                    // A resend reply ("[udl] Resnd") returns false and fails the run.
                    if (!ioProxy.SendData(acceptWords, null, chunk, Form1.FW_TIMEOUT))
                    {
                        e.Cancel = true;
                        return;
                    }
                    srcLength -= copyLength;
                    addr++;
                }

                // 終端
                backgroundWorker.ReportProgress(++progressValue, progressMaximum);
                updateLog("### send updater terminater");
                {
                    // The terminator is always the file's last 14 bytes, sent after the body
                    // however the body divided into chunks.
                    var chunk = new byte[CHUNK_SIZE_SIG];
                    Array.Copy(updaterData, updaterData.GetLength(0) - CHUNK_SIZE_SIG, chunk, 0, CHUNK_SIZE_SIG);
                    if (!ioProxy.SendData(acceptWords, null, chunk, Form1.FW_TIMEOUT))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                
                // ファームウェアのダウンロード
                var acceptWordsF = new string[] { "[cmd] Ready", "[fdl] Resnd", "[fdl] Error", "[fdl] Done-" };
                updateLog("### start firmware download");
                // The firmware stage repeats the updater pattern with "@fdl" and its own reply
                // words, but first sends the whole config file as a single block.
                ioProxy.SendData(acceptWordsF, "@fdl", null, Form1.FW_TIMEOUT);

                // 設定ファイル
                updateLog(string.Format("### send config {0}", configData.GetLength(0)));
                backgroundWorker.ReportProgress(progressValue++, progressMaximum);
                // The config file is not chunked, whatever its size, and has no separate tail.
                if (!ioProxy.SendData(acceptWordsF, null, configData, Form1.FW_TIMEOUT))
                {
                    e.Cancel = true;
                    return;
                }

                // srcLength and addr are reset for the firmware body, which follows the same
                // 14-byte tail rule as the updater.
                srcLength = firmwareData.GetLength(0) - CHUNK_SIZE_SIG;
                addr = 0;
                
                while (0 < srcLength)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }

                    var copyLength = srcLength > CHUNK_SIZE ? CHUNK_SIZE : srcLength;
                    var chunk = new byte[copyLength];

                    backgroundWorker.ReportProgress(++progressValue, progressMaximum);
                    updateLog(string.Format("### send firmware {0}/{1}", addr, chunkNumberFirmware));

                    Array.Copy(firmwareData, (addr * CHUNK_SIZE), chunk, 0, copyLength);
                    if (!ioProxy.SendData(acceptWordsF, null, chunk, Form1.FW_TIMEOUT))
                    {
                        e.Cancel = true;
                        return;
                    }
                    srcLength -= copyLength;
                    addr++;
                }

                // 終端
                backgroundWorker.ReportProgress(++progressValue, progressMaximum);
                updateLog("### send firmware terminater");
                {
                    var chunk = new byte[CHUNK_SIZE_SIG];
                    Array.Copy(firmwareData, firmwareData.GetLength(0) - CHUNK_SIZE_SIG, chunk, 0, CHUNK_SIZE_SIG);
                    if (!ioProxy.SendData(acceptWordsF, null, chunk, Form1.FW_TIMEOUT))
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                updateLog("### finish firmware download");

                // バージョンチェック
                if (checkBox_CHECK_VERSION.Checked)
                {
                    // Fixed four-second pause after the firmware terminator before "@ver" is sent.
                    Thread.Sleep(4000);
                    sendVer();
                }
            }
            catch (Exception)
            {
                // The exception is swallowed; only the generic failure message is shown, and its
                // text never reaches the log.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ProgressChanged
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Value comes from ReportProgress's first argument, and Maximum from its user state,
            // which is the progressMaximum computed in DoWork.
            toolStrip_ProgressBar.Value = e.ProgressPercentage;
            if (e.UserState != null)
            {
                toolStrip_ProgressBar.Maximum = (int)e.UserState;
            }
        }

        /// <summary>
        /// RunWorkerCompleted
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form may already be closed when the worker finishes, and BeginInvoke needs a
            // live window handle.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            // Posted rather than run inline, so the message boxes and setEnable run after this
            // handler returns, when IsBusy is false.
            BeginInvoke(new Action(() =>
            {
                if (PopupEnable)
                {
                    // Cancelled reflects e.Cancel from DoWork: a failed SendData, a file error or
                    // any other exception.
                    if (e.Cancelled)
                    {
                        toolStrip_ProgressBar.ForeColor = Color.Red;
                        MessageBox.Show(
                            "Firmware download is failed",
                            " ", MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else
                    {
                        toolStrip_ProgressBar.ForeColor = Color.DeepSkyBlue;
                        MessageBox.Show(
                            "Firmware download is finished successfully.",
                            " ", MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);

                        // Only a successful run closes the form; after a failure it stays open
                        // with its log, and setEnable re-enables the inputs for another attempt.
                        Close();
                    }
                }

                setEnable();
            }));
        }

        /// <summary>
        /// Firmware Fileボタン押下
        /// </summary>
        private void button_FIRMWARE_FILE_Click(object sender, EventArgs e)
        {
            // The chosen path replaces the box text only when the dialog returns OK, and the caret
            // moves to its end.
            if (DialogResult.OK == openFileDialog_FIRMWARE_FILE.ShowDialog(Name))
            {
                textBox_FIRMWARE_FILE.Text = openFileDialog_FIRMWARE_FILE.FileName;
                textBoxScroll(textBox_FIRMWARE_FILE);
            }
        }

        /// <summary>
        /// Updater Fileボタン押下
        /// </summary>
        private void button_UPDATER_FILE_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == openFileDialog_UPDATER_FILE.ShowDialog(Name))
            {
                textBox_UPDATER_FILE.Text = openFileDialog_UPDATER_FILE.FileName;
                textBoxScroll(textBox_UPDATER_FILE);
            }
        }

        /// <summary>
        /// Config Fileボタン押下
        /// </summary>
        private void button_CONFIG_FILE_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == openFileDialog_CONFIG_FILE.ShowDialog(Name))
            {
                textBox_CONFIG_FILE.Text = openFileDialog_CONFIG_FILE.FileName;
                textBoxScroll(textBox_CONFIG_FILE);
            }
        }

        /// <summary>
        /// okボタン押下
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Ignored while a download is running; each empty path throws ApplicationException
                // so that the single catch shows the first missing selection in a message box.
                if (!backgroundWorker.IsBusy)
                {
                    // Only empty text is rejected here; a path that does not exist gets through
                    // and fails when DoWork opens it.
                    if (textBox_FIRMWARE_FILE.Text == "")
                    {
                        throw new ApplicationException("Select Firmware File");
                    }
                    else if (textBox_UPDATER_FILE.Text == "")
                    {
                        throw new ApplicationException("Select Update file");
                    }
                    else if (textBox_CONFIG_FILE.Text == "")
                    {
                        throw new ApplicationException("Select Configuration File");
                    }

                    // Green marks a run in progress; RunWorkerCompleted switches the bar to red or
                    // blue.
                    toolStrip_ProgressBar.ForeColor = Color.Green;
                    backgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FirmwareDownload.NAME);
            }

            // Runs after RunWorkerAsync, so IsBusy is already true and the inputs stay disabled
            // until RunWorkerCompleted calls setEnable; after a validation error it leaves them
            // enabled.
            setEnable();
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void button_CLOSE_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 閉じる動作で呼ばれる
        /// </summary>
        private void FirmwareDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only while the worker is busy; declining cancels the close, and accepting lets
            // FormClosed request cancellation.
            if (backgroundWorker.IsBusy &&
                MessageBox.Show(
                    "If you close the screen now, the download will be interrupted, is it OK?",
                    string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region メソッド（private）
        /// <summary>
        /// setEnable
        /// </summary>
        private void setEnable()
        {
            // Close is disabled too, leaving FormClosing's confirmation as the guard for any other
            // way of closing the window.
            var isBusy = backgroundWorker.IsBusy;

            textBox_FIRMWARE_FILE.Enabled = !isBusy;
            button_FIRMWARE_FILE.Enabled = !isBusy;

            textBox_UPDATER_FILE.Enabled = !isBusy;
            button_UPDATER_FILE.Enabled = !isBusy;

            textBox_CONFIG_FILE.Enabled = !isBusy;
            button_CONFIG_FILE.Enabled = !isBusy;

            checkBox_ERASE_FIRMWARE.Enabled = !isBusy;
            checkBox_CHECK_VERSION.Enabled = !isBusy;

            button_OK.Enabled = !isBusy;
            button_CLOSE.Enabled = !isBusy;
        }

        /// <summary>
        /// sendFer
        /// </summary>
        private void sendFer()
        {
            updateLog("### Erase firmware before downloading");

            // Unlike the download stages, this reply list has null in its second and fourth slots
            // and uses a fixed 10-second timeout.
            var acceptWords = new string[] { "[FER] Done", null, "] Err", null };
            ioProxy.SendData(acceptWords, "@fer", null, 10 * 1000);
        }

        /// <summary>
        /// sendVer
        /// </summary>
        private void sendVer()
        {
            updateLog("### Check version after donwloading");

            var acceptWords = new string[] { "[VER] Done", null, "] Err", null };
            // Clears the proxy's received data before sending, and the callback writes whatever
            // the proxy passes it to the log.
            ioProxy.ClearRecvData();
            ioProxy.SendData(acceptWords, "@ver", null, 10 * 1000, (recvData) =>
            {
                updateLog(recvData);
            });
        }
        #endregion

        #region メソッド（protected）
        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// textBoxScroll
        /// </summary>
        private void textBoxScroll(TextBox tb) => tb.SelectionStart = tb.Text.Length;
        #endregion

        #region デザイナ
        private IContainer components;
        private TextBox textBox_Log;
        private StatusStrip statusStrip;
        private ToolStripProgressBar toolStrip_ProgressBar;
        private Button button_FIRMWARE_FILE;
        private TextBox textBox_FIRMWARE_FILE;
        private GroupBox groupBox_FIRMWARE;
        private GroupBox groupBox_UPDATER_FILE;
        private TextBox textBox_UPDATER_FILE;
        private Button button_UPDATER_FILE;
        private GroupBox groupBox_CONFIG_FILE;
        private TextBox textBox_CONFIG_FILE;
        private Button button_CONFIG_FILE;
        private Button button_OK;
        private Button button_CLOSE;
        /// <summary>
        /// Runs DoWork off the UI thread; InitializeComponent enables progress reporting and
        /// cancellation and wires its three handlers.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        private ToolStripStatusLabel toolStrip_StatusLabel;
        private OpenFileDialog openFileDialog_FIRMWARE_FILE;
        private OpenFileDialog openFileDialog_UPDATER_FILE;
        private OpenFileDialog openFileDialog_CONFIG_FILE;
        private CheckBox checkBox_ERASE_FIRMWARE;
        private CheckBox checkBox_CHECK_VERSION;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FirmwareDownload));
            this.textBox_Log = new TextBox();
            this.statusStrip = new StatusStrip();
            this.toolStrip_ProgressBar = new ToolStripProgressBar();
            this.toolStrip_StatusLabel = new ToolStripStatusLabel();
            this.textBox_FIRMWARE_FILE = new TextBox();
            this.groupBox_FIRMWARE = new GroupBox();
            this.button_FIRMWARE_FILE = new Button();
            this.groupBox_UPDATER_FILE = new GroupBox();
            this.textBox_UPDATER_FILE = new TextBox();
            this.button_UPDATER_FILE = new Button();
            this.groupBox_CONFIG_FILE = new GroupBox();
            this.textBox_CONFIG_FILE = new TextBox();
            this.button_CONFIG_FILE = new Button();
            this.button_OK = new Button();
            this.button_CLOSE = new Button();
            this.backgroundWorker = new BackgroundWorker();
            this.openFileDialog_FIRMWARE_FILE = new OpenFileDialog();
            this.openFileDialog_UPDATER_FILE = new OpenFileDialog();
            this.openFileDialog_CONFIG_FILE = new OpenFileDialog();
            this.checkBox_ERASE_FIRMWARE = new CheckBox();
            this.checkBox_CHECK_VERSION = new CheckBox();
            this.statusStrip.SuspendLayout();
            this.groupBox_FIRMWARE.SuspendLayout();
            this.groupBox_UPDATER_FILE.SuspendLayout();
            this.groupBox_CONFIG_FILE.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Log
            // 
            this.textBox_Log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Log.BackColor = SystemColors.Control;
            this.textBox_Log.Location = new Point(12, 220);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.ScrollBars = ScrollBars.Both;
            this.textBox_Log.ShortcutsEnabled = false;
            this.textBox_Log.Size = new Size(453, 172);
            this.textBox_Log.TabIndex = 0;
            this.textBox_Log.WordWrap = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.toolStrip_ProgressBar, this.toolStrip_StatusLabel });
            this.statusStrip.Location = new Point(0, 399);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(477, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // toolStrip_ProgressBar
            // 
            this.toolStrip_ProgressBar.Name = "toolStrip_ProgressBar";
            this.toolStrip_ProgressBar.Size = new Size(250, 16);
            // 
            // toolStrip_StatusLabel
            // 
            this.toolStrip_StatusLabel.Name = "toolStrip_StatusLabel";
            this.toolStrip_StatusLabel.Size = new Size(0, 17);
            // 
            // textBox_FIRMWARE_FILE
            // 
            this.textBox_FIRMWARE_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_FIRMWARE_FILE.Location = new Point(6, 18);
            this.textBox_FIRMWARE_FILE.Name = "textBox_FIRMWARE_FILE";
            this.textBox_FIRMWARE_FILE.Size = new Size(410, 19);
            this.textBox_FIRMWARE_FILE.TabIndex = 2;
            // 
            // groupBox_FIRMWARE
            // 
            this.groupBox_FIRMWARE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_FIRMWARE.Controls.Add(this.textBox_FIRMWARE_FILE);
            this.groupBox_FIRMWARE.Controls.Add(this.button_FIRMWARE_FILE);
            this.groupBox_FIRMWARE.Location = new Point(12, 12);
            this.groupBox_FIRMWARE.Name = "groupBox_FIRMWARE";
            this.groupBox_FIRMWARE.Size = new Size(453, 47);
            this.groupBox_FIRMWARE.TabIndex = 4;
            this.groupBox_FIRMWARE.TabStop = false;
            this.groupBox_FIRMWARE.Text = "Firmware File (*.sbin)";
            // 
            // button_FIRMWARE_FILE
            // 
            this.button_FIRMWARE_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_FIRMWARE_FILE.BackgroundImage = Resources.FolderIcon;
            this.button_FIRMWARE_FILE.BackgroundImageLayout = ImageLayout.Zoom;
            this.button_FIRMWARE_FILE.Location = new Point(422, 13);
            this.button_FIRMWARE_FILE.Name = "button_FIRMWARE_FILE";
            this.button_FIRMWARE_FILE.Size = new Size(25, 28);
            this.button_FIRMWARE_FILE.TabIndex = 3;
            this.button_FIRMWARE_FILE.UseVisualStyleBackColor = true;
            this.button_FIRMWARE_FILE.Click += new EventHandler(this.button_FIRMWARE_FILE_Click);
            // 
            // groupBox_UPDATER_FILE
            // 
            this.groupBox_UPDATER_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_UPDATER_FILE.Controls.Add(this.textBox_UPDATER_FILE);
            this.groupBox_UPDATER_FILE.Controls.Add(this.button_UPDATER_FILE);
            this.groupBox_UPDATER_FILE.Location = new Point(12, 65);
            this.groupBox_UPDATER_FILE.Name = "groupBox_UPDATER_FILE";
            this.groupBox_UPDATER_FILE.Size = new Size(453, 47);
            this.groupBox_UPDATER_FILE.TabIndex = 5;
            this.groupBox_UPDATER_FILE.TabStop = false;
            this.groupBox_UPDATER_FILE.Text = "Updater File (*.sbin)";
            // 
            // textBox_UPDATER_FILE
            // 
            this.textBox_UPDATER_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_UPDATER_FILE.Location = new Point(6, 18);
            this.textBox_UPDATER_FILE.Name = "textBox_UPDATER_FILE";
            this.textBox_UPDATER_FILE.Size = new Size(410, 19);
            this.textBox_UPDATER_FILE.TabIndex = 2;
            // 
            // button_UPDATER_FILE
            // 
            this.button_UPDATER_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_UPDATER_FILE.BackgroundImage = Resources.FolderIcon;
            this.button_UPDATER_FILE.BackgroundImageLayout = ImageLayout.Zoom;
            this.button_UPDATER_FILE.Location = new Point(422, 13);
            this.button_UPDATER_FILE.Name = "button_UPDATER_FILE";
            this.button_UPDATER_FILE.Size = new Size(25, 28);
            this.button_UPDATER_FILE.TabIndex = 3;
            this.button_UPDATER_FILE.UseVisualStyleBackColor = true;
            this.button_UPDATER_FILE.Click += new EventHandler(this.button_UPDATER_FILE_Click);
            // 
            // groupBox_CONFIG_FILE
            // 
            this.groupBox_CONFIG_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_CONFIG_FILE.Controls.Add(this.textBox_CONFIG_FILE);
            this.groupBox_CONFIG_FILE.Controls.Add(this.button_CONFIG_FILE);
            this.groupBox_CONFIG_FILE.Location = new Point(12, 118);
            this.groupBox_CONFIG_FILE.Name = "groupBox_CONFIG_FILE";
            this.groupBox_CONFIG_FILE.Size = new Size(453, 47);
            this.groupBox_CONFIG_FILE.TabIndex = 5;
            this.groupBox_CONFIG_FILE.TabStop = false;
            this.groupBox_CONFIG_FILE.Text = "Config File (*.scbin)";
            // 
            // textBox_CONFIG_FILE
            // 
            this.textBox_CONFIG_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_CONFIG_FILE.Location = new Point(6, 18);
            this.textBox_CONFIG_FILE.Name = "textBox_CONFIG_FILE";
            this.textBox_CONFIG_FILE.Size = new Size(410, 19);
            this.textBox_CONFIG_FILE.TabIndex = 2;
            // 
            // button_CONFIG_FILE
            // 
            this.button_CONFIG_FILE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_CONFIG_FILE.BackgroundImage = Resources.FolderIcon;
            this.button_CONFIG_FILE.BackgroundImageLayout = ImageLayout.Zoom;
            this.button_CONFIG_FILE.Location = new Point(422, 13);
            this.button_CONFIG_FILE.Name = "button_CONFIG_FILE";
            this.button_CONFIG_FILE.Size = new Size(25, 28);
            this.button_CONFIG_FILE.TabIndex = 3;
            this.button_CONFIG_FILE.UseVisualStyleBackColor = true;
            this.button_CONFIG_FILE.Click += new EventHandler(this.button_CONFIG_FILE_Click);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_OK.Location = new Point(303, 191);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "Run";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_CLOSE
            // 
            this.button_CLOSE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_CLOSE.Location = new Point(384, 191);
            this.button_CLOSE.Name = "button_CLOSE";
            this.button_CLOSE.Size = new Size(75, 23);
            this.button_CLOSE.TabIndex = 7;
            this.button_CLOSE.Text = "Close";
            this.button_CLOSE.UseVisualStyleBackColor = true;
            this.button_CLOSE.Click += new EventHandler(this.button_CLOSE_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // openFileDialog_FIRMWARE_FILE
            // 
            this.openFileDialog_FIRMWARE_FILE.DefaultExt = "(*.sbin)";
            this.openFileDialog_FIRMWARE_FILE.Filter = "Firmware|*.sbin";
            this.openFileDialog_FIRMWARE_FILE.ReadOnlyChecked = true;
            this.openFileDialog_FIRMWARE_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_UPDATER_FILE
            // 
            this.openFileDialog_UPDATER_FILE.DefaultExt = "(*.sbin)";
            this.openFileDialog_UPDATER_FILE.Filter = "Update|*.sbin";
            this.openFileDialog_UPDATER_FILE.ReadOnlyChecked = true;
            this.openFileDialog_UPDATER_FILE.RestoreDirectory = true;
            // 
            // openFileDialog_CONFIG_FILE
            // 
            this.openFileDialog_CONFIG_FILE.DefaultExt = "(*.scbin)";
            this.openFileDialog_CONFIG_FILE.Filter = "Config|*.scbin";
            this.openFileDialog_CONFIG_FILE.ReadOnlyChecked = true;
            this.openFileDialog_CONFIG_FILE.RestoreDirectory = true;
            // 
            // checkBox_ERASE_FIRMWARE
            // 
            this.checkBox_ERASE_FIRMWARE.AutoSize = true;
            this.checkBox_ERASE_FIRMWARE.Location = new Point(18, 176);
            this.checkBox_ERASE_FIRMWARE.Name = "checkBox_ERASE_FIRMWARE";
            this.checkBox_ERASE_FIRMWARE.Size = new Size(203, 16);
            this.checkBox_ERASE_FIRMWARE.TabIndex = 8;
            this.checkBox_ERASE_FIRMWARE.Text = "Erase firmware before downloading";
            this.checkBox_ERASE_FIRMWARE.UseVisualStyleBackColor = true;
            // 
            // checkBox_CHECK_VERSION
            // 
            this.checkBox_CHECK_VERSION.AutoSize = true;
            this.checkBox_CHECK_VERSION.Location = new Point(18, 198);
            this.checkBox_CHECK_VERSION.Name = "checkBox_CHECK_VERSION";
            this.checkBox_CHECK_VERSION.Size = new Size(191, 16);
            this.checkBox_CHECK_VERSION.TabIndex = 9;
            this.checkBox_CHECK_VERSION.Text = "Check version after downloading";
            this.checkBox_CHECK_VERSION.UseVisualStyleBackColor = true;
            // 
            // FirmwareDownload
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(477, 421);
            this.Controls.Add(this.checkBox_CHECK_VERSION);
            this.Controls.Add(this.checkBox_ERASE_FIRMWARE);
            this.Controls.Add(this.button_CLOSE);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_UPDATER_FILE);
            this.Controls.Add(this.groupBox_CONFIG_FILE);
            this.Controls.Add(this.groupBox_FIRMWARE);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.textBox_Log);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FirmwareDownload";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FirmwareDownload";
            this.Load += new EventHandler(this.FirmwareDownload_Load);
            this.FormClosed += new FormClosedEventHandler(this.FirmwareDownload_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.FirmwareDownload_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox_FIRMWARE.ResumeLayout(false);
            this.groupBox_FIRMWARE.PerformLayout();
            this.groupBox_UPDATER_FILE.ResumeLayout(false);
            this.groupBox_UPDATER_FILE.PerformLayout();
            this.groupBox_CONFIG_FILE.ResumeLayout(false);
            this.groupBox_CONFIG_FILE.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
