using NMEA_Parser;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NLua;
using System.IO.Ports;
using System.IO;
using System.Diagnostics;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    public class FormAutoControl : Form
    {

        public static readonly string NAME = "FormAutoControl";

        /// <summary>
        /// Section and key names under which formAutoControl_Load reads, and
        /// formAutoControl_FormClosed writes, the scenario file path, the simulator choice and the
        /// timestamp checkbox in mainForm.settingFile.
        /// </summary>
        private static readonly string SECTION_NAME = "AutoControl";
        private static readonly string FOLDER_NAME = "FolderName";
        private static readonly string SIMULATOR_NAME = "SimulatorName";
        private static readonly string TIMESTUMP_NAME = "Timestump";

        /// <summary>
        /// Lower-cased satellite-system names accepted by _GetAlmanac and _SendAlmanac; any name
        /// not listed falls back to ALMANAC_GPS without a message, so "glonas" quietly asks for the
        /// GPS almanac.
        /// </summary>
        private static readonly Dictionary<string, Form1.NAVI_MSG>
        almanacDict = new Dictionary<string, Form1.NAVI_MSG>()
        {
            { "gps", Form1.NAVI_MSG.ALMANAC_GPS },
            { "glonass", Form1.NAVI_MSG.ALMANAC_GLONASS },
            { "qzs", Form1.NAVI_MSG.ALMANAC_QZS },
            { "beidou", Form1.NAVI_MSG.ALMANAC_BDS },
            { "galileo", Form1.NAVI_MSG.ALMANAC_GALILEO },
        };

        /// <summary>
        /// Ephemeris counterpart used by _GetEphemeris and _SendEphemeris, falling back to
        /// EPHEMERIS_GPS; BeiDou is listed only as "beidou_d1" and "beidou_d2", so a plain "beidou"
        /// selects GPS.
        /// </summary>
        private static readonly Dictionary<string, Form1.NAVI_MSG>
        ephemerisDict = new Dictionary<string, Form1.NAVI_MSG>()
        {
            { "gps", Form1.NAVI_MSG.EPHEMERIS_GPS },
            { "glonass", Form1.NAVI_MSG.EPHEMERIS_GLONASS },
            { "qzs", Form1.NAVI_MSG.EPHEMERIS_QZS },
            { "beidou_d1", Form1.NAVI_MSG.EPHEMERIS_BDS_D1 },
            { "beidou_d2", Form1.NAVI_MSG.EPHEMERIS_BDS_D2 },
            { "galileo", Form1.NAVI_MSG.EPHEMERIS_GALILEO },
        };

        /// <summary>
        /// Position snapshot from the last UpdateNMEA that saw a new update count; UpdateNMEA swaps
        /// in a new object rather than editing this one, and _GetNmeaInfo locks on whichever
        /// instance it finds on entry.
        /// </summary>
        private FixInfo fixInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Snapshot of nmea.Raw taken together with fixInfo; read only by the LATITUDERAWDEG and
        /// LONGITUDERAWDEG queries.
        /// </summary>
        private FixInfo rawInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Satellite list built by MakeValidSatellite; GetSatelliteInfomation indexes into it while
        /// holding a lock on it.
        /// </summary>
        private ChSvInfo satelliteInfo
        {
            get;
            set;
        }

        /// <summary>
        /// IMES snapshot read under a lock on itself by _GetImesInfo, _GetImmInfo and _GetImpInfo.
        /// </summary>
        private ImesInfo imesInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Bytes per firmware chunk in fwDTCheck and the divisor for the chunk counts; a 20000-byte
        /// image splits into ceil(20000 / 8192) = 3 chunks of 8192, 8192 and 3616 bytes.
        /// </summary>
        private int TRANSFER_PACKET_SIZE = 8192;

        /// <summary>
        /// Simulator reply text gathered byte by byte in serialPort_DataReceived until a line feed;
        /// each byte becomes one char, so multi-byte text is not decoded.
        /// </summary>
        private string txRecvBuffer = "";

        /// <summary>
        /// Built in the constructor around mainForm's serial port 1 senders and the firmware
        /// worker; the firmware download and its prompt checks send through it, and UpdateLine
        /// feeds it each received line.
        /// </summary>
        private IoProxy ioProxy;

        /// <summary>
        /// 1 after a successful firmware download, 0 after failure or cancel; the completed handler
        /// writes it on the UI thread, and _FirmwareDownload resets it to 0 on entry and returns it
        /// at the end.
        /// </summary>
        private int firmwareDownloadResult;

        /// <summary>
        /// Power-meter command lines queued by the _Pm functions and drained by
        /// backgroundWorker_SERVER; every access locks on the list itself, and the SERVER worker
        /// clears it after writing.
        /// </summary>
        volatile private ArrayList sendPmCmdList = new ArrayList();

        /// <summary>
        /// Port name chosen in comboBox_SSERIAL_PORT, passed to the MEGURO(MSG2060) and SPIRENT
        /// simulators when they connect.
        /// </summary>
        private string spilentPortName;
        /// <summary>
        /// Simulator name from comboBox_SIMULATOR; for items after index 2 it keeps only the part
        /// in parentheses ("SPIRENT(SimPLEX)" gives "SimPLEX"), RunLua hands it to scripts as
        /// _TxName, and the bare "SPIRENT" connect case reads it.
        /// </summary>
        private string currentSimulatorName;

        /// <summary>
        /// Main window that owns the receiver ports, NMEA and debug logs, navigation-data transfers
        /// and settings; most script functions forward to it.
        /// </summary>
        Form1 mainForm;

        /// <summary>
        /// Set from mainForm.formTerminalAddPort when a script connects or disconnects the debug
        /// port.
        /// </summary>
        FormTerminalAddPort tarminalAddPortForm;

        /// <summary>
        /// One read-only log TextBox per LOG value, created in formAutoControl_Load on the tab page
        /// with the same index; FormClosed sets the entries to null so outputLuaResult drops later
        /// messages.
        /// </summary>
        TextBox[] textBoxArray = new TextBox[(int)LOG.MAX];

        /// <summary>
        /// Position state copied by UpdateNMEA from nmea.Fix.IsFixed() and returned for
        /// FIXEDPOSITION; fixedSpeed is returned for FIXEDSPEED.
        /// </summary>
        private bool fixedPosition = false;
        private bool fixedSpeed = false;
        /// <summary>
        /// Update count of the parser when UpdateNMEA last copied it; a call with the same count
        /// changes nothing.
        /// </summary>
        private long cntSentence = 0;

        /// <summary>
        /// True after EnableTransmitter(true); RunLua's finally block and the scenario completed
        /// handler turn the transmitter off and disconnect it while this is set.
        /// </summary>
        private bool isSimRunning = false;

        /// <summary>
        /// Started when a script's resume loop begins and stopped when RunLua ends; Stopwatch.Start
        /// resumes without resetting, so _GetMilliSec keeps counting across scripts run in the same
        /// session.
        /// </summary>
        Stopwatch EstablishTimer = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Raised by UpdateNMEA when new receiver data arrives; scripts clear it with
        /// _SetSentenceState(false) and poll _IsUpdateSentenceState to wait for the next update.
        /// </summary>
        volatile private bool isUpdateSentence = false;
        /// <summary>
        /// Text _WaitReply is looking for, or null when no wait is pending; UpdateSentence sets it
        /// back to null on a matching line.
        /// </summary>
        volatile private string waitCmdName;
        /// <summary>
        /// Matching sentence stored for _WaitReply to return.
        /// </summary>
        volatile private string recvCmdName;

        /// <summary>
        /// Same handshake for simulator replies, between _WaitTxReply on the script thread and
        /// updateSimReply on the serial thread.
        /// </summary>
        volatile private string waitTxCmdName;
        volatile private string recvTxCmdName;

        /// <summary>
        /// UTC string of the last position, returned for the UTC query.
        /// </summary>
        private string UTC;
        /// <summary>
        /// Lua state of the script now running, set in RunLua; GetNmeaDataArray builds its
        /// _NMEA_DATA table in it.
        /// </summary>
        Lua currentLuaState;

        /// <summary>
        /// Satellite count from nmea.ChInfo, returned for NUMFIELDVIEWSATELLITE.
        /// </summary>
        int numViewSatellite = 0;

        /// <summary>
        /// Encoding used by GetNmeaDataArray to read NMEA log files.
        /// </summary>
        Encoding sjis = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Power-meter minimum, maximum and average parsed from a "_PmMA" line; _PmStopLog sets all
        /// three to -1 first, so -1 means no figures came back.
        /// </summary>
        private double aveELP;
        private double maxELP;
        private double minELP;
        /// <summary>
        /// Set by the power-meter progress handler on the UI thread when a "_PmMA" line arrives;
        /// _PmStopLog polls it from the script thread.
        /// </summary>
        volatile private bool isUpdateELP;

        /// <summary>
        /// Designer container that owns the two serial ports and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One entry per distinct receiver time read by GetNmeaDataArray; scripts see these public
        /// fields in the _NMEA_DATA table and in the returned array.
        /// </summary>
        private class Positioning
        {
            public string UTC = "";
            public Int16 Year;
            public byte Month;
            public byte Day;
            public byte Hour;
            public byte Minute;
            public byte Second;
            public Int16 Fraction;
            public double Latitude;
            public double Longitude;
            public double Altitude;
            public double Direction;
            /// <summary>
            /// Takes the parser's current time and position as plain numbers and a UTC string at
            /// the moment of construction.
            /// </summary>
            public Positioning(Parser nmea)
            {
                this.UTC = nmea.Time.GetStringUTC();
                this.Year = nmea.Time.Year;
                this.Month = nmea.Time.Month;
                this.Day = nmea.Time.Day;
                this.Hour = nmea.Time.Hour;
                this.Minute = nmea.Time.Minute;
                this.Second = nmea.Time.Second;
                this.Fraction = nmea.Time.Fraction;
                this.Latitude = nmea.Fix.GetLatitudeDegree();
                this.Longitude = nmea.Fix.GetLongitudeDegree();
                this.Altitude = nmea.Fix.GetAltitude();
                this.Direction = nmea.Fix.GetDirectionT();
            }
        };

        /// <summary>
        /// Sentences received since the last _SendNmeaCmd, so _WaitReply can find a reply that came
        /// before the wait started; null means no history is kept until the next command.
        /// </summary>
        List<string> nmeaHistory;
        // Guards nmeaHistory, which the serial thread and the script thread both replace or null.
        readonly object nmeaHistoryLock = new object();
        /// <summary>
        /// Starts as a plain Simulator, which IsConnectTransmitter counts as no transmitter;
        /// _TxDisconnect leaves it null.
        /// </summary>
        Simulator simulator = new Simulator();

        /// <summary>
        /// Indexes textBoxArray, logFiles and the tab pages, which InitializeComponent adds in this
        /// same order; MAX is the count, 6.
        /// </summary>
        private enum LOG
        {
            STATE = 0,
            ERROR = 1,
            LUA_STATE = 2,
            CMD = 3,
            TX_CMD = 4,
            REPLY = 5,
            MAX = 6,
        };
        /// <summary>
        /// Log file per LOG value, set by button_START_Click when logging is on; logOut skips a
        /// null or empty entry.
        /// </summary>
        private string[] logFiles = new string[(int)LOG.MAX];

        /// <summary>
        /// Argument handed to the firmware worker: the four image paths and whether to erase first.
        /// </summary>
        private class FirmwareDownloadWorkerParams
        {
            public string[] firmwareFileName;
            public Boolean eraseFirmFlag;
        }

        public FormAutoControl(Form1 form1)
        {
            // Must run before ioProxy is built, since ioProxy is given
            // backgroundWorker_FIRMWAREDOWNLOAD, which this creates.
            InitializeComponent();

            this.mainForm = form1;

            // ---------------------------------------------------------------------------------------------
            // NMEAデータ初期化
            // ---------------------------------------------------------------------------------------------
            this.fixInfo = new FixInfo();
            // The info objects start empty because the query functions lock on them, and locking
            // on null would throw if a script queried before the first UpdateNMEA.
            this.rawInfo = new FixInfo();
            this.imesInfo = new ImesInfo();
            this.satelliteInfo = new ChSvInfo();

            // ---------------------------------------------------------------------------------------------
            // IoProxy初期化
            // ---------------------------------------------------------------------------------------------
            this.ioProxy = new IoProxy(
                new Action<string>(this.mainForm.SendTextSerial1),
                new Action<byte[]>(this.mainForm.SendBinarySerial1),
                null,
                this.backgroundWorker_FIRMWAREDOWNLOAD,
                null);

        }

        /// <summary>
        /// From a worker thread it queues itself on the UI thread and waits up to
        /// Form1.FORM_TIMEOUT; if the UI is busy past that, the caller goes on and the label
        /// changes later. The other Update methods follow the same pattern.
        /// </summary>
        public void UpdateStatusBar(String line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateStatusBar), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
            }
            else
            {
                toolStripStatusLabel_STATUS.Text = line;
            }
        }

        /// <summary>
        /// Writes to the Log tab and its file; scripts call it as _PrintLog.
        /// </summary>
        public void UpdateLog(String line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateLog), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
            }
            else
            {
                outputLuaResult(LOG.STATE, line);
            }
        }

        /// <summary>
        /// Appends one line as UTF-8, creating the folder first and opening the file anew for each
        /// message. A failure while writing the error log sets the error label directly, because
        /// UpdateErrorBar would write to the same file again and could loop.
        /// </summary>
        private void logOut(string filename, string msg, LOG logType)
        {
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return;
                }
                string folder = Path.GetDirectoryName(filename);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                using (StreamWriter sw = new StreamWriter(filename, true, Encoding.UTF8))
                {
                    sw.WriteLine(msg);
                }
            }
            catch (Exception e)
            {
                if (logType == LOG.ERROR)
                {
                    this.toolStripStatusLabel_ERROR.Text = e.Message;
                }
                else
                {
                    this.UpdateErrorBar(e.Message);
                }
            }
        }

        /// <summary>
        /// Skips everything, file included, while the tab's TextBox is null, which is before Load
        /// and after FormClosed. With the timestamp box on, the line becomes "[local time]: msg"
        /// for both the file and the tab; the file is written only while Logging is checked.
        /// </summary>
        private void outputLuaResult(LOG logType, String msg)
        {
            int iLogType = (int)logType;

            TextBox textBox = textBoxArray[iLogType];
            string filename = logFiles[iLogType];

            if (textBox == null)
            {
                return;
            }
            if (checkBox_TIMESTUMP.Checked)
            {
                msg = "[" + DateTime.Now + "]: " + msg;
            }
            if (checkBox_LOGGING.Checked)
            {
                logOut(filename, msg, logType);
            }
            FormTerminal.AppendText(textBox, msg + Environment.NewLine, true);
        }

        /// <summary>
        /// Logging choices are locked while a scenario runs, since button_START_Click picks the log
        /// files at start. It runs just after RunWorkerAsync or CancelAsync, when IsBusy is still
        /// true, so the controls come back only through the completed handler's call.
        /// </summary>
        private void setEnable()
        {
            bool enable = !backgroundWorker_SCENARIO.IsBusy;
            checkBox_LOGGING.Enabled = enable;
            button_LOGFILE.Enabled = enable;
        }

        /// <summary>
        /// Target of the simulator's logger set in ConnectSimulator; adds the line to the TxCmd
        /// combo history and the TxCmd tab.
        /// </summary>
        public void UpdateTxCmd(String line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateTxCmd), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
            }
            else
            {
                FormTerminalAddPort.AppendHistory(comboBox_TX_CMD, line);
                outputLuaResult(LOG.TX_CMD, line);
            }
        }

        /// <summary>
        /// Shows a message yielded by the script on the Lua status label and the LuaState tab.
        /// </summary>
        public void UpdateLuaStateBar(String line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateLuaStateBar), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
            }
            else
            {
                toolStripStatusLabel_LUA_STATUS.Text = line;
                outputLuaResult(LOG.LUA_STATE, line);
            }
        }

        /// <summary>
        /// Error label plus the ERROR tab; almost every catch in this form reports here, and
        /// scripts reach it through _DebugBreak.
        /// </summary>
        public void UpdateErrorBar(String line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateErrorBar), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
            }
            else
            {
                toolStripStatusLabel_ERROR.Text = line;
                outputLuaResult(LOG.ERROR, line);
            }
        }

        /// <summary>
        /// Fed with each complete simulator reply line by serialPort_DataReceived.
        /// </summary>
        public void UpdateReplay(String line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateReplay), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
            }
            else
            {
                outputLuaResult(LOG.REPLY, line);
            }
        }

        /// <summary>
        /// Writes to the Cmd tab.
        /// </summary>
        public void UpdateCmd(String line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateCmd), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
            }
            else
            {
                outputLuaResult(LOG.CMD, line);
            }
        }

        /// <summary>
        /// Connects the new simulator first; on failure the current simulator stays in place. The
        /// DataReceived hookup is made only when this connect opened the SPIRENT port, so a
        /// reconnect on a port that was already open does not add it twice.
        /// </summary>
        public bool ConnectSimulator(Simulator satelitte)
        {
            bool wasOpen = serialPort_SPIRENT.IsOpen;
            if (!satelitte.Connect())
            {
                return false;
            }
            // SPIRENT's replies come through DataReceived, which Mono raises through its helper
            if (!wasOpen && serialPort_SPIRENT.IsOpen)
            {
                MonoSerial.RaiseDataReceived(serialPort_SPIRENT, serialPort_DataReceived);
            }
            this.simulator = satelitte;
            // Each command the simulator passes to logger shows up in the TxCmd tab and history.
            this.simulator.logger = ((cmd) =>
            {
                UpdateTxCmd(cmd);
            });
            return true;
        }

        /// <summary>
        /// Leaves simulator null, so script functions that call simulator methods need a new
        /// _TxConnect before use.
        /// </summary>
        public void _TxDisconnect()
        {
            this.simulator.Disconnect();
            this.simulator = null;
        }

        public bool IsConnectTransmitter()
        {
            // the plain Simulator the form starts with stands for no transmitter
            if (simulator == null || simulator.GetType() == typeof(Simulator))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles one line of command text: "//" lines and lines starting with '@' or '#' do
        /// nothing here, "%set ..." goes to the simulator as split words, and "%wait N" with an s,
        /// m or h unit sleeps.
        /// </summary>
        private void SendMessage(string msg)
        {
            // Words are split on spaces with empty entries dropped, so param[0] is the command
            // word, e.g. "%set pow -130" gives ["%set", "pow", "-130"].
            string[] param = msg.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            if (msg.Length == 0)
            {
                return;
            }

            // コメント行
            if ((msg[0] == '/') && (msg[1] == '/'))
            {
                return;
            }

            // 送信コマンド
            if ((msg[0] == '@') || (msg[0] == '#'))
            {

            }
            else if (msg[0] == '%')
            {
                if (param[0].IndexOf("%set") >= 0)
                {
                    // The whole word array goes to the simulator, command word included, which is
                    // why the other simulator calls here leave slot 0 null.
                    this.simulator.OnSendCommand(param);
                }
                else if (param[0].IndexOf("%wait") >= 0)
                {
                    int msec = 0;
                    // Units are tried in the order s, m, h. "%wait 2m": param[1] is "2m", the m
                    // becomes a space, int.Parse accepts the trailing space, and 2 * 1000 * 60 =
                    // 120000 ms. A value with no unit leaves msec at 0.
                    if (param[1].IndexOf("s") > 0)
                    {
                        msec = int.Parse(param[1].Replace('s', ' ')) * 1000;
                    }
                    else if (param[1].IndexOf("m") > 0)
                    {
                        msec = int.Parse(param[1].Replace('m', ' ')) * 1000 * 60;
                    }
                    else if (param[1].IndexOf("h") > 0)
                    {
                        msec = int.Parse(param[1].Replace('h', ' ')) * 1000 * 60 * 60;
                    }
                    this._SleepMilliSec(msec);
                }
            }
        }

        /// <summary>
        /// Called by the main form with its live parser; copies only when UpdateCount has changed
        /// and stores the Clone() results rather than the parser's own objects. isUpdateSentence is
        /// raised last, after all snapshot fields are set.
        /// </summary>
        public void UpdateNMEA(Parser nmea)
        {
            if (this.cntSentence != nmea.UpdateCount)
            {
                this.numViewSatellite = nmea.ChInfo.GetSatNum();
                this.UTC = nmea.Fix.GetTime().GetStringUTC();
                this.fixInfo = nmea.Fix.Clone();
                this.rawInfo = nmea.Raw.Clone();
                this.imesInfo = nmea.Imes.Clone();
                this.fixedPosition = nmea.Fix.IsFixed();
                this.satelliteInfo = nmea.ChInfo.MakeValidSatellite();
                this.cntSentence = nmea.UpdateCount;
                this.isUpdateSentence = true;
            }
        }

        // _TxConnect(data:string) : int
        public int _TxConnect(string data)
        {
            this.ConnectSimulator(data);
            return 1;
        }

        // _LoadScenario(filename:string) : void
        public void LoadScenario(string data)
        {
            string[] param = new string[] { null, "load", data };
            this.simulator.OnSendCommand(param);
        }

        // _SimRun() : int
        public int _SimRun()
        {
            this.EnableTransmitter(true);
            return 1;
        }

        // _SimStop() : int
        public int _SimStop()
        {
            this.EnableTransmitter(false);
            _SleepMilliSec(5 * 1000);
            return 1;
        }

        /// <summary>
        /// isSimRunning is recorded before the command is sent, so cleanup still turns the
        /// transmitter off if the send throws.
        /// </summary>
        public void EnableTransmitter(bool enable)
        {
            string[] param = new string[] { null, (enable) ? "on" : "off" };
            isSimRunning = enable;
            this.simulator.OnSendCommand(param);
        }

        // _RfOn() : int
        public int _RfOn()
        {
            this.EnableRF(true);
            return 1;
        }

        // _RfOff() : int
        public int _RfOff()
        {
            this.EnableRF(false);
            return 1;
        }

        /// <summary>
        /// Same slot layout as EnableTransmitter, with "rf_on" or "rf_off".
        /// </summary>
        public void EnableRF(bool enable)
        {
            string[] param = new string[] { null, (enable) ? "rf_on" : "rf_off" };
            this.simulator.OnSendCommand(param);
        }

        // _CreateNmeaLog(filename:string) : void
        public void CreateNmeaLog(string fileName)
        {
            this.mainForm.CreateNmeaLog(fileName, false);
        }

        // _AddNmeaLog(filename:string) : void
        public void AddNmeaLog(string fileName)
        {
            this.mainForm.CreateNmeaLog(fileName, true);
        }

        // _WriteNmeaLog(line:string) : void
        public void WriteNmeaLog(string line)
        {
            this.mainForm.WriteNmeaLog(line);
        }

        // _CloseNmeaLog() : void
        public void CloseNmeaLog()
        {
            this.mainForm.CloseNmeaLog();
        }

        // _CreateDebugLog(filename:string) : void
        public void CreateDebugLog(string fileName)
        {
            this.mainForm.CreateDebugLog(fileName, false);
        }

        // _CloseDebugLog() : void
        public void CloseDebugLog()
        {
            this.mainForm.CloseDebugLog();
        }

        // _EnableNmeaTextBox() : void
        public void UpdateNmeaTextBox(bool isUpdate)
        {
            this.mainForm.IsUpdateNmeaTextBox = isUpdate;
        }

        // _EnableDebugTextBox() : void
        public void UpdateDebugTextBox(bool isUpdate)
        {
            this.mainForm.UpdateDebugTextBox(isUpdate);
        }

        // _GetAlmanac(filename:string, satelliteName:string) : bool
        public bool _GetAlmanac(string fileName, string satelliteName)
        {
            satelliteName = satelliteName.ToLower();
            Form1.NAVI_MSG id = (almanacDict.ContainsKey(satelliteName) ? almanacDict[satelliteName] : Form1.NAVI_MSG.ALMANAC_GPS);
            mainForm.GetNavigationData(fileName, id);
            return mainForm.WaitForGetNavigationData();
        }

        // _GetEphemeris(filename:string, satelliteName:string) : bool
        public bool _GetEphemeris(string fileName, string satelliteName)
        {
            satelliteName = satelliteName.ToLower();
            Form1.NAVI_MSG id = (ephemerisDict.ContainsKey(satelliteName) ? ephemerisDict[satelliteName] : Form1.NAVI_MSG.EPHEMERIS_GPS);
            mainForm.GetNavigationData(fileName, id);
            return mainForm.WaitForGetNavigationData();
        }

        // _SendAlmanac(filename:string, satelliteName:string) : bool
        public bool _SendAlmanac(string fileName, string satelliteName)
        {
            satelliteName = satelliteName.ToLower();
            Form1.NAVI_MSG id = (almanacDict.ContainsKey(satelliteName) ? almanacDict[satelliteName] : Form1.NAVI_MSG.ALMANAC_GPS);
            mainForm.SendNavigationData(fileName, id, new Action<String>(this.UpdateErrorBar));
            return mainForm.WaitForSendNavigationData();
        }

        // _SendEphemeris(filename:string, satelliteName:string) : bool
        public bool _SendEphemeris(string fileName, string satelliteName)
        {
            satelliteName = satelliteName.ToLower();
            Form1.NAVI_MSG id = (ephemerisDict.ContainsKey(satelliteName) ? ephemerisDict[satelliteName] : Form1.NAVI_MSG.EPHEMERIS_GPS);
            mainForm.SendNavigationData(fileName, id, new Action<String>(this.UpdateErrorBar));
            return mainForm.WaitForSendNavigationData();
        }

        // _SendCEP(filename:string) : bool
        public bool _SendCEP(string fileName)
        {
            return mainForm.SendCEP(fileName, true, new Action<String>(this.UpdateErrorBar));
        }

        // _SendCEPW(filename:string) : bool
        public bool _SendCEPW(string fileName)
        {
            return mainForm.SendCEP(fileName, false, new Action<String>(this.UpdateErrorBar));
        }

        // _SavePVTLog(filename:string) : bool
        public bool _SavePVTLog(string filename)
        {
            return mainForm.SavePVTLog(filename, new Action<String>(this.UpdateErrorBar));
        }

        /// <summary>
        /// Slot layout for "pow" is [null, "pow", power, svName, svID, null]. float.ToString
        /// follows the current culture, so -130.5 is sent as "-130,5" under a comma-decimal locale.
        /// </summary>
        public void SetPowerSV(float power, string svName, int svID)
        {
            string[] param = new string[] { null, "pow", power.ToString(), svName, svID.ToString(), null };
            this.simulator.OnSendCommand(param);
        }

        // _SetPower(power:float, svName:string) : void
        public void SetPower(float power, string svName)
        {
            string[] param = new string[] { null, "pow", power.ToString(), svName, "0", null };
            this.simulator.OnSendCommand(param);
        }

        // _SetDoppler(enable:bool, doppler:float) : void
        public void SetDoppler(bool enable, float power)
        {
            string[] param = new string[] { null, "dop", ((enable) ? "on" : "off"), power.ToString() };
            this.simulator.OnSendCommand(param);
        }

        // _SendTxCmd(data:string) : void
        public void _SendTxCmd(string data)
        {
            this.simulator.OnSendData(data);
        }

        /// <summary>
        /// 1.5 s becomes 1500 ms; the cast drops any fraction of a millisecond, so 0.0004 s sleeps
        /// 0 ms.
        /// </summary>
        public void _SleepSec(double time)
        {
            _SleepMilliSec((int)(time * 1000));
        }

        /// <summary>
        /// Waits by polling a Stopwatch with 1 ms sleeps and ends on the first check after time has
        /// passed; zero or a negative value returns at once.
        /// </summary>
        public void _SleepMilliSec(int time)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            while (stopwatch.ElapsedMilliseconds < time)
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Lua _GetMilliSec: elapsed time on EstablishTimer.
        /// </summary>
        public long GetElapsedMilliseconds()
        {
            return EstablishTimer.ElapsedMilliseconds;
        }

        // _SendNmeaCmd(data:string) : void
        public void _SendNmeaCmd(string data)
        {
            string cmd = data.ToUpper().Trim();

            waitCmdName = null;
            lock (nmeaHistoryLock) nmeaHistory = new List<string>();

            if (cmd.IndexOf("_COLDCMD()") >= 0)
            {
                this.mainForm.SendNmeaCommand(Form1.CMD.COLD);
            }
            else if (cmd.IndexOf("_WARMCMD()") >= 0)
            {
                this.mainForm.SendNmeaCommand(Form1.CMD.WARM);
            }
            else if (cmd.IndexOf("_HOTCMD()") >= 0)
            {
                this.mainForm.SendNmeaCommand(Form1.CMD.HOT);
            }
            else if (cmd.IndexOf("_SLEEP()") >= 0)
            {
                // IDLE→待機状態待ち→SLEEP
                this.mainForm.SendNmeaCommand(Form1.CMD.IDLE);
                // Waits for the main form's IsReplyDone, checking every 100 ms with no time limit,
                // before SLEEP is sent, then waits the same way for SLEEP's reply.
                while (!this.mainForm.IsReplyDone)
                {
                    this._SleepMilliSec(100);
                }
                this.mainForm.SendNmeaCommand(Form1.CMD.SLEEP);
                while (!this.mainForm.IsReplyDone)
                {
                    this._SleepMilliSec(100);
                }
            }
            else
            {
                this.mainForm.SendTextSerial1(data.Trim());
            }
        }

        // _SendDebugCmd(data:string) : void
        public void _SendDebugCmd(string data)
        {
            this.mainForm.sendSerialData2(data);
        }

        /// <summary>
        /// Invoke blocks the script thread until the message box is closed; returns 1 in every
        /// case.
        /// </summary>
        public int Popup(string mess)
        {
            this.Invoke(new Action(() => MessageBox.Show(mess)));
            return 1;
        }

        /// <summary>
        /// Lua _IsUpdateSentenceState: reports whether UpdateNMEA has raised the flag since the
        /// script last cleared it.
        /// </summary>
        public bool _IsUpdateSentenceState()
        {
            return (this.isUpdateSentence);
        }

        public void _SetSentenceState(bool isUpdate)
        {
            this.isUpdateSentence = isUpdate;
        }

        public void _DebugBreak(String line)
        {
            UpdateErrorBar(line);
        }

        public long GetNmeaSentenceCount()
        {
            return this.cntSentence;
        }

        /// <summary>
        /// Answers only "NmeaTimeoutValue"; any other name gives null, which a script sees as nil.
        /// </summary>
        public object _GetDebugInfo(String name)
        {
            if (name == "NmeaTimeoutValue")
            {
                return mainForm.NmeaTimeoutValue;
            }
            return null;
        }

        /// <summary>
        /// Lua _GetGuiVersion.
        /// </summary>
        public string GetGuiVersionName()
        {
            return mainForm.VersionName;
        }

        /// <summary>
        /// Called by the main form for each received sentence; the lambda runs at once on the
        /// caller's thread. It records the line while history is kept and completes a pending
        /// _WaitReply whose text occurs anywhere in the line.
        /// </summary>
        public void UpdateSentence(string line)
        {
            Action f = () =>
            {
                lock (nmeaHistoryLock)
                {
                    if (nmeaHistory != null)
                    {
                        nmeaHistory.Add(line);
                        // History is dropped once it passes 100 lines: the 101st sentence sets it
                        // to null, so a later _WaitReply can only wait for new lines.
                        if (nmeaHistory.Count > 100)
                        {
                            nmeaHistory = null;
                        }
                    }
                }
                // Substring match: waiting for "$GPGGA" accepts any line that contains it. The
                // line goes into recvCmdName before waitCmdName is cleared, so the waiter finds it
                // in place once it sees null.
                if ((waitCmdName != null) && (line.IndexOf(waitCmdName) >= 0))
                {
                    recvCmdName = line;
                    waitCmdName = null;
                }
            };
            f();
        }

        /// <summary>
        /// Passes a received line on to ioProxy.
        /// </summary>
        public void UpdateLine(string line)
        {
            this.ioProxy.UpdateLine(line);
        }

        /// <summary>
        /// Sets waitCmdName first so a line that arrives during the history scan is also caught.
        /// The history is searched and then discarded whether or not it matched, and the wait then
        /// polls every 100 ms; timeOutSec 2.5 gives 2500 / 100 = 25 checks. Returns the matching
        /// line, or null (nil in Lua) on timeout.
        /// </summary>
        public string _WaitReply(string cmdName, double timeOutSec)
        {
            int waitMilliSec = (int)(timeOutSec * 1000);
            int waitUnitTime = 100;

            waitCmdName = cmdName;

            //配列チェック
            lock (nmeaHistoryLock)
            {
                if (nmeaHistory != null)
                {
                    foreach (string sentence in nmeaHistory)
                    {
                        if (sentence.IndexOf(cmdName) >= 0)
                        {
                            recvCmdName = sentence;
                            nmeaHistory = null;
                            return sentence;
                        }
                    }
                    nmeaHistory = null;
                }
            }

            // Turns milliseconds into a count of 100 ms checks; a timeout under 0.1 s gives 0,
            // which still allows one sleep before giving up.
            waitMilliSec = waitMilliSec / waitUnitTime;
            while (waitCmdName != null)
            {
                _SleepMilliSec(waitUnitTime);

                if ((--waitMilliSec) <= 0)
                {
                    waitCmdName = null;
                    return null;
                }
            }
            return recvCmdName;
        }

        /// <summary>
        /// Like _WaitReply but without a history, so only replies after this call count. On timeout
        /// waitTxCmdName stays set, so a late matching line still clears it and fills
        /// recvTxCmdName.
        /// </summary>
        public string _WaitTxReply(string cmdName, double timeOutSec)
        {
            int waitMilliSec = (int)(timeOutSec * 1000);
            int waitUnitTime = 100;

            waitTxCmdName = cmdName;

            waitMilliSec = waitMilliSec / waitUnitTime;
            while (waitTxCmdName != null)
            {
                _SleepMilliSec(waitUnitTime);

                if ((--waitMilliSec) <= 0)
                {
                    return null;
                }
            }
            return recvTxCmdName;
        }

        /// <summary>
        /// Called for each complete simulator line; a line containing the awaited text anywhere
        /// ends the wait.
        /// </summary>
        public void updateSimReply(string line)
        {
            if ((waitTxCmdName != null) && (line.IndexOf(waitTxCmdName) >= 0))
            {
                waitTxCmdName = null;
                recvTxCmdName = line;
            }
        }

        // _GetNmeaInfo(paramName:string) : object
        public object _GetNmeaInfo(string paramName)
        {
            try
            {
                lock (this.fixInfo)
                {
                    switch (paramName.ToUpper().Trim())
                    {
                        case "UTC":
                            return UTC;
                        case "LATITUDE":
                            // Degrees padded to three digits, minutes to two, seconds to two
                            // decimals: 35, 40 and 12.3 give 035 40' 12.30".
                            return String.Format("{0:D3} {1:D2}' {2:F2}\"", this.fixInfo.GetLatDeg(), this.fixInfo.GetLatMin(), this.fixInfo.GetLatSec());
                        case "LATITUDEDEG":
                            return this.fixInfo.GetLatitudeDegree();
                        case "LATITUDERAWDEG":
                            return this.rawInfo.GetLatitudeDegree();
                        case "LATITUDE(N/S)":
                            return this.fixInfo.GetLatitudeDirection();
                        case "LONGTUDE":
                        case "LONGITUDE":
                            return String.Format("{0:D3} {1:D2}' {2:F2}\"", this.fixInfo.GetLonDeg(), this.fixInfo.GetLonMin(), this.fixInfo.GetLonSec());
                        case "LONGTUDEDEG":
                        case "LONGITUDEDEG":
                            return this.fixInfo.GetLongitudeDegree();
                        case "LONGITUDERAWDEG":
                            return this.rawInfo.GetLongitudeDegree();
                        case "LONGTUDE(E/W)":
                        case "LONGITUDE(E/W)":
                            return this.fixInfo.GetLongitudeDirection();
                        case "ALTITUDE":
                            return this.fixInfo.GetAltitude();
                        case "GEOIDALSEPARATION":
                            return this.fixInfo.GetGeoidalSeparation();
                        case "SPEED":
                            return this.fixInfo.GetSpeed();
                        case "USERDIRECTION(T)":
                            return this.fixInfo.GetDirectionT();
                        case "USERDIRECTION(M)":
                            return this.fixInfo.GetDirectionM();
                        case "POSITIONALMEASUREMENTMODE":
                            return this.fixInfo.GetPosMode();
                        case "SPEEDMEASUREMENTMODE":
                            return this.fixInfo.GetVelMode();
                        case "POSITIONPDOP":
                            return this.fixInfo.PosPDop.GetValueOrDefault();
                        case "POSITIONHDOP":
                            return this.fixInfo.PosHDop.GetValueOrDefault();
                        case "POSITIONVDOP":
                            return this.fixInfo.PosVDop.GetValueOrDefault();
                        case "VELOCITYPDOP":
                            return this.fixInfo.VelPDop.GetValueOrDefault();
                        case "VELOCITYHDOP":
                            return this.fixInfo.VelHDop.GetValueOrDefault();
                        case "VELOCITYVDOP":
                            return this.fixInfo.VelVDop.GetValueOrDefault();
                        case "NUMINUSEPOSITION":
                            return this.fixInfo.GetNumPosSat();
                        case "NUMINUSESPEED":
                            return this.fixInfo.GetNumVelSat();
                        case "ACCINDICATOR":
                            return this.fixInfo.AccIndicator;
                        case "GPSQUALITYINDICATOR":
                            return this.fixInfo.GetGpsQIndicator();
                        case "GPSQUALITYINDICATORGNS":
                            return this.fixInfo.GetGpsQIndicatorGns();
                        case "FIXEDPOSITION":
                            return (this.fixedPosition);
                        case "FIXEDSPEED":
                            return (this.fixedSpeed);
                        case "NUMFIELDVIEWSATELLITE":
                            return this.numViewSatellite;
                        case "PPSSTATE":
                            return this.fixInfo.PPS_State.GetValueOrDefault();
                        default:
                            UpdateErrorBar("can't found parameter [" + paramName + "]");
                            break;
                    }
                }

            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            return "undefined";
        }

        // _GetSatValue(paramName:string, index:int) : object
        public object GetSatelliteInfomation(string paramName, int index)
        {
            try
            {
                lock (this.satelliteInfo)
                {
                    switch (paramName.ToUpper().Trim())
                    {
                        case "ID":
                            return this.satelliteInfo.GetSatellite(index).SvID;
                        case "PRN":
                            return this.satelliteInfo.GetSatellite(index).Prn;
                        case "ELEVATION":
                            return this.satelliteInfo.GetSatellite(index).Elevation.GetValueOrDefault();
                        case "AZIMUTH":
                            return this.satelliteInfo.GetSatellite(index).Azimuth.GetValueOrDefault();
                        case "LEVEL":
                            return this.satelliteInfo.GetSatellite(index).Level;
                        case "DLLSTATUS":
                            return this.satelliteInfo.GetSatellite(index).DllStatus;
                        case "HEALTH":
                            return this.satelliteInfo.GetSatellite(index).Health.GetValueOrDefault();
                        case "COSTAS":
                            return this.satelliteInfo.GetSatellite(index).CostasStatus.GetValueOrDefault();
                        case "DOPPLER":
                            // Doppler is cast to int before it reaches Lua.
                            return (int)this.satelliteInfo.GetSatellite(index).Doppler.GetValueOrDefault();
                        default:
                            UpdateErrorBar("Can't found parameter [" + paramName + "]");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            return -1;
        }

        // _GetImesInfo(paramName:string) : object
        public object _GetImesInfo(string paramName)
        {
            try
            {
                lock (this.imesInfo)
                {
                    switch (paramName.ToUpper().Trim())
                    {
                        case "NUMIMMPRN":
                            return (this.imesInfo.ImmDict.Count);
                        case "NUMIMPPRN":
                            return (this.imesInfo.ImpDict.Count);
                        case "FIXEDIMM":
                            return (this.imesInfo.ImmDict.Count > 0);
                        case "FIXEDIMP":
                            return (this.imesInfo.ImpDict.Count > 0);
                        default:
                            UpdateErrorBar("Can't found parameter [" + paramName + "]");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            return -1;
        }

        // _GetImmInfo(paramName:string, index:int) : object
        public object _GetImmInfo(string paramName, int index)
        {
            try
            {
                lock (this.imesInfo)
                {
                    if (this.imesInfo.ImmDict.Count > index)
                    {
                        string metod = paramName.ToUpper().Trim();
                        // The entry at index in ImmList is a list of ImesImm messages for one
                        // transmitter.
                        ArrayList list = this.imesInfo.ImmList[index];
                        ImesImm mess = new ImesImm();
                        ImesImm bd = new ImesImm();
                        int prn = 0;
                        // A name containing "_IDS" reads from the MT_233 message and any other
                        // from the MT_114 one, so "BD_IDS" returns mess.BD while "BD_1" returns
                        // bd.BD. A missing message type leaves a fresh ImesImm, whose default
                        // values are returned.
                        bool isIDS = (metod.IndexOf("_IDS") >= 0) ? true : false;

                        for (int i = 0; i < list.Count; i++)
                        {
                            ImesImm imm = list[i] as ImesImm;
                            prn = imm.Prn;
                            if (imm.MessageType == ImesImm.MESSAGE.MT_114)
                            {
                                bd = imm;
                            }
                            if (imm.MessageType == ImesImm.MESSAGE.MT_233)
                            {
                                mess = imm;
                            }
                        }

                        // PRN needs an exact match after upper-casing; the others only test the
                        // prefix, since IndexOf == 0 means the text starts with it.
                        if (metod == "PRN")
                        {
                            return prn;
                        }
                        else if (metod.IndexOf("MESSAGE_") == 0)
                        {
                            return (isIDS ? mess.Message : bd.Message);
                        }
                        else if (metod.IndexOf("BD_") == 0)
                        {
                            return (isIDS ? mess.BD : bd.BD);
                        }
                        else if (metod.IndexOf("SIGNALLEVEL_") == 0)
                        {
                            return (isIDS ? mess.SignalLevel : bd.SignalLevel);
                        }
                        UpdateErrorBar("Can't found parameter [" + paramName + "]");
                    }
                }
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            return -1;
        }

        // _GetImpInfo(paramName:string, index:int) : object
        public object _GetImpInfo(string paramName, int index)
        {
            try
            {
                lock (this.imesInfo)
                {
                    if (this.imesInfo.ImpDict.Count > index)
                    {
                        ImesImp list = this.imesInfo.ImpList[index];

                        switch (paramName.ToUpper().Trim())
                        {
                            case "PRN":
                                return list.Prn;
                            case "TYPE":
                                return list.MessageType;
                            case "LATITUDEDEG":
                                return list.Fix.GetLatitudeDegree();
                            case "LONGITUDEDEG":
                                return list.Fix.GetLongitudeDegree();
                            case "FLOOR":
                                return list.Floor;
                            case "ALTITUDE":
                                return list.Fix.GetAltitude();
                            case "ACCURACY":
                                return list.Accuracy;
                            case "SIGNALLEVEL":
                                return list.SignalLevel;
                        }
                        UpdateErrorBar("Can't found parameter [" + paramName + "]");
                    }
                }
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            return 0;
        }

        // GetNmeaDataArray(fileName:string) : Positioning[]
        public object GetNmeaDataArray(string fileName)
        {
            Parser nmea = new Parser();
            List<Positioning> result = new List<Positioning>();
            NMEA_Parser.UTC tim = new NMEA_Parser.UTC();

            // nmea_Log読み込み
            try
            {
                using (StreamReader sr = new StreamReader(fileName, sjis))
                {
                    if (sr != null)
                    {
                        // Replaces any _NMEA_DATA table, so each load starts empty; it needs
                        // currentLuaState, meaning a script must be running.
                        this.currentLuaState.NewTable("_NMEA_DATA");
                        LuaTable g_nmea = this.currentLuaState.GetTable("_NMEA_DATA");
                        while (!sr.EndOfStream)
                        {
                            string line = sr.ReadLine();
                            try
                            {
                                nmea.ConvertNMEA(line);
                            }
                            catch (Exception er)
                            {
                                UpdateErrorBar("[" + line + "]" + er.Message);
                            }
                            if (nmea.MonitorOk && !tim.Equals(nmea.Time))
                            {
                                Positioning sfData = new Positioning(nmea);
                                result.Add(sfData);

                                // Keyed by the UTC string, so two epochs with the same string
                                // leave only the later one in the table while the array keeps
                                // both.
                                g_nmea[sfData.UTC] = sfData;

                                // tim holds the time of the last stored entry, for the comparison
                                // above.
                                tim = nmea.Time.Clone();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            // Returns the entries gathered so far even when an exception cut the read short.
            return (result.ToArray());
        }

        // _PmSetMeasInterval(milliSecond:float) : void
        public void _PmSetMeasInterval(float milliSecond)
        {
            lock (this.sendPmCmdList)
            {
                this.sendPmCmdList.Add(string.Format("_PmSetMeasInterval,{0}", milliSecond));
            }
        }

        // _PmSetCurrentRange(mode:int) : void
        public void _PmSetCurrentRange(int mode)
        {
            lock (this.sendPmCmdList)
            {
                this.sendPmCmdList.Add(string.Format("_PmSetCurrentRange,{0}", mode));
            }
        }

        // _PmStartLog(filename:string) : void
        public void _PmStartLog(string filename)
        {
            lock (this.sendPmCmdList)
            {
                this.sendPmCmdList.Add(string.Format("_PmStartLog,{0}", filename));
            }
        }

        // _PmStopLog() : void
        public void _PmStopLog()
        {
            lock (this.sendPmCmdList)
            {
                isUpdateELP = false;
                this.minELP = this.maxELP = this.aveELP = -1;
                this.sendPmCmdList.Add(string.Format("_PmStopLog"));
            }
            int timeOut = 0;
            while (!isUpdateELP)
            {
                Thread.Sleep(100);
                if ((++timeOut) >= 100)
                {
                    this.UpdateErrorBar("Timeout could not recieved [CURRENT Data]");
                    return;
                }
            }
        }

        // _PmGetMinMA() : double
        public double _PmGetMinMA()
        {
            return (this.minELP);
        }

        // _PmGetMaxMA() : double
        public double _PmGetMaxMA()
        {
            return (this.maxELP);
        }

        // _PmGetAveMA() : double
        public double _PmGetAveMA()
        {
            return (this.aveELP);
        }

        // _SetTxComPort(numPort:int) : void
        public void _SetTxComPort(int numPort)
        {
            try
            {
                this.SetTxComPortName(String.Format("COM{0}", numPort));
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread, waiting up to Form1.PORT_TIMEOUT when called from a script, and
        /// sets the port combo's text.
        /// </summary>
        public void SetTxComPortName(string comName)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(SetTxComPortName), comName).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
            }
            else
            {
                try
                {
                    this.comboBox_SSERIAL_PORT.Text = comName;
                }
                catch (Exception e)
                {
                    this.UpdateErrorBar(e.Message);
                }
            }
        }

        // _GetCommandTarget() : string
        public string _GetCommandTarget()
        {
            try
            {
                return this.mainForm.TargetName;
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            return "";
        }

        // _SetCommandTarget(targetName:string) : void
        public void _SetCommandTarget(string targetName)
        {
            try
            {
                Dictionary<string, Form1.TARGET> rev = new Dictionary<string, Form1.TARGET>()
                {
                    {"Gen1", Form1.TARGET.GEN1},
                    {"CXD5600", Form1.TARGET.GEN2},
                    {"CXD5602(TS)", Form1.TARGET.GEN3_TS},
                    {"CXD5603", Form1.TARGET.GEN3_ES},
                    {"U-Blox", Form1.TARGET.UBLOX},
                    {"U-Blox7", Form1.TARGET.UBLOX7},
                    {"MediaTek", Form1.TARGET.MEDIA_TEK},
                    {"MediaTek(GMS-B6)", Form1.TARGET.MEDIA_TEK_GMS_B6},
                    {"SiRF", Form1.TARGET.SIRF},
                    {"MTX", Form1.TARGET.MXL},
                };
                if (rev.ContainsKey(targetName))
                {
                    this.mainForm.SetTarget(rev[targetName]);
                }
                else
                {
                    this.UpdateErrorBar(string.Format("unsupport target [{0}]", targetName));
                }
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
        }

        // _GetTTFF() : long
        public long _GetTTFF()
        {
            return (this.mainForm.GetTTFF(Parser.TTFF.TTFF_GPS));
        }

        // _GetTTRM_IMP() : long
        public long _GetTTRM_IMP()
        {
            return (this.mainForm.GetTTFF(Parser.TTFF.TTFF_IMP));
        }

        // _GetTTRM_IMM() : long
        public long _GetTTRM_IMM()
        {
            return (this.mainForm.GetTTFF(Parser.TTFF.TTFF_IMM));
        }

        // _ConnectSerialPort() : void
        public void _ConnectSerialPort()
        {
            this.mainForm.ConnectPort();
        }

        // _DisconnectSerialPort() : void
        public void _DisconnectSerialPort()
        {
            this.mainForm.DisconnectPort();
        }

        // _ConnectDebugSerialPort() : void
        public void _ConnectDebugSerialPort()
        {
            if (this.mainForm.controlFormList.ContainsKey(FormTerminalAddPort.NAME))
            {
                tarminalAddPortForm = this.mainForm.formTerminalAddPort;
                tarminalAddPortForm.ConnectPort();
            }
        }

        // _DisconnectDebugSerialPort() : void
        public void _DisconnectDebugSerialPort()
        {
            if (this.mainForm.controlFormList.ContainsKey(FormTerminalAddPort.NAME))
            {
                tarminalAddPortForm = this.mainForm.formTerminalAddPort;
                tarminalAddPortForm.DisconnectPort();
            }
        }

        // _ExtProcessStart(strApp:string, waitFor:bool) : void
        public void _ExtProcessStart(string strApp, bool waitFor)
        {
            Process p = new Process();
            p.StartInfo.FileName = strApp;
            p.StartInfo.Verb = "RunAs";
            p.Start();
            if (waitFor)
            {
                p.WaitForExit();
                p.Close();
            }
        }

        /// <summary>
        /// Expects the first image name to end in "1" and derives the other three by swapping that
        /// digit: "fw.bin1" gives "fw.bin2", "fw.bin3" and "fw.bin4". It blocks the script,
        /// checking once a second, until the worker is idle, then returns firmwareDownloadResult. A
        /// busy worker or a badly named file gives 0 without a download, and an empty name makes
        /// Substring throw, which is reported and also gives 0.
        /// </summary>
        public int _FirmwareDownload(String firmFileName, Boolean eraseFirm)
        {
            int result = 0;
            firmwareDownloadResult = 0;

            try
            {
                if (!this.backgroundWorker_FIRMWAREDOWNLOAD.IsBusy)
                {
                    if (firmFileName.Substring(firmFileName.Length - 1) == "1")
                    {
                        FirmwareDownloadWorkerParams workerParams = new FirmwareDownloadWorkerParams();
                        workerParams.firmwareFileName = new string[4];
                        workerParams.firmwareFileName[0] = firmFileName;
                        workerParams.firmwareFileName[1] = firmFileName.Substring(0, firmFileName.Length - 1) + "2";
                        workerParams.firmwareFileName[2] = firmFileName.Substring(0, firmFileName.Length - 1) + "3";
                        workerParams.firmwareFileName[3] = firmFileName.Substring(0, firmFileName.Length - 1) + "4";
                        workerParams.eraseFirmFlag = eraseFirm;

                        this.backgroundWorker_FIRMWAREDOWNLOAD.RunWorkerAsync(workerParams);

                        while (this.backgroundWorker_FIRMWAREDOWNLOAD.IsBusy == true)
                        {
                            Thread.Sleep(1000);
                        }
                        result = firmwareDownloadResult;
                    }
                    else
                    {
                        UpdateLog("Firmware download is failed.");
                        UpdateErrorBar("The extension of the specified file is abnormal.");

                        result = 0;
                    }
                }
                else
                {
                    firmwareDownloadResult = 0;
                }
            }
            catch (Exception e)
            {
                this.UpdateErrorBar(e.Message);
            }
            return (result);
        }


        /// <summary>
        /// Runs one script to its end on the calling thread and returns true unless it failed, was
        /// cancelled or could not be run. inVarArg becomes the _XLSIN table; on success, keys of
        /// outVarArg found in _XLSOUT get their values back as strings.
        /// </summary>
        public bool RunLua(string fileName, string pathSystem, Dictionary<string, string> inVarArg, Dictionary<string, string> outVarArg)
        {
            // Starts the power-meter reader and command sender if idle; they keep running after
            // the script, and the scenario completed handler stops the sender but not the reader.
            BackgroundWorker[] worker = new BackgroundWorker[]{
                this.backgroundWorker_POWERMETER,
                this.backgroundWorker_SERVER,
            };

            foreach (BackgroundWorker w in worker)
            {
                if (w.IsBusy == false)
                {
                    w.RunWorkerAsync();
                }
            }

            // Luaスクリプトの読込
            using (var reader = new System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding(932)))
            {
                if (reader != null)
                {
                    string file = reader.ReadToEnd();
                    // Lets require find modules beside the script: C:\tests\a.lua gives
                    // C:\tests\?.lua, written with forward slashes into package.path below.
                    string luaPath = Path.GetDirectoryName(fileName) + "\\?.lua";

                    // The Lua state is disposed when the script ends, whatever the outcome.
                    using (var luaState = new Lua()) // Lua インタプリタの生成
                    {
                        currentLuaState = luaState;

                        // Each script-visible name maps to a public method found by reflection,
                        // and several methods are registered under two names, such as _GetNMEAInfo
                        // and _GetNmeaInfo or _Sleep and _SleepMilliSec. A name with overloads
                        // needs its parameter types, as given for _TxConnect, because GetMethod by
                        // name alone throws AmbiguousMatchException when several match.
                        luaState.RegisterFunction("_TxConnect", this, this.GetType().GetMethod("_TxConnect", new Type[] { typeof(string) }));
                        luaState.RegisterFunction("_TxDisconnect", this, this.GetType().GetMethod("_TxDisconnect"));
                        luaState.RegisterFunction("_LoadScenario", this, this.GetType().GetMethod("LoadScenario"));
                        luaState.RegisterFunction("_SetPower", this, this.GetType().GetMethod("SetPower"));
                        luaState.RegisterFunction("_SetDoppler", this, this.GetType().GetMethod("SetDoppler"));
                        luaState.RegisterFunction("_SimRun", this, this.GetType().GetMethod("_SimRun"));
                        luaState.RegisterFunction("_SimStop", this, this.GetType().GetMethod("_SimStop"));
                        luaState.RegisterFunction("_RfOn", this, this.GetType().GetMethod("_RfOn"));
                        luaState.RegisterFunction("_RfOff", this, this.GetType().GetMethod("_RfOff"));
                        luaState.RegisterFunction("_SendNmeaCmd", this, this.GetType().GetMethod("_SendNmeaCmd"));
                        luaState.RegisterFunction("_SendDebugCmd", this, this.GetType().GetMethod("_SendDebugCmd"));
                        luaState.RegisterFunction("_SendTxCmd", this, this.GetType().GetMethod("_SendTxCmd"));
                        luaState.RegisterFunction("_GetMilliSec", this, this.GetType().GetMethod("GetElapsedMilliseconds"));
                        luaState.RegisterFunction("_SleepSec", this, this.GetType().GetMethod("_SleepSec"));
                        luaState.RegisterFunction("_SleepMilliSec", this, this.GetType().GetMethod("_SleepMilliSec"));
                        luaState.RegisterFunction("_GetNMEAInfo", this, this.GetType().GetMethod("_GetNmeaInfo"));
                        luaState.RegisterFunction("_GetNmeaInfo", this, this.GetType().GetMethod("_GetNmeaInfo"));
                        luaState.RegisterFunction("_GetImesInfo", this, this.GetType().GetMethod("_GetImesInfo"));
                        luaState.RegisterFunction("_GetImmInfo", this, this.GetType().GetMethod("_GetImmInfo"));
                        luaState.RegisterFunction("_GetImpInfo", this, this.GetType().GetMethod("_GetImpInfo"));
                        luaState.RegisterFunction("_GetSatValue", this, this.GetType().GetMethod("GetSatelliteInfomation"));
                        luaState.RegisterFunction("_PopUp", this, this.GetType().GetMethod("Popup"));
                        luaState.RegisterFunction("_CreateNmeaLog", this, this.GetType().GetMethod("CreateNmeaLog"));
                        luaState.RegisterFunction("_AddNmeaLog", this, this.GetType().GetMethod("AddNmeaLog"));
                        luaState.RegisterFunction("_WriteNmeaLog", this, this.GetType().GetMethod("WriteNmeaLog"));
                        luaState.RegisterFunction("_CloseNmeaLog", this, this.GetType().GetMethod("CloseNmeaLog"));
                        luaState.RegisterFunction("_CreateDebugLog", this, this.GetType().GetMethod("CreateDebugLog"));
                        luaState.RegisterFunction("_CloseDebugLog", this, this.GetType().GetMethod("CloseDebugLog"));
                        luaState.RegisterFunction("_IsUpdateSentenceState", this, this.GetType().GetMethod("_IsUpdateSentenceState"));
                        luaState.RegisterFunction("_SetSentenceState", this, this.GetType().GetMethod("_SetSentenceState"));
                        luaState.RegisterFunction("_GetNmeaSentenceCount", this, this.GetType().GetMethod("GetNmeaSentenceCount"));
                        luaState.RegisterFunction("_WaitReply", this, this.GetType().GetMethod("_WaitReply"));
                        luaState.RegisterFunction("_WaitTxReply", this, this.GetType().GetMethod("_WaitTxReply"));
                        luaState.RegisterFunction("_LoadNmeaData", this, this.GetType().GetMethod("GetNmeaDataArray"));
                        luaState.RegisterFunction("_PrintLog", this, this.GetType().GetMethod("UpdateLog"));
                        luaState.RegisterFunction("_GetGuiVersion", this, this.GetType().GetMethod("GetGuiVersionName"));
                        luaState.RegisterFunction("_EnableDebugTextBox", this, this.GetType().GetMethod("UpdateDebugTextBox"));
                        luaState.RegisterFunction("_EnableNmeaTextBox", this, this.GetType().GetMethod("UpdateNmeaTextBox"));
                        luaState.RegisterFunction("_SendAlmanac", this, this.GetType().GetMethod("_SendAlmanac"));
                        luaState.RegisterFunction("_SendEphemeris", this, this.GetType().GetMethod("_SendEphemeris"));
                        luaState.RegisterFunction("_GetAlmanac", this, this.GetType().GetMethod("_GetAlmanac"));
                        luaState.RegisterFunction("_GetEphemeris", this, this.GetType().GetMethod("_GetEphemeris"));
                        luaState.RegisterFunction("_SendCEP", this, this.GetType().GetMethod("_SendCEP"));
                        luaState.RegisterFunction("_SendCEPW", this, this.GetType().GetMethod("_SendCEPW"));
                        luaState.RegisterFunction("_SendCEPOnlyWrite", this, this.GetType().GetMethod("_SendCEPW"));
                        luaState.RegisterFunction("_SavePVTLog", this, this.GetType().GetMethod("_SavePVTLog"));
                        luaState.RegisterFunction("_LoadScinario", this, this.GetType().GetMethod("LoadScenario"));
                        luaState.RegisterFunction("_WaitSecond", this, this.GetType().GetMethod("_SleepSec"));
                        luaState.RegisterFunction("_Sleep", this, this.GetType().GetMethod("_SleepMilliSec"));
                        luaState.RegisterFunction("_LoadNemaData", this, this.GetType().GetMethod("GetNmeaDataArray"));
                        luaState.RegisterFunction("_PmSetCurrentRange", this, this.GetType().GetMethod("_PmSetCurrentRange"));
                        luaState.RegisterFunction("_PmSetMeasInterval", this, this.GetType().GetMethod("_PmSetMeasInterval"));
                        luaState.RegisterFunction("_PmStartLog", this, this.GetType().GetMethod("_PmStartLog"));
                        luaState.RegisterFunction("_PmStopLog", this, this.GetType().GetMethod("_PmStopLog"));
                        luaState.RegisterFunction("_PmGetMinMA", this, this.GetType().GetMethod("_PmGetMinMA"));
                        luaState.RegisterFunction("_PmGetMaxMA", this, this.GetType().GetMethod("_PmGetMaxMA"));
                        luaState.RegisterFunction("_PmGetAveMA", this, this.GetType().GetMethod("_PmGetAveMA"));
                        luaState.RegisterFunction("_SetTxComPort", this, this.GetType().GetMethod("_SetTxComPort"));
                        luaState.RegisterFunction("_GetCommandTarget", this, this.GetType().GetMethod("_GetCommandTarget"));
                        luaState.RegisterFunction("_SetCommandTarget", this, this.GetType().GetMethod("_SetCommandTarget"));
                        luaState.RegisterFunction("_GetTTFF", this, this.GetType().GetMethod("_GetTTFF"));
                        luaState.RegisterFunction("_GetTTRM_IMP", this, this.GetType().GetMethod("_GetTTRM_IMP"));
                        luaState.RegisterFunction("_GetTTRM_IMM", this, this.GetType().GetMethod("_GetTTRM_IMM"));
                        luaState.RegisterFunction("_ConnectSerialPort", this, this.GetType().GetMethod("_ConnectSerialPort"));
                        luaState.RegisterFunction("_DisconnectSerialPort", this, this.GetType().GetMethod("_DisconnectSerialPort"));
                        luaState.RegisterFunction("_ConnectDebugSerialPort", this, this.GetType().GetMethod("_ConnectDebugSerialPort"));
                        luaState.RegisterFunction("_DisconnectDebugSerialPort", this, this.GetType().GetMethod("_DisconnectDebugSerialPort"));
                        luaState.RegisterFunction("_ExtProcessStart", this, this.GetType().GetMethod("_ExtProcessStart"));
                        luaState.RegisterFunction("_DebugBreak", this, this.GetType().GetMethod("_DebugBreak"));
                        luaState.RegisterFunction("_GetDebugInfo", this, this.GetType().GetMethod("_GetDebugInfo"));
                        luaState.RegisterFunction("_FirmwareDownload", this, this.GetType().GetMethod("_FirmwareDownload"));

                        // excel入力データセット
                        if (inVarArg != null)
                        {
                            // Each input cell is logged and stored under its key as a string.
                            luaState.NewTable("_XLSIN");
                            LuaTable g_xlsIn = luaState.GetTable("_XLSIN");
                            foreach (KeyValuePair<string, string> entry in inVarArg)
                            {
                                UpdateLog(entry.Key + "[in]=" + entry.Value);
                                g_xlsIn[entry.Key] = entry.Value;
                            }
                        }

                        // excel出力データセット
                        luaState.NewTable("_XLSOUT");

                        // gui情報セット
                        luaState.NewTable("_GLOBAL");
                        // Created empty so scripts can reference _NMEA_DATA before calling
                        // _LoadNmeaData.
                        luaState.NewTable("_NMEA_DATA");
                        LuaTable g_global = luaState.GetTable("_GLOBAL");
                        // _GLOBAL passes the simulator and receiver target names; the DoString
                        // lines below copy them into _TxName and _Target.
                        g_global["TxName"] = this.currentSimulatorName;
                        g_global["TargetName"] = this.mainForm.TargetName;

                        // Appended after the script text, so the script must define a global
                        // function main, which rootThread wraps in a coroutine. mainThread resumes
                        // it with the value passed from C# and returns coroutine.resume's results,
                        // or false once the coroutine is dead.
                        string mainFunc = "rootThread = coroutine.create(main)" + Environment.NewLine +
                                          "function mainThread(gui)" + Environment.NewLine +
                                          "  if coroutine.status(rootThread) ~= \"dead\" then" + Environment.NewLine +
                                          "     return coroutine.resume(rootThread, gui)" + Environment.NewLine +
                                          "  else" + Environment.NewLine +
                                          "     return false" + Environment.NewLine +
                                          "  end" + Environment.NewLine +
                                          "end" + Environment.NewLine;
                        // _ABORT runs the script's _AbortCallback if it set one; null is not a Lua
                        // keyword, so it reads as an unset global, that is nil.
                        mainFunc += "function _ABORT()" + Environment.NewLine +
                                    "  if _AbortCallback ~= null then" + Environment.NewLine +
                                    "    _AbortCallback()" + Environment.NewLine +
                                    "  end" + Environment.NewLine +
                                    "end" + Environment.NewLine;

                        // With pathSystem "D:\lib" the line becomes package.path =
                        // "C:/tests/?.lua;D:/lib/?.lua". The default search path is replaced, not
                        // extended.
                        var path0 = "package.path = \"" + luaPath.Replace("\\", "/");
                        if (pathSystem != "")
                        {
                            path0 += ";" + pathSystem.Replace("\\", "/") + "/?.lua";
                        }
                        path0 += "\"";
                        luaState.DoString(path0);
                        luaState.DoString("_TxName = _GLOBAL.TxName");
                        luaState.DoString("_Target = _GLOBAL.TargetName");
                        // Assigns nil, since null is unset; a script enables abort handling by
                        // assigning its own function.
                        luaState.DoString("_AbortCallback = null");

                        // Seeds Lua's random numbers from the clock so runs differ.
                        luaState.DoString("math.randomseed(os.time())");

                        try
                        {
                            // The script and mainFunc run as one chunk: the script body executes
                            // now, and if it defines no main, coroutine.create fails and the catch
                            // shows the error.
                            object[] result = luaState.DoString(file + mainFunc);
                            // The resume loop runs only when the chunk itself returns nothing (NLua
                            // gives an empty array for that). A chunk that returns values skips the
                            // loop and still reports success.
                            if (result == null || result.Length == 0)
                            {
                                // The timer starts only when the resume loop starts, not while the
                                // script body loads.
                                EstablishTimer.Start();

                                bool status;
                                do
                                {
                                    // Passes this form as gui: main receives it as its argument on
                                    // the first resume, and later resumes return it from
                                    // coroutine.yield. ret[0] is resume's success flag, not a
                                    // value the script yielded.
                                    object[] ret = luaState.GetFunction("mainThread").Call(this);
                                    // Cancellation is checked after each resume returns, so a
                                    // script sees it only after it yields.
                                    if (backgroundWorker_SCENARIO.CancellationPending)
                                    {
                                        luaState.GetFunction("_ABORT").Call(this);
                                        return (false);
                                    }
                                    // The loop ends when mainThread returns false, that is once
                                    // main has returned and the coroutine is dead, or when resume
                                    // reports an error.
                                    status = false;
                                    if (ret != null)
                                    {
                                        status = (bool)ret[0];
                                        // A single yielded string is shown: yield("step 2") puts
                                        // "step 2" on the Lua status label and the loop goes on,
                                        // while a failed resume puts its error message on the
                                        // error label and ends the script with false.
                                        if (ret.Length == 2 && (ret[1] is string))
                                        {
                                            string mess = ret[1].ToString();
                                            if (status)
                                            {
                                                UpdateLuaStateBar(mess);
                                            }
                                            else
                                            {
                                                UpdateErrorBar(mess);
                                                return (false);
                                            }
                                        }
                                    }
                                } while (status);

                                // excel出力データセット取得
                                if (outVarArg != null)
                                {
                                    // Only keys the caller supplied are read back; a key whose
                                    // _XLSOUT value is nil keeps its old value.
                                    LuaTable g_xlsOut = luaState.GetTable("_XLSOUT");

                                    // Values go into outXLS first because writing to outVarArg
                                    // while enumerating it would throw.
                                    Dictionary<string, string> outXLS = new Dictionary<string, string>();
                                    foreach (KeyValuePair<string, string> entry in outVarArg)
                                    {
                                        if (g_xlsOut[entry.Key] != null)
                                        {
                                            outXLS[entry.Key] = g_xlsOut[entry.Key].ToString();
                                        }
                                    }
                                    foreach (KeyValuePair<string, string> entry in outXLS)
                                    {
                                        UpdateLog(entry.Key + "[out]=" + entry.Value);
                                        outVarArg[entry.Key] = entry.Value;
                                    }
                                }
                            }
                            return (true);
                        }
                        catch (Exception e)
                        {
                            // Any exception from the Lua run shows a blocking message box through
                            // Invoke and makes the script count as failed.
                            this.Invoke(new Action(() => MessageBox.Show(string.Format("スクリプトファイル実行中にエラーが発生しました。{0}{1}", Environment.NewLine, e.Message))));
                            return (false);
                        }
                        finally
                        {
                            // Runs on every exit, including cancel and error: a transmitter left
                            // running is turned off and disconnected.
                            if (isSimRunning)
                            {
                                isSimRunning = false;
                                EnableTransmitter(false);
                                _TxDisconnect();
                            }
                            EstablishTimer.Stop();
                        }
                    }
                }
            }
            this.Invoke(new Action(() => MessageBox.Show("can't found parameter {0}", fileName)));
            return (false);
        }

        private void comboBox_SIMULATOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox o = sender as ComboBox;
            // Items after index 2, MEGURO(MSG2060) and the SPIRENT entries, take a serial port, so
            // the port combo is enabled and refilled through FormSerialPort.UpdateComboBox.
            if (o.SelectedIndex > 2)
            {
                this.comboBox_SSERIAL_PORT.Enabled = true;
                // "MEGURO(MSG2060)".Split('(', ')') gives ["MEGURO", "MSG2060", ""], so index 1 is
                // the text inside the parentheses.
                this.currentSimulatorName = comboBox_SIMULATOR.SelectedItem.ToString().Split(new char[]{'(', ')'})[1];
                FormSerialPort.UpdateComboBox(comboBox_SSERIAL_PORT);
            }
            else
            {
                this.comboBox_SSERIAL_PORT.Enabled = false;
                this.currentSimulatorName = comboBox_SIMULATOR.SelectedItem.ToString();
            }
        }

        private void comboBox_SPIRENT_PORT_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox o = sender as ComboBox;
            // Holds the port for the next connect; changing it does not touch a simulator that is
            // already connected.
            spilentPortName = (string)o.SelectedItem;
        }

        private void button_CONNECT_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles: connects the selected simulator when none counts as connected,
                // otherwise disconnects.
                if (!IsConnectTransmitter())
                {
                    updateSimulatorState(this.ConnectSimulator((string)comboBox_SIMULATOR.SelectedItem));
                }
                else
                {
                    this._TxDisconnect();
                    updateSimulatorState(false);
                }
            }
            catch (Exception ex)
            {
                UpdateErrorBar(ex.Message);
            }
        }

        /// <summary>
        /// Shows the Disconnect text in steel blue while connected and the Connect text in black
        /// otherwise.
        /// </summary>
        public void updateSimulatorState(bool isConnect)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(updateSimulatorState), isConnect).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
            }
            else
            {
                if (isConnect)
                {
                    button_CONNECT.Text = FormSerialPort.DISCONNECT;
                    button_CONNECT.ForeColor = Color.SteelBlue;
                }
                else
                {
                    button_CONNECT.Text = FormSerialPort.CONNECT;
                    button_CONNECT.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Names are upper-cased and trimmed, so both combo items like "SPIRENT(SimGEN)" and short
        /// script names like "simgen" match. The SimGEN and SimREPLAY entries pass true to
        /// SimulatorSPIRENT and the SimPLEX entries pass false; "None", unknown names and null get
        /// a plain Simulator, which counts as not connected. The button is updated whatever the
        /// result.
        /// </summary>
        public bool ConnectSimulator(string simulatorName)
        {
            bool result = false;
            if (simulatorName != null)
            {
                switch (simulatorName.ToUpper().Trim())
                {
                    case "IFEN":
                        result = this.ConnectSimulator(new SimulatorIfEN());
                        break;
                    case "MEGURO":
                        result = this.ConnectSimulator(new SimulatorMEGURO());
                        break;
                    case "MEGURO(MSG2060)":
                        result = this.ConnectSimulator(new SimulatorMEGURO_MSG6020(spilentPortName, this.serialPort_MEGURO_MSG2060));
                        break;
                    case "SPIRENT":
                        // Bare "SPIRENT" takes the flag from the combo's current simulator name:
                        // true when it contains SIMGEN.
                        if (this.currentSimulatorName.ToUpper().IndexOf("SIMGEN") >= 0)
                        {
                            result = this.ConnectSimulator(new SimulatorSPIRENT(spilentPortName, true, this.serialPort_SPIRENT));
                        }
                        else
                        {
                            result = this.ConnectSimulator(new SimulatorSPIRENT(spilentPortName, false, this.serialPort_SPIRENT));
                        }
                        break;
                    case "SIMGEN":
                    case "SIMGEN_6560":
                    case "SIMREPLAY":
                    case "SPIRENT(SIMGEN)":
                    case "SPIRENT(SIMGEN_6560)":
                    case "SPIRENT(SIMREPLAY)":
                        result = this.ConnectSimulator(new SimulatorSPIRENT(spilentPortName, true, this.serialPort_SPIRENT));
                        break;
                    case "SIMPLEX":
                    case "SPIRENT(SIMPLEX)":
                        result = this.ConnectSimulator(new SimulatorSPIRENT(spilentPortName, false, this.serialPort_SPIRENT));
                        break;
                    default:
                        result = this.ConnectSimulator(new Simulator());
                        break;
                }
            }
            else
            {
                result = this.ConnectSimulator(new Simulator());
            }
            updateSimulatorState(result);
            return (result);
        }

        /// <summary>
        /// Runs on the worker thread. The path's name picks the runner: ".luaL" is tested before
        /// ".lua" because ".lua" is also found inside ".luaL"; the tests are case-sensitive and
        /// need the extension after the first character.
        /// </summary>
        private void backgroundWorker_SCENARIO_DoWork(object sender, DoWorkEventArgs e)
        {
            string result = this.textBox_SCENARIO_FILENAME.Text;

            UpdateLog(result);
            UpdateStatusBar("");

            try
            {
                if (result.IndexOf(".luaL") > 0)
                {
                    using (var reader = new System.IO.StreamReader(result, System.Text.Encoding.GetEncoding(932)))
                    {
                        if (reader != null)
                        {
                            // Each line names a script and lines starting with "--" are skipped.
                            // Scripts run one after another and a failed script does not stop the
                            // list, but an exception from RunLua, such as a missing file, ends it
                            // through the outer catch.
                            while (reader.Peek() > -1)
                            {
                                string scenarioFile = reader.ReadLine().Trim();

                                if (scenarioFile.IndexOf("--") != 0)
                                {
                                    RunLua(scenarioFile, "", null, null);
                                }
                                // Cancellation is seen between scripts as well as inside RunLua.
                                if (backgroundWorker_SCENARIO.CancellationPending)
                                {
                                    e.Cancel = true;
                                    break;
                                }
                            }
                            reader.Close();
                        }
                        else
                        {
                            this.Invoke(new Action(() => MessageBox.Show("can't found {0}", result)));
                        }
                    }
                }
                else if (result.IndexOf(".lua") > 0)
                {
                    if (!RunLua(result, "", null, null))
                    {
                        // A failed script sets Cancel, so the completed handler reports
                        // "Canceled." for it too.
                        e.Cancel = true;
                    }
                }
                else if (result.IndexOf(".xls") > 0)
                {
                    // ".xls" also matches ".xlsx". Run is called repeatedly until it returns
                    // false, with cancellation checked between calls.
                    using (var excelStance = new ExcelObject(result))
                    {
                        while (excelStance.Run(backgroundWorker_SCENARIO, this, (s) => { UpdateLog(s); }))
                        {
                            if (backgroundWorker_SCENARIO.CancellationPending)
                            {
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UpdateErrorBar(ex.Message);
            }
        }

        public void backgroundWorker_SCENARIO_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The scenario worker's progress payload is taken as a status string for the Lua
            // status label.
            this.UpdateLuaStateBar((string)e.UserState);
        }

        /// <summary>
        /// Runs on the serial port's event thread. Reads whatever bytes are waiting, again until
        /// none remain, and at each line feed (0x0a) hands the whole line, line feed and any
        /// carriage return included, to updateSimReply and the Reply tab before starting a new one.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] recv;
            try
            {
                SerialPort port = sender as SerialPort;
                while (port.BytesToRead > 0)
                {
                    if (!port.IsOpen)
                    {
                        break;
                    }

                    recv = new byte[port.BytesToRead];
                    port.Read(recv, 0, recv.Length);

                    foreach (byte ch in recv)
                    {
                        this.txRecvBuffer += ((char)ch).ToString();

                        if (ch == 0x0a)
                        {
                            this.updateSimReply(txRecvBuffer);
                            this.UpdateReplay(txRecvBuffer);
                            txRecvBuffer = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.UpdateErrorBar(ex.Message);
            }
            return;
        }

        private void comboBox_TX_CMD_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox o = sender as ComboBox;

            // Enter sends the text to the simulator and clears the box; empty text is ignored. The
            // text goes out unchanged, with no "%" command handling.
            if (e.KeyChar == '\r')
            {
                if (o.Text.Length != 0)
                {
                    // 履歴追加
                    FormTerminalAddPort.AppendHistory(o, o.Text);

                    // コマンド送信
                    if (this.simulator != null)
                    {
                        this.simulator.OnSendData(o.Text);
                    }
                    // クリア
                    o.Text = "";
                }
            }
         }

        private void button_FUNCTION_REFERENCE_Click(object sender, EventArgs e)
        {
            using (var form = new FormLuaReference())
            {
                form.ShowDialog();
            }
        }

        private void FormAutoControl_SizeChanged(object sender, EventArgs e)
        {
            Form form = sender as Form;
            // Keeps the tab control as wide as the form and 243 pixels shorter, the room taken by
            // the controls above it.
            tabControl_LOG.Size = new System.Drawing.Size(form.Size.Width, form.Height - 243);
        }

        private void backgroundWorker_POWERMETER_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            try
            {
                // Up to 4 server instances may share the pipe name. The wait for a client sees a
                // cancel request every 100 ms, so a closed window's instance takes no reading.
                using (var pipeServer = new NamedPipeServerStream("GNSS_Monitor", PipeDirection.InOut, 4))
                {
                    using (var reader = new StreamReader(pipeServer))
                    {
                        // Polls every 10 ms. While no client is connected it waits for one in 100
                        // ms slices; once connected it reads one line per pass and reports it with
                        // percent 0.
                        while (true)
                        {
                            // 少し待つ
                            System.Threading.Thread.Sleep(10);

                            if (worker.CancellationPending)
                            {
                                break;
                            }

                            if (!pipeServer.IsConnected)
                            {
                                System.Threading.Tasks.Task connect = pipeServer.WaitForConnectionAsync();
                                while (!connect.Wait(100))
                                    if (worker.CancellationPending)
                                        return;
                            }
                            else if (!reader.EndOfStream)
                            {
                                // ReadLine, like EndOfStream, blocks until data or end of stream
                                // arrives, so cancellation is seen only after a line comes in or
                                // the client closes.
                                worker.ReportProgress(0, reader.ReadLine());
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // the runtime ending the worker as the program exits: the window may be gone
            }
            catch (Exception ex)
            {
                // Any other failure marks the worker cancelled, keeps the message as its result
                // and reports it.
                e.Cancel = true;
                e.Result = ex.Message;
                this.UpdateErrorBar(ex.Message);
            }
            return;
        }

        /// <summary>
        /// Shows every line on the status bar. A line "_PmMA,1.5,20.25,8.0" sets min 1.5, max 20.25
        /// and average 8.0 using invariant culture; a field that does not parse becomes 0, and a
        /// line with fewer than four fields throws and is reported.
        /// </summary>
        private void backgroundWorker_POWERMETER_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is string)
            {
                string line = e.UserState as string;
                string[] mess = line.Split(new char[] { ',' });

                this.UpdateStatusBar(line);
                if (mess[0] == "_PmMA")
                {
                    isUpdateELP = true;
                    try
                    {
                        double.TryParse(mess[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out this.minELP);
                        double.TryParse(mess[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out this.maxELP);
                        double.TryParse(mess[3], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out this.aveELP);
                    }
                    catch (Exception ex)
                    {
                        this.UpdateErrorBar(ex.Message);
                    }
                }
            }
        }

        private void backgroundWorker_SERVER_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Creates one log TextBox per tab in LOG order, then restores the saved scenario path,
        /// simulator name and timestamp flag from mainForm.settingFile; Logging comes from the
        /// SettingFile singleton instead. The timestamp flag is applied only when the stored text
        /// parses as a bool.
        /// </summary>
        private void formAutoControl_Load(object sender, EventArgs e)
        {
            // the font's scaling, when the screen's font is larger, grows the tabs after SizeChanged sized them
            FormAutoControl_SizeChanged(this, EventArgs.Empty);
            for (int index = 0; index < (int)LOG.MAX; index++)
            {
                this.textBoxArray[index] = new TextBox();

                // TextBoxを、TabControlのパネルコントロール上のコントロールの先頭に追加
                TabPage tpg = tabControl_LOG.Controls[index] as TabPage;
                tpg.Controls.Add(this.textBoxArray[index]);

                this.textBoxArray[index].Location = new Point(0, 0);
                // Dock fill below makes this size only a starting value.
                this.textBoxArray[index].Size = new Size(tpg.Size.Width, tpg.Size.Height);

                this.textBoxArray[index].Multiline = true;
                this.textBoxArray[index].ScrollBars = ScrollBars.Both;
                this.textBoxArray[index].Dock = DockStyle.Fill;
                this.textBoxArray[index].ReadOnly = true;
            }

            textBox_SCENARIO_FILENAME.Text = this.mainForm.settingFile.GetValue(SECTION_NAME, FOLDER_NAME, "");
            comboBox_SIMULATOR.Text = this.mainForm.settingFile.GetValue(SECTION_NAME, SIMULATOR_NAME, "");

            bool value;
            if (bool.TryParse(this.mainForm.settingFile.GetValue(SECTION_NAME, TIMESTUMP_NAME, "false"), out value))
            {
                checkBox_TIMESTUMP.Checked = value;
            }
            SettingFile setting = SettingFile.GetInstance();
            checkBox_LOGGING.Checked = setting.GetBool("AutoControl", "Logging", false);
        }

        private void formAutoControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only while a scenario runs; answering No keeps the form open.
            if (this.backgroundWorker_SCENARIO.IsBusy)
            {
                if (Util.ConfMsgBox_YesNo("Scenario is running, but close the form ?") != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Saves settings, requests cancellation of each busy worker without waiting, and nulls the
        /// log boxes so messages from still-running workers are dropped, before the main form is
        /// told the form closed.
        /// </summary>
        private void formAutoControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.mainForm.settingFile.SetValue(SECTION_NAME, FOLDER_NAME, textBox_SCENARIO_FILENAME.Text);
            this.mainForm.settingFile.SetValue(SECTION_NAME, SIMULATOR_NAME, comboBox_SIMULATOR.Text);
            this.mainForm.settingFile.SetValue(SECTION_NAME, TIMESTUMP_NAME, checkBox_TIMESTUMP.Checked.ToString());
            SettingFile setting = SettingFile.GetInstance();
            setting.SetValue("AutoControl", "Logging", checkBox_LOGGING.Checked.ToString());

            BackgroundWorker[] worker = new BackgroundWorker[]{this.backgroundWorker_SCENARIO,
                                                               this.backgroundWorker_POWERMETER,
                                                               this.backgroundWorker_SERVER,
                                                               this.backgroundWorker_FIRMWAREDOWNLOAD};
            for (int i = 0; i < worker.Length; i++)
            {
                if (worker[i].IsBusy)
                {
                    worker[i].CancelAsync();
                }
            }

            for (int index = 0; index < (int)LOG.MAX; index++)
            {
                textBoxArray[index] = null;
            }
            this.mainForm.CloseChildForm(this);
        }

        public void button_FILEOPEN_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            //ファイルの種類を設定
            fileDialog.Filter =
                "Lua Script file(*.lua)|*.lua|" +
                "Lua Script list file(*.luaL)|*.luaL|" +
                "Measurement excel file(*.xlsx)|*.xlsx|" +
                "Lua/Excel Files|*.lua;*.luaL;*.xlsx";
            // FilterIndex counts from 1, so 4 selects the combined Lua/Excel filter.
            fileDialog.FilterIndex = 4;

            //タイトルを設定する
            fileDialog.Title = "Select Script file";

            //ダイアログボックスを閉じる前に現在のディレクトリを復元
            fileDialog.RestoreDirectory = true;

            //ダイアログを表示してOKボタンがクリックされたら選択したファイルを出力
            if (fileDialog.ShowDialog(this.Name) == DialogResult.OK)
            {
                textBox_SCENARIO_FILENAME.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// The same button starts and stops, and with no file chosen the click does nothing. On
        /// start with logging on, the six log paths are fixed and existing files deleted so the run
        /// begins with empty logs; a file that cannot be deleted is appended to instead. Stop only
        /// requests cancellation of the scenario and firmware workers.
        /// </summary>
        private void button_START_Click(object sender, EventArgs e)
        {
            if (textBox_SCENARIO_FILENAME.Text != string.Empty)
            {
                if (!this.backgroundWorker_SCENARIO.IsBusy)
                {
                    if (checkBox_LOGGING.Checked)
                    {
                        logFiles[(int)LOG.STATE] = FormAutoControlLog.Log_FileName;
                        logFiles[(int)LOG.ERROR] = FormAutoControlLog.Error_FileName;
                        logFiles[(int)LOG.LUA_STATE] = FormAutoControlLog.LuaState_FileName;
                        logFiles[(int)LOG.CMD] = FormAutoControlLog.Cmd_FileName;
                        logFiles[(int)LOG.TX_CMD] = FormAutoControlLog.TxCmd_FileName;
                        logFiles[(int)LOG.REPLY] = FormAutoControlLog.Reply_FileName;
                        foreach (var filename in logFiles)
                        {
                            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
                            {
                                // ファイルが存在すれば、削除しておく。
                                try
                                {
                                    File.Delete(filename);
                                }
                                catch { } // ファイルを削除できなくても問題無し
                            }
                        }
                    }
                    // Set before the worker starts; the completed handler puts the START text
                    // back.
                    button_START.Text = "STOP";
                    button_FUNCTION_REFERENCE.Enabled = false;
                    this.backgroundWorker_SCENARIO.RunWorkerAsync();
                }
                else
                {
                    // The script sees this after its next yield, and a running download at its
                    // next block check.
                    this.backgroundWorker_SCENARIO.CancelAsync();
                    if (this.backgroundWorker_FIRMWAREDOWNLOAD.IsBusy)
                    {
                        this.backgroundWorker_FIRMWAREDOWNLOAD.CancelAsync();
                    }
                }
                this.setEnable();
            }
        }

        private void button_CLEAR_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel_ERROR.Text = string.Empty;
            // SelectedIndex matches LOG order because the tab pages were added in that order.
            this.textBoxArray[this.tabControl_LOG.SelectedIndex].Clear();
        }

        private void button_LOGFILE_Click(object sender, EventArgs e)
        {
            FormAutoControlLog form = new FormAutoControlLog();
            form.ShowDialog();
        }

        /// <summary>
        /// Runs on the UI thread. e.Cancelled is also true when a script failed, since DoWork set
        /// Cancel. Cleans up a transmitter still running, restores the Start button, and stops the
        /// command sender and any download; the power-meter reader keeps running.
        /// </summary>
        public void backgroundWorker_SCENARIO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.UpdateStatusBar("Canceled.");
            }
            else
            {
                this.UpdateStatusBar("Success.");
            }
            if (isSimRunning)
            {
                isSimRunning = false;
                EnableTransmitter(false);
                _TxDisconnect();
            }
            this.button_START.Text = "START";
            this.button_FUNCTION_REFERENCE.Enabled = true;
            this.setEnable();
            if (this.backgroundWorker_SERVER.IsBusy)
            {
                this.backgroundWorker_SERVER.CancelAsync();
            }
            if (this.backgroundWorker_FIRMWAREDOWNLOAD.IsBusy)
            {
                this.backgroundWorker_FIRMWAREDOWNLOAD.CancelAsync();
            }
        }

        /// <summary>
        /// Once connected, each pass writes every queued command with one flush and empties the
        /// queue while holding its lock, so _Pm calls wait during the write.
        /// </summary>
        private void backgroundWorker_SERVER_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            try
            {
                // Connects to the local "PowerMeter" pipe ("."; Mono refuses any other server name),
                // retrying every 100 ms with a 100 ms connect timeout. Queued commands are held
                // until the connection exists.
                using (var pipeClient = new NamedPipeClientStream(".", "PowerMeter", PipeDirection.InOut, PipeOptions.None))
                {
                    using (var writer = new StreamWriter(pipeClient))
                    {
                        while (true)
                        {
                            // 少し待つ
                            Thread.Sleep(100);

                            if (worker.CancellationPending)
                            {
                                break;
                            }

                            if (!pipeClient.IsConnected)
                            {
                                try
                                {
                                    // Connect(100) throws after 100 ms when no server answers; the
                                    // catch retries on the next pass.
                                    pipeClient.Connect(100);
                                }
                                catch
                                {
                                    continue;
                                }
                                this.UpdateStatusBar("Connect PowerMeter");
                            }
                            else
                            {
                                // メッセージ送る
                                lock (this.sendPmCmdList)
                                {
                                    if (this.sendPmCmdList.Count != 0)
                                    {
                                        foreach (string mess in this.sendPmCmdList)
                                        {
                                            this.UpdateStatusBar("Send PowerMeter Command[" + mess + "]");
                                            writer.WriteLine(mess);
                                        }
                                        writer.Flush();
                                        this.sendPmCmdList.Clear();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while cancelling is ignored; any other, such as a broken pipe on
                // write, is reported and ends the worker.
                if (!worker.CancellationPending)
                {
                    e.Cancel = true;
                    e.Result = ex.Message;
                    this.UpdateErrorBar(ex.Message);
                }
            }
            return;
        }

        /// <summary>
        /// Optionally erases first, reads all four images, then sends them in order with a
        /// cancellation check between steps, asks the device to EXEC, and sets Result to 1 after a
        /// further 10 s. Any failing step sets 0, and an exception is reported and sets 0.
        /// </summary>
        private void backgroundWorker_FIRMWAREDOWNLOAD_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                FirmwareDownloadWorkerParams argument = e.Argument as FirmwareDownloadWorkerParams;

                // erase firmware
                if (argument.eraseFirmFlag)
                {
                    string[] mess = { null, "[FER] Done", "] Err", null };
                    // Sends "@fer" through ioProxy with a 10 s limit, then pauses 1 s before
                    // loading.
                    this.ioProxy.SendData(mess, "@fer", null, 10000);
                    this._SleepMilliSec(1000);
                }

                // make data to download

                byte[] txFirmwareImg1 = null;
                // Each image is read whole into memory; the four reads differ only in the index.
                using (var reader = new System.IO.FileStream(argument.firmwareFileName[0], System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    txFirmwareImg1 = new byte[reader.Length];
                    using (var breader = new System.IO.BinaryReader(reader))
                    {
                        breader.Read(txFirmwareImg1, 0, (int)reader.Length);
                    }
                }
                UpdateLog("Load FIRMWARE1 completed [" + argument.firmwareFileName[0] + "]");

                byte[] txFirmwareImg2 = null;
                using (var reader = new System.IO.FileStream(argument.firmwareFileName[1], System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    txFirmwareImg2 = new byte[reader.Length];
                    using (var breader = new System.IO.BinaryReader(reader))
                    {
                        breader.Read(txFirmwareImg2, 0, (int)reader.Length);
                    }
                }
                UpdateLog("Load FIRMWARE2 completed [" + argument.firmwareFileName[1] + "]");

                byte[] txFirmwareImg3 = null;
                using (var reader = new System.IO.FileStream(argument.firmwareFileName[2], System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    txFirmwareImg3 = new byte[reader.Length];
                    using (var breader = new System.IO.BinaryReader(reader))
                    {
                        breader.Read(txFirmwareImg3, 0, (int)reader.Length);
                    }
                }
                UpdateLog("Load FIRMWARE3 completed [" + argument.firmwareFileName[2] + "]");

                byte[] txFirmwareImg4 = null;
                using (var reader = new System.IO.FileStream(argument.firmwareFileName[3], System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    txFirmwareImg4 = new byte[reader.Length];
                    using (var breader = new System.IO.BinaryReader(reader))
                    {
                        breader.Read(txFirmwareImg4, 0, (int)reader.Length);
                    }
                }
                UpdateLog("Load FIRMWARE4 completed [" + argument.firmwareFileName[3] + "]");

                // Chunk counts feed only the "Send FIRMWARE Block n/N" progress text; 8192 bytes
                // gives 1 and 8193 gives 2.
                int nRtnCnt = (int)Math.Ceiling((double)txFirmwareImg1.GetLength(0) / TRANSFER_PACKET_SIZE);
                int nRtnCnt2 = (int)Math.Ceiling((double)txFirmwareImg2.GetLength(0) / TRANSFER_PACKET_SIZE);
                int nRtnCnt3 = (int)Math.Ceiling((double)txFirmwareImg3.GetLength(0) / TRANSFER_PACKET_SIZE);
                int nRtnCnt4 = (int)Math.Ceiling((double)txFirmwareImg4.GetLength(0) / TRANSFER_PACKET_SIZE);

                if (this.backgroundWorker_FIRMWAREDOWNLOAD.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                UpdateLog("Start FIRMWARE Block1");
                // Blocks 1 and 3 go out with LOADH and blocks 2 and 4 with LOADC. The load command
                // selects both the command text and the reply handling in fwDTCheck.
                if (!fwDTCheck(txFirmwareImg1, (int)LoadCmd.LOADH, nRtnCnt))
                {
                    e.Result = 0;
                    return;
                }

                if (this.backgroundWorker_FIRMWAREDOWNLOAD.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                UpdateLog("Start FIRMWARE Block2");
                if (!fwDTCheck(txFirmwareImg2, (int)LoadCmd.LOADC, nRtnCnt2))
                {
                    e.Result = 0;
                    return;
                }

                if (this.backgroundWorker_FIRMWAREDOWNLOAD.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                UpdateLog("Start FIRMWARE Block3");
                if (!fwDTCheck(txFirmwareImg3, (int)LoadCmd.LOADH, nRtnCnt3))
                {
                    e.Result = 0;
                    return;
                }

                if (this.backgroundWorker_FIRMWAREDOWNLOAD.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                UpdateLog("Start FIRMWARE Block4");
                if (!fwDTCheck(txFirmwareImg4, (int)LoadCmd.LOADC, nRtnCnt4))
                {
                    e.Result = 0;
                    return;
                }

                if (this.backgroundWorker_FIRMWAREDOWNLOAD.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Exec reply
                UpdateLog("Start EXEC");
                if (!execReplyCheck())
                {
                    e.Result = 0;
                    return;
                }
                // Waits 10 s after EXEC before reporting success.
                Thread.Sleep(10000);
                e.Result = 1;
            }
            catch (Exception ex)
            {
                UpdateErrorBar(ex.Message);
                e.Result = 0;
            }
        }

        /// <summary>
        /// The work is posted to the UI thread with BeginInvoke. Cancelled is checked first because
        /// reading e.Result of a cancelled run throws.
        /// </summary>
        private void backgroundWorker_FIRMWAREDOWNLOAD_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                if (e.Cancelled)
                {
                    this.firmwareDownloadResult = 0;
                    this.UpdateLog("Firmware download is Cancelled.");
                }
                else
                {
                    // Result holds 1 for success and 0 for every failure path in DoWork.
                    this.firmwareDownloadResult = (int)e.Result;
                    if ((int)e.Result <= 0)
                    {
                        this.UpdateLog("Firmware download is failed.");
                    }
                    else
                    {
                        this.UpdateLog("Finish Firmware Download");
                    }
                }
            })
            );
        }

        /// <summary>
        /// Up to 20 attempts, each sending a bare carriage return with no reply check and then
        /// another whose reply is checked against mess within 100 ms; an exception counts as no
        /// reply, and the first success ends the loop.
        /// </summary>
        private bool crReplyCheck()
        {
            int i = 0;
            bool result = false;
            int iRetryCount = 20;
            byte[] cmd = Encoding.ASCII.GetBytes("\r");
            string[] mess = { null, null, null, "H>" };
            int waitTime = 100;

            for (i = 0; i < iRetryCount; i++)
            {
                this.ioProxy.SendData(null, null, cmd, waitTime);
                try
                {
                    result = this.ioProxy.SendData(mess, null, cmd, waitTime);
                }
                catch (Exception)
                {
                    result = false; // タイムアウトはfalse
                }
                if(result){ break; }
            }

            return result;
        }

        /// <summary>
        /// Sends "EXEC" with a 180000 ms (3 min) limit and checks the reply against mess; false is
        /// reported as a data error.
        /// </summary>
        private bool execReplyCheck()
        {
            int timeOut = 1000 * 180;
            byte[] execCmd = Encoding.ASCII.GetBytes("EXEC\r");
            string[] mess = { null, "No ", null, "success" };
            bool result = this.ioProxy.SendData(mess, null, execCmd, timeOut);
            if (result == false)
            {
                UpdateErrorBar("Data Error. ");
            }
            return result;
        }

        /// <summary>
        /// Values index the loadCmd array in fwDTCheck: 0 for "LOADH\r", 1 for "LOADC\r".
        /// </summary>
        private enum LoadCmd
        {
            LOADH = 0,
            LOADC
        }

        /// <summary>
        /// Returns false without sending data when crReplyCheck fails. Otherwise sends the load
        /// command, waits 500 ms, then sends the image in chunks taken at offset _offset * 8192;
        /// iBinLength only feeds the progress text.
        /// </summary>
        private bool fwDTCheck(byte[] bFileImg, int iLoadCmd, int iBinLength)
        {
            bool result = false;
            int txByteCount = 0;
            int waitTime = 500;
            int littleWait = 10;
            int timeOut = 30000;
            int _offset = 0;

            byte[][] loadCmd = { Encoding.ASCII.GetBytes("LOADH\r"), Encoding.ASCII.GetBytes("LOADC\r") };
            string[] mess = { null, "No", "Error", "OK" };

            result = crReplyCheck();

            if (result)
            {
                // send load cmd
                this.ioProxy.SendData(null, null, loadCmd[iLoadCmd], timeOut);
                // wait for ready
                System.Threading.Thread.Sleep(waitTime);
                txByteCount = bFileImg.GetLength(0);
                _offset = 0;
                // Cancellation leaves the loop with result true, so the caller's own cancellation
                // check marks the run cancelled rather than failed.
                while (txByteCount > 0)
                {
                    if (this.backgroundWorker_FIRMWAREDOWNLOAD.CancellationPending)
                    {
                        result = true;
                        break;
                    }
                    // calculate one transfer load
                    int fwByteCount = (txByteCount > TRANSFER_PACKET_SIZE) ? TRANSFER_PACKET_SIZE : txByteCount;

                    UpdateLog(string.Format("Send FIRMWARE Block {0}/{1}", (_offset + 1), iBinLength));
                    byte[] txCmd = new byte[fwByteCount];

                    // read one transfer firmware
                    Array.Copy(bFileImg, (_offset * TRANSFER_PACKET_SIZE), txCmd, 0, fwByteCount);

                    // With LOADH every chunk's reply is checked and each result replaces the
                    // previous one. With LOADC only the last chunk is checked: a 20000-byte image
                    // sends 8192 (11808 left, no check), 8192 (3616 left, no check) and 3616 (0
                    // left, checked), pausing 10 ms after each.
                    if (iLoadCmd == (int)LoadCmd.LOADH)
                    {
                        result = this.ioProxy.SendData(mess, null, txCmd, timeOut);
                        txByteCount -= fwByteCount;
                    }
                    else if ((int)LoadCmd.LOADC == iLoadCmd)
                    {
                        txByteCount -= fwByteCount;
                        result = this.ioProxy.SendData(txByteCount > 0 ? null : mess, null, txCmd, timeOut);
                        System.Threading.Thread.Sleep(littleWait);
                    }
                    _offset++;
                }
                if (result == false)
                {
                    UpdateErrorBar("Data Error. ");
                }
            }
            else
            {
                UpdateErrorBar("Timeout Error. ");
                UpdateErrorBar("Device no response. ");
                result = false;
            }

            return result;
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
        /// Builds the controls, adds the six tab pages in LOG order, sets up the two serial ports
        /// and four background workers and wires their handlers; all four workers accept
        /// cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoControl));
            this.backgroundWorker_SCENARIO = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripStatusLabel_STATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ERROR = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_LUA_STATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tabControl_LOG = new System.Windows.Forms.TabControl();
            this.tabPage_LOG = new System.Windows.Forms.TabPage();
            this.tabPage_ERROR = new System.Windows.Forms.TabPage();
            this.tabPage_LUA_STATE = new System.Windows.Forms.TabPage();
            this.tabPage_CMD = new System.Windows.Forms.TabPage();
            this.tabPage_TX_CMD = new System.Windows.Forms.TabPage();
            this.tabPage_REPLY = new System.Windows.Forms.TabPage();
            this.comboBox_TX_CMD = new System.Windows.Forms.ComboBox();
            this.groupBox_TX_CMD = new System.Windows.Forms.GroupBox();
            this.serialPort_SPIRENT = new System.IO.Ports.SerialPort(this.components);
            this.checkBox_TIMESTUMP = new System.Windows.Forms.CheckBox();
            this.button_FUNCTION_REFERENCE = new System.Windows.Forms.Button();
            this.backgroundWorker_POWERMETER = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_SERVER = new System.ComponentModel.BackgroundWorker();
            this.serialPort_MEGURO_MSG2060 = new System.IO.Ports.SerialPort(this.components);
            this.button_CLEAR = new System.Windows.Forms.Button();
            this.panel_FILE_DIALOG = new System.Windows.Forms.Panel();
            this.doubleBufferedGroupBox_SCENARIO_FILE = new DoubleBufferedGroupBox();
            this.textBox_SCENARIO_FILENAME = new System.Windows.Forms.TextBox();
            this.button_START = new System.Windows.Forms.Button();
            this.button_OpenScenario = new System.Windows.Forms.Button();
            this.groupBox_Simulator = new DoubleBufferedGroupBox();
            this.comboBox_SSERIAL_PORT = new System.Windows.Forms.ComboBox();
            this.comboBox_SIMULATOR = new System.Windows.Forms.ComboBox();
            this.button_CONNECT = new System.Windows.Forms.Button();
            this.checkBox_LOGGING = new System.Windows.Forms.CheckBox();
            this.button_LOGFILE = new System.Windows.Forms.Button();
            this.backgroundWorker_FIRMWAREDOWNLOAD = new System.ComponentModel.BackgroundWorker();
            this.statusStrip.SuspendLayout();
            this.tabControl_LOG.SuspendLayout();
            this.groupBox_TX_CMD.SuspendLayout();
            this.panel_FILE_DIALOG.SuspendLayout();
            this.doubleBufferedGroupBox_SCENARIO_FILE.SuspendLayout();
            this.groupBox_Simulator.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker_SCENARIO
            // 
            this.backgroundWorker_SCENARIO.WorkerReportsProgress = true;
            this.backgroundWorker_SCENARIO.WorkerSupportsCancellation = true;
            this.backgroundWorker_SCENARIO.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SCENARIO_DoWork);
            this.backgroundWorker_SCENARIO.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_SCENARIO_ProgressChanged);
            this.backgroundWorker_SCENARIO.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_SCENARIO_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "label1";
            // 
            // toolStripStatusLabel_STATUS
            // 
            this.toolStripStatusLabel_STATUS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_STATUS.Name = "toolStripStatusLabel_STATUS";
            this.toolStripStatusLabel_STATUS.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_ERROR
            // 
            this.toolStripStatusLabel_ERROR.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_ERROR.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel_ERROR.Name = "toolStripStatusLabel_ERROR";
            this.toolStripStatusLabel_ERROR.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_LUA_STATUS
            // 
            this.toolStripStatusLabel_LUA_STATUS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_LUA_STATUS.Name = "toolStripStatusLabel_LUA_STATUS";
            this.toolStripStatusLabel_LUA_STATUS.Size = new System.Drawing.Size(4, 17);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_LUA_STATUS,
            this.toolStripStatusLabel_ERROR,
            this.toolStripStatusLabel_STATUS});
            this.statusStrip.Location = new System.Drawing.Point(0, 551);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(584, 22);
            this.statusStrip.TabIndex = 11;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tabControl_LOG
            // 
            this.tabControl_LOG.Controls.Add(this.tabPage_LOG);
            this.tabControl_LOG.Controls.Add(this.tabPage_ERROR);
            this.tabControl_LOG.Controls.Add(this.tabPage_LUA_STATE);
            this.tabControl_LOG.Controls.Add(this.tabPage_CMD);
            this.tabControl_LOG.Controls.Add(this.tabPage_TX_CMD);
            this.tabControl_LOG.Controls.Add(this.tabPage_REPLY);
            this.tabControl_LOG.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl_LOG.Location = new System.Drawing.Point(0, 201);
            this.tabControl_LOG.Name = "tabControl_LOG";
            this.tabControl_LOG.SelectedIndex = 0;
            this.tabControl_LOG.Size = new System.Drawing.Size(584, 350);
            this.tabControl_LOG.TabIndex = 18;
            // 
            // tabPage_LOG
            // 
            this.tabPage_LOG.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LOG.Name = "tabPage_LOG";
            this.tabPage_LOG.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LOG.Size = new System.Drawing.Size(576, 324);
            this.tabPage_LOG.TabIndex = 0;
            this.tabPage_LOG.Text = "Log";
            this.tabPage_LOG.UseVisualStyleBackColor = true;
            // 
            // tabPage_ERROR
            // 
            this.tabPage_ERROR.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ERROR.Name = "tabPage_ERROR";
            this.tabPage_ERROR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ERROR.Size = new System.Drawing.Size(576, 324);
            this.tabPage_ERROR.TabIndex = 4;
            this.tabPage_ERROR.Text = "ERROR";
            this.tabPage_ERROR.UseVisualStyleBackColor = true;
            // 
            // tabPage_LUA_STATE
            // 
            this.tabPage_LUA_STATE.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LUA_STATE.Name = "tabPage_LUA_STATE";
            this.tabPage_LUA_STATE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LUA_STATE.Size = new System.Drawing.Size(576, 324);
            this.tabPage_LUA_STATE.TabIndex = 2;
            this.tabPage_LUA_STATE.Text = "LuaState";
            this.tabPage_LUA_STATE.UseVisualStyleBackColor = true;
            // 
            // tabPage_CMD
            // 
            this.tabPage_CMD.Location = new System.Drawing.Point(4, 22);
            this.tabPage_CMD.Name = "tabPage_CMD";
            this.tabPage_CMD.Size = new System.Drawing.Size(576, 324);
            this.tabPage_CMD.TabIndex = 5;
            this.tabPage_CMD.Text = "Cmd";
            this.tabPage_CMD.UseVisualStyleBackColor = true;
            // 
            // tabPage_TX_CMD
            // 
            this.tabPage_TX_CMD.Location = new System.Drawing.Point(4, 22);
            this.tabPage_TX_CMD.Name = "tabPage_TX_CMD";
            this.tabPage_TX_CMD.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_TX_CMD.Size = new System.Drawing.Size(576, 324);
            this.tabPage_TX_CMD.TabIndex = 1;
            this.tabPage_TX_CMD.Text = "TxCmd";
            this.tabPage_TX_CMD.UseVisualStyleBackColor = true;
            // 
            // tabPage_REPLY
            // 
            this.tabPage_REPLY.Location = new System.Drawing.Point(4, 22);
            this.tabPage_REPLY.Name = "tabPage_REPLY";
            this.tabPage_REPLY.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_REPLY.Size = new System.Drawing.Size(576, 324);
            this.tabPage_REPLY.TabIndex = 3;
            this.tabPage_REPLY.Text = "Reply";
            this.tabPage_REPLY.UseVisualStyleBackColor = true;
            // 
            // comboBox_TX_CMD
            // 
            this.comboBox_TX_CMD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_TX_CMD.FormattingEnabled = true;
            this.comboBox_TX_CMD.Location = new System.Drawing.Point(8, 18);
            this.comboBox_TX_CMD.Name = "comboBox_TX_CMD";
            this.comboBox_TX_CMD.Size = new System.Drawing.Size(552, 21);
            this.comboBox_TX_CMD.TabIndex = 19;
            this.comboBox_TX_CMD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_TX_CMD_KeyPress);
            // 
            // groupBox_TX_CMD
            // 
            this.groupBox_TX_CMD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_TX_CMD.Controls.Add(this.comboBox_TX_CMD);
            this.groupBox_TX_CMD.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_TX_CMD.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.groupBox_TX_CMD.Location = new System.Drawing.Point(0, 125);
            this.groupBox_TX_CMD.Name = "groupBox_TX_CMD";
            this.groupBox_TX_CMD.Size = new System.Drawing.Size(566, 48);
            this.groupBox_TX_CMD.TabIndex = 20;
            this.groupBox_TX_CMD.TabStop = false;
            this.groupBox_TX_CMD.Text = "TxCmd";
            // 
            // serialPort_SPIRENT
            // 
            this.serialPort_SPIRENT.ReadBufferSize = 32768;
            this.serialPort_SPIRENT.ReadTimeout = 6000;
            this.serialPort_SPIRENT.WriteBufferSize = 32768;
            this.serialPort_SPIRENT.WriteTimeout = 6000;
            this.serialPort_SPIRENT.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // checkBox_TIMESTUMP
            // 
            this.checkBox_TIMESTUMP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_TIMESTUMP.AutoSize = true;
            this.checkBox_TIMESTUMP.ForeColor = System.Drawing.Color.White;
            this.checkBox_TIMESTUMP.Location = new System.Drawing.Point(386, 181);
            this.checkBox_TIMESTUMP.Name = "checkBox_TIMESTUMP";
            this.checkBox_TIMESTUMP.Size = new System.Drawing.Size(80, 16);
            this.checkBox_TIMESTUMP.TabIndex = 21;
            this.checkBox_TIMESTUMP.Text = "Timestump";
            this.checkBox_TIMESTUMP.UseVisualStyleBackColor = true;
            // 
            // button_FUNCTION_REFERENCE
            // 
            this.button_FUNCTION_REFERENCE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FUNCTION_REFERENCE.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.button_FUNCTION_REFERENCE.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_FUNCTION_REFERENCE.ForeColor = System.Drawing.Color.Black;
            this.button_FUNCTION_REFERENCE.Location = new System.Drawing.Point(451, 84);
            this.button_FUNCTION_REFERENCE.Name = "button_FUNCTION_REFERENCE";
            this.button_FUNCTION_REFERENCE.Size = new System.Drawing.Size(115, 30);
            this.button_FUNCTION_REFERENCE.TabIndex = 22;
            this.button_FUNCTION_REFERENCE.Text = "関数リファレンス";
            this.button_FUNCTION_REFERENCE.UseVisualStyleBackColor = false;
            this.button_FUNCTION_REFERENCE.Click += new System.EventHandler(this.button_FUNCTION_REFERENCE_Click);
            // 
            // backgroundWorker_POWERMETER
            // 
            this.backgroundWorker_POWERMETER.WorkerReportsProgress = true;
            this.backgroundWorker_POWERMETER.WorkerSupportsCancellation = true;
            this.backgroundWorker_POWERMETER.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_POWERMETER_DoWork);
            this.backgroundWorker_POWERMETER.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_POWERMETER_ProgressChanged);
            // 
            // backgroundWorker_SERVER
            // 
            this.backgroundWorker_SERVER.WorkerReportsProgress = true;
            this.backgroundWorker_SERVER.WorkerSupportsCancellation = true;
            this.backgroundWorker_SERVER.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SERVER_DoWork);
            this.backgroundWorker_SERVER.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_SERVER_ProgressChanged);
            // 
            // serialPort_MEGURO_MSG2060
            // 
            this.serialPort_MEGURO_MSG2060.BaudRate = 57600;
            this.serialPort_MEGURO_MSG2060.ReadBufferSize = 32768;
            this.serialPort_MEGURO_MSG2060.ReadTimeout = 6000;
            this.serialPort_MEGURO_MSG2060.WriteBufferSize = 32768;
            this.serialPort_MEGURO_MSG2060.WriteTimeout = 6000;
            // 
            // button_CLEAR
            // 
            this.button_CLEAR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_CLEAR.BackColor = System.Drawing.SystemColors.Window;
            this.button_CLEAR.Location = new System.Drawing.Point(304, 178);
            this.button_CLEAR.Name = "button_CLEAR";
            this.button_CLEAR.Size = new System.Drawing.Size(70, 20);
            this.button_CLEAR.TabIndex = 0;
            this.button_CLEAR.Text = "CLEAR";
            this.button_CLEAR.UseVisualStyleBackColor = false;
            this.button_CLEAR.Click += new System.EventHandler(this.button_CLEAR_Click);
            // 
            // panel_FILE_DIALOG
            // 
            this.panel_FILE_DIALOG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FILE_DIALOG.Controls.Add(this.doubleBufferedGroupBox_SCENARIO_FILE);
            this.panel_FILE_DIALOG.Controls.Add(this.groupBox_Simulator);
            this.panel_FILE_DIALOG.Controls.Add(this.button_FUNCTION_REFERENCE);
            this.panel_FILE_DIALOG.Controls.Add(this.groupBox_TX_CMD);
            this.panel_FILE_DIALOG.Location = new System.Drawing.Point(0, 0);
            this.panel_FILE_DIALOG.Name = "panel_FILE_DIALOG";
            this.panel_FILE_DIALOG.Size = new System.Drawing.Size(576, 177);
            this.panel_FILE_DIALOG.TabIndex = 0;
            // 
            // doubleBufferedGroupBox_SCENARIO_FILE
            // 
            this.doubleBufferedGroupBox_SCENARIO_FILE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doubleBufferedGroupBox_SCENARIO_FILE.Controls.Add(this.textBox_SCENARIO_FILENAME);
            this.doubleBufferedGroupBox_SCENARIO_FILE.Controls.Add(this.button_START);
            this.doubleBufferedGroupBox_SCENARIO_FILE.Controls.Add(this.button_OpenScenario);
            this.doubleBufferedGroupBox_SCENARIO_FILE.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.doubleBufferedGroupBox_SCENARIO_FILE.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.doubleBufferedGroupBox_SCENARIO_FILE.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedGroupBox_SCENARIO_FILE.Name = "doubleBufferedGroupBox_SCENARIO_FILE";
            this.doubleBufferedGroupBox_SCENARIO_FILE.Size = new System.Drawing.Size(566, 67);
            this.doubleBufferedGroupBox_SCENARIO_FILE.TabIndex = 12;
            this.doubleBufferedGroupBox_SCENARIO_FILE.TabStop = false;
            this.doubleBufferedGroupBox_SCENARIO_FILE.Text = "Scenario";
            // 
            // textBox_SCENARIO_FILENAME
            // 
            this.textBox_SCENARIO_FILENAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SCENARIO_FILENAME.Location = new System.Drawing.Point(8, 18);
            this.textBox_SCENARIO_FILENAME.Multiline = true;
            this.textBox_SCENARIO_FILENAME.Name = "textBox_SCENARIO_FILENAME";
            this.textBox_SCENARIO_FILENAME.ReadOnly = true;
            this.textBox_SCENARIO_FILENAME.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_SCENARIO_FILENAME.Size = new System.Drawing.Size(457, 43);
            this.textBox_SCENARIO_FILENAME.TabIndex = 12;
            // 
            // button_START
            // 
            this.button_START.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_START.BackColor = System.Drawing.Color.LightSteelBlue;
            this.button_START.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_START.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_START.ForeColor = System.Drawing.Color.Black;
            this.button_START.Location = new System.Drawing.Point(505, 16);
            this.button_START.Name = "button_START";
            this.button_START.Size = new System.Drawing.Size(55, 25);
            this.button_START.TabIndex = 6;
            this.button_START.Text = "START";
            this.button_START.UseVisualStyleBackColor = false;
            this.button_START.Click += new System.EventHandler(this.button_START_Click);
            // 
            // button_OpenScenario
            // 
            this.button_OpenScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OpenScenario.BackColor = System.Drawing.Color.LightSteelBlue;
            this.button_OpenScenario.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_OpenScenario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_OpenScenario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_OpenScenario.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OpenScenario.ForeColor = System.Drawing.Color.Black;
            this.button_OpenScenario.Location = new System.Drawing.Point(471, 16);
            this.button_OpenScenario.Name = "button_OpenScenario";
            this.button_OpenScenario.Size = new System.Drawing.Size(28, 25);
            this.button_OpenScenario.TabIndex = 9;
            this.button_OpenScenario.Text = "...";
            this.button_OpenScenario.UseVisualStyleBackColor = false;
            this.button_OpenScenario.Click += new System.EventHandler(this.button_FILEOPEN_Click);
            // 
            // groupBox_Simulator
            // 
            this.groupBox_Simulator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Simulator.Controls.Add(this.comboBox_SSERIAL_PORT);
            this.groupBox_Simulator.Controls.Add(this.comboBox_SIMULATOR);
            this.groupBox_Simulator.Controls.Add(this.button_CONNECT);
            this.groupBox_Simulator.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_Simulator.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.groupBox_Simulator.Location = new System.Drawing.Point(0, 70);
            this.groupBox_Simulator.Name = "groupBox_Simulator";
            this.groupBox_Simulator.Size = new System.Drawing.Size(439, 49);
            this.groupBox_Simulator.TabIndex = 11;
            this.groupBox_Simulator.TabStop = false;
            this.groupBox_Simulator.Text = "Simulator";
            // 
            // comboBox_SSERIAL_PORT
            // 
            this.comboBox_SSERIAL_PORT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_SSERIAL_PORT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SSERIAL_PORT.Enabled = false;
            this.comboBox_SSERIAL_PORT.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_SSERIAL_PORT.FormattingEnabled = true;
            this.comboBox_SSERIAL_PORT.Items.AddRange(new object[] {
            "IfEN",
            "MEGURO",
            "SPIRENT"});
            this.comboBox_SSERIAL_PORT.Location = new System.Drawing.Point(350, 17);
            this.comboBox_SSERIAL_PORT.Name = "comboBox_SSERIAL_PORT";
            this.comboBox_SSERIAL_PORT.Size = new System.Drawing.Size(83, 21);
            this.comboBox_SSERIAL_PORT.TabIndex = 5;
            this.comboBox_SSERIAL_PORT.SelectedIndexChanged += new System.EventHandler(this.comboBox_SPIRENT_PORT_SelectedIndexChanged);
            // 
            // comboBox_SIMULATOR
            // 
            this.comboBox_SIMULATOR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_SIMULATOR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SIMULATOR.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_SIMULATOR.FormattingEnabled = true;
            this.comboBox_SIMULATOR.Items.AddRange(new object[] {
            "None",
            "IfEN",
            "MEGURO",
            "MEGURO(MSG2060)",
            "SPIRENT(SimGEN)",
            "SPIRENT(SimGEN_6560)",
            "SPIRENT(SimPLEX)",
            "SPIRENT(SimREPLAY)"});
            this.comboBox_SIMULATOR.Location = new System.Drawing.Point(8, 17);
            this.comboBox_SIMULATOR.Name = "comboBox_SIMULATOR";
            this.comboBox_SIMULATOR.Size = new System.Drawing.Size(234, 21);
            this.comboBox_SIMULATOR.TabIndex = 4;
            this.comboBox_SIMULATOR.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIMULATOR_SelectedIndexChanged);
            // 
            // button_CONNECT
            // 
            this.button_CONNECT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_CONNECT.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.button_CONNECT.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_CONNECT.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.button_CONNECT.Location = new System.Drawing.Point(248, 17);
            this.button_CONNECT.Name = "button_CONNECT";
            this.button_CONNECT.Size = new System.Drawing.Size(96, 23);
            this.button_CONNECT.TabIndex = 3;
            this.button_CONNECT.Text = "Connect";
            this.button_CONNECT.UseVisualStyleBackColor = false;
            this.button_CONNECT.Click += new System.EventHandler(this.button_CONNECT_Click);
            // 
            // checkBox_LOGGING
            // 
            this.checkBox_LOGGING.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_LOGGING.AutoSize = true;
            this.checkBox_LOGGING.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_LOGGING.ForeColor = System.Drawing.Color.White;
            this.checkBox_LOGGING.Location = new System.Drawing.Point(472, 181);
            this.checkBox_LOGGING.Name = "checkBox_LOGGING";
            this.checkBox_LOGGING.Size = new System.Drawing.Size(63, 16);
            this.checkBox_LOGGING.TabIndex = 22;
            this.checkBox_LOGGING.Text = "Logging";
            this.checkBox_LOGGING.UseVisualStyleBackColor = false;
            // 
            // button_LOGFILE
            // 
            this.button_LOGFILE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_LOGFILE.BackColor = System.Drawing.Color.LightSteelBlue;
            this.button_LOGFILE.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
            this.button_LOGFILE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_LOGFILE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_LOGFILE.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_LOGFILE.ForeColor = System.Drawing.Color.Black;
            this.button_LOGFILE.Location = new System.Drawing.Point(538, 176);
            this.button_LOGFILE.Name = "button_LOGFILE";
            this.button_LOGFILE.Size = new System.Drawing.Size(28, 25);
            this.button_LOGFILE.TabIndex = 23;
            this.button_LOGFILE.Text = "...";
            this.button_LOGFILE.UseVisualStyleBackColor = false;
            this.button_LOGFILE.Click += new System.EventHandler(this.button_LOGFILE_Click);
            // 
            // backgroundWorker_FIRMWAREDOWNLOAD
            // 
            this.backgroundWorker_FIRMWAREDOWNLOAD.WorkerReportsProgress = true;
            this.backgroundWorker_FIRMWAREDOWNLOAD.WorkerSupportsCancellation = true;
            this.backgroundWorker_FIRMWAREDOWNLOAD.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_FIRMWAREDOWNLOAD_DoWork);
            this.backgroundWorker_FIRMWAREDOWNLOAD.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_FIRMWAREDOWNLOAD_RunWorkerCompleted);
            // 
            // FormAutoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(584, 573);
            this.Controls.Add(this.button_LOGFILE);
            this.Controls.Add(this.checkBox_LOGGING);
            this.Controls.Add(this.panel_FILE_DIALOG);
            this.Controls.Add(this.button_CLEAR);
            this.Controls.Add(this.checkBox_TIMESTUMP);
            this.Controls.Add(this.tabControl_LOG);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormAutoControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auto Control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formAutoControl_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formAutoControl_FormClosed);
            this.Load += new System.EventHandler(this.formAutoControl_Load);
            this.SizeChanged += new System.EventHandler(this.FormAutoControl_SizeChanged);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl_LOG.ResumeLayout(false);
            this.groupBox_TX_CMD.ResumeLayout(false);
            this.panel_FILE_DIALOG.ResumeLayout(false);
            this.doubleBufferedGroupBox_SCENARIO_FILE.ResumeLayout(false);
            this.doubleBufferedGroupBox_SCENARIO_FILE.PerformLayout();
            this.groupBox_Simulator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls and components created in InitializeComponent.
        /// </summary>
        private TextBox textBox_SCENARIO_FILENAME;
        private ComboBox comboBox_SSERIAL_PORT;
        private ComboBox comboBox_SIMULATOR;
        private Button button_CONNECT;

        private Button button_OpenScenario;
        private Button button_START;
        private BackgroundWorker backgroundWorker_SCENARIO;
        private Label label1;
        private DoubleBufferedGroupBox doubleBufferedGroupBox_SCENARIO_FILE;
        private DoubleBufferedGroupBox groupBox_Simulator;

        private ToolStripStatusLabel toolStripStatusLabel_STATUS;
        private ToolStripStatusLabel toolStripStatusLabel_ERROR;
        private ToolStripStatusLabel toolStripStatusLabel_LUA_STATUS;
        private StatusStrip statusStrip;
        private TabControl tabControl_LOG;
        private TabPage tabPage_LOG;
        private TabPage tabPage_TX_CMD;
        private TabPage tabPage_LUA_STATE;
        private ComboBox comboBox_TX_CMD;
        private GroupBox groupBox_TX_CMD;
        private TabPage tabPage_REPLY;
        /// <summary>
        /// Handed to SimulatorSPIRENT when connecting; replies reach serialPort_DataReceived
        /// through its DataReceived handler.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort_SPIRENT;
        private CheckBox checkBox_TIMESTUMP;
        private TabPage tabPage_ERROR;
        private Button button_FUNCTION_REFERENCE;
        private BackgroundWorker backgroundWorker_POWERMETER;
        private BackgroundWorker backgroundWorker_SERVER;
        /// <summary>
        /// Handed to SimulatorMEGURO_MSG6020 when connecting; set to 57600 baud.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort_MEGURO_MSG2060;
        private TabPage tabPage_CMD;
        private Button button_CLEAR;
        private Panel panel_FILE_DIALOG;
        private CheckBox checkBox_LOGGING;
        private Button button_LOGFILE;
        /// <summary>
        /// Also handed to ioProxy by the constructor.
        /// </summary>
        private BackgroundWorker backgroundWorker_FIRMWAREDOWNLOAD;
    }
}
