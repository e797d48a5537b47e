/*
 * Sends an assist file to the device on the main form's serial link and shows the validity period
 * the device reports. The file is read whole and cut into 2048-byte blocks. Each block is wrapped
 * in a framed packet with a checksum and sent through IoProxy after a per-block text command, with
 * an optional erase command first. The work runs on a BackgroundWorker from the Run button, or on
 * the caller's thread through SendCEP, and both paths share the success flag. Received lines must
 * be fed in through UpdateLine, which drives IoProxy's reply handling and catches the expiration
 * period after a Get request.
 */
using GNSS_Monitor.Classes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public class FormAssist : Form
    {
        private Form1 mainForm = null;
        private IoProxy ioProxy;
        public static readonly string NAME = "FormAssist";

        private static readonly string ASSIST_FILENAME = "AssistFilename";
        /// <summary>
        /// Set true by the send loop only when every byte was sent. RunWorkerCompleted overwrites
        /// it with the inverse of the cancel flag, and SendCEP returns it.
        /// </summary>
        private bool success = false;
        /// <summary>
        /// Fixed at construction; when true, each send run issues the erase command before any
        /// block.
        /// </summary>
        private bool isErase = false;
        private Action<string> errorLog;

        private IContainer components = null;
        private TextBox textBox_LOG;
        private StatusStrip statusStrip;
        private ToolStripProgressBar toolStrip_ProgressBar;
        private Button button_CEP_FILE;
        private TextBox textBox_ASSIST_FILE;
        private GroupBox groupBox_ASSIST;
        private Button button_OK;
        private Button button_CLOSE;
        private BackgroundWorker backgroundWorker;
        private ToolStripStatusLabel toolStrip_StatusLabel;
        private OpenFileDialog openFileDialog_ASSIST_FILE;
        private Button button_GET;
        private GroupBox groupBox_EXPIRATION_DATE;
        private Label label_EXPIRATION_DATE;

        /// <summary>
        /// Cleared on closing so that errors and completion results are no longer shown in message
        /// boxes once the form is going away.
        /// </summary>
        public bool PopupEnable { get; set; }

        private void errorMessage(string mes)
        {
            System.Windows.Forms.MessageBox.Show(mes);
        }

        /// <summary>
        /// Holds the line received just before the current one, because the expiration values
        /// arrive on the line preceding the "[CEPA] Done" marker.
        /// </summary>
        string line_old = "";
        public FormAssist(Form1 mainForm, bool erase)
        {
            InitializeComponent();

            this.mainForm = mainForm;

            // IoProxy gets the main form's serial text and binary senders, this form's log writer
            // and the worker, so every command in the send loop goes out through it and its
            // messages land in the log box.
            ioProxy = new IoProxy(mainForm.SendTextSerial1, mainForm.SendBinarySerial1, updateLog, backgroundWorker, "### resend");

            isErase = erase;

            PopupEnable = true;
        }

        private void FormAssist_Load(object sender, EventArgs e)
        {
            var rec = GNSS_Monitor.Properties.Resources.ResourceManager;
            // The form icon is looked up by a resource name built from the main form's extension
            // name.
            Icon = (Icon)rec.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

            // Restores the last used file path, saved under this form's section when it closes.
            textBox_ASSIST_FILE.Text = mainForm.settingFile.GetValue(NAME, ASSIST_FILENAME, "");
        }

        private void FormAssist_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared before cancelling so a failure raised while the worker winds down does not
            // pop up over a closing form.
            PopupEnable = false;
            if (backgroundWorker.IsBusy == true)
            {
                backgroundWorker.CancelAsync();
            }

            mainForm.settingFile.SetValue(NAME, ASSIST_FILENAME, textBox_ASSIST_FILE.Text);
            mainForm.CloseChildForm(this);
        }

        /// <summary>
        /// Must be called for every received line. The marker check runs before line_old is
        /// replaced, so it still sees the previous line. For example, "60000.25 14.5" followed by
        /// "[CEPA] Done" parses the first of these two lines.
        /// </summary>
        public void UpdateLine(string line)
        {
            // 期限情報取得
            // "[CEPA] Done"
            if (line.IndexOf("[CEPA] Done") >= 0)
            {
                updateExpirationDate(line_old.Replace("\n", "").Replace("\r", ""));
            }

            ioProxy.UpdateLine(line);

            line_old = line;
        }

        private void updateLog(string line)
        {
            if (this.InvokeRequired == true)
            {
                // Called from the worker thread, this queues the append on the UI thread and waits
                // at most PORT_TIMEOUT for it, so log order follows send order without blocking
                // indefinitely.
                this.BeginInvoke(new Action<string>(updateLog), new object[] { line }).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
                return;
            }

            textBox_LOG.AppendText(line + Environment.NewLine);
        }

        /// <summary>
        /// Expects two space-separated numbers. The first is an MJD start whose fraction gives the
        /// hour; the second is a duration in days whose fraction gives extra seconds. Malformed
        /// input is dropped: a missing field or an invalid date throws and is swallowed.
        /// </summary>
        private void updateExpirationDate(string line)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new Action<string>(updateExpirationDate), new object[] { line }).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
                return;
            }

            try
            {
                string[] temp = line.Split(new char[] { ' ' });
                double[] mjd = new double[2];
                if (double.TryParse(temp[0], NumberStyles.Float, CultureInfo.InvariantCulture, out mjd[0]) == true
                    && double.TryParse(temp[1], NumberStyles.Float, CultureInfo.InvariantCulture, out mjd[1]) == true)
                {
                    // MJD→世界時(UT)変換(MJDの定義に準拠)
                    double Td = Math.Floor(mjd[0] + 2400001.0);
                    // The steps from here turn the whole-day Julian day number into a Gregorian
                    // year, month (M) and day (D) with the standard calendar algorithm. Any
                    // fraction of the MJD was floored away above.
                    double a = Math.Floor((Td - 1867216.25) / 36524.25);
                    double b = Td + (a - Math.Floor(a / 4) + 1) + 1524;
                    double c = Math.Floor((b - 122.1) / 365.25);
                    double d = Math.Floor(365.25 * c);
                    double e = Math.Floor((b - d) / 30.6001);
                    double D = b - d - Math.Floor(30.6001 * e);
                    double M = e - 12 * Math.Floor(e / 14) - 1;
                    double Y = c - 4716 + Math.Floor((14 - M) / 12);
                    double year = 0.0;
                    // Years at or below zero are shifted down by one; DateTime rejects them
                    // anyway, and the catch below ends the update.
                    if (Y > 0) year = Y;
                    else year = Y - 1;
                    // Only whole hours survive: 60000.25 gives hour 6, and the minutes and seconds
                    // of the start are always zero.
                    double hour = (mjd[0] % 1) * 24;
                    // 本体日時(期限開始日時)作成
                    DateTime StartDate = new DateTime((int)year, (int)M, (int)D, (int)hour, 0, 0);
                    // 本体時、秒を取得
                    double days = Math.Floor(mjd[1]);
                    // For example, 14.5 gives 14 days plus 43200 seconds, so the end is the start
                    // plus 14 days 12 hours.
                    double seconds = (mjd[1] - days) * 86400;  // 60sec*60min*24hour = 86400
                    // 期限終了日時作成
                    DateTime EndDate = StartDate.AddDays(days).AddSeconds(seconds);

                    // 取得した期限情報をラベルに表示 ※起動時はプロパティの既定値表示内容"XXXX/XX/XX/00:00:00 ~ XXXX/XX/XX/XX:XX:XX"
                    label_EXPIRATION_DATE.Text = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2} ~ {6:D4}/{7:D2}/{8:D2} {9:D2}:{10:D2}:{11:D2}"
                                                               , StartDate.Year, StartDate.Month, StartDate.Day, StartDate.Hour, StartDate.Minute, StartDate.Second
                                                               , EndDate.Year, EndDate.Month, EndDate.Day, EndDate.Hour, EndDate.Minute, EndDate.Second);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Also called directly by SendCEP on the caller's thread. Any exception ends the run with
        /// Cancel set, and an error box appears only while PopupEnable is true.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                // CEP算出用ファイルを読み込む
                byte[] bin = null;
                using (FileStream fs = new FileStream(textBox_ASSIST_FILE.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The whole file is held in memory; its length is cast to int for the read.
                    bin = new byte[fs.Length];
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        br.Read(bin, 0, (int)fs.Length);
                    }
                }
                updateLog(string.Format("### Read CEP completed [{0}]", textBox_ASSIST_FILE.Text));

                // ファイルを2048バイトごとに区切る(総ブロック数算出)
                Int32 blocks = (int)Math.Ceiling(bin.GetLength(0) / (double)2048);

                Int32 max = blocks;
                Int32 progress = 0;

                // Stale replies are cleared so that the first command does not match an old
                // response.
                ioProxy.ClearRecvData();

                // CEP全消去
                if (isErase == true)
                {
                    // Erase is two calls: the first sends the text command with the longer
                    // FW_TIMEOUT, and the second sends nothing but waits on the reply strings for
                    // the "[CEPE] Done" result.
                    ioProxy.SendData(null, "@CEPE", null, Form1.FW_TIMEOUT);
                    ioProxy.SendData(new string[] { null, null, "] Err", "[CEPE] Done" }, null, null, Form1.PORT_TIMEOUT);
                }

                // ブロック数分ループ処理
                updateLog("### START Send CEP");
                // residual counts the bytes still unsent and drives the loop. An empty file skips
                // the loop, and the run then counts as finished.
                Int32 residual = bin.Length;
                Int32 index = 0;
                // Example: a 5000-byte file gives 3 blocks of 2048, 2048 and 904 bytes, at offsets
                // index*2048. The last packet is 912 bytes long.
                for (; residual > 0; index++)
                {
                    if (worker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // データ(TXごとに送るデータ量を定義)
                    Int32 datalen = residual >= 0x0800 ? 0x0800 : residual;
                    // 上記データ量+プロトコルのヘッダやフッタの合計
                    Int32 totalDatalen = datalen + 8;
                    // 送信データ格納domain
                    byte[] sendData = new byte[totalDatalen];

                    // CEP算出用ファイル生成処理(頭のデータ)
                    sendData[0x00] = 0xA0;  // テキストデータ
                    // Bytes 2 and 3 carry the payload length big-endian: 904 becomes 0x03, 0x88.
                    sendData[0x01] = 0x80;  // リードデータ
                    sendData[0x02] = (byte)(datalen >> 8);  // データ長2byte
                    sendData[0x03] = (byte)(datalen & 0xff);

                    // CEP算出用ファイル生成処理(2048バイトごとに切り離した真ん中のデータをコピー)
                    Array.Copy(bin, index * 0x0800, sendData, 0x04, datalen);

                    // CEP算出用ファイル生成処理(おしりのデータ)
                    Int32 sum = 0;
                    // The sum covers the 4 header bytes and the payload. Only bits 0 to 15 are
                    // stored, big-endian, because each byte cast drops the higher bits.
                    for (Int32 n = 0; n < totalDatalen - 4; n++)
                    {
                        sum = sum + sendData[n];
                    }
                    sendData[totalDatalen - 4] = (byte)(sum >> 8);  // チェックサム2byte
                    sendData[totalDatalen - 3] = (byte)(sum & 0xff);
                    sendData[totalDatalen - 2] = 0x00;  // 0x00=エンドコードリードデータ
                    sendData[totalDatalen - 1] = 0xB0;  // 0xB0=ETX

                    // CEP1パケットごとに送信
                    updateLog(string.Format("### CEP {0}/{1}", index, blocks));

                    // The block count travels as UserState so the progress handler can set the
                    // bar's maximum.
                    backgroundWorker.ReportProgress(++progress, max);
                    // Each block is a handshake. The indexed text command must get "[CEPW] Ready"
                    // before the binary packet is sent and awaited for "[CEPW] Done", and "] Err"
                    // is handed to IoProxy on both steps.
                    ioProxy.SendData(new string[] { "[CEPW] Ready", null, "] Err", null }, string.Format("@CEPW {0}", index), null, Form1.PORT_TIMEOUT);
                    ioProxy.SendData(new string[] { null, null, "] Err", "[CEPW] Done" }, null, sendData, Form1.PORT_TIMEOUT);

                    // ファイル全体から1パケット分減らす
                    residual -= datalen;
                }

                // スレッドキャンセル以外で抜けてきたとき
                if (residual <= 0)
                {
                    // Reached only when the loop consumed every byte; a cancel break leaves
                    // residual positive.
                    updateLog("### FINISH Send CEP");
                    success = true;
                }
            }
            catch (Exception ex)
            {
                if (PopupEnable == true)
                    Form1.ErrorMessage(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread and copies the block number and block count into the bar.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            toolStrip_ProgressBar.Value = e.ProgressPercentage;
            if (e.UserState != null)
                toolStrip_ProgressBar.Maximum = (int)e.UserState;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            button_OK.Enabled = true;
            button_CLOSE.Enabled = true;
            // On the worker path this overrides the flag set inside DoWork, so a cancelled run
            // reads as failed.
            success = !e.Cancelled;

            if (PopupEnable == true)
            {
                if (e.Cancelled == true)
                {
                    toolStrip_ProgressBar.ForeColor = Color.Red;
                    MessageBox.Show("Send CEP is failed");
                }
                else
                {
                    toolStrip_ProgressBar.ForeColor = Color.DeepSkyBlue;
                    MessageBox.Show("Send CEP is finished successfully.");
                }
            }
        }

        private void button_ASSIST_FILE_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == openFileDialog_ASSIST_FILE.ShowDialog(this.Name))
            {
                textBox_ASSIST_FILE.Text = openFileDialog_ASSIST_FILE.FileName;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Ignores clicks while a run is active. The buttons stay disabled until
                // RunWorkerCompleted re-enables them.
                if (!backgroundWorker.IsBusy)
                {
                    if (textBox_ASSIST_FILE.Text == "")
                    {
                        throw new ApplicationException("Select Assist File");
                    }

                    button_OK.Enabled = false;
                    button_CLOSE.Enabled = false;
                    toolStrip_ProgressBar.ForeColor = Color.Green;
                    backgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the whole transfer before returning, without the worker's events, so the progress
        /// bar and completion handler are not used. Failures inside the send loop are caught there,
        /// and only exceptions outside it reach updateErrorMessage.
        /// </summary>
        public bool SendCEP(string filename, Action<string> updateErrorMessage)
        {
            try
            {
                success = false;
                textBox_ASSIST_FILE.Text = filename;

                backgroundWorker_DoWork(backgroundWorker, new DoWorkEventArgs(""));
            }
            catch (Exception ex)
            {
                updateErrorMessage(ex.Message);
            }

            return success;
        }

        private void button_GET_Click(object sender, EventArgs e)
        {
            lock (sender)
            {
                // The reply comes back through UpdateLine, which fills the expiration label.
                mainForm.SendTextSerial1("@CEPA");           // CEPの期限を確認するコマンド
            }
        }

        private void button_CLOSE_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the worker's handlers. The worker has progress reports and
        /// cancellation turned on, which ReportProgress and CancelAsync above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAssist));
            this.textBox_LOG = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStrip_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBox_ASSIST_FILE = new System.Windows.Forms.TextBox();
            this.groupBox_ASSIST = new System.Windows.Forms.GroupBox();
            this.button_CEP_FILE = new System.Windows.Forms.Button();
            this.button_CLOSE = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog_ASSIST_FILE = new System.Windows.Forms.OpenFileDialog();
            this.button_GET = new System.Windows.Forms.Button();
            this.groupBox_EXPIRATION_DATE = new System.Windows.Forms.GroupBox();
            this.label_EXPIRATION_DATE = new System.Windows.Forms.Label();
            this.statusStrip.SuspendLayout();
            this.groupBox_ASSIST.SuspendLayout();
            this.groupBox_EXPIRATION_DATE.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_LOG
            // 
            this.textBox_LOG.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_LOG.Location = new System.Drawing.Point(12, 141);
            this.textBox_LOG.Multiline = true;
            this.textBox_LOG.Name = "textBox_LOG";
            this.textBox_LOG.ReadOnly = true;
            this.textBox_LOG.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_LOG.Size = new System.Drawing.Size(445, 172);
            this.textBox_LOG.TabIndex = 0;
            this.textBox_LOG.WordWrap = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_ProgressBar,
            this.toolStrip_StatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 319);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(469, 22);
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
            // textBox_ASSIST_FILE
            // 
            this.textBox_ASSIST_FILE.Location = new System.Drawing.Point(6, 18);
            this.textBox_ASSIST_FILE.Name = "textBox_ASSIST_FILE";
            this.textBox_ASSIST_FILE.Size = new System.Drawing.Size(410, 19);
            this.textBox_ASSIST_FILE.TabIndex = 2;
            // 
            // groupBox_ASSIST
            // 
            this.groupBox_ASSIST.Controls.Add(this.textBox_ASSIST_FILE);
            this.groupBox_ASSIST.Controls.Add(this.button_CEP_FILE);
            this.groupBox_ASSIST.Controls.Add(this.button_CLOSE);
            this.groupBox_ASSIST.Controls.Add(this.button_OK);
            this.groupBox_ASSIST.Location = new System.Drawing.Point(4, 59);
            this.groupBox_ASSIST.Name = "groupBox_ASSIST";
            this.groupBox_ASSIST.Size = new System.Drawing.Size(453, 76);
            this.groupBox_ASSIST.TabIndex = 4;
            this.groupBox_ASSIST.TabStop = false;
            this.groupBox_ASSIST.Text = "Assist File (*.bin)";
            // 
            // button_CEP_FILE
            // 
            this.button_CEP_FILE.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_CEP_FILE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_CEP_FILE.Location = new System.Drawing.Point(422, 13);
            this.button_CEP_FILE.Name = "button_CEP_FILE";
            this.button_CEP_FILE.Size = new System.Drawing.Size(25, 28);
            this.button_CEP_FILE.TabIndex = 3;
            this.button_CEP_FILE.UseVisualStyleBackColor = true;
            this.button_CEP_FILE.Click += new System.EventHandler(this.button_ASSIST_FILE_Click);
            // 
            // button_CLOSE
            // 
            this.button_CLOSE.Location = new System.Drawing.Point(366, 43);
            this.button_CLOSE.Name = "button_CLOSE";
            this.button_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.button_CLOSE.TabIndex = 7;
            this.button_CLOSE.Text = "Close";
            this.button_CLOSE.UseVisualStyleBackColor = true;
            this.button_CLOSE.Click += new System.EventHandler(this.button_CLOSE_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(285, 43);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "Run";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // openFileDialog_ASSIST_FILE
            // 
            this.openFileDialog_ASSIST_FILE.DefaultExt = "(*.bin)";
            this.openFileDialog_ASSIST_FILE.Filter = "Assist file|*.bin";
            this.openFileDialog_ASSIST_FILE.ReadOnlyChecked = true;
            this.openFileDialog_ASSIST_FILE.RestoreDirectory = true;
            // 
            // button_GET
            // 
            this.button_GET.Location = new System.Drawing.Point(364, 12);
            this.button_GET.Name = "button_GET";
            this.button_GET.Size = new System.Drawing.Size(75, 23);
            this.button_GET.TabIndex = 8;
            this.button_GET.Text = "Get";
            this.button_GET.UseVisualStyleBackColor = true;
            this.button_GET.Click += new System.EventHandler(this.button_GET_Click);
            // 
            // groupBox_EXPIRATION_DATE
            // 
            this.groupBox_EXPIRATION_DATE.Controls.Add(this.label_EXPIRATION_DATE);
            this.groupBox_EXPIRATION_DATE.Controls.Add(this.button_GET);
            this.groupBox_EXPIRATION_DATE.Location = new System.Drawing.Point(6, 12);
            this.groupBox_EXPIRATION_DATE.Name = "groupBox_EXPIRATION_DATE";
            this.groupBox_EXPIRATION_DATE.Size = new System.Drawing.Size(445, 41);
            this.groupBox_EXPIRATION_DATE.TabIndex = 9;
            this.groupBox_EXPIRATION_DATE.TabStop = false;
            this.groupBox_EXPIRATION_DATE.Text = "Expiration date";
            // 
            // label_EXPIRATION_DATE
            // 
            this.label_EXPIRATION_DATE.AutoSize = true;
            this.label_EXPIRATION_DATE.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_EXPIRATION_DATE.Location = new System.Drawing.Point(17, 16);
            this.label_EXPIRATION_DATE.Name = "label_EXPIRATION_DATE";
            this.label_EXPIRATION_DATE.Size = new System.Drawing.Size(329, 15);
            this.label_EXPIRATION_DATE.TabIndex = 9;
            this.label_EXPIRATION_DATE.Text = "XXXX/XX/XX/00:00:00 ~ XXXX/XX/XX/XX:XX:XX";
            // 
            // FormAssist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 341);
            this.Controls.Add(this.groupBox_EXPIRATION_DATE);
            this.Controls.Add(this.textBox_LOG);
            this.Controls.Add(this.groupBox_ASSIST);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(493, 380);
            this.Name = "FormAssist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assist";
            this.Load += new System.EventHandler(this.FormAssist_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAssist_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox_ASSIST.ResumeLayout(false);
            this.groupBox_ASSIST.PerformLayout();
            this.groupBox_EXPIRATION_DATE.ResumeLayout(false);
            this.groupBox_EXPIRATION_DATE.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
