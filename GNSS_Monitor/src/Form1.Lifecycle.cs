/*
 * Sets up, starts and shuts down the main monitor window, and holds the bookkeeping that child
 * forms and worker threads share with it. The constructor builds four parser and diagram sets and
 * groups the designer controls into arrays. Form1_Load then restores saved settings, selects the
 * target, optionally reconnects the port and reshapes the layout for the CUSTMER or OBBEVIK
 * variants. Last, it decides whether this copy acts as pipe server or client by counting running
 * copies of the program. Form1_Closing saves settings and disconnects, but defers itself while the
 * serial-received flag is set. The remaining methods pop framed binary packets under a lock,
 * unregister closing child forms from every callback dictionary, and marshal control changes onto
 * the window's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using GNSS_Monitor.Classes;
using GalneTix;
using NMEA_Parser;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One TTFF record per slot, three in all; the constructor fills every slot.
        /// </summary>
        private Form1.TTFF[] ttffArray = new Form1.TTFF[3];

        /// <summary>
        /// Four parsers, each paired by index with one satellite diagram and two position diagrams
        /// built in the constructor.
        /// </summary>
        private Parser[] nmea = new Parser[4];

        private SatelliteDiagram[] satelliteDiagram = new SatelliteDiagram[4];

        private PositionDiagram[] positionDiagram = new PositionDiagram[4];

        private PositionDiagram[] positionDiagramRAW = new PositionDiagram[4];

        /// <summary>
        /// Port settings form bound to the "NmeaPort" settings key; Form1_Load loads its settings
        /// and hands it serialPort1.
        /// </summary>
        private FormSerialPort formPort = new FormSerialPort("NmeaPort");

        private ImageProxy imageProxy = new ImageProxy();

        private NavigationMessage Navigation = new NavigationMessage();

        private bool updateTextBox = true;

        private Dictionary<string, bool> waitCmd = new Dictionary<string, bool>();

        /// <summary>
        /// Starts at -1, like cntSentence, before any count is taken.
        /// </summary>
        private long numNmeaUpdate = -1L;

        private long cntSentence = -1L;

        private MemoryStream recieveMemBuffer = new MemoryStream();

        /// <summary>
        /// Receives packets for the sensor types keyed in sensorDataDict.
        /// </summary>
        private PacketReciever galneTix = new PacketReciever();

        /// <summary>
        /// Holds one SensorData per sensor packet type, so a lookup by any of these five types
        /// finds an existing entry without a prior add.
        /// </summary>
        private Dictionary<Packet.TYPE, SensorData> sensorDataDict = new Dictionary<Packet.TYPE, SensorData>
        {
            {
                Packet.TYPE.ACCELEROMETER,
                new SensorData()
            },
            {
                Packet.TYPE.GYROSCOPE,
                new SensorData()
            },
            {
                Packet.TYPE.MAGNETIC_FIELD,
                new SensorData()
            },
            {
                Packet.TYPE.PRESSURE,
                new SensorData()
            },
            {
                Packet.TYPE.AMMETER,
                new SensorData()
            }
        };

        /// <summary>
        /// Queue of framed binary packets. GetPacketData and GetPacketRawData take the oldest entry
        /// from index 0 while holding lock(this).
        /// </summary>
        private ArrayList binDataArray = new ArrayList();

        // Receivers are added and removed on the GUI and script threads while the serial thread
        // calls them; a concurrent dictionary's Values is a copy, so neither disturbs the other.
        private IDictionary<string, Action<string>> textRecieverList = new System.Collections.Concurrent.ConcurrentDictionary<string, Action<string>>();

        /// <summary>
        /// This dictionary and the ones that follow are keyed by form name; CloseChildForm removes
        /// a closing form's entries from each of them.
        /// </summary>
        private Dictionary<string, Action<string>> textSenderList = new Dictionary<string, Action<string>>();

        private Dictionary<string, Action<byte[]>> binaryReciever = new Dictionary<string, Action<byte[]>>();

        /// <summary>
        /// Form1_Load registers this form's own UpdateNMEA here under Form1.NAME, beside those of
        /// child forms.
        /// </summary>
        private Dictionary<string, Action<Parser>> updateNmeaObserverList = new Dictionary<string, Action<Parser>>();

        public Dictionary<string, Form> controlFormList = new Dictionary<string, Form>();

        private Dictionary<string, Action<Packet>> packetFuncList = new Dictionary<string, Action<Packet>>();

        private volatile List<string> nmeaReadBuffer = new List<string>();

        private volatile Stopwatch swtNMEA_TIMEOUT = new Stopwatch();

        /// <summary>
        /// Keyword strings per target type; GEN2, GEN3_TS and GEN3_ES share one set of three, while
        /// several other targets have a single string.
        /// </summary>
        private Dictionary<Form1.TARGET, string[]> ttffKeywordDict = new Dictionary<Form1.TARGET, string[]>
        {
            {
                Form1.TARGET.GEN1,
                new string[]
                {
                    "[CD] Done",
                    "[SW] Done",
                    "[SR] Done"
                }
            },
            {
                Form1.TARGET.GEN2,
                new string[]
                {
                    "[GCD] Done",
                    "[GSW] Done",
                    "[GSR] Done"
                }
            },
            {
                Form1.TARGET.GEN3_TS,
                new string[]
                {
                    "[GCD] Done",
                    "[GSW] Done",
                    "[GSR] Done"
                }
            },
            {
                Form1.TARGET.GEN3_ES,
                new string[]
                {
                    "[GCD] Done",
                    "[GSW] Done",
                    "[GSR] Done"
                }
            },
            {
                Form1.TARGET.UBLOX,
                new string[]
                {
                    "GPS"
                }
            },
            {
                Form1.TARGET.UBLOX7,
                new string[]
                {
                    "GPS"
                }
            },
            {
                Form1.TARGET.MEDIA_TEK,
                new string[]
                {
                    "$PMTK010,002*2D"
                }
            },
            {
                Form1.TARGET.MEDIA_TEK_GMS_B6,
                new string[]
                {
                    "$PMTK010,002*2D"
                }
            },
            {
                Form1.TARGET.SIRF,
                new string[]
                {
                    "$PSRFTXT",
                    "$PSRF150"
                }
            },
            {
                Form1.TARGET.MXL,
                new string[]
                {
                    "@som 4"
                }
            }
        };

        private Color TerminalColor = Color.DarkGray;

        /// <summary>
        /// One positioning flag per row; the 25 matches the 25 rows of listView_POSITIONING indexed
        /// up to 24 in initForCustmer.
        /// </summary>
        private bool[] modPositioning = new bool[25];

        private string[] UbName = new string[Classes.UserButton.MAX_USER_BUTTON];

        private string[] UbCommand = new string[Classes.UserButton.MAX_USER_BUTTON];

        /// <summary>
        /// One flag per parser index; all four start true.
        /// </summary>
        private bool[] IsUpdateStatusBar = new bool[4];

        private SatelliteListSortComparer sateListSortComp = new SatelliteListSortComparer();

        private BinaryNmea binaryNmea = new BinaryNmea();

        private System.Collections.Generic.List<Form1.navigationControl> naviControlList = new System.Collections.Generic.List<Form1.navigationControl>();

        public Form1()
        {
            // InitializeComponent must run first, since every array below is filled from controls
            // it creates; a later call would leave the arrays holding nulls.
            this.InitializeComponent();
            // Publishes this window as the single instance that static helpers such as
            // ErrorMessage reach through GetInstance.
            Form1.instance = this;
            this.DoubleBuffered = true;
            // Enum values are one-based: Form1_Load subtracts 1 from these to get the navigation
            // combo box indices.
            this.numRightDiagram = Form1.MONITOR.SAT;
            this.numLeftDiagram = Form1.MONITOR.POS;
            this.Move_ok = false;
            this.IsUpdateNmeaTextBox = true;
            this.IsReplyDone = true;
            // Creates index-matched sets: parser i feeds satellite diagram i and position diagrams
            // i; the satellite diagrams share one image proxy.
            for (int i = 0; i < 4; i++)
            {
                this.nmea[i] = new Parser();
                this.satelliteDiagram[i] = new SatelliteDiagram(this.imageProxy);
                this.positionDiagram[i] = new PositionDiagram();
                this.positionDiagramRAW[i] = new PositionDiagram();
            }
            for (int j = 0; j < 4; j++)
            {
                this.IsUpdateStatusBar[j] = true;
            }
            this.toolTips = new ToolTip[Classes.UserButton.MAX_USER_BUTTON];
            for (int k = 0; k < Classes.UserButton.MAX_USER_BUTTON; k++)
            {
                this.toolTips[k] = new ToolTip();
            }
            for (int l = 0; l < 25; l++)
            {
                this.modPositioning[l] = false;
            }
            for (int m = 0; m < 3; m++)
            {
                this.ttffArray[m] = new Form1.TTFF();
            }
            // Five scale labels per side; labelGraphArrayL/R below repeat them and add the unit
            // and title labels, so code can show or hide a whole graph's labels in one loop.
            this.labelArray_SCALE_L = new Label[]
            {
                this.label_SCALE_L_0,
                this.label_SCALE_L_1,
                this.label_SCALE_L_2,
                this.label_SCALE_L_3,
                this.label_SCALE_L_4
            };
            this.labelArray_SCALE_R = new Label[]
            {
                this.label_SCALE_R_0,
                this.label_SCALE_R_1,
                this.label_SCALE_R_2,
                this.label_SCALE_R_3,
                this.label_SCALE_R_4
            };
            this.labelGraphArrayL = new Label[]
            {
                this.label_SCALE_L_0,
                this.label_SCALE_L_1,
                this.label_SCALE_L_2,
                this.label_SCALE_L_3,
                this.label_SCALE_L_4,
                this.label_LEFT_UNIT,
                this.label_GRAPH_TITLE_LEFT
            };
            this.labelGraphArrayR = new Label[]
            {
                this.label_SCALE_R_0,
                this.label_SCALE_R_1,
                this.label_SCALE_R_2,
                this.label_SCALE_R_3,
                this.label_SCALE_R_4,
                this.label_RIGHT_UNIT,
                this.label_GRAPH_TITLE_RIGHT
            };
            // Sixteen channel boxes and sixteen level boxes per side, ordered by channel number so
            // a channel index picks its box directly.
            this.textBoxChannelArray = new TextBox[]
            {
                this.textBox_CH_00,
                this.textBox_CH_01,
                this.textBox_CH_02,
                this.textBox_CH_03,
                this.textBox_CH_04,
                this.textBox_CH_05,
                this.textBox_CH_06,
                this.textBox_CH_07,
                this.textBox_CH_08,
                this.textBox_CH_09,
                this.textBox_CH_10,
                this.textBox_CH_11,
                this.textBox_CH_12,
                this.textBox_CH_13,
                this.textBox_CH_14,
                this.textBox_CH_15
            };
            this.textBoxLvlArrayR = new TextBox[]
            {
                this.textBox_LVL_00_R,
                this.textBox_LVL_01_R,
                this.textBox_LVL_02_R,
                this.textBox_LVL_03_R,
                this.textBox_LVL_04_R,
                this.textBox_LVL_05_R,
                this.textBox_LVL_06_R,
                this.textBox_LVL_07_R,
                this.textBox_LVL_08_R,
                this.textBox_LVL_09_R,
                this.textBox_LVL_10_R,
                this.textBox_LVL_11_R,
                this.textBox_LVL_12_R,
                this.textBox_LVL_13_R,
                this.textBox_LVL_14_R,
                this.textBox_LVL_15_R
            };
            this.textBoxLvlArrayL = new TextBox[]
            {
                this.textBox_LVL_00_L,
                this.textBox_LVL_01_L,
                this.textBox_LVL_02_L,
                this.textBox_LVL_03_L,
                this.textBox_LVL_04_L,
                this.textBox_LVL_05_L,
                this.textBox_LVL_06_L,
                this.textBox_LVL_07_L,
                this.textBox_LVL_08_L,
                this.textBox_LVL_09_L,
                this.textBox_LVL_10_L,
                this.textBox_LVL_11_L,
                this.textBox_LVL_12_L,
                this.textBox_LVL_13_L,
                this.textBox_LVL_14_L,
                this.textBox_LVL_15_L
            };
            this.comboBox_SEARCH_MODE.SelectedIndex = 0;
        }

        public void Form1_Load(object sender, System.EventArgs e)
        {
            // The extension name both marks the title and selects the window icon resource, whose
            // key is "GNSS_Monitor" plus that same name.
            this.Text += Form1.EXTENSION_NAME;
            System.Resources.ResourceManager o = GNSS_Monitor.Properties.Resources.ResourceManager;
            this.Icon = ((Icon)o.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME));
            // A 10 ms UI timer; enabled here, so it starts ticking before the settings below are
            // loaded.
            this.timer.Interval = 10;
            this.timer.Enabled = true;
            this.initUserButton();
            System.Reflection.Assembly assembly = base.GetType().Assembly;
            Version version = assembly.GetName().Version;
            this.VersionName = string.Format("{1}.{2}.{3}.{4}", new object[]
            {
                assembly.FullName,
                version.Major,
                version.Minor,
                version.Build,
                version.Revision
            });
            this.Text = this.Text + " " + this.VersionName;
            // Starts the plot scale on the second item of its list.
            this.comboBox_PLOT_SCALE.Text = this.comboBox_PLOT_SCALE.GetItemText(this.comboBox_PLOT_SCALE.Items[1]);
            this.comboBox_NAVIGATION_LEFT.SelectedIndex = (int)this.numLeftDiagram - 1;
            this.comboBox_NAVIGATION_RIGHT.SelectedIndex = (int)this.numRightDiagram - 1;
            // Settings must be loaded before the port form reads them and before any GetValue call
            // below.
            this.loadSettingFile();
            this.formPort.LoadSetting(this.settingFile);
            this.formPort.SetPort(this.serialPort1);
            this.toolStripComboBox_NMEA_SENTENCE.SelectedIndex = 0;
            FormLocation.OnCreateLocation();
            // 基準点の初期化
            try
            {
                // Reads the first stored location as space-separated fields: field 1 is latitude
                // and field 2 longitude. For "Home 35.5 139.25" the code takes 35.5 and 139.25.
                var locList = FormLocation.GetLocations();
                var strList = locList[0].Split(' ');

                // Float Pointを信じられるようにカルチャーを設定
                double b;
                // The invariant culture keeps "35.5" parsing as 35.5 where the system culture uses
                // a comma as its decimal mark; a field that fails to parse leaves the previous
                // value.
                if (double.TryParse(strList[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out b))
                    location_lat = b;

                // Float Pointを信じられるようにカルチャーを設定
                if (double.TryParse(strList[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out b))
                    location_lon = b;
            } catch
            {
                // do nothing
            }
            int value;
            // The saved target index defaults to 3 and is applied only if it names an existing
            // menu item; calling the click handler runs the same path as a user's choice.
            if (int.TryParse(this.settingFile.GetValue(SECTION_NAME, Form1.TARGET_NAME, "3"), out value) && value < this.toolStripMenuItem_TARGET.DropDownItems.Count)
            {
                this.toolStripMenuItem_TARGET_Click(this.toolStripMenuItem_TARGET.DropDownItems[value], null);
            }
            // For each GEN target, a stored "True" (or a missing key, via the default) checks the
            // NMEA item and unchecks I2C binary; any other value does the reverse, so exactly one
            // of the pair ends up checked.
            Action<string, ToolStripMenuItem, ToolStripMenuItem> action = delegate(string key, ToolStripMenuItem nmea, ToolStripMenuItem i2cbinary)
            {
                if (this.settingFile.GetValue(SECTION_NAME, key, "True") == "True")
                {
                    nmea.Checked = true;
                    i2cbinary.Checked = false;
                    return;
                }
                nmea.Checked = false;
                i2cbinary.Checked = true;
            };
            action(TARGET_GEN2_NMEA, this.toolStripMenuItem_GEN2_NMEA, this.toolStripMenuItem_GEN2_I2CBINARY);
            action(TARGET_GEN3_TS_NMEA, this.toolStripMenuItem_GEN3_TS_NMEA, this.toolStripMenuItem_GEN3_TS_I2CBINARY);
            action(TARGET_GEN3_ES_NMEA, this.toolStripMenuItem_GEN3_ES_NMEA, this.toolStripMenuItem_GEN3_ES_I2CBINARY);
            this.setKoichiroFlag();
            // Fixed timeout and auto adjust are kept exclusive: if both were saved as on, auto
            // adjust wins and the fixed timeout is unchecked.
            bool value2 = this.settingFile.GetValue(SECTION_NAME, NMEA_TIMEOUT_CHECKED, "True") == "True";
            bool value3 = this.settingFile.GetValue(SECTION_NAME, NMEA_TIMEOUT_AUTO_ADJUST_NAME, "False") == "True";
            if (value2 && value3)
            {
                value2 = false;
            }
            this.toolStripMenuItem_NMEA_TIMEOUT.Checked = value2;
            this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Checked = value3;
            // A stored timeout that isn't an integer leaves the text box as it was; setNmeaTimeout
            // then applies whatever the menu items and box now hold.
            if (int.TryParse(this.settingFile.GetValue(SECTION_NAME, NMEA_TIMEOUT_VALUE, "100"), out value))
            {
                this.toolStripTextBox_NMEA_TIMEOUT.Text = value.ToString();
            }
            this.setNmeaTimeout();
            // The variant layouts run after the settings are applied, so their forced values
            // override saved ones (CUSTMER forces auto adjust on).
            if (Form1.IsCUSTMER)
            {
                this.initForCustmer();
            }
            if (Form1.IsOBBEVIK)
            {
                this.initForOBBEVIK();
            }
            // Created only after the target has been restored, so it gets the saved TargetBD
            // rather than the default.
            this.formTTFF = new FormTTFF(this, this.TargetBD);
            bool value4;
            // Reconnects only when the last close saved an open port; an unparsable value leaves
            // the port closed.
            if (bool.TryParse(this.settingFile.GetValue(SECTION_NAME, Form1.CONNECT_STATE, "False"), out value4))
            {
                if (value4)
                {
                    this.ConnectPort();
                }
            }
            this.comboBox_NAVIGATION.SelectedIndex = 0;
            // Fills the satellite list up front with 64 rows of 14 cells each (one text plus 13
            // subitems), so later updates write into existing rows.
            for (int i = 0; i < 64; i++)
            {
                ListViewItem listViewItem = new ListViewItem("");
                for (int j = 0; j < 13; j++)
                {
                    listViewItem.SubItems.Add("");
                }
                this.listView_Satelite.Items.Add(listViewItem);
            }
            this.WindowState = FormWindowState.Normal;
            base.Activate();
            // Puts this form in the NMEA update list alongside child forms; Add throws if
            // Form1.NAME is already registered, so Load must run once.
            this.updateNmeaObserverList.Add(Form1.NAME, new Action<Parser>(this.UpdateNMEA));
            this.updateStatus(null);
            this.setPositionDiagramMouseEvent();
            // The satellite diagram mouse handlers are attached only outside the CUSTMER variant.
            if (!Form1.IsCUSTMER)
            {
                this.setSatelliteDiagramMouseEvent();
            }
            this.registNavigationControls();
            // Runs last, after the title has its version, because it appends the server or client
            // tag to the title.
            this.BuildNamedPipe();
        }

        private void initForCustmer()
        {
            // Leaves visible only the target items whose name contains "GEN".
            foreach (ToolStripItem toolStripItem in this.toolStripMenuItem_TARGET.DropDownItems)
            {
                if (toolStripItem.Name.IndexOf("GEN") < 0)
                {
                    toolStripItem.Visible = false;
                }
            }
            this.toolStripMenuItem_MAP.Visible = false;
            this.toolStripMenuItem_TERMINAL2.Visible = false;
            this.toolStripComboBox_NMEA_SENTENCE.Visible = false;
            this.toolStripMenuItem_AUTO_CONTROL.Visible = false;
            this.toolStripMenuItem_USER_BUTTON.Visible = false;
            this.toolStripMenuItem_LOCATION_SETTING.Visible = false;
            this.usersManualToolStripMenuItem.Visible = false;
            this.toolStripMenuItem_NMEA_TIMEOUT.Visible = false;
            this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Checked = true;
            this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Visible = false;
            this.checkBox_NMEA_UTC.Visible = false;
            // num sums all 14 column widths and num2 the first eight; columns 8 to 13 are hidden
            // by zero width.
            int num = 0;
            int num2 = 0;
            for (int i = 0; i < 14; i++)
            {
                num += this.listView_Satelite.Columns[i].Width;
                if (i <= 7)
                {
                    num2 += this.listView_Satelite.Columns[i].Width;
                }
                else
                {
                    this.listView_Satelite.Columns[i].Width = 0;
                }
            }
            // Scales the eight visible columns so their total matches the old total: with 700 in
            // all and 500 visible, a 100-wide column becomes 700*100/500 = 140.
            for (int j = 0; j <= 7; j++)
            {
                this.listView_Satelite.Columns[j].Width = num * this.listView_Satelite.Columns[j].Width / num2;
            }
            this.listView_Satelite.Scrollable = true;
            // num3 is how much the positioning list shrinks; the same amount then shrinks the
            // group box.
            int num3 = this.listView_POSITIONING.Size.Height - (int)((double)this.listView_POSITIONING.Size.Height * 22.1 / METER_LON);
            // Removing a row shifts every later row up, so the order of these calls decides which
            // rows are removed; TEXTBOX_WIDTH and WIDTH are used here as row indices.
            this.listView_POSITIONING.Items[24].Remove();
            this.listView_POSITIONING.Items[23].Remove();
            this.listView_POSITIONING.Items[22].Remove();
            this.listView_POSITIONING.Items[21].Remove();
            this.listView_POSITIONING.Items[20].Remove();
            this.listView_POSITIONING.Items[19].Remove();
            this.listView_POSITIONING.Items[TEXTBOX_WIDTH].Remove();
            this.listView_POSITIONING.Items[17].Remove();
            this.listView_POSITIONING.Items[WIDTH].Remove();
            this.listView_POSITIONING.Items[13].Remove();
            this.listView_POSITIONING.Items[12].Remove();
            this.listView_POSITIONING.Items[11].Remove();
            this.listView_POSITIONING.Size = new System.Drawing.Size(this.listView_POSITIONING.Size.Width, this.listView_POSITIONING.Size.Height - num3);
            this.listView_POSITIONING.Columns[1].Width = 185;
            this.listView_POSITIONING.Font = new System.Drawing.Font("MS UI Gothic", 9.5f, System.Drawing.FontStyle.Bold);
            // A ListView's row height follows its small image list's image height, so this
            // 1-pixel-wide list sets the row height.
            this.listView_POSITIONING.SmallImageList = new ImageList
            {
                ImageSize = new System.Drawing.Size(1, TEXTBOX_WIDTH)
            };
            this.groupBox_POSITIONING.Size = new System.Drawing.Size(this.groupBox_POSITIONING.Size.Width, this.groupBox_POSITIONING.Size.Height - num3);
            this.richTextBox_LOG.Location = new System.Drawing.Point(this.richTextBox_LOG.Location.X, this.richTextBox_LOG.Location.Y - num3);
            this.richTextBox_LOG.Size = new System.Drawing.Size(this.richTextBox_LOG.Size.Width, this.richTextBox_LOG.Size.Height + num3);
            // Fixed coordinates follow for the log, satellite group and window; the group boxes
            // below move up by groupBoxLocatoinOffset.
            this.richTextBox_LOG.Location = new System.Drawing.Point(10, 302);
            this.richTextBox_LOG.Size = new System.Drawing.Size(296, 160);
            this.groupBox_SATELLITE.Location = new System.Drawing.Point(320, 31);
            this.groupBox_SATELLITE.Size = new System.Drawing.Size(684, 333);
            this.listView_Satelite.Columns[2].Width = 62;
            this.listView_Satelite.Size = new System.Drawing.Size(674, 314);
            this.groupBox_NAVIGATION.Location = new System.Drawing.Point(320, 464 - Form1.groupBoxLocatoinOffset);
            this.groupBox_COMMAND_CONTROL.Location = new System.Drawing.Point(7, 562 - Form1.groupBoxLocatoinOffset);
            this.groupBox_SEARCH_MODE.Location = new System.Drawing.Point(7, 644 - Form1.groupBoxLocatoinOffset);
            this.groupBox_DATA_LOGGING.Location = new System.Drawing.Point(7, 697 - Form1.groupBoxLocatoinOffset);
            this.groupBox_NAVIGATION_MESSAGE.Location = new System.Drawing.Point(7, 750 - Form1.groupBoxLocatoinOffset);
            base.Size = new System.Drawing.Size(1027, 868 - Form1.groupBoxLocatoinOffset);
            this.MaximumSize = new System.Drawing.Size(1027, 878 - Form1.groupBoxLocatoinOffset);
            this.groupBox_NAVIGATION.Size = new System.Drawing.Size(this.groupBox_NAVIGATION.Size.Width, this.groupBox_NAVIGATION.Size.Height - 32);
        }

        private void initForOBBEVIK()
        {
            // Turns the window into a fixed, non-resizable dialog whose height is the OBBEVIK
            // height plus the menu strip.
            this.AutoScroll = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(0, 0);
            base.Size = new System.Drawing.Size(OBBEVIK_WIDTH, OBBEVIK_HEIGHT + this.menuStrip.Height);
            this.statusStrip.Visible = false;
            // num is the running y position: each control below is placed at num and num then
            // grows by its height, stacking image, UTC row and log downward.
            int num = this.statusStrip.Height + this.menuStrip.Height;
            // The image height is a fixed fraction of the window width, so the picture keeps one
            // aspect ratio.
            this.pictureBox_IMAGE.Size = new System.Drawing.Size(OBBEVIK_WIDTH, (int)((float)OBBEVIK_WIDTH * 0.8705882352941177));
            this.pictureBox_IMAGE.Visible = true;
            num += this.pictureBox_IMAGE.Height;
            this.checkBox_STEF_UTC.Visible = true;
            this.checkBox_STEF_UTC.Location = new System.Drawing.Point(OBBEVIK_WIDTH - this.checkBox_STEF_UTC.Size.Width, num);
            this.label_STEF_UTC.Visible = true;
            this.label_STEF_UTC.Location = new System.Drawing.Point(OBBEVIK_MERGIN_WIDTH + 5, num);
            this.richTextBox_STEF_UTC.Visible = true;
            this.richTextBox_STEF_UTC.Location = new System.Drawing.Point(this.label_STEF_UTC.Size.Width + OBBEVIK_MERGIN_WIDTH + 5, num);
            this.richTextBox_STEF_UTC.Size = new System.Drawing.Size(OBBEVIK_WIDTH - this.label_STEF_UTC.Size.Width - OBBEVIK_MERGIN_WIDTH * 2 + 5, this.richTextBox_STEF_UTC.Size.Height);
            // Adds a 10-pixel gap under the UTC row; the log then fills from there to the bottom,
            // less half a margin.
            num += this.richTextBox_STEF_UTC.Height + 10;
            this.richTextBox_LOG.Font = new System.Drawing.Font("MS UI Gothic", 12.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.richTextBox_LOG.Location = new System.Drawing.Point(OBBEVIK_MERGIN_WIDTH / 4, num);
            this.richTextBox_LOG.Size = new System.Drawing.Size(OBBEVIK_WIDTH - OBBEVIK_MERGIN_WIDTH / 2, OBBEVIK_HEIGHT - num - OBBEVIK_MERGIN_WIDTH / 2);
            this.richTextBox_LOG.ScrollBars = RichTextBoxScrollBars.None;
            // All seven group boxes are hidden, leaving only the image, UTC row and log.
            GroupBox[] controls = new GroupBox[]
            {
                this.groupBox_COMMAND_CONTROL,
                this.groupBox_DATA_LOGGING,
                this.groupBox_NAVIGATION,
                this.groupBox_NAVIGATION_MESSAGE,
                this.groupBox_POSITIONING,
                this.groupBox_SATELLITE,
                this.groupBox_SEARCH_MODE
            };
            GroupBox[] array = controls;
            for (int i = 0; i < array.Length; i++)
            {
                GroupBox groupBox = array[i];
                groupBox.Visible = false;
            }
            // Gives the satellite picture box a blank bitmap of its own size.
            this.pictureBox_SATELLITE.Image = new Bitmap(this.pictureBox_SATELLITE.Width, this.pictureBox_SATELLITE.Height);
        }

        public void Form1_Closing(object sender, FormClosingEventArgs e)
        {
            // The close flag is set on every attempt, including the deferred ones.
            this.setClsoeFlag();
            // While serial data is being handled, the close is cancelled and retried after
            // BASE_VEL ms; Close re-enters this handler, so it repeats until the flag clears.
            if (this.getSerialReceivedFlag())
            {
                // A one-shot timer: it stops itself on its first tick before calling Close.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                t.Interval = BASE_VEL;
                t.Tick += delegate (object s, EventArgs event2)
                {
                    t.Stop();
                    this.Close();
                };
                t.Start();
                e.Cancel = true;
                return;
            }
            // Settings are written only on the pass that really closes, so a deferred attempt
            // saves nothing.
            this.settingFile.SetValue(SECTION_NAME, Form1.TARGET_NAME, ((int)this.TargetBD).ToString());
            this.settingFile.SetValue(SECTION_NAME, TARGET_GEN2_NMEA, this.toolStripMenuItem_GEN2_NMEA.Checked.ToString());
            this.settingFile.SetValue(SECTION_NAME, TARGET_GEN3_TS_NMEA, this.toolStripMenuItem_GEN3_TS_NMEA.Checked.ToString());
            this.settingFile.SetValue(SECTION_NAME, TARGET_GEN3_ES_NMEA, this.toolStripMenuItem_GEN3_ES_NMEA.Checked.ToString());
            // Saves whether the port is open now, which Form1_Load reads back to decide whether to
            // reconnect.
            this.settingFile.SetValue(SECTION_NAME, Form1.CONNECT_STATE, this.serialPort1.IsOpen.ToString());
            this.settingFile.SetValue(SECTION_NAME, NMEA_TIMEOUT_CHECKED, this.toolStripMenuItem_NMEA_TIMEOUT.Checked.ToString());
            this.settingFile.SetValue(SECTION_NAME, NMEA_TIMEOUT_VALUE, this.toolStripTextBox_NMEA_TIMEOUT.Text);
            this.settingFile.SetValue(SECTION_NAME, NMEA_TIMEOUT_AUTO_ADJUST_NAME, this.toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Checked.ToString());
            this.controlFormList.Clear();
            if (this.formTerminalAddPort != null)
            {
                this.formTerminalAddPort = null;
            }
            // Errors while sending "@ver" or disconnecting are swallowed so the flush below still
            // runs.
            try
            {
                if (this.serialPort1.IsOpen)
                {
                    this.SendTextSerial1("@ver");
                    this.DisconnectPort();
                }
            }
            catch
            {
            }
            // Writes the settings file only when a value changed.
            if (this.settingFile.IsDirty)
            {
                this.settingFile.Flush();
            }
        }

        /// <summary>
        /// Shown on the window's thread: a box of a worker thread hangs Mono's X11 driver.
        /// </summary>
        public static void ErrorMessage(string mes)
        {
            // Invoke is synchronous, so the calling thread waits until the box is dismissed.
            GetInstance().Invoke(new Action(() => System.Windows.Forms.MessageBox.Show(mes)));
        }

        public bool IsGetPacketData()
        {
            return this.binDataArray.Count != 0;
        }

        public byte[] GetPacketData()
        {
            // Returns null when the queue is empty; otherwise it removes the oldest packet and
            // returns its payload without the 4-byte head and 4-byte tail.
            byte[] result = null;
            // Locks the form itself, the same lock GetPacketRawData takes, so each packet is taken
            // by one caller only.
            lock (this)
            {
                if (this.binDataArray.Count != 0)
                {
                    byte[] array = this.binDataArray[0] as byte[];
                    // For a 12-byte packet the payload is the 4 bytes at indices 4 to 7.
                    result = new byte[array.Length - 8];
                    Array.Copy(array.ToArray<byte>(), 4, result, 0, result.Length);
                    this.binDataArray.RemoveAt(0);
                    // The stored checksum is big-endian in the bytes at Length-4 and Length-3; the
                    // last two bytes are not checked.
                    ushort num = (ushort)((int)array[array.Length - 4] << 8 | (int)array[array.Length - 3]);
                    ushort num2 = 0;
                    // Sums every byte before the checksum, head included; ushort addition wraps,
                    // so the sum is taken modulo 65536.
                    for (int i = 0; i < array.Length - 4; i++)
                    {
                        num2 += (ushort)array[i];
                    }
                    // A mismatch is reported on the error bar only; the payload is still returned.
                    if (num != num2)
                    {
                        this.UpdateErrorBar(string.Format("checkSum Error! {0:X2}, {1:X2}", num, num2));
                    }
                }
            }
            return result;
        }

        public byte[] GetPacketRawData()
        {
            byte[] result = null;
            lock (this)
            {
                if (this.binDataArray.Count != 0)
                {
                    // Returns the whole packet, head and tail included, and checks its checksum
                    // the same way as GetPacketData.
                    result = (this.binDataArray[0] as byte[]);
                    this.binDataArray.RemoveAt(0);
                    ushort num = (ushort)((int)result[result.Length - 4] << 8 | (int)result[result.Length - 3]);
                    ushort num2 = 0;
                    for (int i = 0; i < result.Length - 4; i++)
                    {
                        num2 += (ushort)result[i];
                    }
                    if (num != num2)
                    {
                        this.UpdateErrorBar(string.Format("checkSum Error! {0:X2}, {1:X2}", num, num2));
                    }
                }
            }
            return result;
        }

        private int getMapCount()
        {
            // Counts as one map when no map form is open.
            if (this.formMap == null)
            {
                return 1;
            }
            return this.formMap.NumFile;
        }

        public void BuildNamedPipe()
        {
            // Counts running processes with this program's name; the count includes this one.
            string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            Process[] processesByName = System.Diagnostics.Process.GetProcessesByName(processName);
            // When running under a ".vshost" host process, copies started without the host share
            // the base name, so their processes are appended to the list.
            if (processName.IndexOf(".vshost") > 0)
            {
                processName = processName.Replace(".vshost", "");
                Process[] processesByName2 = System.Diagnostics.Process.GetProcessesByName(processName);
                if (processesByName2.Length != 0)
                {
                    Process[] array = new Process[processesByName.Length + processesByName2.Length];
                    int i;
                    for (i = 0; i < processesByName.Length; i++)
                    {
                        array[i] = processesByName[i];
                    }
                    while (i < processesByName.Length + processesByName2.Length)
                    {
                        array[i] = processesByName2[i - processesByName.Length];
                        i++;
                    }
                    processesByName = array;
                }
            }
            // Under Mono the other copies of the program are listed under the runtime's name
            // (mono-sgen), with the program's exe on their command line. A host running this form
            // (a test runner) is no copy.
            string exe = processName + ".exe";
            // Only when the process name plus ".exe" equals this assembly's file name, mono-sgen
            // processes whose /proc command line contains that exe are added as copies.
            if (MonoSerial.IsMono && exe == Path.GetFileName(typeof(Form1).Assembly.Location))
            {
                processesByName = processesByName.Concat(System.Diagnostics.Process.GetProcessesByName("mono-sgen")
                    .Where(p => File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(exe))).ToArray();
            }
            // The only copy becomes server and starts MAX_SERVER workers, each passed its slot
            // index as the argument; any later copy becomes a client.
            if (1 == processesByName.Length)
            {
                this.Text += " [Server]";
                // One command slot per server worker, written by SendCommand.
                this.PipeCommand = new string[MAX_SERVER];
                this.PipeServer = new BackgroundWorker[MAX_SERVER];
                for (int j = 0; j < MAX_SERVER; j++)
                {
                    this.PipeServer[j] = new BackgroundWorker();
                    this.PipeServer[j].DoWork += new DoWorkEventHandler(this.backgroundWorker_SERVER_DoWork);
                    this.PipeServer[j].RunWorkerAsync(j);
                }
                return;
            }
            // Client number is copies minus one: with three copies running, the title gets "
            // [Client2]".
            this.Text += string.Format(" [Client{0}]", processesByName.Length - 1);
            this.backgroundWorker_CLIENT.RunWorkerAsync();
        }

        public void SendCommand(string cmd)
        {
            // Only the server has PipeServer set; on a client this call does nothing.
            if (this.PipeServer != null)
            {
                // Writes the same command into every slot, one per server worker.
                for (int i = 0; i < MAX_SERVER; i++)
                {
                    this.PipeCommand[i] = cmd;
                }
                this.UpdateNamedpipeStatusBar(cmd);
            }
        }

        public void backgroundWorker_Namedpipe_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        public void CloseChildForm(Form form)
        {
            // From another thread, queues the call on the window's thread and waits at most
            // PORT_TIMEOUT ms; after that it returns even if the close has not yet run.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new System.Action<Form>(this.CloseChildForm), new object[]
                {
                    form
                }).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
                return;
            }
            // Matches the form's type to clear the field that held it and uncheck its menu item,
            // so the next check opens a fresh form.
            if (form is FormTerminal)
            {
                this.formTerminal = null;
                this.toolStripMenuItem_TERMINAL.Checked = false;
            }
            else if (form is FormTerminalAddPort)
            {
                this.formTerminalAddPort = null;
                this.toolStripMenuItem_TERMINAL2.Checked = false;
            }
            else if (form is FormPlayback)
            {
                this.formPlayback = null;
                this.setEnable();
            }
            else if (form is FormMap)
            {
                this.formMap = null;
                this.toolStripMenuItem_MAP.Checked = false;
            }
            else if (form is FormNumPointGE)
            {
                this.NumPointGE = null;
                this.toolStripMenuItem_GOOGLE_EARTH.Checked = false;
            }
            else if (form is FormAutoControl)
            {
                this.serialDataRecieveHacker = null;
                this.toolStripMenuItem_AUTO_CONTROL.Checked = false;
            }
            else if (form is FormOperatingModeSetting)
            {
                this.toolStripMenuItem_OPERATING_MODE_SETTING.Checked = false;
            }
            else if (form is FormNmeaSetting)
            {
                this.toolStripMenuItem_NMEA_SETTING.Checked = false;
            }
            else if (form is FormPVTLogSetting)
            {
                this.toolStripMenuItem_PVT_LOG.Checked = false;
            }
            else if (form is FormSensor)
            {
                this.toolStripMenuItem_SENSOR.Checked = false;
            }
            else if (form is FormCurrent)
            {
                this.toolStripMenuItem_CURRENT.Checked = false;
            }
            else if (form is FormAssist)
            {
                this.toolStripMenuItem_ASSIST.Checked = false;
            }
            else if (form is FormSpectrumGEN2)
            {
                this.toolStripMenuItem_NOISE_TESTING_GEN2.Checked = false;
            }
            // Removes every callback registered under the form's name, including the text receiver
            // stored under name plus "_Line", so no list calls into a closed form.
            if (this.packetFuncList.ContainsKey(form.Name))
            {
                this.packetFuncList.Remove(form.Name);
            }
            if (this.textRecieverList.ContainsKey(form.Name))
            {
                this.textRecieverList.Remove(form.Name);
            }
            if (this.textRecieverList.ContainsKey(form.Name + "_Line"))
            {
                this.textRecieverList.Remove(form.Name + "_Line");
            }
            if (this.textSenderList.ContainsKey(form.Name))
            {
                this.textSenderList.Remove(form.Name);
            }
            if (this.binaryReciever.ContainsKey(form.Name))
            {
                this.binaryReciever.Remove(form.Name);
            }
            if (this.updateNmeaObserverList.ContainsKey(form.Name))
            {
                this.updateNmeaObserverList.Remove(form.Name);
            }
            if (this.controlFormList.ContainsKey(form.Name))
            {
                this.controlFormList.Remove(form.Name);
            }
        }

        public void enableController(Control control, bool enable)
        {
            if (base.InvokeRequired)
            {
                // The same cross-thread pattern as CloseChildForm: the wait is bounded by
                // PORT_TIMEOUT ms.
                base.BeginInvoke(new Action<Control, bool>(this.enableController), new object[]
                {
                    control,
                    enable
                }).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
                return;
            }
            control.Enabled = enable;
        }

        private void toolStripMenuItem_MAP_CheckedChanged(object sender, System.EventArgs e)
        {
            // Acts on the item's current Checked state: checked creates and shows a new map form,
            // unchecked disposes it.
            if (this.toolStripMenuItem_MAP.Checked)
            {
                this.formMap = new FormMap(this);
                this.formMap.InitMapData();
                this.formMap.Show();
                // With user maps present, field 5 of the first space-separated entry names the
                // image, read from the relative "Bitmap" folder: a field "map.bmp" loads
                // "Bitmap/map.bmp".
                if (this.formMap.NumUserMap != 0)
                {
                    string filename = "Bitmap";
                    string[] array = this.formMap.UserMap[0].Split(new char[]
                    {
                        ' '
                    });
                    filename = Path.Combine(filename, array[5]);
                    this.formMap.pictureBox.Image = System.Drawing.Image.FromFile(filename);
                    this.formMap.comboBox_PortNumber_SelectionChangeCommitted_Common(10);
                    return;
                }
            }
            else
            {
                // Disposing and nulling the map makes getMapCount fall back to 1.
                this.formMap.Dispose();
                this.formMap = null;
            }
        }

        public void toolStripMenuItem_TERMINAL_Click(object sender, System.EventArgs e)
        {
            // Checked opens a new terminal with the stored color; unchecked disposes the existing
            // one.
            if (this.toolStripMenuItem_TERMINAL.Checked)
            {
                this.formTerminal = new FormTerminal(this);
                this.formTerminal.SetColor(this.TerminalColor);
                this.formTerminal.Show();
                return;
            }
            this.formTerminal.Dispose();
            this.formTerminal = null;
        }

        public void toolStripMenuItem_DEBUG_TERMINAL_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripMenuItem_TERMINAL2.Checked)
            {
                this.formTerminalAddPort = new FormTerminalAddPort(this);
                // Also registered in controlFormList under FormTerminalAddPort.NAME; Add throws if
                // that key is already present.
                this.controlFormList.Add(FormTerminalAddPort.NAME, this.formTerminalAddPort);
                this.formTerminalAddPort.Show();
                return;
            }
            this.formTerminalAddPort.Dispose();
            this.formTerminalAddPort = null;
        }
    }
}
