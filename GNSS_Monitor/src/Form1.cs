/*
 * Holds the state of the main monitor window: child windows, log file handles, named-pipe worker
 * slots, chart layout constants, every designer control, and a few accessors that other code calls
 * to read results. The accessors do no work of their own. The TTFF accessors index ttffArray by
 * casting the TTFF enum to int, and each fix accessor reads nmea[0] and its nmeaCurrent.Fix at the
 * moment of the call. StartSentence maps the current selection of a toolbar combo box onto a
 * parser sentence type. Those values are only as fresh as the last write into the parser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Pipes;
using System.IO.Ports;

using NMEA_Parser;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        //---------------------------------------
        // Output NMEA Sentence
        //   ==> NMEA_Parser.Parser.cs 定義
        //---------------------------------------
        // defined in NMEA_Parser.NMEA_Parser 
        //---------------------------------------

        #region Member

        //---------------------------------------
        // File Path Management
        //---------------------------------------
        public SettingFile settingFile;

        //---------------------------------------
        // Variable for Version
        //---------------------------------------
        public string VersionName { get; private set; }

        //---------------------------------------
        // Variable for Common use
        //--------------------------------------- 
        private const int MAX_SERVER    = 8;
        /// <summary>
        /// Equal to MAX_SERVER, so pipe-related arrays sized by either constant have the same eight
        /// slots.
        /// </summary>
        private const int MAX_PIPE      = 8;
        /// <summary>
        /// Matches the sixteen channel text boxes (textBox_CH_00 to _15) and the sixteen left and
        /// right level boxes declared below, one bar per channel per side.
        /// </summary>
        private const int MAX_LEVEL_BAR = 16;

        //---------------------------------------
        // Instance
        //--------------------------------------- 
        public FormTerminalAddPort formTerminalAddPort;
        /// <summary>
        /// Each child window field stays null until it is created, so code that uses one must
        /// handle the not-yet-opened case.
        /// </summary>
        FormTTFF formTTFF;
        FormPlayback formPlayback;
        FormMap formMap;
        FormTerminal formTerminal;
        FormNumPointGE NumPointGE;
        FormSatelliteInfo formSatelliteInfo;

        //---------------------------------------
        // Log File
        //---------------------------------------
        StreamWriter nmeaFileHandle;
        /// <summary>
        /// Writer for the command log; paired with ReadCmdLogFileHandle below, which reads a
        /// command log back.
        /// </summary>
        StreamWriter cmdLogFileHandle;
        /// <summary>
        /// Reader counterpart of cmdLogFileHandle; null until a file is opened for reading.
        /// </summary>
        StreamReader ReadCmdLogFileHandle;
        /// <summary>
        /// Raw FileStream rather than a text writer, so bytes go to the file without text encoding.
        /// </summary>
        FileStream binFileHandle;
        /// <summary>
        /// Writer for KML output; see LOG_KML, a constant that is false.
        /// </summary>
        StreamWriter logfileHandleKML;

        //---------------------------------------
        // TTFF
        //---------------------------------------
        private const string TARGET_GEN2_NMEA       = "TARGET_GEN2_NMEA";
        /// <summary>
        /// Each target constant's text is identical to its own name, so the value can be searched
        /// for by the constant name.
        /// </summary>
        private const string TARGET_GEN3_TS_NMEA    = "TARGET_GEN3_TS_NMEA";
        private const string TARGET_GEN3_ES_NMEA    = "TARGET_GEN3_ES_NMEA";

        /// <summary>
        /// Fixed text identifiers for the NMEA timeout check state and its value.
        /// </summary>
        private const string NMEA_TIMEOUT_CHECKED = "NMEA_TIMEOUT_CHECKED";
        /// <summary>
        /// The text here is "NMEA_TIMEOUT", not "NMEA_TIMEOUT_VALUE"; search for the shorter text
        /// when tracing where this value is used.
        /// </summary>
        private const string NMEA_TIMEOUT_VALUE = "NMEA_TIMEOUT";

        /// <summary>
        /// Identifier text for the auto-adjust option, matching the
        /// toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST menu entry by name only.
        /// </summary>
        private const string NMEA_TIMEOUT_AUTO_ADJUST_NAME = "NMEA_TIMEOUT_AUTO_ADJUST";

        /// <summary>
        /// Five identifiers whose text is shorter than the constant names: Rec, Play, Start, Get
        /// and Send.
        /// </summary>
        private const string CURRENT_PATH_REC = "CurrentPathRec";
        private const string CURRENT_PATH_PLAY = "CurrentPathPlay";
        private const string CURRENT_PATH_START = "CurrentPathStart";
        private const string CURRENT_PATH_GET = "CurrentPathGet";
        private const string CURRENT_PATH_SEND = "CurrentPathSend";

        /// <summary>
        /// The private set means only Form1 code, in any of its partial files, can change the
        /// target; other classes can only read it.
        /// </summary>
        public string TargetName { get; private set; }
        /// <summary>
        /// Public get and set, so other windows holding a Form1 reference can switch this flag
        /// directly.
        /// </summary>
        public bool IsUpdateNmeaTextBox { get; set; }
        /// <summary>
        /// Int with a public setter, while NmeaTimeoutValue below is a long settable only inside
        /// Form1; the two are separate stores.
        /// </summary>
        public int NmeaTimeout { get; set; }
        /// <summary>
        /// Long, so a value above int.MaxValue (2147483647) fits here but would not fit in
        /// NmeaTimeout.
        /// </summary>
        public long NmeaTimeoutValue { get; private set; }

        //---------------------------------------
        // Pipe Server 
        //---------------------------------------
        public BackgroundWorker[] PipeServer = new BackgroundWorker[MAX_SERVER];
        /// <summary>
        /// Sized by the same MAX_SERVER as PipeServer, so both arrays have eight slots; every entry
        /// starts null.
        /// </summary>
        string[] PipeCommand = new string[MAX_SERVER];

        //---------------------------------------
        // Transfer External Function
        //---------------------------------------
        bool isKoichiro = false;
        /// <summary>
        /// Starts at zero.
        /// </summary>
        int numTransferSize = 0;
        /// <summary>
        /// Holds the previous command, so at least one command must be assigned before anything
        /// that reads it gets a non-default value.
        /// </summary>
        CMD prevCmd;
        /// <summary>
        /// Null until a MemoryStream is assigned; reading it first throws NullReferenceException.
        /// </summary>
        MemoryStream binStream;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool isSuccess = false;
        /// <summary>
        /// Public delegate field that starts null; invoking it without a null check throws
        /// NullReferenceException, and any holder of the form can replace it.
        /// </summary>
        public Func<byte, bool> serialDataRecieveHacker = null;

        //---------------------------------------
        // BINARY EVENT STRUCTURE
        //---------------------------------------
        private int id = 0;

        /// <summary>
        /// Defaults to false; only Form1 code can set it, so outside callers can poll it but not
        /// reset it.
        /// </summary>
        public bool IsReplyDone { get; private set; }

        //---------------------------------------
        // Variable for TTFF Chart
        //---------------------------------------
        string[] ttff_keywords = {
                    "No Fix",
                    "Hot",
                    "Warm",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "Cold",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "No Fix",
                    "RTC Setup",
                    "WR Upload"
        };

        #region Chart Use
        /// <summary>
        /// Both chart selections start as MONITOR.NONE, so no diagram type is chosen until one is
        /// assigned.
        /// </summary>
        MONITOR numRightDiagram = MONITOR.NONE;
        MONITOR numLeftDiagram = MONITOR.NONE;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool Move_ok = false;
        /// <summary>
        /// Latitude and longitude both start at 0, 0 until a location is stored.
        /// </summary>
        private double location_lat = 0, location_lon = 0;

        /// <summary>
        /// FromArgb with three arguments gives full opacity (alpha 255); the colour is R 255, G
        /// 192, B 128.
        /// </summary>
        private Color LabelColor = System.Drawing.Color.FromArgb(255, 192, 128);

        //---------------------------------------
        // Current Location
        //---------------------------------------
        public TARGET TargetBD { get; private set; }

        //---------------------------------------
        // Azimuth range 180/0-360
        //---------------------------------------
        bool AzmCenter180 = false;

        // -------------------
        // OFFSET 
        // -------------------
        const int WIDTH = 15;
        /// <summary>
        /// Const, so the compiler substitutes 6 wherever it is used.
        /// </summary>
        const int LENGTH_NEXT = 6;
        /// <summary>
        /// Being a const false, any branch that tests only this value is fixed at compile time and
        /// cannot be switched at runtime.
        /// </summary>
        const bool LOG_KML = false;

        /// <summary>
        /// Starts at zero.
        /// </summary>
        int numPosition = 0;
        /// <summary>
        /// Scale label arrays stay null until filled, so indexing them earlier throws.
        /// </summary>
        Label[] labelArray_SCALE_L;
        Label[] labelArray_SCALE_R;

        /// <summary>
        /// Graph label arrays for each side; null until assigned.
        /// </summary>
        Label[] labelGraphArrayL;
        Label[] labelGraphArrayR;

        /// <summary>
        /// Intended to hold the sixteen textBox_CH controls so they can be reached by index, for
        /// example textBoxChannelArray[3] for channel 3 once filled.
        /// </summary>
        TextBox[] textBoxChannelArray;
        /// <summary>
        /// Right and left level arrays, matching the textBox_LVL_xx_R and _L controls sixteen to a
        /// side.
        /// </summary>
        TextBox[] textBoxLvlArrayR;
        TextBox[] textBoxLvlArrayL;

        // -------------------
        // PLOT EARTH 
        // -------------------
        const int MAX_PLOT_GE = 60;

        // -------------------
        // ALTITUDE 
        // -------------------
        const int NUM_AVE = 2;

        /// <summary>
        /// Same 50 as BASE_DOP_Y, BASE_TCXO_Y and BASE_VEL_Y, so the altitude, DOP, TCXO and
        /// velocity charts share one base offset.
        /// </summary>
        const int BASE_ALT_Y = 50;
        /// <summary>
        /// MAX_ALT minus MIN_ALT spans 9900 (9000 − (−900)); the range is not symmetric around
        /// zero.
        /// </summary>
        const int MAX_ALT = 9000;
        const int MIN_ALT = -900;

        /// <summary>
        /// Const 5.
        /// </summary>
        const int NUM_CHK = 5;

        /// <summary>
        /// The four angles pair up symmetrically: 150 and 210 lie 30 either side of 180, and 30 and
        /// 330 lie 30 either side of 0/360.
        /// </summary>
        const int DEGREE_1 = 150;
        const int DEGREE_2 = 210;
        const int DEGREE_3 = 30;
        const int DEGREE_4 = 330;
        // -------------------
        // DOP 
        // -------------------
        const int BASE_DOP_Y = 50;
        /// <summary>
        /// DOP range 0 to 900; divided by UNIT_DOP 10 this gives 90 steps.
        /// </summary>
        const int MAX_DOP = 900;
        const int MIN_DOP = 0;

        const int UNIT_DOP = 10;
        // -------------------
        // TCXO 
        // -------------------
        const int BASE_TCXO_Y = 50;
        /// <summary>
        /// Symmetric range: −15000 to 15000 spans 30000.
        /// </summary>
        const int MAX_TCXO = 15000;
        const int MIN_TCXO = -15000;

        // -------------------
        // TTFF 
        // -------------------
        bool serialReceivedFlag = false;
        /// <summary>
        /// Const bottom Y of 735 and step of 50 for the TTFF drawing area.
        /// </summary>
        const int BOTTOM_Y_TTFF = 735;
        const int WIDTH_Y_TTFF = 50;

        // -------------------
        // POSITION 
        // -------------------
        const int MAX_DIST = 250;
        /// <summary>
        /// Const 50, the same number as the base Y constants.
        /// </summary>
        const int DISP_GRAPH2 = 50;

        // -------------------
        // VELOCITY 
        // -------------------
        const int BASE_VEL_Y = 50;
        /// <summary>
        /// Velocity range 0 to 9000, the same upper bound as MAX_ALT.
        /// </summary>
        const int MAX_VEL = 9000;
        const int MIN_VEL = 0;

        /// <summary>
        /// BASE_VEL 100 and UNIT_KMH 10 divide evenly: 100 / 10 = 10.
        /// </summary>
        const int BASE_VEL = 100;
        const int UNIT_KMH = 10;


        // -------------------
        // Directional chart 
        // -------------------
        const int X_OFFSET = -320;
        /// <summary>
        /// Paired with X_OFFSET −320; both offsets are negative.
        /// </summary>
        const int Y_OFFSET = -465;

        /// <summary>
        /// Five Y positions stepping down by 50: 216, 166, 116, 66, 16.
        /// </summary>
        const int LABEL61_Y = 216;
        const int LABEL62_Y = 166;
        const int LABEL63_Y = 116;
        const int LABEL64_Y = 66;
        const int LABEL65_Y = 16;
        /// <summary>
        /// X positions step by 6, 6 and then 5 (−41, −47, −53, −58).
        /// </summary>
        const int LABEL_61_65_X1 = -41;
        const int LABEL_61_65_X2 = -47;
        const int LABEL_61_65_X3 = -53;
        const int LABEL_61_65_X4 = -58;

        /// <summary>
        /// PLOT_BASE is an int; METER_LAT and METER_LON are doubles, so arithmetic with them is
        /// done in floating point.
        /// </summary>
        const int PLOT_BASE = 4;
        const double METER_LAT = 30;
        const double METER_LON = 25;

        // -------------------
        // 180 Mode
        // -------------------
        const int LABEL_14_Y = 216;
        /// <summary>
        /// With LABEL_14_Y (216) this continues the same 50-step series as LABEL61_Y to LABEL65_Y:
        /// 216, 166, 116, 66, 16.
        /// </summary>
        const int LABEL_20_Y = 166;
        const int LABEL_21_Y = 116;
        const int LABEL_54_Y = 66;
        const int LABEL_55_Y = 16;
        /// <summary>
        /// X positions 297, 291, 285 step by 6.
        /// </summary>
        const int LABEL_14_55_X1 = 297;
        const int LABEL_14_55_X2 = 291;
        const int LABEL_14_55_X3 = 285;

        /// <summary>
        /// Fixed label coordinates for the 180 layout.
        /// </summary>
        const int LABEL_66_X = 263;
        const int LABEL_69_X = 497;
        const int LABEL_66_Y = 461;
        const int LABEL_69_Y = 737;

        /// <summary>
        /// Const values 95 and 45.
        /// </summary>
        const int LABEL_BASE = 95;
        const int LABEL_LOCATION = 45;

        /// <summary>
        /// The two 180-mode text box X positions are 339 apart (630 − 291).
        /// </summary>
        const int TEXTBOX_180_X1 = 291;
        const int TEXTBOX_180_X2 = 630;
        const int TEXTBOX_180_Y = 460;
        const int TEXTBOX_WIDTH = 18;

        // -------------------
        // 360 Mode
        // -------------------
        const int LABEL_56_60_X = 919;

        /// <summary>
        /// 360-mode Y positions 680, 631, 581, 531, 511 step by 49, 50, 50 and then only 20.
        /// </summary>
        const int LABEL_56_Y = 680;
        const int LABEL_57_Y = 631;
        const int LABEL_58_Y = 581;
        const int LABEL_59_Y = 531;
        const int LABEL_60_Y = 511;

        #endregion

        /// <summary>
        /// Starts false.
        /// </summary>
        bool cloaseFlag;

        #endregion

        #region Controls

        /// <summary>
        /// Designer container for components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DoubleBufferedGroupBox groupBox_COMMAND_CONTROL;
        private ComboBox comboBox_COMMANDLINE;
        private Button button_WARN;
        private Button button_COLD;
        private Button button_HOT;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox textBox18;
        private TextBox textBox19;
        private Button button_STOP;
        private Button button_LOG_START;
        private DoubleBufferedGroupBox groupBox_NAVIGATION_MESSAGE;
        private Button button_SEND;
        private Button button_GET;
        private ComboBox comboBox_PLOT_SCALE;
        private OpenFileDialog openFileDialog_LOAD_NAVIGATION;
        private System.Windows.Forms.Timer timer;
        private OpenFileDialog openFileDialog_LOG;
        private TextBox textBox_LVL_00_R;
        private TextBox textBox_LVL_01_R;
        private TextBox textBox_LVL_02_R;
        private TextBox textBox_LVL_03_R;
        private TextBox textBox_LVL_04_R;
        private TextBox textBox_LVL_05_R;
        private TextBox textBox_LVL_06_R;
        private TextBox textBox_LVL_07_R;
        private TextBox textBox_LVL_08_R;
        private TextBox textBox_LVL_09_R;
        private TextBox textBox_LVL_10_R;
        private TextBox textBox_LVL_11_R;
        private TextBox textBox_LVL_12_R;
        private TextBox textBox_LVL_13_R;
        private TextBox textBox_LVL_14_R;
        private TextBox textBox_LVL_15_R;
        private Button button_PLOT_CLEAR;
        private TextBox textBox_CH_00;
        private TextBox textBox_CH_01;
        private TextBox textBox_CH_02;
        private TextBox textBox_CH_03;
        private TextBox textBox_CH_04;
        private TextBox textBox_CH_05;
        private TextBox textBox_CH_06;
        private TextBox textBox_CH_07;
        private TextBox textBox_CH_08;
        private TextBox textBox_CH_09;
        private TextBox textBox_CH_10;
        private TextBox textBox_CH_11;
        private TextBox textBox_CH_12;
        private TextBox textBox_CH_13;
        private TextBox textBox_CH_14;
        private TextBox textBox_CH_15;
        private TextBox textBox_LVL_00_L;
        private TextBox textBox_LVL_01_L;
        private TextBox textBox_LVL_02_L;
        private TextBox textBox_LVL_03_L;
        private TextBox textBox_LVL_04_L;
        private TextBox textBox_LVL_05_L;
        private TextBox textBox_LVL_06_L;
        private TextBox textBox_LVL_07_L;
        private TextBox textBox_LVL_08_L;
        private TextBox textBox_LVL_09_L;
        private TextBox textBox_LVL_10_L;
        private TextBox textBox_LVL_11_L;
        private TextBox textBox_LVL_12_L;
        private TextBox textBox_LVL_13_L;
        private TextBox textBox_LVL_14_L;
        private TextBox textBox_LVL_15_L;
        private Label label_RIGHT_UNIT;
        private Label label_UNIT_00;
        private Label label_UNIT_30;
        private Label label_UNIT_60;
        private Label label_SCALE_1Y_L;
        private Label label_SCALE_2Y_L;
        private Label label_SCALE_3Y_L;
        private Label label_SCALE_4Y_L;
        private Label label_SCALE_5Y_L;
        private Label label_SCALE_R_0;
        private Label label_SCALE_R_1;
        private Label label_SCALE_R_2;
        private Label label_SCALE_R_3;
        private Label label_SCALE_R_4;
        private Label label_TTFF_25;
        private Label label_TTFF_50;
        private Label label_TTFF_75;
        private Label label_TTFF_100;
        private Label label_GRAPH_TITLE_RIGHT;
        private Label label_SCALE_L_0;
        private Label label_SCALE_L_1;
        private Label label_SCALE_L_2;
        private Label label_SCALE_L_3;
        private Label label_SCALE_L_4;
        private Label label_LEFT_UNIT;
        private Label label_GRAPH_TITLE_LEFT;
        private ComboBox comboBox_NAVIGATION_LEFT;
        private ComboBox comboBox_NAVIGATION_RIGHT;
        private Label label_SCALE_1Y_R;
        private Label label_SCALE_2Y_R;
        private Label label_SCALE_3Y_R;
        private Label label_SCALE_5Y_R;
        private Label label_SCALE_4Y_R;
        private Button button_USER_BUTTON_00;
        private Button button_USER_BUTTON_01;
        private Button button_USER_BUTTON_02;
        private Button button_USER_BUTTON_03;
        private Button button_USER_BUTTON_04;
        private Button button_USER_BUTTON_05;
        private Button button_USER_BUTTON_06;
        private Button button_USER_BUTTON_07;
        private DoubleBufferedGroupBox groupBox_NAVIGATION;
        /// <summary>
        /// Double-buffered list view for per-satellite rows; its columns are the columnHeader
        /// fields that follow.
        /// </summary>
        private DoubleBufferedListView listView_Satelite;
        private ColumnHeader columnHeader_Tid;
        private ColumnHeader columnHeader_Svid;
        private ColumnHeader columnHeader_Prn;
        private ColumnHeader columnHeader_Elv;
        private ColumnHeader columnHeader_Azm;
        private ColumnHeader columnHeader_SNR;
        private ColumnHeader columnHeader_UIS;
        private ColumnHeader columnHeader_DLL;
        private ColumnHeader columnHeader_COSTAS;
        private ColumnHeader columnHeader_Health;
        private ColumnHeader columnHeader_Doppler;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel_SERIAL1;
        private ToolStripMenuItem toolStripMenuItem_SERIAL_PORT;
        private ToolStripMenuItem serialPort1_ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_TTFF;
        private ToolStripMenuItem toolStripMenuItem_PLAYBACK;
        private ToolStripMenuItem toolStripMenuItem_LOCATION_SETTING;
        private ToolStripMenuItem toolStripMenuItem_USER_BUTTON;
        private ToolStripMenuItem toolStripMenuItem_CONNECTION;
        private ToolStripMenuItem toolStripMenuItem_ON;
        private ToolStripMenuItem toolStripMenuItem_OFF;
        private ToolStripMenuItem toolStripMenuItem_OPTION;
        private ToolStripMenuItem toolStripMenuItem_MAP;
        private ToolStripMenuItem toolStripMenuItem_TERMINAL;
        private ToolStripMenuItem toolStripMenuItem_GOOGLE_EARTH;
        private ToolStripMenuItem toolStripMenuItem_HELP;
        private ToolStripMenuItem usersManualToolStripMenuItem;
        private MenuStrip menuStrip;
        private ToolStripMenuItem toolStripMenuItem_TERMINAL2;
        private ToolStripStatusLabel toolStripStatusLabel_ERROR;
        private ColumnHeader columnHeader_Num;
        private ToolStripStatusLabel toolStripStatusLabel_SERIAL2;
        private DoubleBufferedListView listView_POSITIONING;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ToolStripMenuItem toolStripMenuItem_TARGET;
        private ToolStripMenuItem toolStripMenuItem_GEN1;
        private ToolStripMenuItem toolStripMenuItem_GEN2;
        private ToolStripMenuItem toolStripMenuItem_UBLOX;
        private ToolStripMenuItem toolStripMenuItem_MEDIA_TEK_GMS_B6;
        private ToolStripMenuItem toolStripMenuItem_SIRF;
        private ToolStripMenuItem toolStripMenuItem_MTX;
        private ToolStripStatusLabel toolStripStatusLabel_NAMEDPIPE;
        private DoubleBufferedGroupBox groupBox_DATA_LOGGING;
        /// <summary>
        /// Two serial ports are declared; serialPort1 and serialPort2 are separate instances, each
        /// with its own open state.
        /// </summary>
        private SerialPort serialPort1;
        /// <summary>
        /// Array of tooltips separate from toolTip1 to toolTip4 below; null until assigned.
        /// </summary>
        private ToolTip[] toolTips;
        /// <summary>
        /// Server and client background workers run off the UI thread, so any control access from
        /// their work must be marshalled back to the UI thread.
        /// </summary>
        private BackgroundWorker backgroundWorker_SERVER;
        private BackgroundWorker backgroundWorker_CLIENT;
        private DoubleBufferedGroupBox groupBox_SATELLITE;
        private DoubleBufferedGroupBox groupBox_POSITIONING;
        private Button button_CHCR;
        private DoubleBufferedGroupBox groupBox_SEARCH_MODE;
        private Button button_GPS;
        private Button button_GLONASS;
        private Button button_HYBRID;
        /// <summary>
        /// Right and left charts are separate Chart instances; numRightDiagram and numLeftDiagram
        /// are declared for the two sides.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_RIGHT;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_LEFT;
        private ToolStripMenuItem toolStripMenuItem_FIRMWARE_ERASE;
        private ToolStripMenuItem toolStripMenuItem_FIRMWARE_UPDATE;
        private ToolStripMenuItem toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD;
        private ToolStripMenuItem toolStripMenuItem_AUTO_CONTROL;
        private SerialPort serialPort2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem_OUTPUT_NMEA_SENTENCE;
        private ToolStripMenuItem toolStripMenuItem_DISABLE;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem_OPERATING_MODE_SETTING;
        private ToolStripMenuItem toolStripMenuItem_ENABLE;
        private ToolStripMenuItem toolStripMenuItem_PVT_LOG;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private ToolTip toolTip3;
        private ToolTip toolTip4;
        private ComboBox comboBox_NAVIGATION;
        private BackgroundWorker backgroundWorker_GET_NAVIGATION;
        private SaveFileDialog saveFileDialog_GET_NAVIGATION;
        private ToolStripMenuItem toolStripMenuItem_NOISE_TESTING_GEN2;
        private CheckBox checkBox_PSRMC;
        private ToolStripTextBox toolStripTextBox_FILENAME;
        private RichTextBox richTextBox_LOG;
        /// <summary>
        /// Second WinForms timer alongside the main timer; both raise Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer_TTFF;
        private ToolStripMenuItem toolStripMenuItem_NMEA_TIMEOUT;
        /// <summary>
        /// Text box in the menu strip.
        /// </summary>
        private ToolStripTextBox toolStripTextBox_NMEA_TIMEOUT;
        private ToolStripMenuItem toolStripMenuItem_STATUS_BAR;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem toolStripMenuItem_UBLOX7;
        /// <summary>
        /// StartSentence casts this combo's SelectedIndex to a sentence type, so its items must
        /// stay in the same order as TYPE's underlying values.
        /// </summary>
        private ToolStripComboBox toolStripComboBox_NMEA_SENTENCE;
        private ToolStripMenuItem toolStripMenuItem_CURRENT;
        private ToolStripMenuItem toolStripMenuItem_SENSOR;
        private ToolStripMenuItem toolStripMenuItem_ASSIST;
        private ToolStripMenuItem toolStripMenuItem_GEN2_NMEA;
        private ToolStripMenuItem toolStripMenuItem_GEN2_I2CBINARY;
        private CheckBox checkBox_NMEA_UTC;
        private BackgroundWorker backgroundWorker_SEND_NAVIGATION;
        private Button button_SET;
        private ComboBox comboBox_SEARCH_MODE;
        private ToolStripMenuItem toolStripMenuItem_MEDIA_TEK;
        private ToolStripMenuItem toolStripMenuItem_GEN3_ES;
        private ToolStripMenuItem toolStripMenuItem_GEN3_ES_NMEA;
        private ToolStripMenuItem toolStripMenuItem_GEN3_ES_I2CBINARY;
        private DoubleBufferedPictureBox pictureBox_SATELLITE;
        private DoubleBufferedPictureBox pictureBox_IMAGE;
        private RichTextBox richTextBox_STEF_UTC;
        private Label label_STEF_UTC;
        private CheckBox checkBox_STEF_UTC;
        private ToolStripMenuItem toolStripMenuItem_NMEA_SETTING;
        private ToolStripMenuItem toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST;
        private Label label_sensor_fusion6;
        private Label label_sensor_fusion5;
        private Label label_sensor_fusion4;
        private Label label_sensor_fusion3;
        private Label label_sensor_fusion2;
        private Label label_sensor_fusion1;
        private TextBox text_ACTIVITY;
        private TextBox text_VELOCITY;
        private TextBox text_STRIDE;
        private TextBox text_TEMPO;
        private TextBox text_DISTANCE;
        private TextBox text_STEPS;
        private Button button_CMD_PLAY;
        private Button button_CMD_REC;
        private BackgroundWorker backgroundWorker_SEND_LOG_COMMAND;
        private ToolStripMenuItem toolStripMenuItem_GEN3_TS;
        private ToolStripMenuItem toolStripMenuItem_GEN3_TS_NMEA;
        private ToolStripMenuItem toolStripMenuItem_GEN3_TS_I2CBINARY;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem_FirmwareFlashLessBoot;
        private ColumnHeader columnHeader_BIT;
        private ColumnHeader columnHeader_PRange;
        private Button button_SEL_SATELLITE;
        private Button button_CAPTURE_SATELLITE;
        private ToolStripMenuItem aboutToolStripMenuItem;

        #endregion

        //---------------------------------------
        // Function
        //--------------------------------------- 
        public long GetTTFF(NMEA_Parser.Parser.TTFF ttff)
        {
            // Casts the enum to int and uses it as an index: a member with value 2 reads
            // ttffArray[2].time, and a value beyond the array length throws
            // IndexOutOfRangeException.
            return ttffArray[(int)ttff].time;
        }

        /// <summary>
        /// Same indexing as GetTTFF, returning the entry's count field instead of its time.
        /// </summary>
        public long GetTTFFcount(NMEA_Parser.Parser.TTFF ttff)
        {
            return ttffArray[(int)ttff].count;
        }

        public bool IsUpdateNMEA()
        {
            // Reports MonitorOk of the first parser only; any other parsers are not consulted.
            return nmea[0].MonitorOk;
        }

        public NMEA_Parser.Parser.TYPE StartSentence
        {
            // With no selection SelectedIndex is −1, which the cast turns into (TYPE)−1 rather
            // than throwing, so callers receive whatever TYPE holds at −1.
            get { return (NMEA_Parser.Parser.TYPE)toolStripComboBox_NMEA_SENTENCE.SelectedIndex; }
        }

        public NMEA_Parser.Parser GetNMEA()
        {
            // Hands back element 0 of nmea, the same parser every fix accessor in this class
            // reads.
            return nmea[0];
        }

        public double GetNMEACurrentAltitude()
        {
            // Reads nmeaCurrent.Fix at call time, so the result is whatever fix was last stored,
            // not a value captured when the fix arrived.
            return nmea[0].nmeaCurrent.Fix.GetAltitude();
        }

        public double GetNMEACurrentLatitudeDegree()
        {
            // Degree conversion is done by Fix.GetLatitudeDegree; this method only forwards its
            // result.
            return nmea[0].nmeaCurrent.Fix.GetLatitudeDegree();
        }
        public double GetNMEACurrentLongitudeDegree()
        {
            // Longitude counterpart of GetNMEACurrentLatitudeDegree, reading the same
            // nmea[0].nmeaCurrent.Fix.
            return nmea[0].nmeaCurrent.Fix.GetLongitudeDegree();
        }
    }
}
