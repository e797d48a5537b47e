/*
 * Dialog that drives a receiver's PVT log over the serial link by sending "@PL…" commands through
 * the sendCmd delegate, and reacts to text lines the main form passes to UpdateLine. The
 * buffer-usage query sends @PLG on a worker; when the "[PLG] Done" line arrives, the line just
 * before it is parsed as hex and shown. A download truncates the target file and starts a worker
 * that sends @PLD and polls isDone. A later PSPLD line sets the packet size from the main form's
 * parser and installs getBinData as the serial byte hook, which gathers one packet, appends it to
 * the file and checks an XOR checksum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    public class FormPVTLogSetting : Form
    {
        /// <summary>
        /// NAME is the settings section and PVT_LOG_FILENAME the key under which the log file path
        /// is saved on close and restored on load.
        /// </summary>
        public static readonly string NAME = "FormPVTLogSetting";
        static readonly string PVT_LOG_FILENAME = "PvtFilename";
        static readonly string TXT_START = "START";
        static readonly string TXT_STOP = "STOP";
        static readonly string TXT_RETRIEVE = "RETRIEVE";
        static readonly string TXT_CANCEL = "CANCEL";

        Form1 mainForm;
        Action<string> sendCmd;
        Action<string> errorLog;

        /// <summary>
        /// Holds the line received just before the current one, because the buffer usage value
        /// arrives one line ahead of "[PLG] Done".
        /// </summary>
        string saveLine = "";
        /// <summary>
        /// Bytes of one incoming packet, filled by getBinData after UpdateLine creates a fresh
        /// stream.
        /// </summary>
        MemoryStream binStream;
        int packetSize;
        /// <summary>
        /// Volatile because UpdateLine sets it, while the download worker and WaitSaveLogfile read
        /// it in polling loops.
        /// </summary>
        volatile bool isDone;

        private IContainer components = null;
        private Button button_INTERVAL_FACTOR;
        private GroupBox groupBox_PVT_LOG_INTERVAL_FACTOR;
        private NumericUpDown numericUpDown_INTERVAL;
        private Button button_GET_BUFFER;
        private GroupBox groupBox_BUFFER_USAGE;
        private TextBox textBox_BUFFER_USAGE;
        private GroupBox groupBox_LOGGING;
        private Button button_ERASE_LOG;
        private Button button_RETRIEVE;
        private Button button_START;
        private SaveFileDialog saveFileDialog_PVT_LOG;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel_STATUS;
        private BackgroundWorker backgroundWorker_PVT_LOG;
        private BackgroundWorker backgroundWorker_PLG;
        private TextBox textBox_PVT_LOGFILE;

        #region [FormPVTLogSetting] - function -
        public FormPVTLogSetting(Form1 form1, Action<string> sendCmd
                                , Action<string> errorLog)
        {
            InitializeComponent();
            mainForm = form1;
            this.sendCmd = sendCmd;
            // A null errorLog falls back to Form1.ErrorMessage, so later error reports never call
            // a null delegate.
            if (errorLog == null)
                this.errorLog = Form1.ErrorMessage;
            else
                this.errorLog = errorLog;
        }
        private void FormPVTLogSetting_Load(object sender, EventArgs e)
        {
            ResourceManager resource = global::GNSS_Monitor.Properties.Resources.ResourceManager;
            Icon = (System.Drawing.Icon)resource.GetObject(
                            String.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

            textBox_PVT_LOGFILE.Text = mainForm.settingFile.GetValue(NAME, PVT_LOG_FILENAME, "");
        }
        /// <summary>
        /// Cancels a running download, saves the path, and clears the main form's byte hook so
        /// serial data stops reaching getBinData of a closed form.
        /// </summary>
        private void FormPVTLogSetting_FormClosing(object sender,
            System.Windows.Forms.FormClosingEventArgs e)
        {
            if (backgroundWorker_PVT_LOG.IsBusy)
                backgroundWorker_PVT_LOG.CancelAsync();

            mainForm.settingFile.SetValue(NAME, PVT_LOG_FILENAME, textBox_PVT_LOGFILE.Text);

            mainForm.CloseChildForm(this);
            mainForm.serialDataRecieveHacker = null;
        }
        #endregion

        #region [FormPVTLogSetting] - public method -
        /// <summary>
        /// saveLine is assigned last, so during the checks it still holds the previous line.
        /// Example: "1A2F" then "[PLG] Done" shows 6703 (0x1A2F).
        /// </summary>
        public void UpdateLine(string line)
        {
            if (line.IndexOf("[PLG] Done") >= 0)
                updateBufferUsage(saveLine.Replace("\r", "").Replace("\n", ""));
            else if (line.IndexOf("PSPLD") >= 0)
            {
                NMEA_Parser.Parser parse = mainForm.GetNMEA();
                if (parse.Pld.IsValid())
                {
                    // One extra byte for the trailing checksum: a size of 16 means 17 bytes are
                    // gathered before the packet is handled.
                    packetSize = parse.Pld.GetSize() + 1;
                    binStream = new MemoryStream();
                    // The stream is replaced before the hook is set, so the first hooked byte
                    // starts a new packet.
                    mainForm.serialDataRecieveHacker = getBinData;
                }
                else
                    isDone = true;
            }

            saveLine = line;
        }
        #endregion

        #region [FormPVTLogSetting] - private method -
        /// <summary>
        /// Calls from other threads are posted to the UI thread and wait at most PORT_TIMEOUT. Text
        /// that is not hex leaves the box unchanged.
        /// </summary>
        private void updateBufferUsage(string line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(updateBufferUsage), line).AsyncWaitHandle
                    .WaitOne(Form1.PORT_TIMEOUT);
                return;
            }

            int usage;
            if (int.TryParse(line, System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture, out usage))
                textBox_BUFFER_USAGE.Text = usage.ToString();
        }
        private void button_INTERVAL_FACTOR_Click(object sender, EventArgs e)
        {
            sendCmd(String.Format("@PLS {0}", numericUpDown_INTERVAL.Value));
        }
        private void button_GET_Click(object sender, EventArgs e)
        {
            if (backgroundWorker_PLG.IsBusy == false)
                backgroundWorker_PLG.RunWorkerAsync();
        }
        private void backgroundWorker_PLG_DoWork(object sender, DoWorkEventArgs e)
        {
            sendCmd(String.Format("@PLG", ""));
        }
        private void backgroundWorker_PLG_RunWorkerCompleted(object sender,
                RunWorkerCompletedEventArgs e)
        {
        }
        private void button_ERASE_LOG_Click(object sender, EventArgs e)
        {
            sendCmd(String.Format("@PLE", ""));
        }
        private void button_START_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            
            bool run = Boolean.Parse(btn.Tag.ToString());
            sendCmd(String.Format("@PLC {0}", (run) ? 1 : 0));
            run = !run;

            btn.Tag = run.ToString();
            btn.Text = ((run) ? FormPVTLogSetting.TXT_START : FormPVTLogSetting.TXT_STOP);
        }
        /// <summary>
        /// Returns false until the stream reaches packetSize bytes. On that byte it appends all
        /// bytes but the last to the file, XORs them, and compares the result with the last byte.
        /// Example: 0x01 0x02 with checksum 0x03 matches, since 1^2=3.
        /// </summary>
        private bool getBinData(byte data)
        {
            binStream.WriteByte(data);
            if (binStream.Length == packetSize)
            {
                byte[] buffer = binStream.ToArray();
                byte sum = 0;
                using (FileStream fs = new FileStream(textBox_PVT_LOGFILE.Text, FileMode.Append,
                        FileAccess.Write))
                {
                    for (int n = 0; n < buffer.Length - 1; n++)
                    {
                        data = buffer[n];
                        sum ^= data;
                        fs.WriteByte(data);
                    }
                }

                if (buffer[buffer.Length - 1] != sum)
                    errorLog("Checksum  error " + Environment.NewLine +
                        String.Format("sum[{0}] != {1}", buffer[buffer.Length - 1], sum));

                return true;
            }
            return false;
        }
        /// <summary>
        /// The default name is built from the current date and time with '/', ' ' and ':' removed,
        /// so its format follows the current culture.
        /// </summary>
        private void button_RETRIEVE_Click(object sender, EventArgs e)
        {
            saveFileDialog_PVT_LOG.FileName = String.Format("pvt_{0}",
                DateTime.Now.ToString().Replace("/", "")
                    .Replace(" ", "_").Replace(":", ""));

            if (saveFileDialog_PVT_LOG.ShowDialog(this) == DialogResult.OK)
                SaveLogfile(saveFileDialog_PVT_LOG.FileName);
        }
        public void SaveLogfile(string filename)
        {
            // Cancel a download that is still running and wait for it before starting a new one.
            // IsBusy turns false only when the worker's end, posted to this thread, is handled.
            if (backgroundWorker_PVT_LOG.IsBusy)
            {
                backgroundWorker_PVT_LOG.CancelAsync();
                while (backgroundWorker_PVT_LOG.IsBusy)
                    Application.DoEvents();
            }
            // getBinData reads the path from this text box, so it must be set before the worker
            // starts.
            textBox_PVT_LOGFILE.Text = filename;

            // If the button reads STOP, clicking it sends "@PLC 0", which stops logging before the
            // download.
            if (Boolean.Parse(button_START.Tag.ToString()) == false)
                this.button_START_Click(this.button_START, null);

            // Opening with Create and no writes empties or creates the file, so the appends that
            // follow start from zero length.
            using (FileStream fs = new FileStream(textBox_PVT_LOGFILE.Text, FileMode.Create,
                    FileAccess.Write))
            { }

            // Cleared before the worker starts, so a flag left from an earlier download does not
            // end the new wait at once.
            isDone = false;
            backgroundWorker_PVT_LOG.RunWorkerAsync();
            button_RETRIEVE.Text = TXT_CANCEL;
        }
        /// <summary>
        /// Blocks the caller, checking up to 120 times at 100 ms (about 12 s). Returns true once
        /// the worker is idle or isDone is set, and false on timeout.
        /// </summary>
        public bool WaitSaveLogfile()
        {
            for (int ii = 0; ii < 120; ii++)
            {
                if ((backgroundWorker_PVT_LOG.IsBusy == false) || isDone)
                    return true;
                Thread.Sleep(100);
            }

            return false;
        }
        private void backgroundWorker_PVT_LOG_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            try
            {
                sendCmd(String.Format("@PLD"));
                do
                {
                    Thread.Sleep(100);
                    if (bw.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                } while (isDone == false);
            }
            catch (Exception ex)
            {
                errorLog(ex.Message);
            }
        }
        private void backgroundWorker_WRITE_PVT_LOG_RunWorkerCompleted(object sender,
                RunWorkerCompletedEventArgs e)
        {
            // Runs on every end of the download, cancelled or not, and restores the button
            // caption.
            button_RETRIEVE.Text = TXT_RETRIEVE;
        }
        /// <summary>
        /// Posts to the UI thread when needed, waiting at most FORM_TIMEOUT.
        /// </summary>
        public void UpdateStateBar(string line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateStateBar),
                        line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
                return;
            }

            toolStripStatusLabel_STATUS.Text = line;
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets button_START.Tag to "True" here, which button_START_Click and SaveLogfile read as
        /// the not-logging state. Only the download worker's completion handler resets the RETRIEVE
        /// caption.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPVTLogSetting));
            this.button_INTERVAL_FACTOR = new Button();
            this.groupBox_PVT_LOG_INTERVAL_FACTOR = new GroupBox();
            this.numericUpDown_INTERVAL = new NumericUpDown();
            this.button_GET_BUFFER = new Button();
            this.groupBox_BUFFER_USAGE = new GroupBox();
            this.textBox_BUFFER_USAGE = new TextBox();
            this.groupBox_LOGGING = new GroupBox();
            this.textBox_PVT_LOGFILE = new TextBox();
            this.button_ERASE_LOG = new Button();
            this.button_RETRIEVE = new Button();
            this.button_START = new Button();
            this.saveFileDialog_PVT_LOG = new SaveFileDialog();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel_STATUS = new ToolStripStatusLabel();
            this.backgroundWorker_PVT_LOG = new BackgroundWorker();
            this.backgroundWorker_PLG = new BackgroundWorker();
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_INTERVAL)).BeginInit();
            this.groupBox_BUFFER_USAGE.SuspendLayout();
            this.groupBox_LOGGING.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_INTERVAL_FACTOR
            // 
            this.button_INTERVAL_FACTOR.Location = new Point(112, 17);
            this.button_INTERVAL_FACTOR.Name = "button_INTERVAL_FACTOR";
            this.button_INTERVAL_FACTOR.Size = new Size(100, 23);
            this.button_INTERVAL_FACTOR.TabIndex = 0;
            this.button_INTERVAL_FACTOR.Text = "SEND";
            this.button_INTERVAL_FACTOR.UseVisualStyleBackColor = true;
            this.button_INTERVAL_FACTOR.Click += new EventHandler(this.button_INTERVAL_FACTOR_Click);
            // 
            // groupBox_PVT_LOG_INTERVAL_FACTOR
            // 
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.Controls.Add(this.numericUpDown_INTERVAL);
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.Controls.Add(this.button_INTERVAL_FACTOR);
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.Location = new Point(12, 12);
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.Name = "groupBox_PVT_LOG_INTERVAL_FACTOR";
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.Size = new Size(219, 46);
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.TabIndex = 1;
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.TabStop = false;
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.Text = "Log Interval setting. ";
            // 
            // numericUpDown_INTERVAL
            // 
            this.numericUpDown_INTERVAL.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_INTERVAL.Location = new Point(6, 17);
            this.numericUpDown_INTERVAL.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDown_INTERVAL.Name = "numericUpDown_INTERVAL";
            this.numericUpDown_INTERVAL.Size = new Size(94, 20);
            this.numericUpDown_INTERVAL.TabIndex = 1;
            this.numericUpDown_INTERVAL.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown_INTERVAL.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // button_GET_BUFFER
            // 
            this.button_GET_BUFFER.Location = new Point(112, 17);
            this.button_GET_BUFFER.Name = "button_GET_BUFFER";
            this.button_GET_BUFFER.Size = new Size(100, 23);
            this.button_GET_BUFFER.TabIndex = 2;
            this.button_GET_BUFFER.Text = "GET";
            this.button_GET_BUFFER.UseVisualStyleBackColor = true;
            this.button_GET_BUFFER.Click += new EventHandler(this.button_GET_Click);
            // 
            // groupBox_BUFFER_USAGE
            // 
            this.groupBox_BUFFER_USAGE.Controls.Add(this.textBox_BUFFER_USAGE);
            this.groupBox_BUFFER_USAGE.Controls.Add(this.button_GET_BUFFER);
            this.groupBox_BUFFER_USAGE.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_BUFFER_USAGE.Location = new Point(12, 64);
            this.groupBox_BUFFER_USAGE.Name = "groupBox_BUFFER_USAGE";
            this.groupBox_BUFFER_USAGE.Size = new Size(219, 46);
            this.groupBox_BUFFER_USAGE.TabIndex = 3;
            this.groupBox_BUFFER_USAGE.TabStop = false;
            this.groupBox_BUFFER_USAGE.Text = "Log Buffer Status";
            // 
            // textBox_BUFFER_USAGE
            // 
            this.textBox_BUFFER_USAGE.Location = new Point(6, 19);
            this.textBox_BUFFER_USAGE.Name = "textBox_BUFFER_USAGE";
            this.textBox_BUFFER_USAGE.ReadOnly = true;
            this.textBox_BUFFER_USAGE.Size = new Size(94, 20);
            this.textBox_BUFFER_USAGE.TabIndex = 3;
            this.textBox_BUFFER_USAGE.TextAlign = HorizontalAlignment.Right;
            // 
            // groupBox_LOGGING
            // 
            this.groupBox_LOGGING.BackColor = SystemColors.Control;
            this.groupBox_LOGGING.Controls.Add(this.textBox_PVT_LOGFILE);
            this.groupBox_LOGGING.Controls.Add(this.button_ERASE_LOG);
            this.groupBox_LOGGING.Controls.Add(this.button_RETRIEVE);
            this.groupBox_LOGGING.Controls.Add(this.button_START);
            this.groupBox_LOGGING.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_LOGGING.Location = new Point(12, 116);
            this.groupBox_LOGGING.Name = "groupBox_LOGGING";
            this.groupBox_LOGGING.Size = new Size(219, 108);
            this.groupBox_LOGGING.TabIndex = 4;
            this.groupBox_LOGGING.TabStop = false;
            this.groupBox_LOGGING.Text = "Set Logging mode";
            // 
            // textBox_PVT_LOGFILE
            // 
            this.textBox_PVT_LOGFILE.Location = new Point(6, 19);
            this.textBox_PVT_LOGFILE.Name = "textBox_PVT_LOGFILE";
            this.textBox_PVT_LOGFILE.ReadOnly = true;
            this.textBox_PVT_LOGFILE.Size = new Size(206, 20);
            this.textBox_PVT_LOGFILE.TabIndex = 3;
            // 
            // button_ERASE_LOG
            // 
            this.button_ERASE_LOG.Location = new Point(6, 75);
            this.button_ERASE_LOG.Name = "button_ERASE_LOG";
            this.button_ERASE_LOG.Size = new Size(100, 23);
            this.button_ERASE_LOG.TabIndex = 2;
            this.button_ERASE_LOG.Text = "ERASE";
            this.button_ERASE_LOG.UseVisualStyleBackColor = true;
            this.button_ERASE_LOG.Click += new EventHandler(this.button_ERASE_LOG_Click);
            // 
            // button_RETRIEVE
            // 
            this.button_RETRIEVE.Location = new Point(112, 46);
            this.button_RETRIEVE.Name = "button_RETRIEVE";
            this.button_RETRIEVE.Size = new Size(100, 23);
            this.button_RETRIEVE.TabIndex = 1;
            this.button_RETRIEVE.Text = "RETRIEVE";
            this.button_RETRIEVE.UseVisualStyleBackColor = true;
            this.button_RETRIEVE.Click += new EventHandler(this.button_RETRIEVE_Click);
            // 
            // button_START
            // 
            this.button_START.Location = new Point(6, 46);
            this.button_START.Name = "button_START";
            this.button_START.Size = new Size(100, 23);
            this.button_START.TabIndex = 0;
            this.button_START.Tag = "True";
            this.button_START.Text = "START";
            this.button_START.UseVisualStyleBackColor = true;
            this.button_START.Click += new EventHandler(this.button_START_Click);
            // 
            // saveFileDialog_PVT_LOG
            // 
            this.saveFileDialog_PVT_LOG.Filter = "binary|*.bin";
            this.saveFileDialog_PVT_LOG.RestoreDirectory = true;
            this.saveFileDialog_PVT_LOG.Title = "Save LogFile";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel_STATUS});
            this.statusStrip.Location = new Point(0, 233);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(246, 22);
            this.statusStrip.TabIndex = 5;
            // 
            // toolStripStatusLabel_STATUS
            // 
            this.toolStripStatusLabel_STATUS.Name = "toolStripStatusLabel_STATUS";
            this.toolStripStatusLabel_STATUS.Size = new Size(0, 17);
            // 
            // backgroundWorker_PVT_LOG
            // 
            this.backgroundWorker_PVT_LOG.WorkerReportsProgress = true;
            this.backgroundWorker_PVT_LOG.WorkerSupportsCancellation = true;
            this.backgroundWorker_PVT_LOG.DoWork += new DoWorkEventHandler(this.backgroundWorker_PVT_LOG_DoWork);
            this.backgroundWorker_PVT_LOG.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_WRITE_PVT_LOG_RunWorkerCompleted);
            // 
            // backgroundWorker_PLG
            // 
            this.backgroundWorker_PLG.WorkerSupportsCancellation = true;
            this.backgroundWorker_PLG.DoWork += new DoWorkEventHandler(this.backgroundWorker_PLG_DoWork);
            this.backgroundWorker_PLG.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_PLG_RunWorkerCompleted);
            // 
            // FormPVTLogSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(246, 255);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBox_LOGGING);
            this.Controls.Add(this.groupBox_BUFFER_USAGE);
            this.Controls.Add(this.groupBox_PVT_LOG_INTERVAL_FACTOR);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPVTLogSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PVT Log Setting";
            this.Load += new EventHandler(this.FormPVTLogSetting_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormPVTLogSetting_FormClosing);
            this.groupBox_PVT_LOG_INTERVAL_FACTOR.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDown_INTERVAL)).EndInit();
            this.groupBox_BUFFER_USAGE.ResumeLayout(false);
            this.groupBox_BUFFER_USAGE.PerformLayout();
            this.groupBox_LOGGING.ResumeLayout(false);
            this.groupBox_LOGGING.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
