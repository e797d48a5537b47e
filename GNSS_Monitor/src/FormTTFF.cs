/*
 * Runs a repeated time-to-first-fix test on a GNSS receiver through the main form. Each cycle
 * sends an idle command, waits the chosen idle time, sends the selected start command, then
 * watches the main form's GPS TTFF counter until a fix is seen or the interval runs out. Start
 * reads the settings, opens a text log and a companion CSV, and launches a BackgroundWorker whose
 * loop owns the counters, the statistics and the histogram and pushes them to the UI through
 * BeginInvoke helpers. Stop, form close and worker completion all pass through FormClosed_Common,
 * which closes the text log and calls mainForm.StopTTFF. Fixed mode restarts every N seconds;
 * random mode waits a random delay between the Min and Max spinners after each fix.
 */
using GNSS_Monitor.Classes;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using NMEA_Parser;
using System.Resources;
using System.Threading;
using System.ComponentModel;

namespace GNSS_Monitor
{
    public partial class FormTTFF : Form
    {
        public static readonly string NAME = "FormTTFF";
        /// <summary>
        /// Written to the Current number box when the trial limit is reached.
        /// </summary>
        public static readonly string TEXT_COMPLETED = "Completed.";

        /// <summary>
        /// A tick difference divided by this gives seconds, e.g. 450,000,000 ticks is 45.0 s.
        /// </summary>
        private const double CHANGE_TO_SEC = 10000000d;                 // 100ns/1 (10^7倍秒/100ナノ秒)

        /// <summary>
        /// rnd.Next(0, RAND_MAX) yields 0..65534, and dividing by RAND_MAX maps that to a fraction
        /// just below 1, so the random delay stays in [min, max).
        /// </summary>
        private const int RAND_MAX = 65535;                             // rnd.Nextの最大値はint.MaxのためrandMax以下を返す
        private const int RAND_INTERVAL = 40;                           // sec

        /// <summary>
        /// Default for the random-delay Min spinner, set in FormTTFF_Load.
        /// </summary>
        private const int DEF_INTERVAL = 20;

        /// <summary>
        /// Histogram size: bins 0..299 hold whole-second TTFF values and bin 300 collects every fix
        /// of 300 s or more.
        /// </summary>
        public const int LENGTH_DIST = 301;

        /// <summary>
        /// 0 selects random mode; the RandomAfterFixed entry fails to parse and ends up here as 0.
        /// </summary>
        private double numInterval = 0;                                 // 間隔(sec)
        private Form1.CMD cmdStart;                                     // 測位開始コマンド
        /// <summary>
        /// 0 means no limit; Unlimited fails to parse and becomes 0.
        /// </summary>
        private int numTrial;                                           // 試行回数
        /// <summary>
        /// Number of the current cycle, 1 after the first start command; also the Trial_num column
        /// of the CSV.
        /// </summary>
        private int cntTTFF = 0;                                        // Download数
        private string Filename, FilenameCSV;                           // CSVファイル名
        public bool On = false;                                         // 動作中はtrue，停止中はfalse
        public int numFixed = 0;                                        // 成功回数
        public StreamWriter Logfile = null;                             // ログファイル
        public double cntSum = 0;                                       // download数の合計
        /// <summary>
        /// Start at the opposite extremes so the first fix sets both.
        /// </summary>
        public double valMaximum = double.MinValue;                     // 最大値
        public double valMinimum = double.MaxValue;                     // 最小値
        /// <summary>
        /// Count of fixes per whole-second bin.
        /// </summary>
        public long[] Dist = new long[LENGTH_DIST];                     // 頻度分布
        /// <summary>
        /// Cumulative percentage of fixes whose TTFF falls in or below each bin.
        /// </summary>
        public int[] Rate = new int[LENGTH_DIST];                       // 正規化数

        private FormSerialPort Port = new FormSerialPort("Serial1");
        private string cmdName = "";                                    // CSVファイル名に付加するコマンド種類
        private Random rnd = new Random();                              // 測位間隔の乱数
        /// <summary>
        /// Compared in the worker to add an extra line to the text log after each start command for
        /// one target.
        /// </summary>
        private GNSS_Monitor.Form1.TARGET targetID = Form1.TARGET.GEN2;

        public bool OnSingle = false;                                   // single download動作中はtrue，停止中はfalse
        public double SingleTTFF = 0;                                   // single downloadのTTFF

        private Form1 mainForm;
        private int idleTime;       // IDLE時間（sec）

        /// <summary>
        /// The main form owns the receiver commands, the NMEA values and the TTFF counters this
        /// dialog reads.
        /// </summary>
        public FormTTFF(Form1 form, Form1.TARGET targetID)
        {
            InitializeComponent();
            mainForm = form;
            this.targetID = targetID;
        }

        private void FormTTFF_Load(object sender, EventArgs e)
        {
            // Index 0 picks Cold, RandomAfterFixed, Unlimited and 5 s idle from the designer's
            // item lists.
            comboBox_COMMAND.SelectedIndex = 0;
            comboBox_INTERVAL.SelectedIndex = 0;
            comboBox_NUM_TEST.SelectedIndex = 0;
            comboBox_IDLE_TIME.SelectedIndex = 0;

            // Max is raised before Min: the designer starts them at 1 and 2, and setting Min to 20
            // first would trip the Min handler and clamp it back to 1.
            numericUpDown_RANDOM_MAX.Value = 60;
            numericUpDown_RANDOM_MIN.Value = DEF_INTERVAL;

            ResourceManager rm = Properties.Resources.ResourceManager;
            Icon = (Icon)rm.GetObject(String.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));
        }

        private void button_START_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a run is still in progress.
            if (!backgroundWorker_TTFF.IsBusy)
            {
                UpdateStatusBar("");

                // An empty interval box aborts before any state is reset.
                if (comboBox_INTERVAL.Text.Length == 0)
                {
                    return;
                }
                // Statistics are reset before the file dialog, so they stay cleared even if the
                // dialog is cancelled below.
                Clear();

                if (!double.TryParse(comboBox_INTERVAL.Text, System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out numInterval))
                {
                    numInterval = 0;
                }

                if (!int.TryParse(comboBox_NUM_TEST.Text, out numTrial))
                {
                    numTrial = 0;
                }

                if (!int.TryParse(comboBox_IDLE_TIME.Text, out idleTime))
                {
                    idleTime = 0;
                }

                cmdName = comboBox_COMMAND.Text;
                // The list index is cast straight to Form1.CMD, so the item order must follow that
                // enum's numbering.
                cmdStart = (GNSS_Monitor.Form1.CMD)comboBox_COMMAND.SelectedIndex;

                // Suggested name is command_interval_trials_timestamp.txt, built from the combo
                // texts.
                openFileDialog_LOG.FileName =
                    String.Format("{0}_{1}_{2}_{3}.txt", comboBox_COMMAND.Text, comboBox_INTERVAL.Text,
                                    comboBox_NUM_TEST.Text, DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                // The dialog appears only when no log is open; with a log already open the run
                // continues into the same text log and CSV without a new header.
                if (Logfile == null && openFileDialog_LOG.ShowDialog(this.Name) == DialogResult.OK)
                {
                    if (File.Exists(openFileDialog_LOG.FileName))
                    {
                        if (MessageBox.Show("File already exists. Overwrite?", mainForm.ProductName,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    Filename = openFileDialog_LOG.FileName;
                    // Companion CSV path, e.g. run_30_10.txt becomes run_30_10_ttff.csv; the
                    // writer below is not in append mode, so any earlier file of that name is
                    // replaced by the header.
                    FilenameCSV = Filename.Replace(".txt", "_ttff.csv");
                    Logfile = new StreamWriter(Filename);
                    using (StreamWriter SW = new StreamWriter(FilenameCSV))
                    {
                        SW.WriteLine("Trial_num,TTFF,Lat,Long,Alt");
                    }
                    // Only called when a new log was chosen; the matching StopTTFF comes from
                    // FormClosed_Common.
                    mainForm.StartTTFF();
                }
                else if (Logfile == null)
                {
                    // Dialog cancelled and no log to reuse: nothing starts.
                    return;
                }

                // The settings combos are locked from here until Stop, because the worker reads
                // numInterval, numTrial, idleTime and cmdStart throughout the run.
                On = true;
                button_START.Enabled = false;
                button_STOP.Enabled = true;

                textBox_CURRENT_NUMBER.Enabled = true;
                textBox_FIXED_COUNT.Enabled = true;
                textBox_AVERAGE.Enabled = true;
                textBox_MAXIMUM.Enabled = true;
                textBox_MINIMUM.Enabled = true;

                comboBox_COMMAND.Enabled = false;
                comboBox_INTERVAL.Enabled = false;
                comboBox_NUM_TEST.Enabled = false;
                comboBox_IDLE_TIME.Enabled = false;

                textBox_CURRENT_NUMBER.BackColor = Color.WhiteSmoke;
                textBox_FIXED_COUNT.BackColor = Color.WhiteSmoke;
                textBox_AVERAGE.BackColor = Color.WhiteSmoke;
                textBox_MAXIMUM.BackColor = Color.WhiteSmoke;
                textBox_MINIMUM.BackColor = Color.WhiteSmoke;

                // DoWork runs on a pool thread; when it returns, RunWorkerCompleted calls
                // button_STOP_Click back on the UI thread.
                backgroundWorker_TTFF.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Resets all run statistics; Start calls it on the UI thread, where updateTextBox sets the
        /// text directly.
        /// </summary>
        public void Clear() 
        {
            numInterval = 0;
            numTrial = 0;
            cntTTFF = 0;
            numFixed = 0;
            cntSum = 0;

            valMaximum = double.MinValue;
            valMinimum = double.MaxValue;
            for (int i = 0; i < LENGTH_DIST; ++i)
            {
                Dist[i] = 0;
                Rate[i] = 0;
            }

            updateTextBox(textBox_CURRENT_NUMBER, " ");
            updateTextBox(textBox_FIXED_COUNT, " ");
            updateTextBox(textBox_AVERAGE, " ");
            updateTextBox(textBox_MAXIMUM, " ");
            updateTextBox(textBox_MINIMUM, " ");
            updateTextBox(textBox_PREVIOUS, " ");
        }

        private void button_STOP_Click(object sender, EventArgs e)
        {
            if (backgroundWorker_TTFF.IsBusy)
            {
                // CancelAsync only raises CancellationPending; the worker sees it on its next loop
                // pass, which can come after an idle sleep of up to the chosen idle time.
                backgroundWorker_TTFF.CancelAsync();
            }

            On = false;
            button_START.Enabled = true;
            button_STOP.Enabled = false;

            comboBox_COMMAND.Enabled = true;
            comboBox_INTERVAL.Enabled = true;
            comboBox_NUM_TEST.Enabled = true;
            comboBox_IDLE_TIME.Enabled = true;

            textBox_CURRENT_NUMBER.Enabled = false;
            textBox_FIXED_COUNT.Enabled = false;
            textBox_AVERAGE.Enabled = false;
            textBox_MAXIMUM.Enabled = false;
            textBox_MINIMUM.Enabled = false;

            textBox_CURRENT_NUMBER.BackColor = Color.Gainsboro;
            textBox_FIXED_COUNT.BackColor = Color.Gainsboro;
            textBox_AVERAGE.BackColor = Color.Gainsboro;
            textBox_MAXIMUM.BackColor = Color.Gainsboro;
            textBox_MINIMUM.BackColor = Color.Gainsboro;

            // Closes the text log and stops TTFF on the main form, then the main form's NMEA log
            // is closed too.
            FormClosed_Common();
            mainForm.CloseNmeaLog();
        }

        private void FormTTFF_FormClosed(object sender, FormClosedEventArgs e)
        {
            On = false;
            button_STOP.Enabled = false;
            button_START.Enabled = true;

            // Unlike Stop, the log is closed and StopTTFF called before the worker is asked to
            // cancel.
            FormClosed_Common();

            if (backgroundWorker_TTFF.IsBusy)
            {
                backgroundWorker_TTFF.CancelAsync();
            }
            mainForm.CloseChildForm(this);
        }

        private void FormClosed_Common()
        {
            // A null Logfile is skipped, so a second call only repeats StopTTFF.
            if (Logfile != null)
            {
                Logfile.Close();
                Logfile = null;
            }

            mainForm.StopTTFF();
        }

        private void comboBox_INTERVAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits enable Start; Enter keeps it enabled only if it already was and the box has
            // text; every other key, Backspace included, disables it.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                button_START.Enabled = true;
            }
            else
            {
                if (button_START.Enabled && comboBox_INTERVAL.Text.Length != 0 && e.KeyChar == '\r')
                {   // Enter key will pass down
                    button_START.Enabled = true;
                }
                else
                {
                    button_START.Enabled = false;
                }
            }
        }

        private void comboBox_INTERVAL_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = sender as ComboBox;
            button_START.Enabled = true;
            int value;
            // The random Min/Max spinners are enabled only while the interval text is not an
            // integer, as with RandomAfterFixed.
            numericUpDown_RANDOM_MIN.Enabled = numericUpDown_RANDOM_MAX.Enabled = !int.TryParse(combobox.Text, out value);
        }

        private void comboBox_COMMAND_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Logfile is cleared before FormClosed_Common, so that call skips Close and only calls
            // StopTTFF; the next Start then asks for a new log file.
            Logfile = null;
            FormClosed_Common();
        }

        /// <summary>
        /// ウインドのテキストボックスに値をセットする
        /// </summary>
        /// <param name="textbox"></param>
        /// <param name="text"></param>
        // Synchronousに呼ぶと停止してしまいます
        private void updateTextBox(System.Windows.Forms.TextBox textBox, string text)
        {
            // From the worker thread the update is queued to the UI thread and the worker waits at
            // most Form1.PORT_TIMEOUT; after a timeout the update stays queued and the worker goes
            // on.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<System.Windows.Forms.TextBox, string>(updateTextBox), textBox, text).
                    AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
                return;
            }

            textBox.Text = text;
        }

        /// <summary>
        /// Empties every position diagram and, when a map is given, resets its data.
        /// </summary>
        private void ProcCommon2(NMEA_Parser.Parser nmea, PositionDiagram[] posDiagArray, FormMap map)
        {
            foreach (PositionDiagram diag in posDiagArray)
            {
                diag.Clear();
            }

            if (map != null)
            {
                map.InitMapData();
            }
        }

        /// <summary>
        /// Switches both buttons and all four combos together; the random spinners keep their
        /// state.
        /// </summary>
        public void FormEnable(bool enable)
        {
            button_START.Enabled = enable;
            button_STOP.Enabled = enable;
            comboBox_COMMAND.Enabled = enable;
            comboBox_INTERVAL.Enabled = enable;
            comboBox_NUM_TEST.Enabled = enable;
            comboBox_IDLE_TIME.Enabled = enable;
        }

        /// <summary>
        /// Drops the Logfile reference without calling Close on it and returns the flag and buttons
        /// to the stopped state.
        /// </summary>
        public void CloseLogFile()
        {
            On = false;
            button_STOP.Enabled = false;
            button_START.Enabled = true;
            Logfile = null;
        }

        private void FormTTFF_Shown(object sender, EventArgs e)
        {
            // Port setup runs only when the system reports at least one serial port.
            if (SerialPort.GetPortNames().Length != 0) { Port.Setup(serialPortExt); }
        }

        /// <summary>
        /// ステータスバーにメッセージを表示する
        /// </summary>
        /// <param name="line"></param>
        private void UpdateStatusBar(string line)
        {
            // Same queued update as updateTextBox, bounded by Form1.FORM_TIMEOUT.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateStatusBar), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
                return;
            }
            toolStripStatusLabel_STATUS.Text = line;
        }

        private void UpdateIntervalBar(string line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateIntervalBar), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
                return;
            }
            toolStripStatusLabel_INTERVAL.Text = line;
        }

        private void numericUpDown_RANDOM_MIN_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numeric = sender as NumericUpDown;

            // Keeps Min below Max: with Max 60, entering 70 sets Min to 59, and the re-fired event
            // then passes.
            if (numericUpDown_RANDOM_MAX.Value <= numeric.Value)
            {
                numeric.Value = numericUpDown_RANDOM_MAX.Value - 1;
            }
        }

        private void numericUpDown_RANDOM_MAX_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numeric = sender as NumericUpDown;

            // Keeps Max above Min: with Min 20, entering 10 sets Max to 21.
            if (numericUpDown_RANDOM_MIN.Value >= numeric.Value)
            {
                numeric.Value = numericUpDown_RANDOM_MIN.Value + 1;
            }
        }

        private void backgroundWorker_TTFF_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            // Snapshot of the GPS TTFF counter; any later change in it counts as a new fix, so
            // fixes counted before Start are ignored.
            long ttffTemp = mainForm.GetTTFFcount(NMEA_Parser.Parser.TTFF.GPS);
            long baseTime = DateTime.Now.Ticks;
            bool waitFixed = false;
            bool output = false;
            long randomInterval = 0;
            long randomTime = 0;

            while (true)
            {
                long currentTime = DateTime.Now.Ticks;
                // Seconds since the last start command, taken before the sleep, so it lags by up
                // to one 100 ms pass.
                double checkInterval = (currentTime - baseTime) / CHANGE_TO_SEC;

                if (bw.CancellationPending)
                {   // STOP button was clisked
                    break;
                }

                System.Threading.Thread.Sleep(100);  // 100ms

                if (!waitFixed)
                {                               // Request fixed
                    UpdateIntervalBar("");
                    // A previous cycle that ended without a fix gets a CSV row holding only its
                    // trial number and empty fields.
                    if (!output && cntTTFF != 0)
                    {
                        using (StreamWriter SW = new StreamWriter(FilenameCSV, true))
                        {
                            if (SW != null)
                            {
                                SW.WriteLine(String.Format("{0},,,,", cntTTFF));
                            }
                        }
                    }

                    ++cntTTFF;

                    // With numTrial 10 the check fails for cycles 1..10, and the eleventh
                    // increment returns from DoWork, which leads to RunWorkerCompleted and Stop.
                    if (numTrial != 0 && cntTTFF > numTrial)
                    {
                        {
                            cntTTFF = 0;                            // ボタンを押しなおしたときのために
                            updateTextBox(textBox_CURRENT_NUMBER, TEXT_COMPLETED);
                            return;
                        }
                    }

                    // IDLE goes out before every start command; the idle sleep blocks this thread
                    // and so also delays noticing Stop.
                    mainForm.SendNmeaCommand(GNSS_Monitor.Form1.CMD.IDLE);
                    if (idleTime > 0)
                    {
                        Thread.Sleep(idleTime * 1000);
                    }
                    mainForm.SendNmeaCommand(cmdStart);

                    if (Logfile != null)
                    {
                        Logfile.WriteLine(String.Format("HOST [{0}]", cmdName));
                    }

                    if (targetID == Form1.TARGET.NOKIA)
                    {
                        if (Logfile != null)
                        {
                            Logfile.WriteLine("Send Command");
                        }
                    }

                    updateTextBox(textBox_CURRENT_NUMBER, cntTTFF.ToString());
                    
                    // baseTime is reset after the commands and the idle wait, so the interval and
                    // elapsed time count from the start command.
                    waitFixed = true;
                    output = false;
                    baseTime = DateTime.Now.Ticks;
                    randomTime = 0;
                }
                else
                {                               // 測位動作中
                    // Fixed mode: the next cycle starts numInterval seconds after the start
                    // command, fix or not, e.g. with 30 on the first pass where checkInterval
                    // reaches 30.0.
                    if (numInterval != 0)
                    {                           // intervalが設定値以下のとき
                        if (checkInterval >= numInterval)
                        {                           // 指定時間が経過したとき
                            waitFixed = false;       // 新たにコマンドを送出する
                            continue;
                        }
                    }
                    else
                    {
                        // Random mode: randomTime 0 means no delay is armed yet; once armed, the
                        // cycle ends when randomTime ticks have passed since randomInterval.
                        if (randomTime != 0)
                        {
                            if (currentTime - randomInterval >= randomTime)  // インターバル完了
                            {
                                waitFixed = false;
                                continue;
                            }

                            UpdateIntervalBar(String.Format("Interval {0:f2}s", (randomTime - (currentTime - randomInterval)) / CHANGE_TO_SEC));
                        }
                        else
                        {
                            if (output)
                            {   // 測位成功していたらランダムインターバルを設定
                                // Armed only after a fix: with Min 20, Max 60 and a draw of 32767,
                                // randomTime = 2e8 + 4e8 × 32767 / 65535 ≈ 399,996,948 ticks,
                                // about 40.0 s.
                                randomTime = rnd.Next(0, RAND_MAX);             // number is 16 bit (0,65535)
                                double min = ((double)numericUpDown_RANDOM_MIN.Value) * CHANGE_TO_SEC;
                                double max = ((double)numericUpDown_RANDOM_MAX.Value) * CHANGE_TO_SEC;
                                randomTime = (long)(min + (max - min) * randomTime / RAND_MAX);

                                randomInterval = currentTime;
                            }
                            else
                            {
                                // With no fix for 600 s, randomTime becomes 1 tick; randomInterval
                                // still holds an earlier tick count (0 on the first cycle), so the
                                // check above ends the cycle on the next pass.
                                if (checkInterval >= 600.0)   // 10 min
                                {
                                    randomTime = 1;
                                }
                            }
                        }
                    }

                    // Checked in both modes on every pass, after the timing logic.
                    if (mainForm.GetTTFFcount(Parser.TTFF.GPS) != ttffTemp)
                    {
                        // Scaled by 1/1000 to the seconds shown in the (sec) boxes.
                        double TTFF = mainForm.GetTTFF(Parser.TTFF.GPS) / 1000.0;
                        if (Logfile != null)
                        {
                            Logfile.WriteLine(String.Format("TTFF {0:F1}", TTFF));
                        }
                        output = true;

                        // The snapshot is refreshed so the same fix is not counted twice.
                        ttffTemp = mainForm.GetTTFFcount(Parser.TTFF.GPS);
                        ++numFixed;
                        cntSum += TTFF;
                        valMaximum = Math.Max(valMaximum, TTFF);
                        valMinimum = Math.Min(valMinimum, TTFF);
                        // The bin is the truncated second, e.g. 42.7 goes to Dist[42] and 512.0 to
                        // Dist[300].
                        if ((int)TTFF < LENGTH_DIST - 1) { ++Dist[(int)TTFF]; } else { ++Dist[LENGTH_DIST - 1]; }
                        // Rate holds truncated cumulative percentages: with 3 fixes in bins 10, 20
                        // and 20, Rate[0..9] is 0, Rate[10..19] is 33 and Rate[20] is 100; the
                        // loop stops at the first bin whose running total reaches numFixed and
                        // leaves later bins as they were.
                        int cumulativeFixes = 0;
                        for (int bin = 0; bin < LENGTH_DIST; ++bin)
                        {
                            cumulativeFixes += (int)Dist[bin];
                            Rate[bin] = (int)(cumulativeFixes / (double)numFixed * 100.0);
                            if (cumulativeFixes >= numFixed) { break; }
                        }

                        updateTextBox(textBox_FIXED_COUNT, numFixed.ToString());
                        // numFixed was just incremented, so the average never divides by zero.
                        updateTextBox(textBox_AVERAGE, String.Format("{0:F1}", cntSum / numFixed));
                        updateTextBox(textBox_MAXIMUM, String.Format("{0:F1}", valMaximum));
                        updateTextBox(textBox_MINIMUM, String.Format("{0:F1}", valMinimum));
                        updateTextBox(textBox_PREVIOUS, String.Format("{0:F1}", TTFF));

                        // The CSV is reopened in append mode for each row, and each row is flushed
                        // when the writer is disposed; the position is the main form's current
                        // NMEA value with 3 decimals.
                        using (StreamWriter SW = new StreamWriter(FilenameCSV, true))
                        {
                            if (SW != null)
                            {
                                SW.WriteLine(String.Format("{0},{1},{2:f3},{3:f3},{4:f3}", cntTTFF, TTFF,
                                        mainForm.GetNMEACurrentLatitudeDegree(),
                                        mainForm.GetNMEACurrentLongitudeDegree(),
                                        mainForm.GetNMEACurrentAltitude()));
                            }
                        }
                    }
                    UpdateStatusBar("Elapsed [" + checkInterval.ToString("f1") + "]s");
                }
            }
        }

        private void backgroundWorker_TTFF_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorker_TTFF_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs when DoWork returns after the trial limit or a cancel, and reuses Stop's
            // cleanup with null arguments.
            button_STOP_Click(null, null);
        }
    }
}
