/*
 * Edits serial-port settings in a modal dialog and applies them to a SerialPort. LoadSetting fills
 * the controls from one section of a SettingFile. Setup or UpdateComboBox lists the ports that can
 * be opened. DialogOK shows the form and reports whether OK closed it. SetPort then turns the
 * control text into SerialPort properties, and SaveSetting writes the same text back. The Load
 * handler snapshots every control so Cancel can restore it, and the OK handler checks the typed
 * port name before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace GNSS_Monitor
{
    public class FormSerialPort : Form
    {
        public static readonly string NAME = "FormSerialPort";
        public static readonly string CONNECT = "Connect";
        public static readonly string DISCONNECT = "Disconnect";

        /// <summary>
        /// These copies hold the control text captured in formSerialPort_Load; button_CANCEL_Click
        /// writes them back so a cancelled dialog leaves the controls as they were when it opened.
        /// </summary>
        string PortCopy;
        string BaudRateCopy;
        string DataBitCopy;
        string StopBitCopy;
        string ParityCopy;
        string FlowControlCopy;
        string ReadTimeoutCopy;
        string RtsEnableCopy;
        string DtrEnableCopy;
        bool reconnect_backup;
        /// <summary>
        /// Read timeout in milliseconds, last computed by SetPort.
        /// </summary>
        int Timeout;
        /// <summary>
        /// Section key under which SaveSetting and LoadSetting store every value of this dialog.
        /// </summary>
        string SectionName;

        /// <summary>
        /// Set only by button_OK_Click, so a cancelled dialog keeps the value from the last
        /// accepted one.
        /// </summary>
        public bool IsReconnect { get; private set; }
        /// <summary>
        /// Must be set before the form loads, because formSerialPort_Load uses it to show the
        /// version checkbox and seed it from CheckVer; CheckVer is read back only on OK and only
        /// while this is true.
        /// </summary>
        public bool CheckVerVisible { get; set; }
        public bool CheckVer { get; set; }

        public FormSerialPort(string sectionName)
        {
            InitializeComponent();
            this.SectionName = sectionName;
            this.CheckVerVisible = false;
        }

        public string GetPortName()
        {
            return this.comboBox_PORT_NUMBER.Text;
        }

        public void SetBaudrate(int value)
        {
            this.comboBox_BAUD_RATE.Text = value.ToString();
        }

        /// <summary>
        /// For example, port COM3 at 115200 gives " - COM3 115200 bps".
        /// </summary>
        public string GetTitle()
        {
            return " - " + this.comboBox_PORT_NUMBER.Text + " " +
                this.comboBox_BAUD_RATE.Text + " bps";
        }

        /// <summary>
        /// Probes each port the system reports by opening and closing it, and keeps only those that
        /// open; any exception, such as a port already in use, drops that port silently.
        /// </summary>
        public static void UpdateComboBox(ComboBox comboBox)
        {
            string[] PortNames = SerialPort.GetPortNames();
            // One SerialPort instance is reused for every probe; only PortName changes between
            // opens.
            SerialPort Port = new SerialPort();

            comboBox.Items.Clear();

            for (int i = 0; PortNames.GetLength(0)>i; i++)
            {
                Port.PortName = PortNames[i];
                try
                {
                    Port.Open();
                    Port.Close();
                    comboBox.Items.Add(PortNames[i]);
                }
                catch
                {
                    
                }
            }

            // The "--" entry keeps the list non-empty so that setting SelectedIndex to 0 below is
            // valid.
            if (comboBox.Items.Count==0)
            {
                comboBox.Items.Add("--");
            }

            comboBox.SelectedIndex = 0;
        }


        /// <summary>
        /// Like UpdateComboBox, but the caller's own port is listed without probing while it is
        /// open, since opening it a second time would fail; unlike UpdateComboBox it selects
        /// nothing.
        /// </summary>
        public void Setup(System.IO.Ports.SerialPort serialPort)
        {
            System.IO.Ports.SerialPort PortScan = new System.IO.Ports.SerialPort();

            comboBox_PORT_NUMBER.Items.Clear();

            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
            {
                // Names are compared ignoring case, so "com3" matches "COM3"; a matching port that
                // is closed falls through to the probe below.
                if (string.Compare(serialPort.PortName, s, true) == 0)
                {
                    if(serialPort.IsOpen == true)
                    {
                        comboBox_PORT_NUMBER.Items.Add(s);
                        continue;
                    }
                }

                try
                {
                    PortScan.PortName = s;
                    PortScan.Open();
                    PortScan.Close();
                    comboBox_PORT_NUMBER.Items.Add(s);
                }
                catch { }

            }

            if (comboBox_PORT_NUMBER.Items.Count == 0)
            {
                comboBox_PORT_NUMBER.Items.Add("--");
            }

        }

        /// <summary>
        /// Control text is stored as shown; Reconnect is stored as bool.ToString(), "True" or
        /// "False", which LoadSetting compares exactly.
        /// </summary>
        public void SaveSetting(SettingFile settingFile)
        {
            settingFile.SetValue(SectionName, "PortName", this.comboBox_PORT_NUMBER.Text);
            settingFile.SetValue(SectionName, "BaudRate", this.comboBox_BAUD_RATE.Text);
            settingFile.SetValue(SectionName, "DataBits", this.comboBox_DATA_BITS.Text);
            settingFile.SetValue(SectionName, "StopBits",this.comboBox_STOP_BITS.Text );
            settingFile.SetValue(SectionName, "Parity",this.comboBox_Parity.Text );
            settingFile.SetValue(SectionName, "Handshake", this.comboBox_FlowControl.Text);
            settingFile.SetValue(SectionName, "Timeout",comboBox_ReadTimeout.Text );
            settingFile.SetValue(SectionName, "RtsEnable",comboBox_RtsEnable.Text );
            settingFile.SetValue(SectionName, "DtrEnable", comboBox_DtrEnable.Text);
            settingFile.SetValue(SectionName, "Reconnect",this.checkBox_RECONNECT.Checked.ToString ());
        }

        /// <summary>
        /// Each default applies only when the key is missing from the section.
        /// </summary>
        public void LoadSetting(SettingFile settingFile)
        {
            this.comboBox_PORT_NUMBER.Text = settingFile.GetValue(SectionName, "PortName", "COM1");
            this.comboBox_BAUD_RATE.Text = settingFile.GetValue(SectionName, "BaudRate", "115200");
            this.comboBox_DATA_BITS.Text = settingFile.GetValue(SectionName, "DataBits", "8");
            this.comboBox_STOP_BITS.Text = settingFile.GetValue(SectionName, "StopBits", "1");
            this.comboBox_Parity.Text = settingFile.GetValue(SectionName, "Parity", "None");
            this.comboBox_FlowControl.Text = settingFile.GetValue(SectionName, "Handshake", "None");
            this.comboBox_ReadTimeout.Text = settingFile.GetValue(SectionName, "Timeout", "Unlimited");
            this.comboBox_RtsEnable.Text = settingFile.GetValue(SectionName, "RtsEnable", "True");
            this.comboBox_DtrEnable.Text = settingFile.GetValue(SectionName, "DtrEnable", "True");
            // The comparison is case-sensitive, so a stored "true" or any other text leaves the
            // box unchecked.
            this.checkBox_RECONNECT.Checked = (settingFile.GetValue(SectionName, "Reconnect", "True")=="True")?true:false ;
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException if the baud-rate or data-bit text is not a
        /// number.
        /// </summary>
        public void SetPort(System.IO.Ports.SerialPort serialPort)
        {
            serialPort.PortName = this.comboBox_PORT_NUMBER.Text;
            serialPort.BaudRate = Convert.ToInt32(this.comboBox_BAUD_RATE.Text);
            serialPort.DataBits = Convert.ToInt32(this.comboBox_DATA_BITS.Text);

            // Any stop-bit text other than "1" maps to Two.
            if (this.comboBox_STOP_BITS.Text.Equals("1"))
                serialPort.StopBits = System.IO.Ports.StopBits.One;
            else
                serialPort.StopBits = System.IO.Ports.StopBits.Two;

            // Any parity text other than "None" or "Odd" maps to Even.
            if (this.comboBox_Parity.Text.Equals("None"))
                serialPort.Parity = System.IO.Ports.Parity.None;
            else if (this.comboBox_Parity.Text.Equals("Odd"))
                serialPort.Parity = System.IO.Ports.Parity.Odd;
            else
                serialPort.Parity = System.IO.Ports.Parity.Even;

            // Any flow-control text other than "None" or "XOnXOff" maps to RequestToSend.
            if (this.comboBox_FlowControl.Text.Equals("None"))
                serialPort.Handshake = System.IO.Ports.Handshake.None;
            else if (this.comboBox_FlowControl.Text.Equals("XOnXOff"))
                serialPort.Handshake = System.IO.Ports.Handshake.XOnXOff;
            else
                serialPort.Handshake = System.IO.Ports.Handshake.RequestToSend;


            if (comboBox_ReadTimeout.Text.Equals("Unlimited"))
            {
                // "Unlimited" becomes one day: 86400 s × 1000 = 86,400,000 ms.
                this.Timeout = 86400 * 1000;
                serialPort.ReadTimeout = this.Timeout;
            }
            else
            {
                // "30" gives 30 × 1000 = 30000 ms; if parsing fails, TryParse sets Timeout to 0
                // and ReadTimeout keeps its previous value.
                if (int.TryParse(comboBox_ReadTimeout.Text, out this.Timeout))
                {
                    this.Timeout = this.Timeout * 1000;
                    serialPort.ReadTimeout = this.Timeout;
                }
            }

            // Convert.ToBoolean accepts "True" or "False" in any case and throws FormatException
            // on other text.
            serialPort.RtsEnable = Convert.ToBoolean(comboBox_RtsEnable.Text);
            serialPort.DtrEnable = Convert.ToBoolean(comboBox_DtrEnable.Text);

            // ReadLine and WriteLine on the port use CRLF as the line terminator.
            serialPort.NewLine = "\r\n";
        }

        /// <summary>
        /// Both button results are reset first so a result from an earlier showing cannot carry
        /// over; after ShowDialog returns, OK's result is OK only if button_OK_Click ran to its
        /// end.
        /// </summary>
        public bool DialogOK()
        {
            this.button_OK.DialogResult = DialogResult.None;
            this.button_CANCEL.DialogResult = DialogResult.None;
            this.ShowDialog();

            return this.button_OK.DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// Relists every port name the system reports without probing, and selects item 0, which is
        /// the alphabetically first name because the combo is sorted; with no ports it only shows a
        /// message and leaves the list as it was.
        /// </summary>
        public void label_PORT_NUMBER_Click(object sender, EventArgs e)
        {
            if (System.IO.Ports.SerialPort.GetPortNames().Length != 0)
            {
                comboBox_PORT_NUMBER.Items.Clear();
                comboBox_PORT_NUMBER.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                comboBox_PORT_NUMBER.Text = this.comboBox_PORT_NUMBER.GetItemText(this.comboBox_PORT_NUMBER.Items[0]);
            }
            else
            {
                MessageBox.Show("Please check the connection with your computer.",
                    "GNSS_Monitor", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Restores the snapshot taken in formSerialPort_Load, then marks Cancel so DialogOK
        /// returns false.
        /// </summary>
        private void button_CANCEL_Click(object sender, EventArgs e)
        {
            comboBox_PORT_NUMBER.Text = PortCopy;
            comboBox_BAUD_RATE.Text = BaudRateCopy;
            comboBox_DATA_BITS.Text = DataBitCopy;
            comboBox_STOP_BITS.Text = StopBitCopy;
            comboBox_Parity.Text = ParityCopy;
            comboBox_FlowControl.Text = FlowControlCopy;
            comboBox_ReadTimeout.Text = ReadTimeoutCopy;
            comboBox_RtsEnable.Text = RtsEnableCopy;
            comboBox_DtrEnable.Text = DtrEnableCopy;
            checkBox_RECONNECT.Checked = reconnect_backup;

            this.button_OK.DialogResult = DialogResult.None;
            this.button_CANCEL.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void comboBox_PortNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a port from the list turns the OK button on.
            this.button_OK.Enabled = true;
        }

        private void formSerialPort_Load(object sender, EventArgs e)
        {
            System.Resources.ResourceManager res = GNSS_Monitor.Properties.Resources.ResourceManager;
            // The icon resource name is "GNSS_Monitor" followed by Form1.EXTENSION_NAME.
            this.Icon = (Icon)res.GetObject(
                String.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

            // 一時保存
            PortCopy = comboBox_PORT_NUMBER.Text;
            BaudRateCopy = comboBox_BAUD_RATE.Text;
            DataBitCopy = comboBox_DATA_BITS.Text;
            StopBitCopy = comboBox_STOP_BITS.Text;
            ParityCopy = comboBox_Parity.Text;
            FlowControlCopy = comboBox_FlowControl.Text;
            ReadTimeoutCopy = comboBox_ReadTimeout.Text;
            RtsEnableCopy = comboBox_RtsEnable.Text;
            DtrEnableCopy = comboBox_DtrEnable.Text;
            reconnect_backup = checkBox_RECONNECT.Checked;

            // Visibility follows CheckVerVisible, and the box is seeded from CheckVer only when it
            // is shown.
            this.checkBox_CHECK_VERSION.Visible = this.CheckVerVisible;

            if (this.CheckVerVisible)
            {
                this.checkBox_CHECK_VERSION.Checked = this.CheckVer;
            }
        }

        /// <summary>
        /// An empty name, or one not starting with upper-case "COM" plus a digit, returns without
        /// closing, so "--" and "com3" both keep the dialog open.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Checked Serial Port Number
            if (comboBox_PORT_NUMBER.Text.Length == 0)
                return;
            else if ((comboBox_PORT_NUMBER.Text.Length < 4)
                || (comboBox_PORT_NUMBER.Text[0] != 'C')
                || (comboBox_PORT_NUMBER.Text[1] != 'O')
                || (comboBox_PORT_NUMBER.Text[2] != 'M')
                || (comboBox_PORT_NUMBER.Text[3] < '0')
                || (comboBox_PORT_NUMBER.Text[3] > '9'))
            {
                return;
            }

            // Double-byte text deletion
            if ((comboBox_PORT_NUMBER.Text[comboBox_PORT_NUMBER.Text.Length - 1] < '0')
                || (comboBox_PORT_NUMBER.Text[comboBox_PORT_NUMBER.Text.Length - 1] > '9'))
            {
                // Only one trailing non-digit is removed: "COM3x" becomes "COM3", but "COM3ab"
                // becomes "COM3a".
                comboBox_PORT_NUMBER.Text = comboBox_PORT_NUMBER.Text
                    .Substring(0, comboBox_PORT_NUMBER.Text.Length - 1);
            }

            this.IsReconnect = checkBox_RECONNECT.Checked;

            // DialogOK reads this value after ShowDialog returns, so it must be set before Close.
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_CANCEL.DialogResult = DialogResult.None;

            if (this.CheckVerVisible)
                this.CheckVer = this.checkBox_CHECK_VERSION.Checked;

            this.Close();
        }

        #region Windows Form デザイナで生成されたコード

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
            // Disposes components only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_BandRate;
        private System.Windows.Forms.Label label_PortNumber;
        private System.Windows.Forms.Label label_DateBits;
        private System.Windows.Forms.Label label_StopBits;
        private System.Windows.Forms.Label label_Parity;
        private System.Windows.Forms.Label label_ReadTimeout;
        private System.Windows.Forms.Label label_RtsEnable;
        private System.Windows.Forms.Label label_DtrEnable;
        private System.Windows.Forms.Label label_FlowControl;
        private System.Windows.Forms.ComboBox comboBox_RtsEnable;
        private System.Windows.Forms.ComboBox comboBox_DtrEnable;
        private System.Windows.Forms.ComboBox comboBox_ReadTimeout;
        /// <summary>
        /// This combo is editable and sorted, unlike the drop-down-list combos, which is why
        /// button_OK_Click checks typed text.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_PORT_NUMBER;
        private System.Windows.Forms.ComboBox comboBox_BAUD_RATE;
        private System.Windows.Forms.ComboBox comboBox_DATA_BITS;
        private System.Windows.Forms.ComboBox comboBox_STOP_BITS;
        private System.Windows.Forms.ComboBox comboBox_Parity;
        private System.Windows.Forms.ComboBox comboBox_FlowControl;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_CANCEL;
        private System.Windows.Forms.CheckBox checkBox_RECONNECT;
        private System.Windows.Forms.CheckBox checkBox_CHECK_VERSION;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSerialPort));
            this.comboBox_PORT_NUMBER = new System.Windows.Forms.ComboBox();
            this.comboBox_BAUD_RATE = new System.Windows.Forms.ComboBox();
            this.comboBox_DATA_BITS = new System.Windows.Forms.ComboBox();
            this.comboBox_STOP_BITS = new System.Windows.Forms.ComboBox();
            this.comboBox_Parity = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_BandRate = new System.Windows.Forms.Label();
            this.label_PortNumber = new System.Windows.Forms.Label();
            this.label_DateBits = new System.Windows.Forms.Label();
            this.label_StopBits = new System.Windows.Forms.Label();
            this.label_Parity = new System.Windows.Forms.Label();
            this.comboBox_FlowControl = new System.Windows.Forms.ComboBox();
            this.label_FlowControl = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_CANCEL = new System.Windows.Forms.Button();
            this.label_ReadTimeout = new System.Windows.Forms.Label();
            this.comboBox_ReadTimeout = new System.Windows.Forms.ComboBox();
            this.label_RtsEnable = new System.Windows.Forms.Label();
            this.comboBox_RtsEnable = new System.Windows.Forms.ComboBox();
            this.label_DtrEnable = new System.Windows.Forms.Label();
            this.comboBox_DtrEnable = new System.Windows.Forms.ComboBox();
            this.checkBox_RECONNECT = new System.Windows.Forms.CheckBox();
            this.checkBox_CHECK_VERSION = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // comboBox_PORT_NUMBER
            // 
            this.comboBox_PORT_NUMBER.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_PORT_NUMBER.FormattingEnabled = true;
            this.comboBox_PORT_NUMBER.Location = new System.Drawing.Point(148, 23);
            this.comboBox_PORT_NUMBER.Name = "comboBox_PORT_NUMBER";
            this.comboBox_PORT_NUMBER.Size = new System.Drawing.Size(121, 20);
            this.comboBox_PORT_NUMBER.Sorted = true;
            this.comboBox_PORT_NUMBER.TabIndex = 1;
            this.comboBox_PORT_NUMBER.SelectedIndexChanged += new System.EventHandler(this.comboBox_PortNumber_SelectedIndexChanged);
            // 
            // comboBox_BAUD_RATE
            // 
            this.comboBox_BAUD_RATE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_BAUD_RATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BAUD_RATE.FormattingEnabled = true;
            this.comboBox_BAUD_RATE.Items.AddRange(new object[] {
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.comboBox_BAUD_RATE.Location = new System.Drawing.Point(148, 62);
            this.comboBox_BAUD_RATE.Name = "comboBox_BAUD_RATE";
            this.comboBox_BAUD_RATE.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BAUD_RATE.TabIndex = 2;
            // 
            // comboBox_DATA_BITS
            // 
            this.comboBox_DATA_BITS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_DATA_BITS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DATA_BITS.FormattingEnabled = true;
            this.comboBox_DATA_BITS.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBox_DATA_BITS.Location = new System.Drawing.Point(148, 100);
            this.comboBox_DATA_BITS.Name = "comboBox_DATA_BITS";
            this.comboBox_DATA_BITS.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DATA_BITS.TabIndex = 3;
            // 
            // comboBox_STOP_BITS
            // 
            this.comboBox_STOP_BITS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_STOP_BITS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_STOP_BITS.FormattingEnabled = true;
            this.comboBox_STOP_BITS.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_STOP_BITS.Location = new System.Drawing.Point(148, 139);
            this.comboBox_STOP_BITS.Name = "comboBox_STOP_BITS";
            this.comboBox_STOP_BITS.Size = new System.Drawing.Size(121, 20);
            this.comboBox_STOP_BITS.TabIndex = 4;
            // 
            // comboBox_Parity
            // 
            this.comboBox_Parity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Parity.FormattingEnabled = true;
            this.comboBox_Parity.Items.AddRange(new object[] {
            "Even",
            "Odd",
            "None"});
            this.comboBox_Parity.Location = new System.Drawing.Point(148, 177);
            this.comboBox_Parity.Name = "comboBox_Parity";
            this.comboBox_Parity.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Parity.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(48, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Port";
            // 
            // label_BandRate
            // 
            this.label_BandRate.AutoSize = true;
            this.label_BandRate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_BandRate.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_BandRate.Location = new System.Drawing.Point(15, 65);
            this.label_BandRate.Name = "label_BandRate";
            this.label_BandRate.Size = new System.Drawing.Size(99, 12);
            this.label_BandRate.TabIndex = 1;
            this.label_BandRate.Text = "Baud Rate(bps)";
            // 
            // label_PortNumber
            // 
            this.label_PortNumber.AutoSize = true;
            this.label_PortNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_PortNumber.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_PortNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_PortNumber.Location = new System.Drawing.Point(15, 26);
            this.label_PortNumber.Name = "label_PortNumber";
            this.label_PortNumber.Size = new System.Drawing.Size(80, 12);
            this.label_PortNumber.TabIndex = 1;
            this.label_PortNumber.Text = "Port Number";
            this.label_PortNumber.Click += new System.EventHandler(this.label_PORT_NUMBER_Click);
            // 
            // label_DateBits
            // 
            this.label_DateBits.AutoSize = true;
            this.label_DateBits.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_DateBits.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_DateBits.Location = new System.Drawing.Point(15, 103);
            this.label_DateBits.Name = "label_DateBits";
            this.label_DateBits.Size = new System.Drawing.Size(63, 12);
            this.label_DateBits.TabIndex = 1;
            this.label_DateBits.Text = "Data Bits";
            // 
            // label_StopBits
            // 
            this.label_StopBits.AutoSize = true;
            this.label_StopBits.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_StopBits.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_StopBits.Location = new System.Drawing.Point(15, 142);
            this.label_StopBits.Name = "label_StopBits";
            this.label_StopBits.Size = new System.Drawing.Size(62, 12);
            this.label_StopBits.TabIndex = 1;
            this.label_StopBits.Text = "Stop Bits";
            // 
            // label_Parity
            // 
            this.label_Parity.AutoSize = true;
            this.label_Parity.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Parity.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_Parity.Location = new System.Drawing.Point(15, 180);
            this.label_Parity.Name = "label_Parity";
            this.label_Parity.Size = new System.Drawing.Size(41, 12);
            this.label_Parity.TabIndex = 1;
            this.label_Parity.Text = "Parity";
            // 
            // comboBox_FlowControl
            // 
            this.comboBox_FlowControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlowControl.FormattingEnabled = true;
            this.comboBox_FlowControl.Items.AddRange(new object[] {
            "XOnXOff",
            "None"});
            this.comboBox_FlowControl.Location = new System.Drawing.Point(148, 214);
            this.comboBox_FlowControl.Name = "comboBox_FlowControl";
            this.comboBox_FlowControl.Size = new System.Drawing.Size(121, 20);
            this.comboBox_FlowControl.TabIndex = 6;
            // 
            // label_FlowControl
            // 
            this.label_FlowControl.AutoSize = true;
            this.label_FlowControl.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_FlowControl.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_FlowControl.Location = new System.Drawing.Point(15, 217);
            this.label_FlowControl.Name = "label_FlowControl";
            this.label_FlowControl.Size = new System.Drawing.Size(82, 12);
            this.label_FlowControl.TabIndex = 1;
            this.label_FlowControl.Text = "Flow Control";
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.Lavender;
            this.button_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_OK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.ForeColor = System.Drawing.Color.Black;
            this.button_OK.Location = new System.Drawing.Point(18, 414);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(116, 32);
            this.button_OK.TabIndex = 9;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.BackColor = System.Drawing.Color.Lavender;
            this.button_CANCEL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_CANCEL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_CANCEL.Location = new System.Drawing.Point(148, 414);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(116, 32);
            this.button_CANCEL.TabIndex = 10;
            this.button_CANCEL.Text = "Cancel";
            this.button_CANCEL.UseVisualStyleBackColor = false;
            this.button_CANCEL.Click += new System.EventHandler(this.button_CANCEL_Click);
            // 
            // label_ReadTimeout
            // 
            this.label_ReadTimeout.AutoSize = true;
            this.label_ReadTimeout.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_ReadTimeout.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_ReadTimeout.Location = new System.Drawing.Point(15, 255);
            this.label_ReadTimeout.Name = "label_ReadTimeout";
            this.label_ReadTimeout.Size = new System.Drawing.Size(119, 12);
            this.label_ReadTimeout.TabIndex = 1;
            this.label_ReadTimeout.Text = "Read Timeout(sec)";
            // 
            // comboBox_ReadTimeout
            // 
            this.comboBox_ReadTimeout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_ReadTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ReadTimeout.FormattingEnabled = true;
            this.comboBox_ReadTimeout.Items.AddRange(new object[] {
            "Unlimited",
            "5",
            "10",
            "20",
            "30",
            "60",
            "120",
            "240"});
            this.comboBox_ReadTimeout.Location = new System.Drawing.Point(148, 252);
            this.comboBox_ReadTimeout.Name = "comboBox_ReadTimeout";
            this.comboBox_ReadTimeout.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ReadTimeout.TabIndex = 7;
            // 
            // label_RtsEnable
            // 
            this.label_RtsEnable.AutoSize = true;
            this.label_RtsEnable.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_RtsEnable.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_RtsEnable.Location = new System.Drawing.Point(15, 296);
            this.label_RtsEnable.Name = "label_RtsEnable";
            this.label_RtsEnable.Size = new System.Drawing.Size(66, 12);
            this.label_RtsEnable.TabIndex = 1;
            this.label_RtsEnable.Text = "RtsEnable";
            // 
            // comboBox_RtsEnable
            // 
            this.comboBox_RtsEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_RtsEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RtsEnable.FormattingEnabled = true;
            this.comboBox_RtsEnable.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBox_RtsEnable.Location = new System.Drawing.Point(148, 292);
            this.comboBox_RtsEnable.Name = "comboBox_RtsEnable";
            this.comboBox_RtsEnable.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RtsEnable.TabIndex = 8;
            // 
            // label_DtrEnable
            // 
            this.label_DtrEnable.AutoSize = true;
            this.label_DtrEnable.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_DtrEnable.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_DtrEnable.Location = new System.Drawing.Point(15, 330);
            this.label_DtrEnable.Name = "label_DtrEnable";
            this.label_DtrEnable.Size = new System.Drawing.Size(64, 12);
            this.label_DtrEnable.TabIndex = 11;
            this.label_DtrEnable.Text = "DtrEnable";
            // 
            // comboBox_DtrEnable
            // 
            this.comboBox_DtrEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_DtrEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DtrEnable.FormattingEnabled = true;
            this.comboBox_DtrEnable.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBox_DtrEnable.Location = new System.Drawing.Point(148, 326);
            this.comboBox_DtrEnable.Name = "comboBox_DtrEnable";
            this.comboBox_DtrEnable.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DtrEnable.TabIndex = 12;
            // 
            // checkBox_RECONNECT
            // 
            this.checkBox_RECONNECT.AutoSize = true;
            this.checkBox_RECONNECT.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.checkBox_RECONNECT.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.checkBox_RECONNECT.Location = new System.Drawing.Point(32, 362);
            this.checkBox_RECONNECT.Name = "checkBox_RECONNECT";
            this.checkBox_RECONNECT.Size = new System.Drawing.Size(187, 18);
            this.checkBox_RECONNECT.TabIndex = 13;
            this.checkBox_RECONNECT.Text = "Reconnect after setting";
            this.checkBox_RECONNECT.UseVisualStyleBackColor = true;
            // 
            // checkBox_CHECK_VERSION
            // 
            this.checkBox_CHECK_VERSION.AutoSize = true;
            this.checkBox_CHECK_VERSION.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.checkBox_CHECK_VERSION.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.checkBox_CHECK_VERSION.Location = new System.Drawing.Point(32, 386);
            this.checkBox_CHECK_VERSION.Name = "checkBox_CHECK_VERSION";
            this.checkBox_CHECK_VERSION.Size = new System.Drawing.Size(234, 18);
            this.checkBox_CHECK_VERSION.TabIndex = 14;
            this.checkBox_CHECK_VERSION.Text = "Check version after connected";
            this.checkBox_CHECK_VERSION.UseVisualStyleBackColor = true;
            // 
            // FormSerialPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ClientSize = new System.Drawing.Size(293, 465);
            this.Controls.Add(this.checkBox_CHECK_VERSION);
            this.Controls.Add(this.checkBox_RECONNECT);
            this.Controls.Add(this.label_DtrEnable);
            this.Controls.Add(this.comboBox_DtrEnable);
            this.Controls.Add(this.button_CANCEL);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_RtsEnable);
            this.Controls.Add(this.label_ReadTimeout);
            this.Controls.Add(this.label_FlowControl);
            this.Controls.Add(this.label_Parity);
            this.Controls.Add(this.label_StopBits);
            this.Controls.Add(this.label_DateBits);
            this.Controls.Add(this.label_BandRate);
            this.Controls.Add(this.label_PortNumber);
            this.Controls.Add(this.comboBox_RtsEnable);
            this.Controls.Add(this.comboBox_ReadTimeout);
            this.Controls.Add(this.comboBox_FlowControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Parity);
            this.Controls.Add(this.comboBox_STOP_BITS);
            this.Controls.Add(this.comboBox_DATA_BITS);
            this.Controls.Add(this.comboBox_BAUD_RATE);
            this.Controls.Add(this.comboBox_PORT_NUMBER);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormSerialPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serial Port";
            this.Load += new System.EventHandler(this.formSerialPort_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
