/*
 * Builds and lays out the TTFF test dialog, fills the command, interval, trial-count and idle-time
 * lists, sets the random-delay spinner ranges, and wires every control and the background worker
 * to the handlers in the other half of FormTTFF.
 */
namespace GNSS_Monitor
{
    partial class FormTTFF
    {        
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, which holds serialPortExt, before the base form
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTTFF));
            this.comboBox_COMMAND = new System.Windows.Forms.ComboBox();
            this.comboBox_INTERVAL = new System.Windows.Forms.ComboBox();
            this.button_START = new System.Windows.Forms.Button();
            this.button_STOP = new System.Windows.Forms.Button();
            this.label_Command = new System.Windows.Forms.Label();
            this.label_Interval = new System.Windows.Forms.Label();
            this.textBox_CURRENT_NUMBER = new System.Windows.Forms.TextBox();
            this.label_NumberOfTesting = new System.Windows.Forms.Label();
            this.comboBox_NUM_TEST = new System.Windows.Forms.ComboBox();
            this.label_CurrentNumber = new System.Windows.Forms.Label();
            this.label_FixedCount = new System.Windows.Forms.Label();
            this.textBox_FIXED_COUNT = new System.Windows.Forms.TextBox();
            this.openFileDialog_LOG = new System.Windows.Forms.OpenFileDialog();
            this.textBox_AVERAGE = new System.Windows.Forms.TextBox();
            this.label_Average = new System.Windows.Forms.Label();
            this.label_Maximum = new System.Windows.Forms.Label();
            this.textBox_MAXIMUM = new System.Windows.Forms.TextBox();
            this.label_Minimum = new System.Windows.Forms.Label();
            this.textBox_MINIMUM = new System.Windows.Forms.TextBox();
            this.serialPortExt = new System.IO.Ports.SerialPort(this.components);
            this.textBox_PREVIOUS = new System.Windows.Forms.TextBox();
            this.label_Previous = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_STATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_INTERVAL = new System.Windows.Forms.ToolStripStatusLabel();
            this.label_RANDOM_MIN = new System.Windows.Forms.Label();
            this.label_RANDOM_MAX = new System.Windows.Forms.Label();
            this.numericUpDown_RANDOM_MIN = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RANDOM_MAX = new System.Windows.Forms.NumericUpDown();
            this.backgroundWorker_TTFF = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_IDLE_TIME = new System.Windows.Forms.ComboBox();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RANDOM_MIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RANDOM_MAX)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_COMMAND
            // 
            this.comboBox_COMMAND.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_COMMAND.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_COMMAND.Enabled = false;
            this.comboBox_COMMAND.FormattingEnabled = true;
            this.comboBox_COMMAND.Items.AddRange(new object[] {
            "Cold",
            "Warm",
            "Hot"});
            this.comboBox_COMMAND.Location = new System.Drawing.Point(162, 24);
            this.comboBox_COMMAND.Name = "comboBox_COMMAND";
            this.comboBox_COMMAND.Size = new System.Drawing.Size(121, 20);
            this.comboBox_COMMAND.TabIndex = 1;
            this.comboBox_COMMAND.SelectionChangeCommitted += new System.EventHandler(this.comboBox_COMMAND_SelectionChangeCommitted);
            // 
            // comboBox_INTERVAL
            // 
            this.comboBox_INTERVAL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_INTERVAL.Enabled = false;
            this.comboBox_INTERVAL.FormattingEnabled = true;
            this.comboBox_INTERVAL.Items.AddRange(new object[] {
            "RandomAfterFixed",
            "30",
            "60",
            "90",
            "92",
            "120",
            "150",
            "180",
            "183",
            "210",
            "240",
            "270",
            "300",
            "600",
            "1200"});
            this.comboBox_INTERVAL.Location = new System.Drawing.Point(162, 60);
            this.comboBox_INTERVAL.Name = "comboBox_INTERVAL";
            this.comboBox_INTERVAL.Size = new System.Drawing.Size(121, 20);
            this.comboBox_INTERVAL.TabIndex = 2;
            this.comboBox_INTERVAL.SelectedIndexChanged += new System.EventHandler(this.comboBox_INTERVAL_SelectedIndexChanged);
            this.comboBox_INTERVAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_INTERVAL_KeyPress);
            // 
            // button_START
            // 
            this.button_START.BackColor = System.Drawing.Color.Lavender;
            this.button_START.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_START.Enabled = false;
            this.button_START.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_START.Location = new System.Drawing.Point(31, 453);
            this.button_START.Name = "button_START";
            this.button_START.Size = new System.Drawing.Size(110, 30);
            this.button_START.TabIndex = 4;
            this.button_START.Text = "Start";
            this.button_START.UseVisualStyleBackColor = false;
            this.button_START.Click += new System.EventHandler(this.button_START_Click);
            // 
            // button_STOP
            // 
            this.button_STOP.BackColor = System.Drawing.Color.Lavender;
            this.button_STOP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_STOP.Enabled = false;
            this.button_STOP.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_STOP.Location = new System.Drawing.Point(162, 453);
            this.button_STOP.Name = "button_STOP";
            this.button_STOP.Size = new System.Drawing.Size(110, 30);
            this.button_STOP.TabIndex = 5;
            this.button_STOP.Text = "Stop";
            this.button_STOP.UseVisualStyleBackColor = false;
            this.button_STOP.Click += new System.EventHandler(this.button_STOP_Click);
            // 
            // label_Command
            // 
            this.label_Command.AutoSize = true;
            this.label_Command.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Command.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_Command.Location = new System.Drawing.Point(70, 24);
            this.label_Command.Name = "label_Command";
            this.label_Command.Size = new System.Drawing.Size(76, 15);
            this.label_Command.TabIndex = 4;
            this.label_Command.Text = "Command";
            this.label_Command.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_Interval
            // 
            this.label_Interval.AutoSize = true;
            this.label_Interval.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Interval.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_Interval.Location = new System.Drawing.Point(46, 60);
            this.label_Interval.Name = "label_Interval";
            this.label_Interval.Size = new System.Drawing.Size(100, 15);
            this.label_Interval.TabIndex = 4;
            this.label_Interval.Text = "Interval(sec)";
            this.label_Interval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_CURRENT_NUMBER
            // 
            this.textBox_CURRENT_NUMBER.BackColor = System.Drawing.Color.Gainsboro;
            this.textBox_CURRENT_NUMBER.Enabled = false;
            this.textBox_CURRENT_NUMBER.Location = new System.Drawing.Point(162, 224);
            this.textBox_CURRENT_NUMBER.Name = "textBox_CURRENT_NUMBER";
            this.textBox_CURRENT_NUMBER.ReadOnly = true;
            this.textBox_CURRENT_NUMBER.Size = new System.Drawing.Size(121, 19);
            this.textBox_CURRENT_NUMBER.TabIndex = 0;
            this.textBox_CURRENT_NUMBER.TabStop = false;
            // 
            // label_NumberOfTesting
            // 
            this.label_NumberOfTesting.AutoSize = true;
            this.label_NumberOfTesting.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_NumberOfTesting.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_NumberOfTesting.Location = new System.Drawing.Point(12, 152);
            this.label_NumberOfTesting.Name = "label_NumberOfTesting";
            this.label_NumberOfTesting.Size = new System.Drawing.Size(139, 15);
            this.label_NumberOfTesting.TabIndex = 4;
            this.label_NumberOfTesting.Text = "Number of testing";
            this.label_NumberOfTesting.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBox_NUM_TEST
            // 
            this.comboBox_NUM_TEST.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_NUM_TEST.Enabled = false;
            this.comboBox_NUM_TEST.FormattingEnabled = true;
            this.comboBox_NUM_TEST.Items.AddRange(new object[] {
            "Unlimited",
            "10",
            "15",
            "20",
            "30",
            "40",
            "50",
            "100",
            "200",
            "400"});
            this.comboBox_NUM_TEST.Location = new System.Drawing.Point(162, 150);
            this.comboBox_NUM_TEST.Name = "comboBox_NUM_TEST";
            this.comboBox_NUM_TEST.Size = new System.Drawing.Size(121, 20);
            this.comboBox_NUM_TEST.TabIndex = 3;
            // 
            // label_CurrentNumber
            // 
            this.label_CurrentNumber.AutoSize = true;
            this.label_CurrentNumber.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_CurrentNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_CurrentNumber.Location = new System.Drawing.Point(21, 224);
            this.label_CurrentNumber.Name = "label_CurrentNumber";
            this.label_CurrentNumber.Size = new System.Drawing.Size(122, 15);
            this.label_CurrentNumber.TabIndex = 4;
            this.label_CurrentNumber.Text = "Current number";
            this.label_CurrentNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_FixedCount
            // 
            this.label_FixedCount.AutoSize = true;
            this.label_FixedCount.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_FixedCount.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_FixedCount.Location = new System.Drawing.Point(47, 262);
            this.label_FixedCount.Name = "label_FixedCount";
            this.label_FixedCount.Size = new System.Drawing.Size(93, 15);
            this.label_FixedCount.TabIndex = 4;
            this.label_FixedCount.Text = "Fixed count";
            this.label_FixedCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_FIXED_COUNT
            // 
            this.textBox_FIXED_COUNT.BackColor = System.Drawing.Color.Gainsboro;
            this.textBox_FIXED_COUNT.Enabled = false;
            this.textBox_FIXED_COUNT.Location = new System.Drawing.Point(162, 260);
            this.textBox_FIXED_COUNT.Name = "textBox_FIXED_COUNT";
            this.textBox_FIXED_COUNT.ReadOnly = true;
            this.textBox_FIXED_COUNT.Size = new System.Drawing.Size(121, 19);
            this.textBox_FIXED_COUNT.TabIndex = 0;
            this.textBox_FIXED_COUNT.TabStop = false;
            // 
            // openFileDialog_LOG
            // 
            this.openFileDialog_LOG.CheckFileExists = false;
            this.openFileDialog_LOG.DefaultExt = "txt";
            this.openFileDialog_LOG.Filter = "\"テキスト ファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*\"";
            // 
            // textBox_AVERAGE
            // 
            this.textBox_AVERAGE.BackColor = System.Drawing.Color.Gainsboro;
            this.textBox_AVERAGE.Enabled = false;
            this.textBox_AVERAGE.Location = new System.Drawing.Point(162, 296);
            this.textBox_AVERAGE.Name = "textBox_AVERAGE";
            this.textBox_AVERAGE.ReadOnly = true;
            this.textBox_AVERAGE.Size = new System.Drawing.Size(121, 19);
            this.textBox_AVERAGE.TabIndex = 0;
            this.textBox_AVERAGE.TabStop = false;
            // 
            // label_Average
            // 
            this.label_Average.AutoSize = true;
            this.label_Average.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Average.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_Average.Location = new System.Drawing.Point(40, 299);
            this.label_Average.Name = "label_Average";
            this.label_Average.Size = new System.Drawing.Size(103, 15);
            this.label_Average.TabIndex = 4;
            this.label_Average.Text = "Average(sec)";
            this.label_Average.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_Maximum
            // 
            this.label_Maximum.AutoSize = true;
            this.label_Maximum.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Maximum.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_Maximum.Location = new System.Drawing.Point(36, 335);
            this.label_Maximum.Name = "label_Maximum";
            this.label_Maximum.Size = new System.Drawing.Size(110, 15);
            this.label_Maximum.TabIndex = 4;
            this.label_Maximum.Text = "Maximum(sec)";
            this.label_Maximum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_MAXIMUM
            // 
            this.textBox_MAXIMUM.BackColor = System.Drawing.Color.Gainsboro;
            this.textBox_MAXIMUM.Enabled = false;
            this.textBox_MAXIMUM.Location = new System.Drawing.Point(162, 332);
            this.textBox_MAXIMUM.Name = "textBox_MAXIMUM";
            this.textBox_MAXIMUM.ReadOnly = true;
            this.textBox_MAXIMUM.Size = new System.Drawing.Size(121, 19);
            this.textBox_MAXIMUM.TabIndex = 0;
            this.textBox_MAXIMUM.TabStop = false;
            // 
            // label_Minimum
            // 
            this.label_Minimum.AutoSize = true;
            this.label_Minimum.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Minimum.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_Minimum.Location = new System.Drawing.Point(39, 372);
            this.label_Minimum.Name = "label_Minimum";
            this.label_Minimum.Size = new System.Drawing.Size(107, 15);
            this.label_Minimum.TabIndex = 4;
            this.label_Minimum.Text = "Minimum(sec)";
            this.label_Minimum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_MINIMUM
            // 
            this.textBox_MINIMUM.BackColor = System.Drawing.Color.Gainsboro;
            this.textBox_MINIMUM.Enabled = false;
            this.textBox_MINIMUM.Location = new System.Drawing.Point(162, 368);
            this.textBox_MINIMUM.Name = "textBox_MINIMUM";
            this.textBox_MINIMUM.ReadOnly = true;
            this.textBox_MINIMUM.Size = new System.Drawing.Size(121, 19);
            this.textBox_MINIMUM.TabIndex = 0;
            this.textBox_MINIMUM.TabStop = false;
            // 
            // textBox_PREVIOUS
            // 
            this.textBox_PREVIOUS.BackColor = System.Drawing.Color.Gainsboro;
            this.textBox_PREVIOUS.Enabled = false;
            this.textBox_PREVIOUS.Location = new System.Drawing.Point(162, 404);
            this.textBox_PREVIOUS.Name = "textBox_PREVIOUS";
            this.textBox_PREVIOUS.ReadOnly = true;
            this.textBox_PREVIOUS.Size = new System.Drawing.Size(121, 19);
            this.textBox_PREVIOUS.TabIndex = 6;
            this.textBox_PREVIOUS.TabStop = false;
            // 
            // label_Previous
            // 
            this.label_Previous.AutoSize = true;
            this.label_Previous.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Previous.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_Previous.Location = new System.Drawing.Point(32, 408);
            this.label_Previous.Name = "label_Previous";
            this.label_Previous.Size = new System.Drawing.Size(108, 15);
            this.label_Previous.TabIndex = 7;
            this.label_Previous.Text = "Previous(sec)";
            this.label_Previous.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_STATUS,
            this.toolStripStatusLabel_INTERVAL});
            this.statusStrip.Location = new System.Drawing.Point(0, 517);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(307, 22);
            this.statusStrip.TabIndex = 8;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatusLabel_STATUS
            // 
            this.toolStripStatusLabel_STATUS.Name = "toolStripStatusLabel_STATUS";
            this.toolStripStatusLabel_STATUS.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel_INTERVAL
            // 
            this.toolStripStatusLabel_INTERVAL.Name = "toolStripStatusLabel_INTERVAL";
            this.toolStripStatusLabel_INTERVAL.Size = new System.Drawing.Size(0, 17);
            // 
            // label_RANDOM_MIN
            // 
            this.label_RANDOM_MIN.AutoSize = true;
            this.label_RANDOM_MIN.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_RANDOM_MIN.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_RANDOM_MIN.Location = new System.Drawing.Point(133, 90);
            this.label_RANDOM_MIN.Name = "label_RANDOM_MIN";
            this.label_RANDOM_MIN.Size = new System.Drawing.Size(70, 15);
            this.label_RANDOM_MIN.TabIndex = 10;
            this.label_RANDOM_MIN.Text = "Min(sec)";
            this.label_RANDOM_MIN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_RANDOM_MAX
            // 
            this.label_RANDOM_MAX.AutoSize = true;
            this.label_RANDOM_MAX.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_RANDOM_MAX.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_RANDOM_MAX.Location = new System.Drawing.Point(130, 114);
            this.label_RANDOM_MAX.Name = "label_RANDOM_MAX";
            this.label_RANDOM_MAX.Size = new System.Drawing.Size(73, 15);
            this.label_RANDOM_MAX.TabIndex = 12;
            this.label_RANDOM_MAX.Text = "Max(sec)";
            this.label_RANDOM_MAX.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDown_RANDOM_MIN
            // 
            this.numericUpDown_RANDOM_MIN.Location = new System.Drawing.Point(209, 90);
            this.numericUpDown_RANDOM_MIN.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDown_RANDOM_MIN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RANDOM_MIN.Name = "numericUpDown_RANDOM_MIN";
            this.numericUpDown_RANDOM_MIN.Size = new System.Drawing.Size(74, 19);
            this.numericUpDown_RANDOM_MIN.TabIndex = 13;
            this.numericUpDown_RANDOM_MIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_RANDOM_MIN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RANDOM_MIN.ValueChanged += new System.EventHandler(this.numericUpDown_RANDOM_MIN_ValueChanged);
            // 
            // numericUpDown_RANDOM_MAX
            // 
            this.numericUpDown_RANDOM_MAX.Location = new System.Drawing.Point(209, 115);
            this.numericUpDown_RANDOM_MAX.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDown_RANDOM_MAX.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RANDOM_MAX.Name = "numericUpDown_RANDOM_MAX";
            this.numericUpDown_RANDOM_MAX.Size = new System.Drawing.Size(74, 19);
            this.numericUpDown_RANDOM_MAX.TabIndex = 14;
            this.numericUpDown_RANDOM_MAX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_RANDOM_MAX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RANDOM_MAX.ValueChanged += new System.EventHandler(this.numericUpDown_RANDOM_MAX_ValueChanged);
            // 
            // backgroundWorker_TTFF
            // 
            this.backgroundWorker_TTFF.WorkerReportsProgress = true;
            this.backgroundWorker_TTFF.WorkerSupportsCancellation = true;
            this.backgroundWorker_TTFF.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_TTFF_DoWork);
            this.backgroundWorker_TTFF.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_TTFF_RunWorkerCompleted);
            this.backgroundWorker_TTFF.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_TTFF_ProgressChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(72, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 15;
            this.label1.Text = "Idle time";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBox_IDLE_TIME
            // 
            this.comboBox_IDLE_TIME.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_IDLE_TIME.Enabled = false;
            this.comboBox_IDLE_TIME.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBox_IDLE_TIME.FormattingEnabled = true;
            this.comboBox_IDLE_TIME.Items.AddRange(new object[] {
            "5",
            "10",
            "20",
            "30",
            "60",
            "90",
            "120"});
            this.comboBox_IDLE_TIME.Location = new System.Drawing.Point(162, 186);
            this.comboBox_IDLE_TIME.Name = "comboBox_IDLE_TIME";
            this.comboBox_IDLE_TIME.Size = new System.Drawing.Size(121, 20);
            this.comboBox_IDLE_TIME.TabIndex = 16;
            // 
            // FormTTFF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ClientSize = new System.Drawing.Size(307, 539);
            this.Controls.Add(this.comboBox_IDLE_TIME);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown_RANDOM_MAX);
            this.Controls.Add(this.numericUpDown_RANDOM_MIN);
            this.Controls.Add(this.label_RANDOM_MAX);
            this.Controls.Add(this.label_RANDOM_MIN);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.textBox_PREVIOUS);
            this.Controls.Add(this.label_Previous);
            this.Controls.Add(this.textBox_MINIMUM);
            this.Controls.Add(this.textBox_MAXIMUM);
            this.Controls.Add(this.textBox_AVERAGE);
            this.Controls.Add(this.textBox_FIXED_COUNT);
            this.Controls.Add(this.label_Minimum);
            this.Controls.Add(this.textBox_CURRENT_NUMBER);
            this.Controls.Add(this.label_Maximum);
            this.Controls.Add(this.label_Average);
            this.Controls.Add(this.label_FixedCount);
            this.Controls.Add(this.label_CurrentNumber);
            this.Controls.Add(this.label_NumberOfTesting);
            this.Controls.Add(this.label_Interval);
            this.Controls.Add(this.label_Command);
            this.Controls.Add(this.comboBox_NUM_TEST);
            this.Controls.Add(this.comboBox_INTERVAL);
            this.Controls.Add(this.comboBox_COMMAND);
            this.Controls.Add(this.button_STOP);
            this.Controls.Add(this.button_START);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormTTFF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TTFF testing";
            this.Load += new System.EventHandler(this.FormTTFF_Load);
            this.Shown += new System.EventHandler(this.FormTTFF_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTTFF_FormClosed);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RANDOM_MIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RANDOM_MAX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Handed to Port.Setup when the form is shown.
        /// </summary>
        private System.IO.Ports.SerialPort serialPortExt;
        private System.Windows.Forms.Label label_FixedCount;
        private System.Windows.Forms.Label label_Average;
        private System.Windows.Forms.Label label_Minimum;
        private System.Windows.Forms.Label label_Maximum;
        private System.Windows.Forms.Label label_Command;
        private System.Windows.Forms.Label label_Interval;
        private System.Windows.Forms.Label label_NumberOfTesting;
        private System.Windows.Forms.Label label_CurrentNumber;
        private System.Windows.Forms.TextBox textBox_FIXED_COUNT;
        /// <summary>
        /// Public, unlike the other controls; Start sets its FileName and shows it to pick the text
        /// log.
        /// </summary>
        public System.Windows.Forms.OpenFileDialog openFileDialog_LOG;
        private System.Windows.Forms.TextBox textBox_AVERAGE;
        private System.Windows.Forms.TextBox textBox_MAXIMUM;
        private System.Windows.Forms.TextBox textBox_MINIMUM;
        private System.Windows.Forms.ComboBox comboBox_COMMAND;
        /// <summary>
        /// The first item, RandomAfterFixed, is not a number and so selects random mode; the box is
        /// editable, so other values can be typed.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_INTERVAL;
        private System.Windows.Forms.Button button_START;
        private System.Windows.Forms.Button button_STOP;
        private System.Windows.Forms.TextBox textBox_CURRENT_NUMBER;
        /// <summary>
        /// Unlimited does not parse, which gives numTrial 0 and no limit.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_NUM_TEST;
        private System.Windows.Forms.TextBox textBox_PREVIOUS;
        private System.Windows.Forms.Label label_Previous;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_STATUS;
        private System.Windows.Forms.Label label_RANDOM_MIN;
        private System.Windows.Forms.Label label_RANDOM_MAX;
        /// <summary>
        /// Designer minima of 1 and 2 keep Min below Max until Load raises them.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RANDOM_MIN;
        private System.Windows.Forms.NumericUpDown numericUpDown_RANDOM_MAX;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_INTERVAL;
        /// <summary>
        /// Supports cancellation, which Stop and form close use.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_TTFF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_IDLE_TIME;
    }
}
