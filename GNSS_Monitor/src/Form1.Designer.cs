using System;
using System.Drawing;
using System.Windows.Forms;
namespace GNSS_Monitor{
	partial class Form1 {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.openFileDialog_LOAD_NAVIGATION = new System.Windows.Forms.OpenFileDialog();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog_LOG = new System.Windows.Forms.OpenFileDialog();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_SERIAL1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_SERIAL2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_ERROR = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_NAMEDPIPE = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripMenuItem_SERIAL_PORT = new System.Windows.Forms.ToolStripMenuItem();
			this.serialPort1_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_TTFF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_PLAYBACK = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_LOCATION_SETTING = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_USER_BUTTON = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_CONNECTION = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_ON = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_OFF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_OPTION = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_NOISE_TESTING_GEN2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_MAP = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GOOGLE_EARTH = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_SENSOR = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_CURRENT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_TERMINAL = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_TERMINAL2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_AUTO_CONTROL = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_NMEA_TIMEOUT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripTextBox_NMEA_TIMEOUT = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBox_NMEA_SENTENCE = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItem_STATUS_BAR = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_OUTPUT_NMEA_SENTENCE = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_ENABLE = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_DISABLE = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_NMEA_SETTING = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_OPERATING_MODE_SETTING = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_PVT_LOG = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_ASSIST = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_FIRMWARE_ERASE = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_FIRMWARE_UPDATE = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_FirmwareFlashLessBoot = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_HELP = new System.Windows.Forms.ToolStripMenuItem();
			this.usersManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem_TARGET = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN2_NMEA = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN2_I2CBINARY = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN3_TS = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN3_TS_NMEA = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN3_TS_I2CBINARY = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN3_ES = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN3_ES_NMEA = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_GEN3_ES_I2CBINARY = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_UBLOX = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_UBLOX7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_MEDIA_TEK = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_MEDIA_TEK_GMS_B6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_SIRF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_MTX = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripTextBox_FILENAME = new System.Windows.Forms.ToolStripTextBox();
			this.backgroundWorker_SERVER = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker_CLIENT = new System.ComponentModel.BackgroundWorker();
			this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button_GET = new System.Windows.Forms.Button();
			this.button_SEND = new System.Windows.Forms.Button();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip4 = new System.Windows.Forms.ToolTip(this.components);
			this.backgroundWorker_GET_NAVIGATION = new System.ComponentModel.BackgroundWorker();
			this.saveFileDialog_GET_NAVIGATION = new System.Windows.Forms.SaveFileDialog();
			this.richTextBox_LOG = new System.Windows.Forms.RichTextBox();
			this.timer_TTFF = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker_SEND_NAVIGATION = new System.ComponentModel.BackgroundWorker();
			this.richTextBox_STEF_UTC = new System.Windows.Forms.RichTextBox();
			this.label_STEF_UTC = new System.Windows.Forms.Label();
			this.checkBox_STEF_UTC = new System.Windows.Forms.CheckBox();
			this.backgroundWorker_SEND_LOG_COMMAND = new System.ComponentModel.BackgroundWorker();
			this.groupBox_POSITIONING = new GNSS_Monitor.DoubleBufferedGroupBox();
			this.listView_POSITIONING = new GNSS_Monitor.DoubleBufferedListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBox_SATELLITE = new GNSS_Monitor.DoubleBufferedGroupBox();
			this.listView_Satelite = new GNSS_Monitor.DoubleBufferedListView();
			this.columnHeader_Num = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Tid = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Svid = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Prn = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Elv = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Azm = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_SNR = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_UIS = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_BIT = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_DLL = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_COSTAS = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Health = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Doppler = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_PRange = new System.Windows.Forms.ColumnHeader();
			this.groupBox_COMMAND_CONTROL = new GNSS_Monitor.DoubleBufferedGroupBox();
			this.button_CMD_PLAY = new System.Windows.Forms.Button();
			this.button_CMD_REC = new System.Windows.Forms.Button();
			this.comboBox_COMMANDLINE = new System.Windows.Forms.ComboBox();
			this.button_CHCR = new System.Windows.Forms.Button();
			this.button_COLD = new System.Windows.Forms.Button();
			this.button_WARN = new System.Windows.Forms.Button();
			this.button_HOT = new System.Windows.Forms.Button();
			this.groupBox_NAVIGATION_MESSAGE = new GNSS_Monitor.DoubleBufferedGroupBox();
			this.comboBox_NAVIGATION = new System.Windows.Forms.ComboBox();
			this.groupBox_DATA_LOGGING = new GNSS_Monitor.DoubleBufferedGroupBox();
			this.checkBox_NMEA_UTC = new System.Windows.Forms.CheckBox();
			this.button_LOG_START = new System.Windows.Forms.Button();
			this.button_STOP = new System.Windows.Forms.Button();
			this.groupBox_NAVIGATION = new GNSS_Monitor.DoubleBufferedGroupBox();
			this.button_CAPTURE_SATELLITE = new System.Windows.Forms.Button();
			this.button_SEL_SATELLITE = new System.Windows.Forms.Button();
			this.text_ACTIVITY = new System.Windows.Forms.TextBox();
			this.text_VELOCITY = new System.Windows.Forms.TextBox();
			this.text_STRIDE = new System.Windows.Forms.TextBox();
			this.text_TEMPO = new System.Windows.Forms.TextBox();
			this.text_DISTANCE = new System.Windows.Forms.TextBox();
			this.text_STEPS = new System.Windows.Forms.TextBox();
			this.label_sensor_fusion6 = new System.Windows.Forms.Label();
			this.label_sensor_fusion5 = new System.Windows.Forms.Label();
			this.label_sensor_fusion4 = new System.Windows.Forms.Label();
			this.label_sensor_fusion3 = new System.Windows.Forms.Label();
			this.label_sensor_fusion2 = new System.Windows.Forms.Label();
			this.label_sensor_fusion1 = new System.Windows.Forms.Label();
			this.checkBox_PSRMC = new System.Windows.Forms.CheckBox();
			this.textBox_CH_02 = new System.Windows.Forms.TextBox();
			this.comboBox_PLOT_SCALE = new System.Windows.Forms.ComboBox();
			this.textBox_LVL_00_R = new System.Windows.Forms.TextBox();
			this.textBox_CH_00 = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_07 = new System.Windows.Forms.Button();
			this.textBox_LVL_00_L = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_06 = new System.Windows.Forms.Button();
			this.textBox_CH_01 = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_05 = new System.Windows.Forms.Button();
			this.textBox_CH_03 = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_04 = new System.Windows.Forms.Button();
			this.textBox_CH_04 = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_03 = new System.Windows.Forms.Button();
			this.textBox_CH_05 = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_02 = new System.Windows.Forms.Button();
			this.textBox_CH_06 = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_01 = new System.Windows.Forms.Button();
			this.textBox_CH_07 = new System.Windows.Forms.TextBox();
			this.button_USER_BUTTON_00 = new System.Windows.Forms.Button();
			this.textBox_CH_08 = new System.Windows.Forms.TextBox();
			this.textBox_CH_09 = new System.Windows.Forms.TextBox();
			this.comboBox_NAVIGATION_RIGHT = new System.Windows.Forms.ComboBox();
			this.textBox_CH_10 = new System.Windows.Forms.TextBox();
			this.comboBox_NAVIGATION_LEFT = new System.Windows.Forms.ComboBox();
			this.textBox_CH_11 = new System.Windows.Forms.TextBox();
			this.button_PLOT_CLEAR = new System.Windows.Forms.Button();
			this.textBox_CH_12 = new System.Windows.Forms.TextBox();
			this.label_UNIT_60 = new System.Windows.Forms.Label();
			this.textBox_CH_13 = new System.Windows.Forms.TextBox();
			this.label_UNIT_30 = new System.Windows.Forms.Label();
			this.textBox_CH_14 = new System.Windows.Forms.TextBox();
			this.label_GRAPH_TITLE_RIGHT = new System.Windows.Forms.Label();
			this.textBox_CH_15 = new System.Windows.Forms.TextBox();
			this.label_SCALE_L_4 = new System.Windows.Forms.Label();
			this.textBox_LVL_01_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_R_4 = new System.Windows.Forms.Label();
			this.textBox_LVL_02_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_5Y_L = new System.Windows.Forms.Label();
			this.textBox_LVL_01_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_L_3 = new System.Windows.Forms.Label();
			this.textBox_LVL_03_R = new System.Windows.Forms.TextBox();
			this.label_TTFF_100 = new System.Windows.Forms.Label();
			this.textBox_LVL_02_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_R_3 = new System.Windows.Forms.Label();
			this.textBox_LVL_04_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_4Y_L = new System.Windows.Forms.Label();
			this.textBox_LVL_03_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_L_2 = new System.Windows.Forms.Label();
			this.textBox_LVL_05_R = new System.Windows.Forms.TextBox();
			this.label_TTFF_75 = new System.Windows.Forms.Label();
			this.textBox_LVL_04_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_R_2 = new System.Windows.Forms.Label();
			this.textBox_LVL_06_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_3Y_L = new System.Windows.Forms.Label();
			this.textBox_LVL_05_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_L_1 = new System.Windows.Forms.Label();
			this.textBox_LVL_06_L = new System.Windows.Forms.TextBox();
			this.label_TTFF_50 = new System.Windows.Forms.Label();
			this.textBox_LVL_07_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_R_1 = new System.Windows.Forms.Label();
			this.textBox_LVL_07_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_2Y_L = new System.Windows.Forms.Label();
			this.textBox_LVL_08_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_L_0 = new System.Windows.Forms.Label();
			this.textBox_LVL_08_L = new System.Windows.Forms.TextBox();
			this.label_TTFF_25 = new System.Windows.Forms.Label();
			this.textBox_LVL_09_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_R_0 = new System.Windows.Forms.Label();
			this.textBox_LVL_09_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_5Y_R = new System.Windows.Forms.Label();
			this.textBox_LVL_10_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_4Y_R = new System.Windows.Forms.Label();
			this.textBox_LVL_10_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_3Y_R = new System.Windows.Forms.Label();
			this.textBox_LVL_11_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_2Y_R = new System.Windows.Forms.Label();
			this.textBox_LVL_11_L = new System.Windows.Forms.TextBox();
			this.label_SCALE_1Y_R = new System.Windows.Forms.Label();
			this.textBox_LVL_12_R = new System.Windows.Forms.TextBox();
			this.label_SCALE_1Y_L = new System.Windows.Forms.Label();
			this.textBox_LVL_12_L = new System.Windows.Forms.TextBox();
			this.label_UNIT_00 = new System.Windows.Forms.Label();
			this.textBox_LVL_13_R = new System.Windows.Forms.TextBox();
			this.label_GRAPH_TITLE_LEFT = new System.Windows.Forms.Label();
			this.textBox_LVL_13_L = new System.Windows.Forms.TextBox();
			this.label_LEFT_UNIT = new System.Windows.Forms.Label();
			this.textBox_LVL_14_R = new System.Windows.Forms.TextBox();
			this.label_RIGHT_UNIT = new System.Windows.Forms.Label();
			this.textBox_LVL_14_L = new System.Windows.Forms.TextBox();
			this.textBox_LVL_15_R = new System.Windows.Forms.TextBox();
			this.textBox_LVL_15_L = new System.Windows.Forms.TextBox();
			this.groupBox_SEARCH_MODE = new GNSS_Monitor.DoubleBufferedGroupBox();
			this.button_GPS = new System.Windows.Forms.Button();
			this.button_GLONASS = new System.Windows.Forms.Button();
			this.button_HYBRID = new System.Windows.Forms.Button();
			this.comboBox_SEARCH_MODE = new System.Windows.Forms.ComboBox();
			this.button_SET = new System.Windows.Forms.Button();
			this.pictureBox_SATELLITE = new GNSS_Monitor.DoubleBufferedPictureBox();
			this.pictureBox_IMAGE = new GNSS_Monitor.DoubleBufferedPictureBox();
			this.tableLayoutPanel3.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.groupBox_POSITIONING.SuspendLayout();
			this.groupBox_SATELLITE.SuspendLayout();
			this.groupBox_COMMAND_CONTROL.SuspendLayout();
			this.groupBox_NAVIGATION_MESSAGE.SuspendLayout();
			this.groupBox_DATA_LOGGING.SuspendLayout();
			this.groupBox_NAVIGATION.SuspendLayout();
			this.groupBox_SEARCH_MODE.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_SATELLITE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_IMAGE)).BeginInit();
			this.SuspendLayout();
			// 
			// serialPort1
			// 
			this.serialPort1.BaudRate = 115200;
			this.serialPort1.DtrEnable = true;
			this.serialPort1.ReadBufferSize = 32768;
			this.serialPort1.ReadTimeout = 3000;
			this.serialPort1.RtsEnable = true;
			this.serialPort1.WriteBufferSize = 32768;
			this.serialPort1.WriteTimeout = 80000;
			this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
			this.tableLayoutPanel3.Controls.Add(this.textBox18, 0, 1);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 20);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(200, BASE_VEL);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// textBox18
			// 
			this.textBox18.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.textBox18.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox18.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox18.Location = new System.Drawing.Point(5, 27);
			this.textBox18.Multiline = true;
			this.textBox18.Name = "textBox18";
			this.textBox18.ReadOnly = true;
			this.textBox18.Size = new System.Drawing.Size(124, 44);
			this.textBox18.TabIndex = 19;
			this.textBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox19
			// 
			this.textBox19.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.textBox19.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox19.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox19.Location = new System.Drawing.Point(137, 27);
			this.textBox19.Name = "textBox19";
			this.textBox19.ReadOnly = true;
			this.textBox19.Size = new System.Drawing.Size(124, 16);
			this.textBox19.TabIndex = 19;
			this.textBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// openFileDialog_LOAD_NAVIGATION
			// 
			this.openFileDialog_LOAD_NAVIGATION.RestoreDirectory = true;
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// openFileDialog_LOG
			// 
			this.openFileDialog_LOG.CheckFileExists = false;
			this.openFileDialog_LOG.DefaultExt = "txt";
			this.openFileDialog_LOG.Filter = "\"Text file (*.txt)|*.txt|All file (*.*)|*.*\"";
			this.openFileDialog_LOG.Title = "Data logging";
			// 
			// statusStrip
			// 
			this.statusStrip.AllowMerge = false;
			this.statusStrip.BackColor = System.Drawing.SystemColors.Menu;
			this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_SERIAL1,
            this.toolStripStatusLabel_SERIAL2,
            this.toolStripStatusLabel_ERROR,
            this.toolStripStatusLabel_NAMEDPIPE,
            this.toolStripStatusLabel1});
			this.statusStrip.Location = new System.Drawing.Point(0, 837);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1011, 22);
			this.statusStrip.TabIndex = 48;
			this.statusStrip.Text = "statusStrip";
			// 
			// toolStripStatusLabel_SERIAL1
			// 
			this.toolStripStatusLabel_SERIAL1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel_SERIAL1.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.toolStripStatusLabel_SERIAL1.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabel_SERIAL1.Name = "toolStripStatusLabel_SERIAL1";
			this.toolStripStatusLabel_SERIAL1.Size = new System.Drawing.Size(4, 17);
			this.toolStripStatusLabel_SERIAL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel_SERIAL2
			// 
			this.toolStripStatusLabel_SERIAL2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel_SERIAL2.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.toolStripStatusLabel_SERIAL2.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabel_SERIAL2.Name = "toolStripStatusLabel_SERIAL2";
			this.toolStripStatusLabel_SERIAL2.Size = new System.Drawing.Size(4, 17);
			this.toolStripStatusLabel_SERIAL2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel_ERROR
			// 
			this.toolStripStatusLabel_ERROR.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel_ERROR.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.toolStripStatusLabel_ERROR.ForeColor = System.Drawing.Color.Red;
			this.toolStripStatusLabel_ERROR.Name = "toolStripStatusLabel_ERROR";
			this.toolStripStatusLabel_ERROR.Size = new System.Drawing.Size(4, 17);
			this.toolStripStatusLabel_ERROR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel_NAMEDPIPE
			// 
			this.toolStripStatusLabel_NAMEDPIPE.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabel_NAMEDPIPE.Name = "toolStripStatusLabel_NAMEDPIPE";
			this.toolStripStatusLabel_NAMEDPIPE.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripMenuItem_SERIAL_PORT
			// 
			this.toolStripMenuItem_SERIAL_PORT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serialPort1_ToolStripMenuItem,
            this.toolStripMenuItem_TTFF,
            this.toolStripMenuItem_PLAYBACK,
            this.toolStripMenuItem_LOCATION_SETTING,
            this.toolStripMenuItem_USER_BUTTON});
			this.toolStripMenuItem_SERIAL_PORT.ForeColor = System.Drawing.Color.Black;
			this.toolStripMenuItem_SERIAL_PORT.Name = "toolStripMenuItem_SERIAL_PORT";
			this.toolStripMenuItem_SERIAL_PORT.Size = new System.Drawing.Size(71, 23);
			this.toolStripMenuItem_SERIAL_PORT.Text = "Setup(&S)";
			// 
			// serialPort1_ToolStripMenuItem
			// 
			this.serialPort1_ToolStripMenuItem.Name = "serialPort1_ToolStripMenuItem";
			this.serialPort1_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.serialPort1_ToolStripMenuItem.Tag = "0";
			this.serialPort1_ToolStripMenuItem.Text = "Serial Port(&S)";
			this.serialPort1_ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_SERIAL_PORT1_Click);
			// 
			// toolStripMenuItem_TTFF
			// 
			this.toolStripMenuItem_TTFF.Name = "toolStripMenuItem_TTFF";
			this.toolStripMenuItem_TTFF.Size = new System.Drawing.Size(166, 22);
			this.toolStripMenuItem_TTFF.Text = "TTFF testing(&T)";
			this.toolStripMenuItem_TTFF.Click += new System.EventHandler(this.toolStripMenuItem_TTFF_Click);
			// 
			// toolStripMenuItem_PLAYBACK
			// 
			this.toolStripMenuItem_PLAYBACK.Name = "toolStripMenuItem_PLAYBACK";
			this.toolStripMenuItem_PLAYBACK.Size = new System.Drawing.Size(166, 22);
			this.toolStripMenuItem_PLAYBACK.Text = "Playback(&P)";
			this.toolStripMenuItem_PLAYBACK.Click += new System.EventHandler(this.toolStripMenuItem_PLAYBACK_Click);
			// 
			// toolStripMenuItem_LOCATION_SETTING
			// 
			this.toolStripMenuItem_LOCATION_SETTING.Name = "toolStripMenuItem_LOCATION_SETTING";
			this.toolStripMenuItem_LOCATION_SETTING.Size = new System.Drawing.Size(166, 22);
			this.toolStripMenuItem_LOCATION_SETTING.Text = "Location(&L)";
			this.toolStripMenuItem_LOCATION_SETTING.Click += new System.EventHandler(this.toolStripMenuItem_LOCATION_Click);
			// 
			// toolStripMenuItem_USER_BUTTON
			// 
			this.toolStripMenuItem_USER_BUTTON.Name = "toolStripMenuItem_USER_BUTTON";
			this.toolStripMenuItem_USER_BUTTON.Size = new System.Drawing.Size(166, 22);
			this.toolStripMenuItem_USER_BUTTON.Text = "User Button(&U)";
			this.toolStripMenuItem_USER_BUTTON.Click += new System.EventHandler(this.toolStripMenuItem_USER_BUTTON_Click);
			// 
			// toolStripMenuItem_CONNECTION
			// 
			this.toolStripMenuItem_CONNECTION.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ON,
            this.toolStripMenuItem_OFF});
			this.toolStripMenuItem_CONNECTION.ForeColor = System.Drawing.Color.Black;
			this.toolStripMenuItem_CONNECTION.Name = "toolStripMenuItem_CONNECTION";
			this.toolStripMenuItem_CONNECTION.Size = new System.Drawing.Size(101, 23);
			this.toolStripMenuItem_CONNECTION.Text = "Connection(&C)";
			// 
			// toolStripMenuItem_ON
			// 
			this.toolStripMenuItem_ON.Name = "toolStripMenuItem_ON";
			this.toolStripMenuItem_ON.Size = new System.Drawing.Size(91, 22);
			this.toolStripMenuItem_ON.Text = "On";
			this.toolStripMenuItem_ON.Click += new System.EventHandler(this.toolStripMenuItem_ON_Click);
			// 
			// toolStripMenuItem_OFF
			// 
			this.toolStripMenuItem_OFF.Enabled = false;
			this.toolStripMenuItem_OFF.Name = "toolStripMenuItem_OFF";
			this.toolStripMenuItem_OFF.Size = new System.Drawing.Size(91, 22);
			this.toolStripMenuItem_OFF.Text = "Off";
			this.toolStripMenuItem_OFF.Click += new System.EventHandler(this.toolStripMenuItem_OFF_Click);
			// 
			// toolStripMenuItem_OPTION
			// 
			this.toolStripMenuItem_OPTION.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_NOISE_TESTING_GEN2,
            this.toolStripMenuItem_MAP,
            this.toolStripMenuItem_GOOGLE_EARTH,
            this.toolStripMenuItem_SENSOR,
            this.toolStripMenuItem_CURRENT,
            this.toolStripSeparator3,
            this.toolStripMenuItem_TERMINAL,
            this.toolStripMenuItem_TERMINAL2,
            this.toolStripMenuItem_AUTO_CONTROL,
            this.toolStripMenuItem_NMEA_TIMEOUT,
            this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST,
            this.toolStripComboBox_NMEA_SENTENCE,
            this.toolStripMenuItem_STATUS_BAR,
            this.toolStripSeparator1,
            this.toolStripMenuItem_OUTPUT_NMEA_SENTENCE,
            this.toolStripMenuItem_NMEA_SETTING,
            this.toolStripMenuItem_OPERATING_MODE_SETTING,
            this.toolStripMenuItem_PVT_LOG,
            this.toolStripMenuItem_ASSIST,
            this.toolStripSeparator4,
            this.toolStripMenuItem_FIRMWARE_ERASE,
            this.toolStripMenuItem_FIRMWARE_UPDATE,
            this.toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD,
            this.toolStripMenuItem1,
            this.toolStripMenuItem_FirmwareFlashLessBoot});
			this.toolStripMenuItem_OPTION.ForeColor = System.Drawing.Color.Black;
			this.toolStripMenuItem_OPTION.Name = "toolStripMenuItem_OPTION";
			this.toolStripMenuItem_OPTION.Size = new System.Drawing.Size(76, 23);
			this.toolStripMenuItem_OPTION.Text = "Option(&O)";
			// 
			// toolStripMenuItem_NOISE_TESTING_GEN2
			// 
			this.toolStripMenuItem_NOISE_TESTING_GEN2.CheckOnClick = true;
			this.toolStripMenuItem_NOISE_TESTING_GEN2.Name = "toolStripMenuItem_NOISE_TESTING_GEN2";
			this.toolStripMenuItem_NOISE_TESTING_GEN2.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_NOISE_TESTING_GEN2.Text = "Noise Testing";
			this.toolStripMenuItem_NOISE_TESTING_GEN2.Click += new System.EventHandler(this.toolStripMenuItem_NOISE_TESTING_GEN2_Click);
			// 
			// toolStripMenuItem_MAP
			// 
			this.toolStripMenuItem_MAP.CheckOnClick = true;
			this.toolStripMenuItem_MAP.Name = "toolStripMenuItem_MAP";
			this.toolStripMenuItem_MAP.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_MAP.Text = "Map";
			this.toolStripMenuItem_MAP.Click += new System.EventHandler(this.toolStripMenuItem_MAP_CheckedChanged);
			// 
			// toolStripMenuItem_GOOGLE_EARTH
			// 
			this.toolStripMenuItem_GOOGLE_EARTH.Name = "toolStripMenuItem_GOOGLE_EARTH";
			this.toolStripMenuItem_GOOGLE_EARTH.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_GOOGLE_EARTH.Text = "Google earth";
			this.toolStripMenuItem_GOOGLE_EARTH.Click += new System.EventHandler(this.toolStripMenuItem_GOOGLE_EARTH_Click);
			// 
			// toolStripMenuItem_SENSOR
			// 
			this.toolStripMenuItem_SENSOR.CheckOnClick = true;
			this.toolStripMenuItem_SENSOR.Name = "toolStripMenuItem_SENSOR";
			this.toolStripMenuItem_SENSOR.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_SENSOR.Text = "Sensor";
			this.toolStripMenuItem_SENSOR.Click += new System.EventHandler(this.toolStripMenuItem_SENSOR_Click);
			// 
			// toolStripMenuItem_CURRENT
			// 
			this.toolStripMenuItem_CURRENT.CheckOnClick = true;
			this.toolStripMenuItem_CURRENT.Name = "toolStripMenuItem_CURRENT";
			this.toolStripMenuItem_CURRENT.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_CURRENT.Text = "Current";
			this.toolStripMenuItem_CURRENT.Click += new System.EventHandler(this.toolStripMenuItem_CURRENT_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(267, 6);
			// 
			// toolStripMenuItem_TERMINAL
			// 
			this.toolStripMenuItem_TERMINAL.CheckOnClick = true;
			this.toolStripMenuItem_TERMINAL.Name = "toolStripMenuItem_TERMINAL";
			this.toolStripMenuItem_TERMINAL.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_TERMINAL.Text = "Terminal";
			this.toolStripMenuItem_TERMINAL.Click += new System.EventHandler(this.toolStripMenuItem_TERMINAL_Click);
			// 
			// toolStripMenuItem_TERMINAL2
			// 
			this.toolStripMenuItem_TERMINAL2.CheckOnClick = true;
			this.toolStripMenuItem_TERMINAL2.Name = "toolStripMenuItem_TERMINAL2";
			this.toolStripMenuItem_TERMINAL2.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_TERMINAL2.Text = "Debug Terminal";
			this.toolStripMenuItem_TERMINAL2.Click += new System.EventHandler(this.toolStripMenuItem_DEBUG_TERMINAL_Click);
			// 
			// toolStripMenuItem_AUTO_CONTROL
			// 
			this.toolStripMenuItem_AUTO_CONTROL.CheckOnClick = true;
			this.toolStripMenuItem_AUTO_CONTROL.Name = "toolStripMenuItem_AUTO_CONTROL";
			this.toolStripMenuItem_AUTO_CONTROL.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_AUTO_CONTROL.Text = "AutoControl";
			this.toolStripMenuItem_AUTO_CONTROL.Click += new System.EventHandler(this.toolStripMenuItem_AUTO_CONTROL_Click);
			// 
			// toolStripMenuItem_NMEA_TIMEOUT
			// 
			this.toolStripMenuItem_NMEA_TIMEOUT.Checked = true;
			this.toolStripMenuItem_NMEA_TIMEOUT.CheckOnClick = true;
			this.toolStripMenuItem_NMEA_TIMEOUT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem_NMEA_TIMEOUT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox_NMEA_TIMEOUT});
			this.toolStripMenuItem_NMEA_TIMEOUT.Name = "toolStripMenuItem_NMEA_TIMEOUT";
			this.toolStripMenuItem_NMEA_TIMEOUT.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_NMEA_TIMEOUT.Text = "NMEA Timeout[ms]";
			this.toolStripMenuItem_NMEA_TIMEOUT.Click += new System.EventHandler(this.toolStripMenuItem_NMEA_TIMEOUT_Click);
			// 
			// toolStripTextBox_NMEA_TIMEOUT
			// 
			this.toolStripTextBox_NMEA_TIMEOUT.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripTextBox_NMEA_TIMEOUT.Name = "toolStripTextBox_NMEA_TIMEOUT";
			this.toolStripTextBox_NMEA_TIMEOUT.Size = new System.Drawing.Size(BASE_VEL, 23);
			this.toolStripTextBox_NMEA_TIMEOUT.Text = "100";
			this.toolStripTextBox_NMEA_TIMEOUT.TextChanged += new System.EventHandler(this.toolStripTextBox_NMEA_TIMEOUT_Click);
			// 
			// toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST
			// 
			this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.CheckOnClick = true;
			this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Name = "toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST";
			this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Text = "NMEA Timeout Auto Adjust";
			this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Click += new System.EventHandler(this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST_Click);
			// 
			// toolStripComboBox_NMEA_SENTENCE
			// 
			this.toolStripComboBox_NMEA_SENTENCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_NMEA_SENTENCE.Items.AddRange(new object[] {
            "GGA",
            "GLL",
            "GSA",
            "GSV",
            "GQGSV",
            "RMC",
            "VTG",
            "ZDA"});
			this.toolStripComboBox_NMEA_SENTENCE.Name = "toolStripComboBox_NMEA_SENTENCE";
			this.toolStripComboBox_NMEA_SENTENCE.Size = new System.Drawing.Size(121, 23);
			this.toolStripComboBox_NMEA_SENTENCE.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_NMEA_SENTENCE_SelectedIndexChanged);
			// 
			// toolStripMenuItem_STATUS_BAR
			// 
			this.toolStripMenuItem_STATUS_BAR.Checked = true;
			this.toolStripMenuItem_STATUS_BAR.CheckOnClick = true;
			this.toolStripMenuItem_STATUS_BAR.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem_STATUS_BAR.Name = "toolStripMenuItem_STATUS_BAR";
			this.toolStripMenuItem_STATUS_BAR.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_STATUS_BAR.Text = "ErrorBar";
			this.toolStripMenuItem_STATUS_BAR.Click += new System.EventHandler(this.toolStripMenuItem_STATUS_BAR_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(267, 6);
			// 
			// toolStripMenuItem_OUTPUT_NMEA_SENTENCE
			// 
			this.toolStripMenuItem_OUTPUT_NMEA_SENTENCE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ENABLE,
            this.toolStripMenuItem_DISABLE});
			this.toolStripMenuItem_OUTPUT_NMEA_SENTENCE.Name = "toolStripMenuItem_OUTPUT_NMEA_SENTENCE";
			this.toolStripMenuItem_OUTPUT_NMEA_SENTENCE.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_OUTPUT_NMEA_SENTENCE.Text = "Ouptut NMEA Sentensce";
			// 
			// toolStripMenuItem_ENABLE
			// 
			this.toolStripMenuItem_ENABLE.Checked = true;
			this.toolStripMenuItem_ENABLE.CheckOnClick = true;
			this.toolStripMenuItem_ENABLE.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem_ENABLE.Name = "toolStripMenuItem_ENABLE";
			this.toolStripMenuItem_ENABLE.Size = new System.Drawing.Size(116, 22);
			this.toolStripMenuItem_ENABLE.Tag = "1";
			this.toolStripMenuItem_ENABLE.Text = "Enable";
			this.toolStripMenuItem_ENABLE.Click += new System.EventHandler(this.toolStripMenuItem_OUTPUT_SENTENCE_Click);
			// 
			// toolStripMenuItem_DISABLE
			// 
			this.toolStripMenuItem_DISABLE.CheckOnClick = true;
			this.toolStripMenuItem_DISABLE.Name = "toolStripMenuItem_DISABLE";
			this.toolStripMenuItem_DISABLE.Size = new System.Drawing.Size(116, 22);
			this.toolStripMenuItem_DISABLE.Tag = "0";
			this.toolStripMenuItem_DISABLE.Text = "Disbale";
			this.toolStripMenuItem_DISABLE.Click += new System.EventHandler(this.toolStripMenuItem_OUTPUT_SENTENCE_Click);
			// 
			// toolStripMenuItem_NMEA_SETTING
			// 
			this.toolStripMenuItem_NMEA_SETTING.CheckOnClick = true;
			this.toolStripMenuItem_NMEA_SETTING.Name = "toolStripMenuItem_NMEA_SETTING";
			this.toolStripMenuItem_NMEA_SETTING.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_NMEA_SETTING.Text = "NMEA Setting";
			this.toolStripMenuItem_NMEA_SETTING.Click += new System.EventHandler(this.toolStripMenuItem_NMEA_SETTING_Click);
			// 
			// toolStripMenuItem_OPERATING_MODE_SETTING
			// 
			this.toolStripMenuItem_OPERATING_MODE_SETTING.CheckOnClick = true;
			this.toolStripMenuItem_OPERATING_MODE_SETTING.Name = "toolStripMenuItem_OPERATING_MODE_SETTING";
			this.toolStripMenuItem_OPERATING_MODE_SETTING.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_OPERATING_MODE_SETTING.Text = "Operating Mode Setting";
			this.toolStripMenuItem_OPERATING_MODE_SETTING.Click += new System.EventHandler(this.toolStripMenuItem_OPERATING_MODE_SETTING_Click);
			// 
			// toolStripMenuItem_PVT_LOG
			// 
			this.toolStripMenuItem_PVT_LOG.CheckOnClick = true;
			this.toolStripMenuItem_PVT_LOG.Name = "toolStripMenuItem_PVT_LOG";
			this.toolStripMenuItem_PVT_LOG.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_PVT_LOG.Text = "PVT Log";
			this.toolStripMenuItem_PVT_LOG.Click += new System.EventHandler(this.toolStripMenuItem_PVT_LOG_Click);
			// 
			// toolStripMenuItem_ASSIST
			// 
			this.toolStripMenuItem_ASSIST.CheckOnClick = true;
			this.toolStripMenuItem_ASSIST.Name = "toolStripMenuItem_ASSIST";
			this.toolStripMenuItem_ASSIST.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_ASSIST.Text = "Assist";
			this.toolStripMenuItem_ASSIST.Click += new System.EventHandler(this.toolStripMenuItem_ASSIST_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(267, 6);
			// 
			// toolStripMenuItem_FIRMWARE_ERASE
			// 
			this.toolStripMenuItem_FIRMWARE_ERASE.Name = "toolStripMenuItem_FIRMWARE_ERASE";
			this.toolStripMenuItem_FIRMWARE_ERASE.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_FIRMWARE_ERASE.Text = "Firmware Erase";
			this.toolStripMenuItem_FIRMWARE_ERASE.Click += new System.EventHandler(this.toolStripMenuItem_FIRMWARE_ERASE_Click);
			// 
			// toolStripMenuItem_FIRMWARE_UPDATE
			// 
			this.toolStripMenuItem_FIRMWARE_UPDATE.Name = "toolStripMenuItem_FIRMWARE_UPDATE";
			this.toolStripMenuItem_FIRMWARE_UPDATE.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_FIRMWARE_UPDATE.Text = "Firmware Download";
			this.toolStripMenuItem_FIRMWARE_UPDATE.Click += new System.EventHandler(this.toolStripMenuItem_FIRMWARE_DOWNLOAD_Click);
			// 
			// toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD
			// 
			this.toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD.Name = "toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD";
			this.toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD.Text = "ForceBoot for FirmwareDownload";
			this.toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD.Click += new System.EventHandler(this.toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(267, 6);
			this.toolStripMenuItem1.Visible = false;
			// 
			// toolStripMenuItem_FirmwareFlashLessBoot
			// 
			this.toolStripMenuItem_FirmwareFlashLessBoot.Name = "toolStripMenuItem_FirmwareFlashLessBoot";
			this.toolStripMenuItem_FirmwareFlashLessBoot.Size = new System.Drawing.Size(270, 22);
			this.toolStripMenuItem_FirmwareFlashLessBoot.Text = "Firmware Flash Less Boot";
			this.toolStripMenuItem_FirmwareFlashLessBoot.Visible = false;
			this.toolStripMenuItem_FirmwareFlashLessBoot.Click += new System.EventHandler(this.toolStripMenuItem_FirmwareFlashLessBoot_Click);
			// 
			// toolStripMenuItem_HELP
			// 
			this.toolStripMenuItem_HELP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usersManualToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.toolStripMenuItem_HELP.ForeColor = System.Drawing.Color.Black;
			this.toolStripMenuItem_HELP.Name = "toolStripMenuItem_HELP";
			this.toolStripMenuItem_HELP.Size = new System.Drawing.Size(64, 23);
			this.toolStripMenuItem_HELP.Text = "Help(&H)";
			// 
			// usersManualToolStripMenuItem
			// 
			this.usersManualToolStripMenuItem.Name = "usersManualToolStripMenuItem";
			this.usersManualToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.usersManualToolStripMenuItem.Text = "User's Manual(&U)";
			this.usersManualToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_USERS_MANUAL_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.aboutToolStripMenuItem.Text = "About(&V)";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_ABOUT_Click);
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SERIAL_PORT,
            this.toolStripMenuItem_CONNECTION,
            this.toolStripMenuItem_OPTION,
            this.toolStripMenuItem_TARGET,
            this.toolStripMenuItem_HELP,
            this.toolStripTextBox_FILENAME});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1011, 27);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// toolStripMenuItem_TARGET
			// 
			this.toolStripMenuItem_TARGET.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GEN1,
            this.toolStripMenuItem_GEN2,
            this.toolStripMenuItem_GEN3_TS,
            this.toolStripMenuItem_GEN3_ES,
            this.toolStripMenuItem_UBLOX,
            this.toolStripMenuItem_UBLOX7,
            this.toolStripMenuItem_MEDIA_TEK,
            this.toolStripMenuItem_MEDIA_TEK_GMS_B6,
            this.toolStripMenuItem_SIRF,
            this.toolStripMenuItem_MTX});
			this.toolStripMenuItem_TARGET.ForeColor = System.Drawing.Color.Black;
			this.toolStripMenuItem_TARGET.Name = "toolStripMenuItem_TARGET";
			this.toolStripMenuItem_TARGET.Size = new System.Drawing.Size(75, 23);
			this.toolStripMenuItem_TARGET.Text = "Target(&T)";
			// 
			// toolStripMenuItem_GEN1
			// 
			this.toolStripMenuItem_GEN1.Checked = true;
			this.toolStripMenuItem_GEN1.CheckOnClick = true;
			this.toolStripMenuItem_GEN1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem_GEN1.Name = "toolStripMenuItem_GEN1";
			this.toolStripMenuItem_GEN1.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_GEN1.Text = "Gen1";
			this.toolStripMenuItem_GEN1.Visible = false;
			this.toolStripMenuItem_GEN1.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_GEN2
			// 
			this.toolStripMenuItem_GEN2.CheckOnClick = true;
			this.toolStripMenuItem_GEN2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GEN2_NMEA,
            this.toolStripMenuItem_GEN2_I2CBINARY});
			this.toolStripMenuItem_GEN2.Name = "toolStripMenuItem_GEN2";
			this.toolStripMenuItem_GEN2.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_GEN2.Text = "CXD5600";
			this.toolStripMenuItem_GEN2.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_GEN2_NMEA
			// 
			this.toolStripMenuItem_GEN2_NMEA.Checked = true;
			this.toolStripMenuItem_GEN2_NMEA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem_GEN2_NMEA.Name = "toolStripMenuItem_GEN2_NMEA";
			this.toolStripMenuItem_GEN2_NMEA.Size = new System.Drawing.Size(135, 22);
			this.toolStripMenuItem_GEN2_NMEA.Text = "NMEA";
			this.toolStripMenuItem_GEN2_NMEA.Click += new System.EventHandler(this.toolStripMenuItem_GEN2_NMEA_OR_BINARY_Click);
			// 
			// toolStripMenuItem_GEN2_I2CBINARY
			// 
			this.toolStripMenuItem_GEN2_I2CBINARY.CheckOnClick = true;
			this.toolStripMenuItem_GEN2_I2CBINARY.Name = "toolStripMenuItem_GEN2_I2CBINARY";
			this.toolStripMenuItem_GEN2_I2CBINARY.Size = new System.Drawing.Size(135, 22);
			this.toolStripMenuItem_GEN2_I2CBINARY.Text = "I2C Binary";
			this.toolStripMenuItem_GEN2_I2CBINARY.Click += new System.EventHandler(this.toolStripMenuItem_GEN2_NMEA_OR_BINARY_Click);
			// 
			// toolStripMenuItem_GEN3_TS
			// 
			this.toolStripMenuItem_GEN3_TS.CheckOnClick = true;
			this.toolStripMenuItem_GEN3_TS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GEN3_TS_NMEA,
            this.toolStripMenuItem_GEN3_TS_I2CBINARY});
			this.toolStripMenuItem_GEN3_TS.Name = "toolStripMenuItem_GEN3_TS";
			this.toolStripMenuItem_GEN3_TS.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_GEN3_TS.Text = "CXD5602(TS)";
			this.toolStripMenuItem_GEN3_TS.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_GEN3_TS_NMEA
			// 
			this.toolStripMenuItem_GEN3_TS_NMEA.Checked = true;
			this.toolStripMenuItem_GEN3_TS_NMEA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem_GEN3_TS_NMEA.Name = "toolStripMenuItem_GEN3_TS_NMEA";
			this.toolStripMenuItem_GEN3_TS_NMEA.Size = new System.Drawing.Size(135, 22);
			this.toolStripMenuItem_GEN3_TS_NMEA.Text = "NMEA";
			this.toolStripMenuItem_GEN3_TS_NMEA.Click += new System.EventHandler(this.toolStripMenuItem_GEN3_TS_NMEA_OR_BINARY_Click);
			// 
			// toolStripMenuItem_GEN3_TS_I2CBINARY
			// 
			this.toolStripMenuItem_GEN3_TS_I2CBINARY.CheckOnClick = true;
			this.toolStripMenuItem_GEN3_TS_I2CBINARY.Name = "toolStripMenuItem_GEN3_TS_I2CBINARY";
			this.toolStripMenuItem_GEN3_TS_I2CBINARY.Size = new System.Drawing.Size(135, 22);
			this.toolStripMenuItem_GEN3_TS_I2CBINARY.Text = "I2C Binary";
			this.toolStripMenuItem_GEN3_TS_I2CBINARY.Click += new System.EventHandler(this.toolStripMenuItem_GEN3_TS_NMEA_OR_BINARY_Click);
			// 
			// toolStripMenuItem_GEN3_ES
			// 
			this.toolStripMenuItem_GEN3_ES.CheckOnClick = true;
			this.toolStripMenuItem_GEN3_ES.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GEN3_ES_NMEA,
            this.toolStripMenuItem_GEN3_ES_I2CBINARY});
			this.toolStripMenuItem_GEN3_ES.Name = "toolStripMenuItem_GEN3_ES";
			this.toolStripMenuItem_GEN3_ES.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_GEN3_ES.Text = "CXD5603";
			this.toolStripMenuItem_GEN3_ES.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_GEN3_ES_NMEA
			// 
			this.toolStripMenuItem_GEN3_ES_NMEA.Checked = true;
			this.toolStripMenuItem_GEN3_ES_NMEA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem_GEN3_ES_NMEA.Name = "toolStripMenuItem_GEN3_ES_NMEA";
			this.toolStripMenuItem_GEN3_ES_NMEA.Size = new System.Drawing.Size(135, 22);
			this.toolStripMenuItem_GEN3_ES_NMEA.Text = "NMEA";
			this.toolStripMenuItem_GEN3_ES_NMEA.Click += new System.EventHandler(this.toolStripMenuItem_GEN3_ES_NMEA_OR_BINARY_Click);
			// 
			// toolStripMenuItem_GEN3_ES_I2CBINARY
			// 
			this.toolStripMenuItem_GEN3_ES_I2CBINARY.CheckOnClick = true;
			this.toolStripMenuItem_GEN3_ES_I2CBINARY.Name = "toolStripMenuItem_GEN3_ES_I2CBINARY";
			this.toolStripMenuItem_GEN3_ES_I2CBINARY.Size = new System.Drawing.Size(135, 22);
			this.toolStripMenuItem_GEN3_ES_I2CBINARY.Text = "I2C Binary";
			this.toolStripMenuItem_GEN3_ES_I2CBINARY.Click += new System.EventHandler(this.toolStripMenuItem_GEN3_ES_NMEA_OR_BINARY_Click);
			// 
			// toolStripMenuItem_UBLOX
			// 
			this.toolStripMenuItem_UBLOX.CheckOnClick = true;
			this.toolStripMenuItem_UBLOX.Name = "toolStripMenuItem_UBLOX";
			this.toolStripMenuItem_UBLOX.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_UBLOX.Text = "U-Blox";
			this.toolStripMenuItem_UBLOX.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_UBLOX7
			// 
			this.toolStripMenuItem_UBLOX7.CheckOnClick = true;
			this.toolStripMenuItem_UBLOX7.Name = "toolStripMenuItem_UBLOX7";
			this.toolStripMenuItem_UBLOX7.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_UBLOX7.Text = "U-Blox7";
			this.toolStripMenuItem_UBLOX7.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_MEDIA_TEK
			// 
			this.toolStripMenuItem_MEDIA_TEK.CheckOnClick = true;
			this.toolStripMenuItem_MEDIA_TEK.Name = "toolStripMenuItem_MEDIA_TEK";
			this.toolStripMenuItem_MEDIA_TEK.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_MEDIA_TEK.Text = "MediaTek";
			this.toolStripMenuItem_MEDIA_TEK.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_MEDIA_TEK_GMS_B6
			// 
			this.toolStripMenuItem_MEDIA_TEK_GMS_B6.CheckOnClick = true;
			this.toolStripMenuItem_MEDIA_TEK_GMS_B6.Name = "toolStripMenuItem_MEDIA_TEK_GMS_B6";
			this.toolStripMenuItem_MEDIA_TEK_GMS_B6.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_MEDIA_TEK_GMS_B6.Text = "MediaTek(GMS-B6)";
			this.toolStripMenuItem_MEDIA_TEK_GMS_B6.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_SIRF
			// 
			this.toolStripMenuItem_SIRF.CheckOnClick = true;
			this.toolStripMenuItem_SIRF.Name = "toolStripMenuItem_SIRF";
			this.toolStripMenuItem_SIRF.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_SIRF.Text = "SiRF";
			this.toolStripMenuItem_SIRF.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripMenuItem_MTX
			// 
			this.toolStripMenuItem_MTX.CheckOnClick = true;
			this.toolStripMenuItem_MTX.Name = "toolStripMenuItem_MTX";
			this.toolStripMenuItem_MTX.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItem_MTX.Text = "MTX";
			this.toolStripMenuItem_MTX.Click += new System.EventHandler(this.toolStripMenuItem_TARGET_Click);
			// 
			// toolStripTextBox_FILENAME
			// 
			this.toolStripTextBox_FILENAME.Name = "toolStripTextBox_FILENAME";
			this.toolStripTextBox_FILENAME.Size = new System.Drawing.Size(500, 23);
			// 
			// backgroundWorker_SERVER
			// 
			this.backgroundWorker_SERVER.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SERVER_DoWork);
			// 
			// backgroundWorker_CLIENT
			// 
			this.backgroundWorker_CLIENT.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_CLIENT_DoWork);
			// 
			// serialPort2
			// 
			this.serialPort2.BaudRate = 115200;
			this.serialPort2.DtrEnable = true;
			this.serialPort2.ReadBufferSize = 16384;
			this.serialPort2.ReadTimeout = 3000;
			this.serialPort2.RtsEnable = true;
			this.serialPort2.WriteTimeout = 3000;
			// 
			// button_GET
			// 
			this.button_GET.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_GET.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_GET.Enabled = false;
			this.button_GET.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_GET.ForeColor = System.Drawing.Color.Black;
			this.button_GET.Location = new System.Drawing.Point(200, WIDTH);
			this.button_GET.Name = "button_GET";
			this.button_GET.Size = new System.Drawing.Size(LABEL_LOCATION, 23);
			this.button_GET.TabIndex = 11;
			this.button_GET.Text = "GET";
			this.toolTip1.SetToolTip(this.button_GET, "データ取得");
			this.button_GET.UseVisualStyleBackColor = false;
			this.button_GET.Click += new System.EventHandler(this.button_GET_Click);
			// 
			// button_SEND
			// 
			this.button_SEND.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_SEND.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_SEND.Enabled = false;
			this.button_SEND.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_SEND.ForeColor = System.Drawing.Color.Black;
			this.button_SEND.Location = new System.Drawing.Point(251, WIDTH);
			this.button_SEND.Name = "button_SEND";
			this.button_SEND.Size = new System.Drawing.Size(LABEL_LOCATION, 23);
			this.button_SEND.TabIndex = 12;
			this.button_SEND.Text = "SEND";
			this.toolTip1.SetToolTip(this.button_SEND, "データ注入");
			this.button_SEND.UseVisualStyleBackColor = false;
			this.button_SEND.Click += new System.EventHandler(this.button_SEND_Click);
			// 
			// backgroundWorker_GET_NAVIGATION
			// 
			this.backgroundWorker_GET_NAVIGATION.WorkerSupportsCancellation = true;
			this.backgroundWorker_GET_NAVIGATION.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_GET_NAVIGATION_DoWork);
			this.backgroundWorker_GET_NAVIGATION.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_GET_NAVIGATION_RunWorkerCompleted);
			// 
			// saveFileDialog_GET_NAVIGATION
			// 
			this.saveFileDialog_GET_NAVIGATION.RestoreDirectory = true;
			// 
			// richTextBox_LOG
			// 
			this.richTextBox_LOG.Font = new System.Drawing.Font("ＭＳ 明朝", 8.25F);
			this.richTextBox_LOG.HideSelection = false;
			this.richTextBox_LOG.Location = new System.Drawing.Point(10, 342);
			this.richTextBox_LOG.Name = "richTextBox_LOG";
			this.richTextBox_LOG.ReadOnly = true;
			this.richTextBox_LOG.Size = new System.Drawing.Size(296, 175);
			this.richTextBox_LOG.TabIndex = 52;
			this.richTextBox_LOG.Text = "";
			this.richTextBox_LOG.WordWrap = false;
			this.richTextBox_LOG.VScroll += new System.EventHandler(this.richTextBox_LOG_VScroll);
			this.richTextBox_LOG.DoubleClick += new System.EventHandler(this.richTextBox_LOG_DoubleClick);
			this.richTextBox_LOG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox_LOG_MouseDown);
			this.richTextBox_LOG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox_LOG_MouseUp);
			// 
			// timer_TTFF
			// 
			this.timer_TTFF.Enabled = true;
			this.timer_TTFF.Interval = 10;
			this.timer_TTFF.Tick += new System.EventHandler(this.timer_NMEA_Tick);
			// 
			// backgroundWorker_SEND_NAVIGATION
			// 
			this.backgroundWorker_SEND_NAVIGATION.WorkerSupportsCancellation = true;
			this.backgroundWorker_SEND_NAVIGATION.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SEND_NAVIGATION_DoWork);
			this.backgroundWorker_SEND_NAVIGATION.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_SEND_NAVIGATION_RunWorkerCompleted);
			// 
			// richTextBox_STEF_UTC
			// 
			this.richTextBox_STEF_UTC.Font = new System.Drawing.Font("MS UI Gothic", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.richTextBox_STEF_UTC.Location = new System.Drawing.Point(0, DEGREE_3);
			this.richTextBox_STEF_UTC.Multiline = false;
			this.richTextBox_STEF_UTC.Name = "richTextBox_STEF_UTC";
			this.richTextBox_STEF_UTC.ReadOnly = true;
			this.richTextBox_STEF_UTC.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.richTextBox_STEF_UTC.Size = new System.Drawing.Size(392, 48);
			this.richTextBox_STEF_UTC.TabIndex = 67;
			this.richTextBox_STEF_UTC.Text = "";
			this.richTextBox_STEF_UTC.Visible = false;
			// 
			// label_STEF_UTC
			// 
			this.label_STEF_UTC.AutoSize = true;
			this.label_STEF_UTC.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_STEF_UTC.Location = new System.Drawing.Point(0, DEGREE_3);
			this.label_STEF_UTC.Name = "label_STEF_UTC";
			this.label_STEF_UTC.Size = new System.Drawing.Size(111, 48);
			this.label_STEF_UTC.TabIndex = 68;
			this.label_STEF_UTC.Text = "UTC";
			this.label_STEF_UTC.Visible = false;
			// 
			// checkBox_STEF_UTC
			// 
			this.checkBox_STEF_UTC.AutoSize = true;
			this.checkBox_STEF_UTC.Checked = true;
			this.checkBox_STEF_UTC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_STEF_UTC.Location = new System.Drawing.Point(0, DEGREE_3);
			this.checkBox_STEF_UTC.Name = "checkBox_STEF_UTC";
			this.checkBox_STEF_UTC.Size = new System.Drawing.Size(WIDTH, 14);
			this.checkBox_STEF_UTC.TabIndex = LABEL_LOCATION;
			this.checkBox_STEF_UTC.UseVisualStyleBackColor = true;
			this.checkBox_STEF_UTC.Visible = false;
			this.checkBox_STEF_UTC.CheckedChanged += new System.EventHandler(this.checkBox_STEF_UTC_CheckedChanged);
			// 
			// backgroundWorker_SEND_LOG_COMMAND
			// 
			this.backgroundWorker_SEND_LOG_COMMAND.WorkerSupportsCancellation = true;
			this.backgroundWorker_SEND_LOG_COMMAND.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SEND_LOG_COMMAND_DoWork);
			this.backgroundWorker_SEND_LOG_COMMAND.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_SEND_LOG_COMMAND_RunWorkerCompleted);
			// 
			// groupBox_POSITIONING
			// 
			this.groupBox_POSITIONING.Controls.Add(this.listView_POSITIONING);
			this.groupBox_POSITIONING.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_POSITIONING.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupBox_POSITIONING.Location = new System.Drawing.Point(7, DEGREE_3);
			this.groupBox_POSITIONING.Name = "groupBox_POSITIONING";
			this.groupBox_POSITIONING.Size = new System.Drawing.Size(305, 306);
			this.groupBox_POSITIONING.TabIndex = 50;
			this.groupBox_POSITIONING.TabStop = false;
			this.groupBox_POSITIONING.Text = "Positioning";
			// 
			// listView_POSITIONING
			// 
			this.listView_POSITIONING.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listView_POSITIONING.Font = new System.Drawing.Font("MS UI Gothic", 9.35F, System.Drawing.FontStyle.Bold);
			this.listView_POSITIONING.GridLines = true;
			this.listView_POSITIONING.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView_POSITIONING.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "UTC",
                        "",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "UTC_POS",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Latitude",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Longitude",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Alt[m]",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Vel[km/h]",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Azm[deg]",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "StatusPos",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "StatusVel",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "DOP_Pos",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "DOP_Vel",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IDX_Pos",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IDX_Vel",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "CNF",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "T_Ofs[Hz]",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "OffsetSec",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "AUGMENTATION",
                        ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "No-Fix Factor",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "PPS",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "POS",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Ephemeris",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Mode",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "CEP(POS)",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "CEP(SPD)",
                        ""}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "tauGPS[m]",
                        ""}, -1)});
			this.listView_POSITIONING.Location = new System.Drawing.Point(7, 13);
			this.listView_POSITIONING.MultiSelect = false;
			this.listView_POSITIONING.Name = "listView_POSITIONING";
			this.listView_POSITIONING.Scrollable = false;
			this.listView_POSITIONING.Size = new System.Drawing.Size(289, 287);
			this.listView_POSITIONING.TabIndex = 24;
			this.listView_POSITIONING.UseCompatibleStateImageBehavior = false;
			this.listView_POSITIONING.View = System.Windows.Forms.View.Details;
			this.listView_POSITIONING.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_POSITIONING_ItemSelectionChanged);
			this.listView_POSITIONING.Click += new System.EventHandler(this.listView_POSITIONING_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = BASE_VEL;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader2.Width = 190;
			// 
			// groupBox_SATELLITE
			// 
			this.groupBox_SATELLITE.Controls.Add(this.listView_Satelite);
			this.groupBox_SATELLITE.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_SATELLITE.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupBox_SATELLITE.Location = new System.Drawing.Point(320, 31);
			this.groupBox_SATELLITE.Name = "groupBox_SATELLITE";
			this.groupBox_SATELLITE.Size = new System.Drawing.Size(684, 430);
			this.groupBox_SATELLITE.TabIndex = 49;
			this.groupBox_SATELLITE.TabStop = false;
			this.groupBox_SATELLITE.Text = "Satellite";
			// 
			// listView_Satelite
			// 
			this.listView_Satelite.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Num,
            this.columnHeader_Tid,
            this.columnHeader_Svid,
            this.columnHeader_Prn,
            this.columnHeader_Elv,
            this.columnHeader_Azm,
            this.columnHeader_SNR,
            this.columnHeader_UIS,
            this.columnHeader_BIT,
            this.columnHeader_DLL,
            this.columnHeader_COSTAS,
            this.columnHeader_Health,
            this.columnHeader_Doppler,
            this.columnHeader_PRange});
			this.listView_Satelite.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.listView_Satelite.GridLines = true;
			this.listView_Satelite.Location = new System.Drawing.Point(8, 13);
			this.listView_Satelite.MultiSelect = false;
			this.listView_Satelite.Name = "listView_Satelite";
			this.listView_Satelite.Scrollable = false;
			this.listView_Satelite.ShowGroups = false;
			this.listView_Satelite.Size = new System.Drawing.Size(666, 412);
			this.listView_Satelite.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView_Satelite.TabIndex = 44;
			this.listView_Satelite.UseCompatibleStateImageBehavior = false;
			this.listView_Satelite.View = System.Windows.Forms.View.Details;
			this.listView_Satelite.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_Satelite_ColumnClick);
			// 
			// columnHeader_Num
			// 
			this.columnHeader_Num.Text = "No";
			this.columnHeader_Num.Width = 28;
			// 
			// columnHeader_Tid
			// 
			this.columnHeader_Tid.Text = "TID";
			this.columnHeader_Tid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Tid.Width = 34;
			// 
			// columnHeader_Svid
			// 
			this.columnHeader_Svid.Text = "SVID";
			this.columnHeader_Svid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Svid.Width = 42;
			// 
			// columnHeader_Prn
			// 
			this.columnHeader_Prn.Text = "PRN";
			this.columnHeader_Prn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Prn.Width = 48;
			// 
			// columnHeader_Elv
			// 
			this.columnHeader_Elv.Text = "ELV";
			this.columnHeader_Elv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Elv.Width = 42;
			// 
			// columnHeader_Azm
			// 
			this.columnHeader_Azm.Text = "AZM";
			this.columnHeader_Azm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Azm.Width = 50;
			// 
			// columnHeader_SNR
			// 
			this.columnHeader_SNR.Text = "SNR";
			this.columnHeader_SNR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_SNR.Width = 42;
			// 
			// columnHeader_UIS
			// 
			this.columnHeader_UIS.Text = "UIS";
			this.columnHeader_UIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_UIS.Width = 40;
			// 
			// columnHeader_BIT
			// 
			this.columnHeader_BIT.Text = "BIT";
			this.columnHeader_BIT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_BIT.Width = 36;
			// 
			// columnHeader_DLL
			// 
			this.columnHeader_DLL.Text = "DLL";
			this.columnHeader_DLL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_DLL.Width = 42;
			// 
			// columnHeader_COSTAS
			// 
			this.columnHeader_COSTAS.Text = "COSTAS";
			this.columnHeader_COSTAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_COSTAS.Width = 63;
			// 
			// columnHeader_Health
			// 
			this.columnHeader_Health.Text = "Health";
			this.columnHeader_Health.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_Health.Width = 52;
			// 
			// columnHeader_Doppler
			// 
			this.columnHeader_Doppler.Text = "Doppler";
			this.columnHeader_Doppler.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader_PRange
			// 
			this.columnHeader_PRange.Text = "PRange";
			this.columnHeader_PRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader_PRange.Width = BASE_VEL;
			// 
			// groupBox_COMMAND_CONTROL
			// 
			this.groupBox_COMMAND_CONTROL.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_COMMAND_CONTROL.Controls.Add(this.button_CMD_PLAY);
			this.groupBox_COMMAND_CONTROL.Controls.Add(this.button_CMD_REC);
			this.groupBox_COMMAND_CONTROL.Controls.Add(this.comboBox_COMMANDLINE);
			this.groupBox_COMMAND_CONTROL.Controls.Add(this.button_CHCR);
			this.groupBox_COMMAND_CONTROL.Controls.Add(this.button_COLD);
			this.groupBox_COMMAND_CONTROL.Controls.Add(this.button_WARN);
			this.groupBox_COMMAND_CONTROL.Controls.Add(this.button_HOT);
			this.groupBox_COMMAND_CONTROL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_COMMAND_CONTROL.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupBox_COMMAND_CONTROL.Location = new System.Drawing.Point(7, 597);
			this.groupBox_COMMAND_CONTROL.Name = "groupBox_COMMAND_CONTROL";
			this.groupBox_COMMAND_CONTROL.Size = new System.Drawing.Size(305, 77);
			this.groupBox_COMMAND_CONTROL.TabIndex = 2;
			this.groupBox_COMMAND_CONTROL.TabStop = false;
			this.groupBox_COMMAND_CONTROL.Text = "Command control";
			// 
			// button_CMD_PLAY
			// 
			this.button_CMD_PLAY.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_CMD_PLAY.Enabled = false;
			this.button_CMD_PLAY.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_CMD_PLAY.ForeColor = System.Drawing.Color.Black;
			this.button_CMD_PLAY.Location = new System.Drawing.Point(251, 46);
			this.button_CMD_PLAY.Name = "button_CMD_PLAY";
			this.button_CMD_PLAY.Size = new System.Drawing.Size(LABEL_LOCATION, 23);
			this.button_CMD_PLAY.TabIndex = 6;
			this.button_CMD_PLAY.Text = "PLAY";
			this.button_CMD_PLAY.UseVisualStyleBackColor = false;
			this.button_CMD_PLAY.Click += new System.EventHandler(this.button_CMD_PLAY_Click);
			// 
			// button_CMD_REC
			// 
			this.button_CMD_REC.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_CMD_REC.Enabled = false;
			this.button_CMD_REC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_CMD_REC.ForeColor = System.Drawing.Color.Black;
			this.button_CMD_REC.Location = new System.Drawing.Point(201, 46);
			this.button_CMD_REC.Name = "button_CMD_REC";
			this.button_CMD_REC.Size = new System.Drawing.Size(LABEL_LOCATION, 23);
			this.button_CMD_REC.TabIndex = 5;
			this.button_CMD_REC.Text = "REC";
			this.button_CMD_REC.UseVisualStyleBackColor = false;
			this.button_CMD_REC.Click += new System.EventHandler(this.button_CMD_REC_Click);
			// 
			// comboBox_COMMANDLINE
			// 
			this.comboBox_COMMANDLINE.BackColor = System.Drawing.Color.WhiteSmoke;
			this.comboBox_COMMANDLINE.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBox_COMMANDLINE.Enabled = false;
			this.comboBox_COMMANDLINE.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBox_COMMANDLINE.FormattingEnabled = true;
			this.comboBox_COMMANDLINE.Location = new System.Drawing.Point(11, 47);
			this.comboBox_COMMANDLINE.Name = "comboBox_COMMANDLINE";
			this.comboBox_COMMANDLINE.Size = new System.Drawing.Size(183, 21);
			this.comboBox_COMMANDLINE.TabIndex = 4;
			this.comboBox_COMMANDLINE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_COMMANDLINE_KeyPress);
			// 
			// button_CHCR
			// 
			this.button_CHCR.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_CHCR.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_CHCR.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_CHCR.ForeColor = System.Drawing.Color.Black;
			this.button_CHCR.Location = new System.Drawing.Point(227, WIDTH);
			this.button_CHCR.Name = "button_CHCR";
			this.button_CHCR.Size = new System.Drawing.Size(65, 25);
			this.button_CHCR.TabIndex = 3;
			this.button_CHCR.Tag = "GSTP";
			this.button_CHCR.Text = "IDLE";
			this.button_CHCR.UseVisualStyleBackColor = false;
			this.button_CHCR.Click += new System.EventHandler(this.button_COMMAND_Click);
			// 
			// button_COLD
			// 
			this.button_COLD.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_COLD.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_COLD.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_COLD.ForeColor = System.Drawing.Color.Black;
			this.button_COLD.Location = new System.Drawing.Point(14, WIDTH);
			this.button_COLD.Name = "button_COLD";
			this.button_COLD.Size = new System.Drawing.Size(65, 25);
			this.button_COLD.TabIndex = 0;
			this.button_COLD.Tag = "COLD";
			this.button_COLD.Text = "COLD";
			this.button_COLD.UseVisualStyleBackColor = false;
			this.button_COLD.Click += new System.EventHandler(this.button_COMMAND_Click);
			// 
			// button_WARN
			// 
			this.button_WARN.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_WARN.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_WARN.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_WARN.ForeColor = System.Drawing.Color.Black;
			this.button_WARN.Location = new System.Drawing.Point(85, WIDTH);
			this.button_WARN.Name = "button_WARN";
			this.button_WARN.Size = new System.Drawing.Size(65, 25);
			this.button_WARN.TabIndex = 1;
			this.button_WARN.Tag = "WARM";
			this.button_WARN.Text = "WARM";
			this.button_WARN.UseVisualStyleBackColor = false;
			this.button_WARN.Click += new System.EventHandler(this.button_COMMAND_Click);
			// 
			// button_HOT
			// 
			this.button_HOT.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_HOT.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_HOT.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_HOT.ForeColor = System.Drawing.Color.Black;
			this.button_HOT.Location = new System.Drawing.Point(156, WIDTH);
			this.button_HOT.Name = "button_HOT";
			this.button_HOT.Size = new System.Drawing.Size(65, 25);
			this.button_HOT.TabIndex = 2;
			this.button_HOT.Tag = "HOT";
			this.button_HOT.Text = "HOT";
			this.button_HOT.UseVisualStyleBackColor = false;
			this.button_HOT.Click += new System.EventHandler(this.button_COMMAND_Click);
			// 
			// groupBox_NAVIGATION_MESSAGE
			// 
			this.groupBox_NAVIGATION_MESSAGE.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_NAVIGATION_MESSAGE.Controls.Add(this.comboBox_NAVIGATION);
			this.groupBox_NAVIGATION_MESSAGE.Controls.Add(this.button_GET);
			this.groupBox_NAVIGATION_MESSAGE.Controls.Add(this.button_SEND);
			this.groupBox_NAVIGATION_MESSAGE.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_NAVIGATION_MESSAGE.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupBox_NAVIGATION_MESSAGE.Location = new System.Drawing.Point(7, 785);
			this.groupBox_NAVIGATION_MESSAGE.Name = "groupBox_NAVIGATION_MESSAGE";
			this.groupBox_NAVIGATION_MESSAGE.Size = new System.Drawing.Size(305, 47);
			this.groupBox_NAVIGATION_MESSAGE.TabIndex = 7;
			this.groupBox_NAVIGATION_MESSAGE.TabStop = false;
			this.groupBox_NAVIGATION_MESSAGE.Text = "Navigation message I/O";
			// 
			// comboBox_NAVIGATION
			// 
			this.comboBox_NAVIGATION.BackColor = System.Drawing.Color.White;
			this.comboBox_NAVIGATION.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBox_NAVIGATION.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_NAVIGATION.FormattingEnabled = true;
			this.comboBox_NAVIGATION.Items.AddRange(new object[] {
            "Almanac(GPS)",
            "Almanac(GLONASS)",
            "Almanac(QZS)",
            "Almanac(Beidou)",
            "Almanac(Galileo)",
            "Ephemeris(GPS)",
            "Ephemeris(GLONASS)",
            "Ephemeris(QZS)",
            "Ephemeris(Beidou D1)",
            "Ephemeris(Beidou D2)",
            "Ephemeris(Galileo)"});
			this.comboBox_NAVIGATION.Location = new System.Drawing.Point(11, 16);
			this.comboBox_NAVIGATION.Name = "comboBox_NAVIGATION";
			this.comboBox_NAVIGATION.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.comboBox_NAVIGATION.Size = new System.Drawing.Size(183, 21);
			this.comboBox_NAVIGATION.TabIndex = 14;
			// 
			// groupBox_DATA_LOGGING
			// 
			this.groupBox_DATA_LOGGING.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_DATA_LOGGING.Controls.Add(this.checkBox_NMEA_UTC);
			this.groupBox_DATA_LOGGING.Controls.Add(this.button_LOG_START);
			this.groupBox_DATA_LOGGING.Controls.Add(this.button_STOP);
			this.groupBox_DATA_LOGGING.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_DATA_LOGGING.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupBox_DATA_LOGGING.Location = new System.Drawing.Point(7, 732);
			this.groupBox_DATA_LOGGING.Name = "groupBox_DATA_LOGGING";
			this.groupBox_DATA_LOGGING.Size = new System.Drawing.Size(305, 48);
			this.groupBox_DATA_LOGGING.TabIndex = 4;
			this.groupBox_DATA_LOGGING.TabStop = false;
			this.groupBox_DATA_LOGGING.Text = "NMEA Data logging";
			// 
			// checkBox_NMEA_UTC
			// 
			this.checkBox_NMEA_UTC.AutoSize = true;
			this.checkBox_NMEA_UTC.Location = new System.Drawing.Point(195, 19);
			this.checkBox_NMEA_UTC.Name = "checkBox_NMEA_UTC";
			this.checkBox_NMEA_UTC.Size = new System.Drawing.Size(110, 17);
			this.checkBox_NMEA_UTC.TabIndex = 53;
			this.checkBox_NMEA_UTC.Text = "Add PC Time";
			this.checkBox_NMEA_UTC.UseVisualStyleBackColor = true;
			// 
			// button_LOG_START
			// 
			this.button_LOG_START.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_LOG_START.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_LOG_START.Enabled = false;
			this.button_LOG_START.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_LOG_START.ForeColor = System.Drawing.Color.Black;
			this.button_LOG_START.Location = new System.Drawing.Point(14, WIDTH);
			this.button_LOG_START.Name = "button_LOG_START";
			this.button_LOG_START.Size = new System.Drawing.Size(85, 23);
			this.button_LOG_START.TabIndex = 6;
			this.button_LOG_START.Text = "Start";
			this.button_LOG_START.UseVisualStyleBackColor = false;
			this.button_LOG_START.Click += new System.EventHandler(this.button_START_LOG_Click);
			// 
			// button_STOP
			// 
			this.button_STOP.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_STOP.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_STOP.Enabled = false;
			this.button_STOP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_STOP.ForeColor = System.Drawing.Color.Black;
			this.button_STOP.Location = new System.Drawing.Point(105, WIDTH);
			this.button_STOP.Name = "button_STOP";
			this.button_STOP.Size = new System.Drawing.Size(85, 23);
			this.button_STOP.TabIndex = 8;
			this.button_STOP.Text = "Stop";
			this.button_STOP.UseVisualStyleBackColor = false;
			this.button_STOP.Click += new System.EventHandler(this.button_STOP_Click);
			// 
			// groupBox_NAVIGATION
			// 
			this.groupBox_NAVIGATION.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_NAVIGATION.Controls.Add(this.button_CAPTURE_SATELLITE);
			this.groupBox_NAVIGATION.Controls.Add(this.button_SEL_SATELLITE);
			this.groupBox_NAVIGATION.Controls.Add(this.text_ACTIVITY);
			this.groupBox_NAVIGATION.Controls.Add(this.text_VELOCITY);
			this.groupBox_NAVIGATION.Controls.Add(this.text_STRIDE);
			this.groupBox_NAVIGATION.Controls.Add(this.text_TEMPO);
			this.groupBox_NAVIGATION.Controls.Add(this.text_DISTANCE);
			this.groupBox_NAVIGATION.Controls.Add(this.text_STEPS);
			this.groupBox_NAVIGATION.Controls.Add(this.label_sensor_fusion6);
			this.groupBox_NAVIGATION.Controls.Add(this.label_sensor_fusion5);
			this.groupBox_NAVIGATION.Controls.Add(this.label_sensor_fusion4);
			this.groupBox_NAVIGATION.Controls.Add(this.label_sensor_fusion3);
			this.groupBox_NAVIGATION.Controls.Add(this.label_sensor_fusion2);
			this.groupBox_NAVIGATION.Controls.Add(this.label_sensor_fusion1);
			this.groupBox_NAVIGATION.Controls.Add(this.checkBox_PSRMC);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_02);
			this.groupBox_NAVIGATION.Controls.Add(this.comboBox_PLOT_SCALE);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_00_R);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_00);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_07);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_00_L);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_06);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_01);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_05);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_03);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_04);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_04);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_03);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_05);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_02);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_06);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_01);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_07);
			this.groupBox_NAVIGATION.Controls.Add(this.button_USER_BUTTON_00);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_08);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_09);
			this.groupBox_NAVIGATION.Controls.Add(this.comboBox_NAVIGATION_RIGHT);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_10);
			this.groupBox_NAVIGATION.Controls.Add(this.comboBox_NAVIGATION_LEFT);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_11);
			this.groupBox_NAVIGATION.Controls.Add(this.button_PLOT_CLEAR);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_12);
			this.groupBox_NAVIGATION.Controls.Add(this.label_UNIT_60);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_13);
			this.groupBox_NAVIGATION.Controls.Add(this.label_UNIT_30);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_14);
			this.groupBox_NAVIGATION.Controls.Add(this.label_GRAPH_TITLE_RIGHT);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_CH_15);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_L_4);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_01_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_R_4);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_02_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_5Y_L);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_01_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_L_3);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_03_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_TTFF_100);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_02_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_R_3);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_04_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_4Y_L);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_03_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_L_2);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_05_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_TTFF_75);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_04_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_R_2);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_06_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_3Y_L);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_05_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_L_1);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_06_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_TTFF_50);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_07_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_R_1);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_07_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_2Y_L);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_08_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_L_0);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_08_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_TTFF_25);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_09_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_R_0);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_09_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_5Y_R);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_10_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_4Y_R);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_10_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_3Y_R);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_11_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_2Y_R);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_11_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_1Y_R);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_12_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_SCALE_1Y_L);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_12_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_UNIT_00);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_13_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_GRAPH_TITLE_LEFT);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_13_L);
			this.groupBox_NAVIGATION.Controls.Add(this.label_LEFT_UNIT);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_14_R);
			this.groupBox_NAVIGATION.Controls.Add(this.label_RIGHT_UNIT);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_14_L);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_15_R);
			this.groupBox_NAVIGATION.Controls.Add(this.textBox_LVL_15_L);
			this.groupBox_NAVIGATION.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_NAVIGATION.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupBox_NAVIGATION.Location = new System.Drawing.Point(320, 464);
			this.groupBox_NAVIGATION.Name = "groupBox_NAVIGATION";
			this.groupBox_NAVIGATION.Size = new System.Drawing.Size(684, 368);
			this.groupBox_NAVIGATION.TabIndex = 47;
			this.groupBox_NAVIGATION.TabStop = false;
			this.groupBox_NAVIGATION.Text = "Navigation";
			// 
			// button_CAPTURE_SATELLITE
			// 
			this.button_CAPTURE_SATELLITE.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_CAPTURE_SATELLITE.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.button_CAPTURE_SATELLITE.ForeColor = System.Drawing.Color.Black;
			this.button_CAPTURE_SATELLITE.Image = ((System.Drawing.Image)(resources.GetObject("button_CAPTURE_SATELLITE.Image")));
			this.button_CAPTURE_SATELLITE.Location = new System.Drawing.Point(653, 309);
			this.button_CAPTURE_SATELLITE.Name = "button_CAPTURE_SATELLITE";
			this.button_CAPTURE_SATELLITE.Size = new System.Drawing.Size(27, 23);
			this.button_CAPTURE_SATELLITE.TabIndex = 78;
			this.button_CAPTURE_SATELLITE.UseVisualStyleBackColor = false;
			this.button_CAPTURE_SATELLITE.Click += new System.EventHandler(this.button_CAPTURE_SATELLITE_Click);
			// 
			// button_SEL_SATELLITE
			// 
			this.button_SEL_SATELLITE.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_SEL_SATELLITE.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.button_SEL_SATELLITE.ForeColor = System.Drawing.Color.Black;
			this.button_SEL_SATELLITE.Location = new System.Drawing.Point(655, 41);
			this.button_SEL_SATELLITE.Name = "button_SEL_SATELLITE";
			this.button_SEL_SATELLITE.Size = new System.Drawing.Size(24, 23);
			this.button_SEL_SATELLITE.TabIndex = 77;
			this.button_SEL_SATELLITE.Text = "▶";
			this.button_SEL_SATELLITE.UseVisualStyleBackColor = false;
			this.button_SEL_SATELLITE.Click += new System.EventHandler(this.button_SEL_SATELLITE_Click);
			// 
			// text_ACTIVITY
			// 
			this.text_ACTIVITY.Location = new System.Drawing.Point(520, 241);
			this.text_ACTIVITY.Name = "text_ACTIVITY";
			this.text_ACTIVITY.ReadOnly = true;
			this.text_ACTIVITY.Size = new System.Drawing.Size(83, 20);
			this.text_ACTIVITY.TabIndex = 76;
			this.text_ACTIVITY.Visible = false;
			// 
			// text_VELOCITY
			// 
			this.text_VELOCITY.Location = new System.Drawing.Point(520, 214);
			this.text_VELOCITY.Name = "text_VELOCITY";
			this.text_VELOCITY.ReadOnly = true;
			this.text_VELOCITY.Size = new System.Drawing.Size(83, 20);
			this.text_VELOCITY.TabIndex = 75;
			this.text_VELOCITY.Visible = false;
			// 
			// text_STRIDE
			// 
			this.text_STRIDE.Location = new System.Drawing.Point(520, 187);
			this.text_STRIDE.Name = "text_STRIDE";
			this.text_STRIDE.ReadOnly = true;
			this.text_STRIDE.Size = new System.Drawing.Size(83, 20);
			this.text_STRIDE.TabIndex = 74;
			this.text_STRIDE.Visible = false;
			// 
			// text_TEMPO
			// 
			this.text_TEMPO.Location = new System.Drawing.Point(520, 160);
			this.text_TEMPO.Name = "text_TEMPO";
			this.text_TEMPO.ReadOnly = true;
			this.text_TEMPO.Size = new System.Drawing.Size(83, 20);
			this.text_TEMPO.TabIndex = 73;
			this.text_TEMPO.Visible = false;
			// 
			// text_DISTANCE
			// 
			this.text_DISTANCE.Location = new System.Drawing.Point(520, 133);
			this.text_DISTANCE.Name = "text_DISTANCE";
			this.text_DISTANCE.ReadOnly = true;
			this.text_DISTANCE.Size = new System.Drawing.Size(83, 20);
			this.text_DISTANCE.TabIndex = 72;
			this.text_DISTANCE.Visible = false;
			// 
			// text_STEPS
			// 
			this.text_STEPS.Location = new System.Drawing.Point(520, 106);
			this.text_STEPS.Name = "text_STEPS";
			this.text_STEPS.ReadOnly = true;
			this.text_STEPS.Size = new System.Drawing.Size(83, 20);
			this.text_STEPS.TabIndex = 71;
			this.text_STEPS.Visible = false;
			// 
			// label_sensor_fusion6
			// 
			this.label_sensor_fusion6.AutoSize = true;
			this.label_sensor_fusion6.Location = new System.Drawing.Point(400, 244);
			this.label_sensor_fusion6.Name = "label_sensor_fusion6";
			this.label_sensor_fusion6.Size = new System.Drawing.Size(58, 13);
			this.label_sensor_fusion6.TabIndex = 70;
			this.label_sensor_fusion6.Text = "Activity";
			this.label_sensor_fusion6.Visible = false;
			// 
			// label_sensor_fusion5
			// 
			this.label_sensor_fusion5.AutoSize = true;
			this.label_sensor_fusion5.Location = new System.Drawing.Point(400, 217);
			this.label_sensor_fusion5.Name = "label_sensor_fusion5";
			this.label_sensor_fusion5.Size = new System.Drawing.Size(102, 13);
			this.label_sensor_fusion5.TabIndex = 69;
			this.label_sensor_fusion5.Text = "Velocity [m/s]";
			this.label_sensor_fusion5.Visible = false;
			// 
			// label_sensor_fusion4
			// 
			this.label_sensor_fusion4.AutoSize = true;
			this.label_sensor_fusion4.Location = new System.Drawing.Point(400, 190);
			this.label_sensor_fusion4.Name = "label_sensor_fusion4";
			this.label_sensor_fusion4.Size = new System.Drawing.Size(73, 13);
			this.label_sensor_fusion4.TabIndex = 68;
			this.label_sensor_fusion4.Text = "Stride [m]";
			this.label_sensor_fusion4.Visible = false;
			// 
			// label_sensor_fusion3
			// 
			this.label_sensor_fusion3.AutoSize = true;
			this.label_sensor_fusion3.Location = new System.Drawing.Point(400, 163);
			this.label_sensor_fusion3.Name = "label_sensor_fusion3";
			this.label_sensor_fusion3.Size = new System.Drawing.Size(115, 13);
			this.label_sensor_fusion3.TabIndex = 67;
			this.label_sensor_fusion3.Text = "Tempo [steps/s]";
			this.label_sensor_fusion3.Visible = false;
			// 
			// label_sensor_fusion2
			// 
			this.label_sensor_fusion2.AutoSize = true;
			this.label_sensor_fusion2.Location = new System.Drawing.Point(400, 136);
			this.label_sensor_fusion2.Name = "label_sensor_fusion2";
			this.label_sensor_fusion2.Size = new System.Drawing.Size(90, 13);
			this.label_sensor_fusion2.TabIndex = 66;
			this.label_sensor_fusion2.Text = "Distance [m]";
			this.label_sensor_fusion2.Visible = false;
			// 
			// label_sensor_fusion1
			// 
			this.label_sensor_fusion1.AutoSize = true;
			this.label_sensor_fusion1.Location = new System.Drawing.Point(400, 109);
			this.label_sensor_fusion1.Name = "label_sensor_fusion1";
			this.label_sensor_fusion1.Size = new System.Drawing.Size(94, 13);
			this.label_sensor_fusion1.TabIndex = 65;
			this.label_sensor_fusion1.Text = "Steps [steps]";
			this.label_sensor_fusion1.Visible = false;
			// 
			// checkBox_PSRMC
			// 
			this.checkBox_PSRMC.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox_PSRMC.AutoSize = true;
			this.checkBox_PSRMC.Checked = true;
			this.checkBox_PSRMC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_PSRMC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.checkBox_PSRMC.ForeColor = System.Drawing.Color.Black;
			this.checkBox_PSRMC.Location = new System.Drawing.Point(55, 42);
			this.checkBox_PSRMC.Name = "checkBox_PSRMC";
			this.checkBox_PSRMC.Size = new System.Drawing.Size(43, 22);
			this.checkBox_PSRMC.TabIndex = 64;
			this.checkBox_PSRMC.Text = "RAW";
			this.checkBox_PSRMC.UseVisualStyleBackColor = true;
			this.checkBox_PSRMC.Visible = false;
			// 
			// textBox_CH_02
			// 
			this.textBox_CH_02.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_02.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_02.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_02.Location = new System.Drawing.Point(39, 71);
			this.textBox_CH_02.MaxLength = 10;
			this.textBox_CH_02.Name = "textBox_CH_02";
			this.textBox_CH_02.ReadOnly = true;
			this.textBox_CH_02.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_02.TabIndex = 1;
			this.textBox_CH_02.TabStop = false;
			this.textBox_CH_02.Visible = false;
			// 
			// comboBox_PLOT_SCALE
			// 
			this.comboBox_PLOT_SCALE.BackColor = System.Drawing.Color.White;
			this.comboBox_PLOT_SCALE.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBox_PLOT_SCALE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_PLOT_SCALE.FormattingEnabled = true;
			this.comboBox_PLOT_SCALE.Items.AddRange(new object[] {
            "0.5",
            "1.0",
            "2.0",
            "4.0",
            "8.0",
            "16.0",
            "32.0",
            "64.0",
            "128.0",
            "256.0",
            "512.0",
            "1024.0",
            "2048.0",
            "4096.0",
            "8192.0"});
			this.comboBox_PLOT_SCALE.Location = new System.Drawing.Point(256, 39);
			this.comboBox_PLOT_SCALE.Name = "comboBox_PLOT_SCALE";
			this.comboBox_PLOT_SCALE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.comboBox_PLOT_SCALE.Size = new System.Drawing.Size(55, 21);
			this.comboBox_PLOT_SCALE.TabIndex = 1;
			// 
			// textBox_LVL_00_R
			// 
			this.textBox_LVL_00_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_00_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_00_R.Location = new System.Drawing.Point(348, 35);
			this.textBox_LVL_00_R.MaxLength = 10;
			this.textBox_LVL_00_R.Name = "textBox_LVL_00_R";
			this.textBox_LVL_00_R.ReadOnly = true;
			this.textBox_LVL_00_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_00_R.TabIndex = 1;
			this.textBox_LVL_00_R.TabStop = false;
			this.textBox_LVL_00_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_00_R.Visible = false;
			// 
			// textBox_CH_00
			// 
			this.textBox_CH_00.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_00.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_00.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_00.Location = new System.Drawing.Point(39, 35);
			this.textBox_CH_00.MaxLength = 10;
			this.textBox_CH_00.Name = "textBox_CH_00";
			this.textBox_CH_00.ReadOnly = true;
			this.textBox_CH_00.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_00.TabIndex = 1;
			this.textBox_CH_00.TabStop = false;
			this.textBox_CH_00.Visible = false;
			// 
			// button_USER_BUTTON_07
			// 
			this.button_USER_BUTTON_07.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_07.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_07.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_07.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_07.Location = new System.Drawing.Point(590, 341);
			this.button_USER_BUTTON_07.Name = "button_USER_BUTTON_07";
			this.button_USER_BUTTON_07.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_07.TabIndex = 7;
			this.button_USER_BUTTON_07.Tag = "7";
			this.button_USER_BUTTON_07.Text = "u_button 8";
			this.button_USER_BUTTON_07.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_07.Visible = false;
			// 
			// textBox_LVL_00_L
			// 
			this.textBox_LVL_00_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_00_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_00_L.Location = new System.Drawing.Point(9, 35);
			this.textBox_LVL_00_L.MaxLength = 10;
			this.textBox_LVL_00_L.Name = "textBox_LVL_00_L";
			this.textBox_LVL_00_L.ReadOnly = true;
			this.textBox_LVL_00_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_00_L.TabIndex = 1;
			this.textBox_LVL_00_L.TabStop = false;
			this.textBox_LVL_00_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_00_L.Visible = false;
			// 
			// button_USER_BUTTON_06
			// 
			this.button_USER_BUTTON_06.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_06.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_06.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_06.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_06.Location = new System.Drawing.Point(508, 341);
			this.button_USER_BUTTON_06.Name = "button_USER_BUTTON_06";
			this.button_USER_BUTTON_06.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_06.TabIndex = 6;
			this.button_USER_BUTTON_06.Tag = "6";
			this.button_USER_BUTTON_06.Text = "u_button 7";
			this.button_USER_BUTTON_06.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_06.Visible = false;
			// 
			// textBox_CH_01
			// 
			this.textBox_CH_01.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_01.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_01.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_01.Location = new System.Drawing.Point(39, 53);
			this.textBox_CH_01.MaxLength = 10;
			this.textBox_CH_01.Name = "textBox_CH_01";
			this.textBox_CH_01.ReadOnly = true;
			this.textBox_CH_01.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_01.TabIndex = 1;
			this.textBox_CH_01.TabStop = false;
			this.textBox_CH_01.Visible = false;
			// 
			// button_USER_BUTTON_05
			// 
			this.button_USER_BUTTON_05.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_05.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_05.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_05.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_05.Location = new System.Drawing.Point(426, 341);
			this.button_USER_BUTTON_05.Name = "button_USER_BUTTON_05";
			this.button_USER_BUTTON_05.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_05.TabIndex = 5;
			this.button_USER_BUTTON_05.Tag = "5";
			this.button_USER_BUTTON_05.Text = "u_button 6";
			this.button_USER_BUTTON_05.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_05.Visible = false;
			// 
			// textBox_CH_03
			// 
			this.textBox_CH_03.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_03.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_03.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_03.Location = new System.Drawing.Point(39, 89);
			this.textBox_CH_03.MaxLength = 10;
			this.textBox_CH_03.Name = "textBox_CH_03";
			this.textBox_CH_03.ReadOnly = true;
			this.textBox_CH_03.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_03.TabIndex = 1;
			this.textBox_CH_03.TabStop = false;
			this.textBox_CH_03.Visible = false;
			// 
			// button_USER_BUTTON_04
			// 
			this.button_USER_BUTTON_04.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_04.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_04.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_04.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_04.Location = new System.Drawing.Point(344, 341);
			this.button_USER_BUTTON_04.Name = "button_USER_BUTTON_04";
			this.button_USER_BUTTON_04.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_04.TabIndex = 4;
			this.button_USER_BUTTON_04.Tag = "4";
			this.button_USER_BUTTON_04.Text = "u_button 5";
			this.button_USER_BUTTON_04.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_04.Visible = false;
			// 
			// textBox_CH_04
			// 
			this.textBox_CH_04.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_04.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_04.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_04.Location = new System.Drawing.Point(39, 107);
			this.textBox_CH_04.MaxLength = 10;
			this.textBox_CH_04.Name = "textBox_CH_04";
			this.textBox_CH_04.ReadOnly = true;
			this.textBox_CH_04.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_04.TabIndex = 1;
			this.textBox_CH_04.TabStop = false;
			this.textBox_CH_04.Visible = false;
			// 
			// button_USER_BUTTON_03
			// 
			this.button_USER_BUTTON_03.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_03.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_03.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_03.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_03.Location = new System.Drawing.Point(262, 341);
			this.button_USER_BUTTON_03.Name = "button_USER_BUTTON_03";
			this.button_USER_BUTTON_03.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_03.TabIndex = 3;
			this.button_USER_BUTTON_03.Tag = "3";
			this.button_USER_BUTTON_03.Text = "u_button 4";
			this.button_USER_BUTTON_03.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_03.Visible = false;
			// 
			// textBox_CH_05
			// 
			this.textBox_CH_05.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_05.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_05.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_05.Location = new System.Drawing.Point(39, 125);
			this.textBox_CH_05.MaxLength = 10;
			this.textBox_CH_05.Name = "textBox_CH_05";
			this.textBox_CH_05.ReadOnly = true;
			this.textBox_CH_05.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_05.TabIndex = 1;
			this.textBox_CH_05.TabStop = false;
			this.textBox_CH_05.Visible = false;
			// 
			// button_USER_BUTTON_02
			// 
			this.button_USER_BUTTON_02.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_02.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_02.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_02.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_02.Location = new System.Drawing.Point(182, 341);
			this.button_USER_BUTTON_02.Name = "button_USER_BUTTON_02";
			this.button_USER_BUTTON_02.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_02.TabIndex = 2;
			this.button_USER_BUTTON_02.Tag = "2";
			this.button_USER_BUTTON_02.Text = "u_button 3";
			this.button_USER_BUTTON_02.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_02.Visible = false;
			// 
			// textBox_CH_06
			// 
			this.textBox_CH_06.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_06.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_06.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_06.Location = new System.Drawing.Point(39, 143);
			this.textBox_CH_06.MaxLength = 10;
			this.textBox_CH_06.Name = "textBox_CH_06";
			this.textBox_CH_06.ReadOnly = true;
			this.textBox_CH_06.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_06.TabIndex = 1;
			this.textBox_CH_06.TabStop = false;
			this.textBox_CH_06.Visible = false;
			// 
			// button_USER_BUTTON_01
			// 
			this.button_USER_BUTTON_01.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_01.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_01.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_01.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_01.Location = new System.Drawing.Point(BASE_VEL, 341);
			this.button_USER_BUTTON_01.Name = "button_USER_BUTTON_01";
			this.button_USER_BUTTON_01.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_01.TabIndex = 1;
			this.button_USER_BUTTON_01.Tag = "1";
			this.button_USER_BUTTON_01.Text = "u_button 2";
			this.button_USER_BUTTON_01.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_01.Visible = false;
			// 
			// textBox_CH_07
			// 
			this.textBox_CH_07.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_07.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_07.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_07.Location = new System.Drawing.Point(39, 161);
			this.textBox_CH_07.MaxLength = 10;
			this.textBox_CH_07.Name = "textBox_CH_07";
			this.textBox_CH_07.ReadOnly = true;
			this.textBox_CH_07.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_07.TabIndex = 1;
			this.textBox_CH_07.TabStop = false;
			this.textBox_CH_07.Visible = false;
			// 
			// button_USER_BUTTON_00
			// 
			this.button_USER_BUTTON_00.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_USER_BUTTON_00.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_USER_BUTTON_00.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_USER_BUTTON_00.ForeColor = System.Drawing.Color.Black;
			this.button_USER_BUTTON_00.Location = new System.Drawing.Point(TEXTBOX_WIDTH, 341);
			this.button_USER_BUTTON_00.Name = "button_USER_BUTTON_00";
			this.button_USER_BUTTON_00.Size = new System.Drawing.Size(75, 20);
			this.button_USER_BUTTON_00.TabIndex = 0;
			this.button_USER_BUTTON_00.Tag = "0";
			this.button_USER_BUTTON_00.Text = "u_button 1";
			this.button_USER_BUTTON_00.UseVisualStyleBackColor = false;
			this.button_USER_BUTTON_00.Visible = false;
			// 
			// textBox_CH_08
			// 
			this.textBox_CH_08.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_08.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_08.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_08.Location = new System.Drawing.Point(39, 179);
			this.textBox_CH_08.MaxLength = 10;
			this.textBox_CH_08.Name = "textBox_CH_08";
			this.textBox_CH_08.ReadOnly = true;
			this.textBox_CH_08.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_08.TabIndex = 1;
			this.textBox_CH_08.TabStop = false;
			this.textBox_CH_08.Visible = false;
			// 
			// textBox_CH_09
			// 
			this.textBox_CH_09.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_09.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_09.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_09.Location = new System.Drawing.Point(39, 197);
			this.textBox_CH_09.MaxLength = 10;
			this.textBox_CH_09.Name = "textBox_CH_09";
			this.textBox_CH_09.ReadOnly = true;
			this.textBox_CH_09.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_09.TabIndex = 1;
			this.textBox_CH_09.TabStop = false;
			this.textBox_CH_09.Visible = false;
			// 
			// comboBox_NAVIGATION_RIGHT
			// 
			this.comboBox_NAVIGATION_RIGHT.BackColor = System.Drawing.Color.Gainsboro;
			this.comboBox_NAVIGATION_RIGHT.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBox_NAVIGATION_RIGHT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_NAVIGATION_RIGHT.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBox_NAVIGATION_RIGHT.ForeColor = System.Drawing.Color.Black;
			this.comboBox_NAVIGATION_RIGHT.FormattingEnabled = true;
			this.comboBox_NAVIGATION_RIGHT.Items.AddRange(new object[] {
            "1. Altitude.",
            "2. Azimuth.",
            "3. DOP_Pos(Green P, Yellow: H, Pink: V).",
            "4. DOP_Vel(Green: P, Yellow: H, Pink: V).",
            "5. Position trajectory.",
            "6. Satellite constellation.",
            "7. SNR each satellite.",
            "8. SNR Fix satellite.",
            "9. SNR View satellite.",
            "10. TCXO offset.",
            "11. TTFF distribution.",
            "12. Velocity.",
            "13. Sensor Fusion."});
			this.comboBox_NAVIGATION_RIGHT.Location = new System.Drawing.Point(388, 12);
			this.comboBox_NAVIGATION_RIGHT.Name = "comboBox_NAVIGATION_RIGHT";
			this.comboBox_NAVIGATION_RIGHT.Size = new System.Drawing.Size(267, 20);
			this.comboBox_NAVIGATION_RIGHT.TabIndex = 14;
			this.comboBox_NAVIGATION_RIGHT.SelectedIndexChanged += new System.EventHandler(this.comboBox_NAVIGATION_RIGHT_SelectedIndexChanged);
			this.comboBox_NAVIGATION_RIGHT.SelectionChangeCommitted += new System.EventHandler(this.comboBox_NAVIGATION_RIGHT_SelectionChangeCommitted);
			// 
			// textBox_CH_10
			// 
			this.textBox_CH_10.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_10.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_10.Location = new System.Drawing.Point(39, 215);
			this.textBox_CH_10.MaxLength = 10;
			this.textBox_CH_10.Name = "textBox_CH_10";
			this.textBox_CH_10.ReadOnly = true;
			this.textBox_CH_10.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_10.TabIndex = 1;
			this.textBox_CH_10.TabStop = false;
			this.textBox_CH_10.Visible = false;
			// 
			// comboBox_NAVIGATION_LEFT
			// 
			this.comboBox_NAVIGATION_LEFT.BackColor = System.Drawing.Color.Gainsboro;
			this.comboBox_NAVIGATION_LEFT.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBox_NAVIGATION_LEFT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_NAVIGATION_LEFT.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBox_NAVIGATION_LEFT.ForeColor = System.Drawing.Color.Black;
			this.comboBox_NAVIGATION_LEFT.FormattingEnabled = true;
			this.comboBox_NAVIGATION_LEFT.Items.AddRange(new object[] {
            "1. Altitude.",
            "2. Azimuth.",
            "3. DOP_Pos(Green P, Yellow: H, Pink: V).",
            "4. DOP_Vel(Green: P, Yellow: H, Pink: V).",
            "5. Position trajectory.",
            "6. Satellite constellation.",
            "7. SNR each satellite.",
            "8. SNR Fix satellite.",
            "9. SNR View satellite.",
            "10. TCXO offset.",
            "11. TTFF distribution.",
            "12. Velocity.",
            "13. Sensor Fusion"});
			this.comboBox_NAVIGATION_LEFT.Location = new System.Drawing.Point(39, 13);
			this.comboBox_NAVIGATION_LEFT.Name = "comboBox_NAVIGATION_LEFT";
			this.comboBox_NAVIGATION_LEFT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.comboBox_NAVIGATION_LEFT.Size = new System.Drawing.Size(267, 20);
			this.comboBox_NAVIGATION_LEFT.TabIndex = 13;
			this.comboBox_NAVIGATION_LEFT.SelectedIndexChanged += new System.EventHandler(this.comboBox_NAVIGATION_LEFT_SelectedIndexChanged);
			this.comboBox_NAVIGATION_LEFT.SelectionChangeCommitted += new System.EventHandler(this.comboBox_NAVIGATION_LEFT_SelectionChangeCommitted);
			// 
			// textBox_CH_11
			// 
			this.textBox_CH_11.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_11.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_11.Location = new System.Drawing.Point(39, 233);
			this.textBox_CH_11.MaxLength = 10;
			this.textBox_CH_11.Name = "textBox_CH_11";
			this.textBox_CH_11.ReadOnly = true;
			this.textBox_CH_11.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_11.TabIndex = 1;
			this.textBox_CH_11.TabStop = false;
			this.textBox_CH_11.Visible = false;
			// 
			// button_PLOT_CLEAR
			// 
			this.button_PLOT_CLEAR.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_PLOT_CLEAR.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_PLOT_CLEAR.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_PLOT_CLEAR.ForeColor = System.Drawing.Color.Black;
			this.button_PLOT_CLEAR.Location = new System.Drawing.Point(200, 39);
			this.button_PLOT_CLEAR.Name = "button_PLOT_CLEAR";
			this.button_PLOT_CLEAR.Size = new System.Drawing.Size(51, 21);
			this.button_PLOT_CLEAR.TabIndex = WIDTH;
			this.button_PLOT_CLEAR.Text = "CLR";
			this.button_PLOT_CLEAR.UseVisualStyleBackColor = false;
			this.button_PLOT_CLEAR.Click += new System.EventHandler(this.button_CLEAR_Click);
			// 
			// textBox_CH_12
			// 
			this.textBox_CH_12.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_12.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_12.Location = new System.Drawing.Point(39, 251);
			this.textBox_CH_12.MaxLength = 10;
			this.textBox_CH_12.Name = "textBox_CH_12";
			this.textBox_CH_12.ReadOnly = true;
			this.textBox_CH_12.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_12.TabIndex = 1;
			this.textBox_CH_12.TabStop = false;
			this.textBox_CH_12.Visible = false;
			// 
			// label_UNIT_60
			// 
			this.label_UNIT_60.AutoSize = true;
			this.label_UNIT_60.BackColor = System.Drawing.Color.Transparent;
			this.label_UNIT_60.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_UNIT_60.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_UNIT_60.Location = new System.Drawing.Point(501, 131);
			this.label_UNIT_60.Name = "label_UNIT_60";
			this.label_UNIT_60.Size = new System.Drawing.Size(19, 11);
			this.label_UNIT_60.TabIndex = 23;
			this.label_UNIT_60.Text = "60";
			this.label_UNIT_60.Click += new System.EventHandler(this.label_SCALE_60_Click);
			// 
			// textBox_CH_13
			// 
			this.textBox_CH_13.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_13.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_13.Location = new System.Drawing.Point(39, 269);
			this.textBox_CH_13.MaxLength = 10;
			this.textBox_CH_13.Name = "textBox_CH_13";
			this.textBox_CH_13.ReadOnly = true;
			this.textBox_CH_13.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_13.TabIndex = 1;
			this.textBox_CH_13.TabStop = false;
			this.textBox_CH_13.Visible = false;
			// 
			// label_UNIT_30
			// 
			this.label_UNIT_30.AutoSize = true;
			this.label_UNIT_30.BackColor = System.Drawing.Color.Transparent;
			this.label_UNIT_30.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_UNIT_30.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_UNIT_30.Location = new System.Drawing.Point(501, 86);
			this.label_UNIT_30.Name = "label_UNIT_30";
			this.label_UNIT_30.Size = new System.Drawing.Size(19, 11);
			this.label_UNIT_30.TabIndex = 23;
			this.label_UNIT_30.Text = "30";
			this.label_UNIT_30.Click += new System.EventHandler(this.label_SCALE_30_Click);
			// 
			// textBox_CH_14
			// 
			this.textBox_CH_14.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_14.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_14.Location = new System.Drawing.Point(39, 287);
			this.textBox_CH_14.MaxLength = 10;
			this.textBox_CH_14.Name = "textBox_CH_14";
			this.textBox_CH_14.ReadOnly = true;
			this.textBox_CH_14.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_14.TabIndex = 1;
			this.textBox_CH_14.TabStop = false;
			this.textBox_CH_14.Visible = false;
			// 
			// label_GRAPH_TITLE_RIGHT
			// 
			this.label_GRAPH_TITLE_RIGHT.AutoSize = true;
			this.label_GRAPH_TITLE_RIGHT.BackColor = System.Drawing.Color.Transparent;
			this.label_GRAPH_TITLE_RIGHT.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_GRAPH_TITLE_RIGHT.ForeColor = System.Drawing.Color.DarkGray;
			this.label_GRAPH_TITLE_RIGHT.Location = new System.Drawing.Point(666, 86);
			this.label_GRAPH_TITLE_RIGHT.Name = "label_GRAPH_TITLE_RIGHT";
			this.label_GRAPH_TITLE_RIGHT.Size = new System.Drawing.Size(20, 11);
			this.label_GRAPH_TITLE_RIGHT.TabIndex = 23;
			this.label_GRAPH_TITLE_RIGHT.Text = "(%)";
			this.label_GRAPH_TITLE_RIGHT.Visible = false;
			// 
			// textBox_CH_15
			// 
			this.textBox_CH_15.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox_CH_15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_CH_15.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBox_CH_15.Location = new System.Drawing.Point(39, 305);
			this.textBox_CH_15.MaxLength = 10;
			this.textBox_CH_15.Name = "textBox_CH_15";
			this.textBox_CH_15.ReadOnly = true;
			this.textBox_CH_15.Size = new System.Drawing.Size(300, 19);
			this.textBox_CH_15.TabIndex = 1;
			this.textBox_CH_15.TabStop = false;
			this.textBox_CH_15.Visible = false;
			// 
			// label_SCALE_L_4
			// 
			this.label_SCALE_L_4.AutoSize = true;
			this.label_SCALE_L_4.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_L_4.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_L_4.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_L_4.Location = new System.Drawing.Point(WIDTH, 56);
			this.label_SCALE_L_4.Name = "label_SCALE_L_4";
			this.label_SCALE_L_4.Size = new System.Drawing.Size(23, 9);
			this.label_SCALE_L_4.TabIndex = 23;
			this.label_SCALE_L_4.Text = "250";
			this.label_SCALE_L_4.Visible = false;
			// 
			// textBox_LVL_01_R
			// 
			this.textBox_LVL_01_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_01_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_01_R.Location = new System.Drawing.Point(348, 53);
			this.textBox_LVL_01_R.MaxLength = 10;
			this.textBox_LVL_01_R.Name = "textBox_LVL_01_R";
			this.textBox_LVL_01_R.ReadOnly = true;
			this.textBox_LVL_01_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_01_R.TabIndex = 1;
			this.textBox_LVL_01_R.TabStop = false;
			this.textBox_LVL_01_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_01_R.Visible = false;
			// 
			// label_SCALE_R_4
			// 
			this.label_SCALE_R_4.AutoSize = true;
			this.label_SCALE_R_4.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_R_4.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_R_4.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_R_4.Location = new System.Drawing.Point(359, 56);
			this.label_SCALE_R_4.Name = "label_SCALE_R_4";
			this.label_SCALE_R_4.Size = new System.Drawing.Size(17, 9);
			this.label_SCALE_R_4.TabIndex = 23;
			this.label_SCALE_R_4.Text = "25";
			this.label_SCALE_R_4.Visible = false;
			// 
			// textBox_LVL_02_R
			// 
			this.textBox_LVL_02_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_02_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_02_R.Location = new System.Drawing.Point(348, 71);
			this.textBox_LVL_02_R.MaxLength = 10;
			this.textBox_LVL_02_R.Name = "textBox_LVL_02_R";
			this.textBox_LVL_02_R.ReadOnly = true;
			this.textBox_LVL_02_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_02_R.TabIndex = 1;
			this.textBox_LVL_02_R.TabStop = false;
			this.textBox_LVL_02_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_02_R.Visible = false;
			// 
			// label_SCALE_5Y_L
			// 
			this.label_SCALE_5Y_L.AutoSize = true;
			this.label_SCALE_5Y_L.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_5Y_L.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_5Y_L.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_5Y_L.Location = new System.Drawing.Point(620, 312);
			this.label_SCALE_5Y_L.Name = "label_SCALE_5Y_L";
			this.label_SCALE_5Y_L.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_5Y_L.TabIndex = 23;
			this.label_SCALE_5Y_L.Text = "50";
			this.label_SCALE_5Y_L.Visible = false;
			// 
			// textBox_LVL_01_L
			// 
			this.textBox_LVL_01_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_01_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_01_L.Location = new System.Drawing.Point(9, 53);
			this.textBox_LVL_01_L.MaxLength = 10;
			this.textBox_LVL_01_L.Name = "textBox_LVL_01_L";
			this.textBox_LVL_01_L.ReadOnly = true;
			this.textBox_LVL_01_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_01_L.TabIndex = 1;
			this.textBox_LVL_01_L.TabStop = false;
			this.textBox_LVL_01_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_01_L.Visible = false;
			// 
			// label_SCALE_L_3
			// 
			this.label_SCALE_L_3.AutoSize = true;
			this.label_SCALE_L_3.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_L_3.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_L_3.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_L_3.Location = new System.Drawing.Point(WIDTH, 106);
			this.label_SCALE_L_3.Name = "label_SCALE_L_3";
			this.label_SCALE_L_3.Size = new System.Drawing.Size(23, 9);
			this.label_SCALE_L_3.TabIndex = 23;
			this.label_SCALE_L_3.Text = "200";
			this.label_SCALE_L_3.Visible = false;
			// 
			// textBox_LVL_03_R
			// 
			this.textBox_LVL_03_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_03_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_03_R.Location = new System.Drawing.Point(348, 89);
			this.textBox_LVL_03_R.MaxLength = 10;
			this.textBox_LVL_03_R.Name = "textBox_LVL_03_R";
			this.textBox_LVL_03_R.ReadOnly = true;
			this.textBox_LVL_03_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_03_R.TabIndex = 1;
			this.textBox_LVL_03_R.TabStop = false;
			this.textBox_LVL_03_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_03_R.Visible = false;
			// 
			// label_TTFF_100
			// 
			this.label_TTFF_100.AutoSize = true;
			this.label_TTFF_100.BackColor = System.Drawing.Color.Transparent;
			this.label_TTFF_100.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_TTFF_100.ForeColor = System.Drawing.Color.Yellow;
			this.label_TTFF_100.Location = new System.Drawing.Point(660, 106);
			this.label_TTFF_100.Name = "label_TTFF_100";
			this.label_TTFF_100.Size = new System.Drawing.Size(26, 11);
			this.label_TTFF_100.TabIndex = 23;
			this.label_TTFF_100.Text = "100";
			this.label_TTFF_100.Visible = false;
			// 
			// textBox_LVL_02_L
			// 
			this.textBox_LVL_02_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_02_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_02_L.Location = new System.Drawing.Point(9, 71);
			this.textBox_LVL_02_L.MaxLength = 10;
			this.textBox_LVL_02_L.Name = "textBox_LVL_02_L";
			this.textBox_LVL_02_L.ReadOnly = true;
			this.textBox_LVL_02_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_02_L.TabIndex = 1;
			this.textBox_LVL_02_L.TabStop = false;
			this.textBox_LVL_02_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_02_L.Visible = false;
			// 
			// label_SCALE_R_3
			// 
			this.label_SCALE_R_3.AutoSize = true;
			this.label_SCALE_R_3.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_R_3.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_R_3.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_R_3.Location = new System.Drawing.Point(359, 106);
			this.label_SCALE_R_3.Name = "label_SCALE_R_3";
			this.label_SCALE_R_3.Size = new System.Drawing.Size(17, 9);
			this.label_SCALE_R_3.TabIndex = 23;
			this.label_SCALE_R_3.Text = "20";
			this.label_SCALE_R_3.Visible = false;
			// 
			// textBox_LVL_04_R
			// 
			this.textBox_LVL_04_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_04_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_04_R.Location = new System.Drawing.Point(348, 107);
			this.textBox_LVL_04_R.MaxLength = 10;
			this.textBox_LVL_04_R.Name = "textBox_LVL_04_R";
			this.textBox_LVL_04_R.ReadOnly = true;
			this.textBox_LVL_04_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_04_R.TabIndex = 1;
			this.textBox_LVL_04_R.TabStop = false;
			this.textBox_LVL_04_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_04_R.Visible = false;
			// 
			// label_SCALE_4Y_L
			// 
			this.label_SCALE_4Y_L.AutoSize = true;
			this.label_SCALE_4Y_L.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_4Y_L.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_4Y_L.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_4Y_L.Location = new System.Drawing.Point(569, 312);
			this.label_SCALE_4Y_L.Name = "label_SCALE_4Y_L";
			this.label_SCALE_4Y_L.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_4Y_L.TabIndex = 23;
			this.label_SCALE_4Y_L.Text = "40";
			this.label_SCALE_4Y_L.Visible = false;
			// 
			// textBox_LVL_03_L
			// 
			this.textBox_LVL_03_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_03_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_03_L.Location = new System.Drawing.Point(9, 89);
			this.textBox_LVL_03_L.MaxLength = 10;
			this.textBox_LVL_03_L.Name = "textBox_LVL_03_L";
			this.textBox_LVL_03_L.ReadOnly = true;
			this.textBox_LVL_03_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_03_L.TabIndex = 1;
			this.textBox_LVL_03_L.TabStop = false;
			this.textBox_LVL_03_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_03_L.Visible = false;
			// 
			// label_SCALE_L_2
			// 
			this.label_SCALE_L_2.AutoSize = true;
			this.label_SCALE_L_2.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_L_2.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_L_2.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_L_2.Location = new System.Drawing.Point(WIDTH, 156);
			this.label_SCALE_L_2.Name = "label_SCALE_L_2";
			this.label_SCALE_L_2.Size = new System.Drawing.Size(23, 9);
			this.label_SCALE_L_2.TabIndex = 23;
			this.label_SCALE_L_2.Text = "150";
			this.label_SCALE_L_2.Visible = false;
			// 
			// textBox_LVL_05_R
			// 
			this.textBox_LVL_05_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_05_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_05_R.Location = new System.Drawing.Point(348, 125);
			this.textBox_LVL_05_R.MaxLength = 10;
			this.textBox_LVL_05_R.Name = "textBox_LVL_05_R";
			this.textBox_LVL_05_R.ReadOnly = true;
			this.textBox_LVL_05_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_05_R.TabIndex = 1;
			this.textBox_LVL_05_R.TabStop = false;
			this.textBox_LVL_05_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_05_R.Visible = false;
			// 
			// label_TTFF_75
			// 
			this.label_TTFF_75.AutoSize = true;
			this.label_TTFF_75.BackColor = System.Drawing.Color.Transparent;
			this.label_TTFF_75.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_TTFF_75.ForeColor = System.Drawing.Color.Yellow;
			this.label_TTFF_75.Location = new System.Drawing.Point(667, 156);
			this.label_TTFF_75.Name = "label_TTFF_75";
			this.label_TTFF_75.Size = new System.Drawing.Size(19, 11);
			this.label_TTFF_75.TabIndex = 23;
			this.label_TTFF_75.Text = "75";
			this.label_TTFF_75.Visible = false;
			// 
			// textBox_LVL_04_L
			// 
			this.textBox_LVL_04_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_04_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_04_L.Location = new System.Drawing.Point(9, 107);
			this.textBox_LVL_04_L.MaxLength = 10;
			this.textBox_LVL_04_L.Name = "textBox_LVL_04_L";
			this.textBox_LVL_04_L.ReadOnly = true;
			this.textBox_LVL_04_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_04_L.TabIndex = 1;
			this.textBox_LVL_04_L.TabStop = false;
			this.textBox_LVL_04_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_04_L.Visible = false;
			// 
			// label_SCALE_R_2
			// 
			this.label_SCALE_R_2.AutoSize = true;
			this.label_SCALE_R_2.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_R_2.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_R_2.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_R_2.Location = new System.Drawing.Point(359, 156);
			this.label_SCALE_R_2.Name = "label_SCALE_R_2";
			this.label_SCALE_R_2.Size = new System.Drawing.Size(17, 9);
			this.label_SCALE_R_2.TabIndex = 23;
			this.label_SCALE_R_2.Text = "15";
			this.label_SCALE_R_2.Visible = false;
			// 
			// textBox_LVL_06_R
			// 
			this.textBox_LVL_06_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_06_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_06_R.Location = new System.Drawing.Point(348, 143);
			this.textBox_LVL_06_R.MaxLength = 10;
			this.textBox_LVL_06_R.Name = "textBox_LVL_06_R";
			this.textBox_LVL_06_R.ReadOnly = true;
			this.textBox_LVL_06_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_06_R.TabIndex = 1;
			this.textBox_LVL_06_R.TabStop = false;
			this.textBox_LVL_06_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_06_R.Visible = false;
			// 
			// label_SCALE_3Y_L
			// 
			this.label_SCALE_3Y_L.AutoSize = true;
			this.label_SCALE_3Y_L.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_3Y_L.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_3Y_L.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_3Y_L.Location = new System.Drawing.Point(520, 312);
			this.label_SCALE_3Y_L.Name = "label_SCALE_3Y_L";
			this.label_SCALE_3Y_L.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_3Y_L.TabIndex = 23;
			this.label_SCALE_3Y_L.Text = "30";
			this.label_SCALE_3Y_L.Visible = false;
			// 
			// textBox_LVL_05_L
			// 
			this.textBox_LVL_05_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_05_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_05_L.Location = new System.Drawing.Point(9, 125);
			this.textBox_LVL_05_L.MaxLength = 10;
			this.textBox_LVL_05_L.Name = "textBox_LVL_05_L";
			this.textBox_LVL_05_L.ReadOnly = true;
			this.textBox_LVL_05_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_05_L.TabIndex = 1;
			this.textBox_LVL_05_L.TabStop = false;
			this.textBox_LVL_05_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_05_L.Visible = false;
			// 
			// label_SCALE_L_1
			// 
			this.label_SCALE_L_1.AutoSize = true;
			this.label_SCALE_L_1.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_L_1.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_L_1.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_L_1.Location = new System.Drawing.Point(WIDTH, 206);
			this.label_SCALE_L_1.Name = "label_SCALE_L_1";
			this.label_SCALE_L_1.Size = new System.Drawing.Size(23, 9);
			this.label_SCALE_L_1.TabIndex = 23;
			this.label_SCALE_L_1.Text = "100";
			this.label_SCALE_L_1.Visible = false;
			// 
			// textBox_LVL_06_L
			// 
			this.textBox_LVL_06_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_06_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_06_L.Location = new System.Drawing.Point(9, 143);
			this.textBox_LVL_06_L.MaxLength = 10;
			this.textBox_LVL_06_L.Name = "textBox_LVL_06_L";
			this.textBox_LVL_06_L.ReadOnly = true;
			this.textBox_LVL_06_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_06_L.TabIndex = 1;
			this.textBox_LVL_06_L.TabStop = false;
			this.textBox_LVL_06_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_06_L.Visible = false;
			// 
			// label_TTFF_50
			// 
			this.label_TTFF_50.AutoSize = true;
			this.label_TTFF_50.BackColor = System.Drawing.Color.Transparent;
			this.label_TTFF_50.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_TTFF_50.ForeColor = System.Drawing.Color.Yellow;
			this.label_TTFF_50.Location = new System.Drawing.Point(667, 206);
			this.label_TTFF_50.Name = "label_TTFF_50";
			this.label_TTFF_50.Size = new System.Drawing.Size(19, 11);
			this.label_TTFF_50.TabIndex = 23;
			this.label_TTFF_50.Text = "50";
			this.label_TTFF_50.Visible = false;
			// 
			// textBox_LVL_07_R
			// 
			this.textBox_LVL_07_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_07_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_07_R.Location = new System.Drawing.Point(348, 161);
			this.textBox_LVL_07_R.MaxLength = 10;
			this.textBox_LVL_07_R.Name = "textBox_LVL_07_R";
			this.textBox_LVL_07_R.ReadOnly = true;
			this.textBox_LVL_07_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_07_R.TabIndex = 1;
			this.textBox_LVL_07_R.TabStop = false;
			this.textBox_LVL_07_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_07_R.Visible = false;
			// 
			// label_SCALE_R_1
			// 
			this.label_SCALE_R_1.AutoSize = true;
			this.label_SCALE_R_1.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_R_1.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_R_1.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_R_1.Location = new System.Drawing.Point(359, 206);
			this.label_SCALE_R_1.Name = "label_SCALE_R_1";
			this.label_SCALE_R_1.Size = new System.Drawing.Size(17, 9);
			this.label_SCALE_R_1.TabIndex = 23;
			this.label_SCALE_R_1.Text = "10";
			this.label_SCALE_R_1.Visible = false;
			// 
			// textBox_LVL_07_L
			// 
			this.textBox_LVL_07_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_07_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_07_L.Location = new System.Drawing.Point(9, 161);
			this.textBox_LVL_07_L.MaxLength = 10;
			this.textBox_LVL_07_L.Name = "textBox_LVL_07_L";
			this.textBox_LVL_07_L.ReadOnly = true;
			this.textBox_LVL_07_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_07_L.TabIndex = 1;
			this.textBox_LVL_07_L.TabStop = false;
			this.textBox_LVL_07_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_07_L.Visible = false;
			// 
			// label_SCALE_2Y_L
			// 
			this.label_SCALE_2Y_L.AutoSize = true;
			this.label_SCALE_2Y_L.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_2Y_L.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_2Y_L.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_2Y_L.Location = new System.Drawing.Point(470, 312);
			this.label_SCALE_2Y_L.Name = "label_SCALE_2Y_L";
			this.label_SCALE_2Y_L.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_2Y_L.TabIndex = 23;
			this.label_SCALE_2Y_L.Text = "20";
			this.label_SCALE_2Y_L.Visible = false;
			// 
			// textBox_LVL_08_R
			// 
			this.textBox_LVL_08_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_08_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_08_R.Location = new System.Drawing.Point(348, 179);
			this.textBox_LVL_08_R.MaxLength = 10;
			this.textBox_LVL_08_R.Name = "textBox_LVL_08_R";
			this.textBox_LVL_08_R.ReadOnly = true;
			this.textBox_LVL_08_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_08_R.TabIndex = 1;
			this.textBox_LVL_08_R.TabStop = false;
			this.textBox_LVL_08_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_08_R.Visible = false;
			// 
			// label_SCALE_L_0
			// 
			this.label_SCALE_L_0.AutoSize = true;
			this.label_SCALE_L_0.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_L_0.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_L_0.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_L_0.Location = new System.Drawing.Point(21, 256);
			this.label_SCALE_L_0.Name = "label_SCALE_L_0";
			this.label_SCALE_L_0.Size = new System.Drawing.Size(17, 9);
			this.label_SCALE_L_0.TabIndex = 23;
			this.label_SCALE_L_0.Text = "50";
			this.label_SCALE_L_0.Visible = false;
			// 
			// textBox_LVL_08_L
			// 
			this.textBox_LVL_08_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_08_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_08_L.Location = new System.Drawing.Point(9, 179);
			this.textBox_LVL_08_L.MaxLength = 10;
			this.textBox_LVL_08_L.Name = "textBox_LVL_08_L";
			this.textBox_LVL_08_L.ReadOnly = true;
			this.textBox_LVL_08_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_08_L.TabIndex = 1;
			this.textBox_LVL_08_L.TabStop = false;
			this.textBox_LVL_08_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_08_L.Visible = false;
			// 
			// label_TTFF_25
			// 
			this.label_TTFF_25.AutoSize = true;
			this.label_TTFF_25.BackColor = System.Drawing.Color.Transparent;
			this.label_TTFF_25.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_TTFF_25.ForeColor = System.Drawing.Color.Yellow;
			this.label_TTFF_25.Location = new System.Drawing.Point(667, 255);
			this.label_TTFF_25.Name = "label_TTFF_25";
			this.label_TTFF_25.Size = new System.Drawing.Size(19, 11);
			this.label_TTFF_25.TabIndex = 23;
			this.label_TTFF_25.Text = "25";
			this.label_TTFF_25.Visible = false;
			// 
			// textBox_LVL_09_R
			// 
			this.textBox_LVL_09_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_09_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_09_R.Location = new System.Drawing.Point(348, 197);
			this.textBox_LVL_09_R.MaxLength = 10;
			this.textBox_LVL_09_R.Name = "textBox_LVL_09_R";
			this.textBox_LVL_09_R.ReadOnly = true;
			this.textBox_LVL_09_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_09_R.TabIndex = 1;
			this.textBox_LVL_09_R.TabStop = false;
			this.textBox_LVL_09_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_09_R.Visible = false;
			// 
			// label_SCALE_R_0
			// 
			this.label_SCALE_R_0.AutoSize = true;
			this.label_SCALE_R_0.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_R_0.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_R_0.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_R_0.Location = new System.Drawing.Point(365, 256);
			this.label_SCALE_R_0.Name = "label_SCALE_R_0";
			this.label_SCALE_R_0.Size = new System.Drawing.Size(11, 9);
			this.label_SCALE_R_0.TabIndex = 23;
			this.label_SCALE_R_0.Text = "5";
			this.label_SCALE_R_0.Visible = false;
			// 
			// textBox_LVL_09_L
			// 
			this.textBox_LVL_09_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_09_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_09_L.Location = new System.Drawing.Point(9, 197);
			this.textBox_LVL_09_L.MaxLength = 10;
			this.textBox_LVL_09_L.Name = "textBox_LVL_09_L";
			this.textBox_LVL_09_L.ReadOnly = true;
			this.textBox_LVL_09_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_09_L.TabIndex = 1;
			this.textBox_LVL_09_L.TabStop = false;
			this.textBox_LVL_09_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_09_L.Visible = false;
			// 
			// label_SCALE_5Y_R
			// 
			this.label_SCALE_5Y_R.AutoSize = true;
			this.label_SCALE_5Y_R.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_5Y_R.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_5Y_R.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_5Y_R.Location = new System.Drawing.Point(281, 312);
			this.label_SCALE_5Y_R.Name = "label_SCALE_5Y_R";
			this.label_SCALE_5Y_R.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_5Y_R.TabIndex = 23;
			this.label_SCALE_5Y_R.Text = "50";
			this.label_SCALE_5Y_R.Visible = false;
			// 
			// textBox_LVL_10_R
			// 
			this.textBox_LVL_10_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_10_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_10_R.Location = new System.Drawing.Point(348, 215);
			this.textBox_LVL_10_R.MaxLength = 10;
			this.textBox_LVL_10_R.Name = "textBox_LVL_10_R";
			this.textBox_LVL_10_R.ReadOnly = true;
			this.textBox_LVL_10_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_10_R.TabIndex = 1;
			this.textBox_LVL_10_R.TabStop = false;
			this.textBox_LVL_10_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_10_R.Visible = false;
			// 
			// label_SCALE_4Y_R
			// 
			this.label_SCALE_4Y_R.AutoSize = true;
			this.label_SCALE_4Y_R.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_4Y_R.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_4Y_R.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_4Y_R.Location = new System.Drawing.Point(230, 312);
			this.label_SCALE_4Y_R.Name = "label_SCALE_4Y_R";
			this.label_SCALE_4Y_R.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_4Y_R.TabIndex = 23;
			this.label_SCALE_4Y_R.Text = "40";
			this.label_SCALE_4Y_R.Visible = false;
			// 
			// textBox_LVL_10_L
			// 
			this.textBox_LVL_10_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_10_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_10_L.Location = new System.Drawing.Point(9, 215);
			this.textBox_LVL_10_L.MaxLength = 10;
			this.textBox_LVL_10_L.Name = "textBox_LVL_10_L";
			this.textBox_LVL_10_L.ReadOnly = true;
			this.textBox_LVL_10_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_10_L.TabIndex = 1;
			this.textBox_LVL_10_L.TabStop = false;
			this.textBox_LVL_10_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_10_L.Visible = false;
			// 
			// label_SCALE_3Y_R
			// 
			this.label_SCALE_3Y_R.AutoSize = true;
			this.label_SCALE_3Y_R.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_3Y_R.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_3Y_R.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_3Y_R.Location = new System.Drawing.Point(181, 312);
			this.label_SCALE_3Y_R.Name = "label_SCALE_3Y_R";
			this.label_SCALE_3Y_R.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_3Y_R.TabIndex = 23;
			this.label_SCALE_3Y_R.Text = "30";
			this.label_SCALE_3Y_R.Visible = false;
			// 
			// textBox_LVL_11_R
			// 
			this.textBox_LVL_11_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_11_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_11_R.Location = new System.Drawing.Point(348, 233);
			this.textBox_LVL_11_R.MaxLength = 10;
			this.textBox_LVL_11_R.Name = "textBox_LVL_11_R";
			this.textBox_LVL_11_R.ReadOnly = true;
			this.textBox_LVL_11_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_11_R.TabIndex = 1;
			this.textBox_LVL_11_R.TabStop = false;
			this.textBox_LVL_11_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_11_R.Visible = false;
			// 
			// label_SCALE_2Y_R
			// 
			this.label_SCALE_2Y_R.AutoSize = true;
			this.label_SCALE_2Y_R.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_2Y_R.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_2Y_R.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_2Y_R.Location = new System.Drawing.Point(131, 312);
			this.label_SCALE_2Y_R.Name = "label_SCALE_2Y_R";
			this.label_SCALE_2Y_R.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_2Y_R.TabIndex = 23;
			this.label_SCALE_2Y_R.Text = "20";
			this.label_SCALE_2Y_R.Visible = false;
			// 
			// textBox_LVL_11_L
			// 
			this.textBox_LVL_11_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_11_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_11_L.Location = new System.Drawing.Point(9, 233);
			this.textBox_LVL_11_L.MaxLength = 10;
			this.textBox_LVL_11_L.Name = "textBox_LVL_11_L";
			this.textBox_LVL_11_L.ReadOnly = true;
			this.textBox_LVL_11_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_11_L.TabIndex = 1;
			this.textBox_LVL_11_L.TabStop = false;
			this.textBox_LVL_11_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_11_L.Visible = false;
			// 
			// label_SCALE_1Y_R
			// 
			this.label_SCALE_1Y_R.AutoSize = true;
			this.label_SCALE_1Y_R.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_1Y_R.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_1Y_R.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_1Y_R.Location = new System.Drawing.Point(81, 312);
			this.label_SCALE_1Y_R.Name = "label_SCALE_1Y_R";
			this.label_SCALE_1Y_R.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_1Y_R.TabIndex = 23;
			this.label_SCALE_1Y_R.Text = "10";
			this.label_SCALE_1Y_R.Visible = false;
			// 
			// textBox_LVL_12_R
			// 
			this.textBox_LVL_12_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_12_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_12_R.Location = new System.Drawing.Point(348, 251);
			this.textBox_LVL_12_R.MaxLength = 10;
			this.textBox_LVL_12_R.Name = "textBox_LVL_12_R";
			this.textBox_LVL_12_R.ReadOnly = true;
			this.textBox_LVL_12_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_12_R.TabIndex = 1;
			this.textBox_LVL_12_R.TabStop = false;
			this.textBox_LVL_12_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_12_R.Visible = false;
			// 
			// label_SCALE_1Y_L
			// 
			this.label_SCALE_1Y_L.AutoSize = true;
			this.label_SCALE_1Y_L.BackColor = System.Drawing.Color.Transparent;
			this.label_SCALE_1Y_L.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SCALE_1Y_L.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_SCALE_1Y_L.Location = new System.Drawing.Point(420, 312);
			this.label_SCALE_1Y_L.Name = "label_SCALE_1Y_L";
			this.label_SCALE_1Y_L.Size = new System.Drawing.Size(19, 11);
			this.label_SCALE_1Y_L.TabIndex = 23;
			this.label_SCALE_1Y_L.Text = "10";
			this.label_SCALE_1Y_L.Visible = false;
			// 
			// textBox_LVL_12_L
			// 
			this.textBox_LVL_12_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_12_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_12_L.Location = new System.Drawing.Point(9, 251);
			this.textBox_LVL_12_L.MaxLength = 10;
			this.textBox_LVL_12_L.Name = "textBox_LVL_12_L";
			this.textBox_LVL_12_L.ReadOnly = true;
			this.textBox_LVL_12_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_12_L.TabIndex = 1;
			this.textBox_LVL_12_L.TabStop = false;
			this.textBox_LVL_12_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_12_L.Visible = false;
			// 
			// label_UNIT_00
			// 
			this.label_UNIT_00.AutoSize = true;
			this.label_UNIT_00.BackColor = System.Drawing.Color.Transparent;
			this.label_UNIT_00.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_UNIT_00.ForeColor = System.Drawing.Color.DarkKhaki;
			this.label_UNIT_00.Location = new System.Drawing.Point(505, 41);
			this.label_UNIT_00.Name = "label_UNIT_00";
			this.label_UNIT_00.Size = new System.Drawing.Size(12, 11);
			this.label_UNIT_00.TabIndex = 23;
			this.label_UNIT_00.Text = "0";
			this.label_UNIT_00.Click += new System.EventHandler(this.label_SCALE_00_Click);
			// 
			// textBox_LVL_13_R
			// 
			this.textBox_LVL_13_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_13_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_13_R.Location = new System.Drawing.Point(348, 269);
			this.textBox_LVL_13_R.MaxLength = 10;
			this.textBox_LVL_13_R.Name = "textBox_LVL_13_R";
			this.textBox_LVL_13_R.ReadOnly = true;
			this.textBox_LVL_13_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_13_R.TabIndex = 1;
			this.textBox_LVL_13_R.TabStop = false;
			this.textBox_LVL_13_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_13_R.Visible = false;
			// 
			// label_GRAPH_TITLE_LEFT
			// 
			this.label_GRAPH_TITLE_LEFT.AutoSize = true;
			this.label_GRAPH_TITLE_LEFT.BackColor = System.Drawing.Color.Transparent;
			this.label_GRAPH_TITLE_LEFT.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_GRAPH_TITLE_LEFT.ForeColor = System.Drawing.Color.DarkGray;
			this.label_GRAPH_TITLE_LEFT.Location = new System.Drawing.Point(245, 312);
			this.label_GRAPH_TITLE_LEFT.Name = "label_GRAPH_TITLE_LEFT";
			this.label_GRAPH_TITLE_LEFT.Size = new System.Drawing.Size(91, 11);
			this.label_GRAPH_TITLE_LEFT.TabIndex = 23;
			this.label_GRAPH_TITLE_LEFT.Text = "(scale 100 sec)";
			this.label_GRAPH_TITLE_LEFT.Visible = false;
			// 
			// textBox_LVL_13_L
			// 
			this.textBox_LVL_13_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_13_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_13_L.Location = new System.Drawing.Point(9, 269);
			this.textBox_LVL_13_L.MaxLength = 10;
			this.textBox_LVL_13_L.Name = "textBox_LVL_13_L";
			this.textBox_LVL_13_L.ReadOnly = true;
			this.textBox_LVL_13_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_13_L.TabIndex = 1;
			this.textBox_LVL_13_L.TabStop = false;
			this.textBox_LVL_13_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_13_L.Visible = false;
			// 
			// label_LEFT_UNIT
			// 
			this.label_LEFT_UNIT.AutoSize = true;
			this.label_LEFT_UNIT.BackColor = System.Drawing.Color.Transparent;
			this.label_LEFT_UNIT.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_LEFT_UNIT.ForeColor = System.Drawing.Color.DarkGray;
			this.label_LEFT_UNIT.Location = new System.Drawing.Point(314, 44);
			this.label_LEFT_UNIT.Name = "label_LEFT_UNIT";
			this.label_LEFT_UNIT.Size = new System.Drawing.Size(22, 11);
			this.label_LEFT_UNIT.TabIndex = 23;
			this.label_LEFT_UNIT.Text = "(m)";
			// 
			// textBox_LVL_14_R
			// 
			this.textBox_LVL_14_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_14_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_14_R.Location = new System.Drawing.Point(348, 287);
			this.textBox_LVL_14_R.MaxLength = 10;
			this.textBox_LVL_14_R.Name = "textBox_LVL_14_R";
			this.textBox_LVL_14_R.ReadOnly = true;
			this.textBox_LVL_14_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_14_R.TabIndex = 1;
			this.textBox_LVL_14_R.TabStop = false;
			this.textBox_LVL_14_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_14_R.Visible = false;
			// 
			// label_RIGHT_UNIT
			// 
			this.label_RIGHT_UNIT.AutoSize = true;
			this.label_RIGHT_UNIT.BackColor = System.Drawing.Color.Transparent;
			this.label_RIGHT_UNIT.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_RIGHT_UNIT.ForeColor = System.Drawing.Color.DarkGray;
			this.label_RIGHT_UNIT.Location = new System.Drawing.Point(653, 44);
			this.label_RIGHT_UNIT.Name = "label_RIGHT_UNIT";
			this.label_RIGHT_UNIT.Size = new System.Drawing.Size(22, 11);
			this.label_RIGHT_UNIT.TabIndex = 23;
			this.label_RIGHT_UNIT.Text = "(m)";
			this.label_RIGHT_UNIT.Visible = false;
			// 
			// textBox_LVL_14_L
			// 
			this.textBox_LVL_14_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_14_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_14_L.Location = new System.Drawing.Point(9, 287);
			this.textBox_LVL_14_L.MaxLength = 10;
			this.textBox_LVL_14_L.Name = "textBox_LVL_14_L";
			this.textBox_LVL_14_L.ReadOnly = true;
			this.textBox_LVL_14_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_14_L.TabIndex = 1;
			this.textBox_LVL_14_L.TabStop = false;
			this.textBox_LVL_14_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_14_L.Visible = false;
			// 
			// textBox_LVL_15_R
			// 
			this.textBox_LVL_15_R.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_15_R.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_15_R.Location = new System.Drawing.Point(348, 305);
			this.textBox_LVL_15_R.MaxLength = 10;
			this.textBox_LVL_15_R.Name = "textBox_LVL_15_R";
			this.textBox_LVL_15_R.ReadOnly = true;
			this.textBox_LVL_15_R.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_15_R.TabIndex = 1;
			this.textBox_LVL_15_R.TabStop = false;
			this.textBox_LVL_15_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_15_R.Visible = false;
			// 
			// textBox_LVL_15_L
			// 
			this.textBox_LVL_15_L.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBox_LVL_15_L.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_LVL_15_L.Location = new System.Drawing.Point(9, 305);
			this.textBox_LVL_15_L.MaxLength = 10;
			this.textBox_LVL_15_L.Name = "textBox_LVL_15_L";
			this.textBox_LVL_15_L.ReadOnly = true;
			this.textBox_LVL_15_L.Size = new System.Drawing.Size(DEGREE_3, 19);
			this.textBox_LVL_15_L.TabIndex = 1;
			this.textBox_LVL_15_L.TabStop = false;
			this.textBox_LVL_15_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_LVL_15_L.Visible = false;
			// 
			// groupBox_SEARCH_MODE
			// 
			this.groupBox_SEARCH_MODE.Controls.Add(this.button_GPS);
			this.groupBox_SEARCH_MODE.Controls.Add(this.button_GLONASS);
			this.groupBox_SEARCH_MODE.Controls.Add(this.button_HYBRID);
			this.groupBox_SEARCH_MODE.Controls.Add(this.comboBox_SEARCH_MODE);
			this.groupBox_SEARCH_MODE.Controls.Add(this.button_SET);
			this.groupBox_SEARCH_MODE.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_SEARCH_MODE.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupBox_SEARCH_MODE.Location = new System.Drawing.Point(7, 679);
			this.groupBox_SEARCH_MODE.Name = "groupBox_SEARCH_MODE";
			this.groupBox_SEARCH_MODE.Size = new System.Drawing.Size(305, 48);
			this.groupBox_SEARCH_MODE.TabIndex = 51;
			this.groupBox_SEARCH_MODE.TabStop = false;
			this.groupBox_SEARCH_MODE.Text = "Search mode";
			// 
			// button_GPS
			// 
			this.button_GPS.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_GPS.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_GPS.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_GPS.ForeColor = System.Drawing.Color.Black;
			this.button_GPS.Location = new System.Drawing.Point(14, 16);
			this.button_GPS.Name = "button_GPS";
			this.button_GPS.Size = new System.Drawing.Size(87, 25);
			this.button_GPS.TabIndex = 5;
			this.button_GPS.Tag = "";
			this.button_GPS.Text = "GPS";
			this.button_GPS.UseVisualStyleBackColor = false;
			this.button_GPS.Click += new System.EventHandler(this.button_COMMAND_Click);
			// 
			// button_GLONASS
			// 
			this.button_GLONASS.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_GLONASS.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_GLONASS.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_GLONASS.ForeColor = System.Drawing.Color.Black;
			this.button_GLONASS.Location = new System.Drawing.Point(107, 16);
			this.button_GLONASS.Name = "button_GLONASS";
			this.button_GLONASS.Size = new System.Drawing.Size(87, 25);
			this.button_GLONASS.TabIndex = 6;
			this.button_GLONASS.Tag = "";
			this.button_GLONASS.Text = "GLONASS";
			this.button_GLONASS.UseVisualStyleBackColor = false;
			this.button_GLONASS.Click += new System.EventHandler(this.button_COMMAND_Click);
			// 
			// button_HYBRID
			// 
			this.button_HYBRID.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_HYBRID.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_HYBRID.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_HYBRID.ForeColor = System.Drawing.Color.Black;
			this.button_HYBRID.Location = new System.Drawing.Point(200, 16);
			this.button_HYBRID.Name = "button_HYBRID";
			this.button_HYBRID.Size = new System.Drawing.Size(87, 25);
			this.button_HYBRID.TabIndex = 8;
			this.button_HYBRID.Tag = "";
			this.button_HYBRID.Text = "HYBRID";
			this.button_HYBRID.UseVisualStyleBackColor = false;
			this.button_HYBRID.Click += new System.EventHandler(this.button_COMMAND_Click);
			// 
			// comboBox_SEARCH_MODE
			// 
			this.comboBox_SEARCH_MODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SEARCH_MODE.FormattingEnabled = true;
			this.comboBox_SEARCH_MODE.Items.AddRange(new object[] {
            "GPS",
            "GLONASS",
            "BEIDOU",
            "GPS+GLONASS",
            "GPS+BEIDOU"});
			this.comboBox_SEARCH_MODE.Location = new System.Drawing.Point(11, TEXTBOX_WIDTH);
			this.comboBox_SEARCH_MODE.Name = "comboBox_SEARCH_MODE";
			this.comboBox_SEARCH_MODE.Size = new System.Drawing.Size(206, 21);
			this.comboBox_SEARCH_MODE.TabIndex = 56;
			this.comboBox_SEARCH_MODE.Visible = false;
			// 
			// button_SET
			// 
			this.button_SET.BackColor = System.Drawing.Color.LightSteelBlue;
			this.button_SET.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_SET.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_SET.ForeColor = System.Drawing.Color.Black;
			this.button_SET.Location = new System.Drawing.Point(227, 16);
			this.button_SET.Name = "button_SET";
			this.button_SET.Size = new System.Drawing.Size(65, 25);
			this.button_SET.TabIndex = 55;
			this.button_SET.Tag = "HOT";
			this.button_SET.Text = "SET";
			this.button_SET.UseVisualStyleBackColor = false;
			this.button_SET.Visible = false;
			this.button_SET.Click += new System.EventHandler(this.button_SEARCH_MODE_Click);
			// 
			// pictureBox_SATELLITE
			// 
			this.pictureBox_SATELLITE.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox_SATELLITE.Location = new System.Drawing.Point(0, DEGREE_3);
			this.pictureBox_SATELLITE.Name = "pictureBox_SATELLITE";
			this.pictureBox_SATELLITE.Size = new System.Drawing.Size(340, 296);
			this.pictureBox_SATELLITE.TabIndex = 65;
			this.pictureBox_SATELLITE.TabStop = false;
			this.pictureBox_SATELLITE.Visible = false;
			this.pictureBox_SATELLITE.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_SATELLITE_Paint);
			// 
			// pictureBox_IMAGE
			// 
			this.pictureBox_IMAGE.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox_IMAGE.Location = new System.Drawing.Point(0, DEGREE_3);
			this.pictureBox_IMAGE.Name = "pictureBox_IMAGE";
			this.pictureBox_IMAGE.Size = new System.Drawing.Size(BASE_VEL, BASE_VEL);
			this.pictureBox_IMAGE.TabIndex = 66;
			this.pictureBox_IMAGE.TabStop = false;
			this.pictureBox_IMAGE.Visible = false;
			this.pictureBox_IMAGE.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_IMAGE_Paint);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(1011, 859);
			this.Controls.Add(this.checkBox_STEF_UTC);
			this.Controls.Add(this.groupBox_POSITIONING);
			this.Controls.Add(this.groupBox_SATELLITE);
			this.Controls.Add(this.groupBox_COMMAND_CONTROL);
			this.Controls.Add(this.groupBox_NAVIGATION_MESSAGE);
			this.Controls.Add(this.groupBox_DATA_LOGGING);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.groupBox_NAVIGATION);
			this.Controls.Add(this.groupBox_SEARCH_MODE);
			this.Controls.Add(this.pictureBox_SATELLITE);
			this.Controls.Add(this.richTextBox_STEF_UTC);
			this.Controls.Add(this.label_STEF_UTC);
			this.Controls.Add(this.pictureBox_IMAGE);
			this.Controls.Add(this.richTextBox_LOG);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.SystemColors.Window;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MaximumSize = new System.Drawing.Size(1027, 898);
			this.MinimumSize = new System.Drawing.Size(639, 479);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GNSS Monitor";
			this.Activated += new System.EventHandler(this.Form1_Activated);
			this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.groupBox_POSITIONING.ResumeLayout(false);
			this.groupBox_SATELLITE.ResumeLayout(false);
			this.groupBox_COMMAND_CONTROL.ResumeLayout(false);
			this.groupBox_NAVIGATION_MESSAGE.ResumeLayout(false);
			this.groupBox_DATA_LOGGING.ResumeLayout(false);
			this.groupBox_DATA_LOGGING.PerformLayout();
			this.groupBox_NAVIGATION.ResumeLayout(false);
			this.groupBox_NAVIGATION.PerformLayout();
			this.groupBox_SEARCH_MODE.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_SATELLITE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_IMAGE)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
