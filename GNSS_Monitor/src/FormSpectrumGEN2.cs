/*
 * A WinForms window that runs a receiver's spectrum and noise test over the main form's serial
 * link. It can be driven from another thread. It sends "@GNFS"/"@GNFP" commands through Form1, and
 * the main form feeds each received text line to ConvertSpectrumData. That method decodes a header
 * line and 64 lines of hexadecimal FFT bins into two NoiseTest buffers, one per FFT status. Once
 * both buffers are complete, CreateSpectrumData ranks their peaks, computes C/N0, spur and noise
 * figures, draws both chart areas and appends a CSV row when logging is active. Axis spans, bin
 * windows and the commands sent all come from the same signal, crystal and sampling selections, so
 * they must be updated together whenever a selection changes. The board type read at load (GEN2,
 * GEN3_TS or GEN3_ES) decides which controls, tables and command forms are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;

namespace GNSS_Monitor
{
	/// <summary>
	/// Exposes NAME and the three button captions publicly. Everything else is driven by designer
	/// events and by the main form calling ConvertSpectrumData.
	/// </summary>
	public class FormSpectrumGEN2 : Form
	{
		public static readonly string NAME = "FormSpectrumGEN2";

		/// <summary>
		/// Settings-file section under which the folder, signal index and crystal index are saved
		/// on close and restored on load.
		/// </summary>
		private static readonly string SECTION_NAME = "Spectrum";

		private static readonly string FILEPATH_NAME = "Filepath";

		private static readonly string GNSS_SIGNAL_NAME = "GnssSignal";

		private static readonly string XTAL_FREQ_NAME = "Xtal";

		/// <summary>
		/// GEN3 boards keep their crystal index under a separate key, because their crystal list
		/// has five entries and GEN2's has three.
		/// </summary>
		private static readonly string XTAL_FREQ_NAME_GEN3 = "Xtal(Gen3)";

		/// <summary>
		/// The START, EXPORT and STOP captions double as state flags: button_START_Click,
		/// button_LOG_Click and FormClosed branch on the current button text.
		/// </summary>
		public static readonly string TXT_START = "START";

		public static readonly string TXT_EXPORT = "EXPORT";

		public static readonly string TXT_STOP = "STOP";

		/// <summary>
		/// Indexed [GNSS signal index, crystal index &amp; 1, k]. Entries k = 0 and 1 give the
		/// centre bin for NoiseTest 0 and 1, and k = 2 is the rate passed to CalcResult.
		/// updateParameter is the only reader.
		/// </summary>
		private static readonly int[,,] centerFreqTbl = new int[,,]
		{
			{
				{
					768,
					512,
					15984
				},
				{
					651,
					512,
					17456
				}
			},
			{
				{
					540,
					540,
					15984
				},
				{
					564,
					564,
					17456
				}
			},
			{
				{
					768,
					512,
					15984
				},
				{
					651,
					512,
					17456
				}
			}
		};

		/// <summary>
		/// Indexed [signal, crystal index &amp; 1, side]. Side 0 is added to the centre bin for the
		/// lower edge of the wide noise window and side 1 for the upper edge. For row [0,0], centre
		/// 768 gives bins 704 to 832.
		/// </summary>
		private static readonly int[,,] noiseRange1MHz = new int[,,]
		{
			{
				{
					-64,
					64
				},
				{
					-59,
					59
				}
			},
			{
				{
					-278,
					243
				},
				{
					-255,
					223
				}
			},
			{
				{
					-64,
					64
				},
				{
					-59,
					59
				}
			}
		};

		/// <summary>
		/// Allocated but never filled, so every entry is 0. The selected sampling-step index is
		/// compared against it to choose the default.
		/// </summary>
		private static readonly int[,] defaultSampleStep = new int[3, 2];

		/// <summary>
		/// Indexed directly by the GEN2 crystal combo index (three items). It is multiplied by 1e6
		/// and divided by 1024 and by the step to get Hz per FFT bin.
		/// </summary>
		private static readonly double[] bbClockArrayGEN2 = new double[]
		{
			16.368,
			17.875,
			16.368
		};
		/// <summary>
		/// Indexed by the GEN3 crystal combo index (five items). It is the starting value of the
		/// halving series that fills the sampling-scale combos.
		/// </summary>
		private static readonly double[] bbClockArrayGEN3 = new double[]
		{
			65.472,
			64,
			65,
			65.472,
			65
		};

		private Form1 mainForm;

		private const int MAX_FFT_SIZE = 1024;

		private const int NUM_AVE_SPEC = 5;

		private const int NUM_PEAK_SPECTRUM = 6;

		private const double MIN_DB = -50d;

		private const double MAX_VALUE = 511d;

		private const int DC_COMPONENT = 512;

		private const int SPUR_RANGE = 2;

		/// <summary>
		/// Third column of centerFreqTbl, copied by updateParameter. It feeds the 10·log10(rate)
		/// term of C/N0.
		/// </summary>
		private int FFTsampleingRate;

		/// <summary>
		/// True between a "$PSNF,START" line and a "$PSNF,END" line. Data lines outside that span
		/// are ignored.
		/// </summary>
		private bool Start;

		/// <summary>
		/// UnremovedOK and RemovedOK record which of the two FFT statuses has finished a block.
		/// Results are computed only once both are set, and then both are reset.
		/// </summary>
		private bool UnremovedOK;

		private bool RemovedOK;

		/// <summary>
		/// Lines consumed since START. 0 means the next data line is the summary line. Line n ≥ 1
		/// fills bins 16·(n−1) to 16·(n−1)+15.
		/// </summary>
		private uint numLine;

		/// <summary>
		/// Hz per FFT bin for each chart area, set by setChartAxis and used as the x key scale in
		/// UpdatePeakFrequency. It stays 0 until an axis has been set.
		/// </summary>
		private double[] unitScale = new double[2];

		private int pixelWidth = 2;

		/// <summary>
		/// Chart size captured at GEN3 load. chart_SPECTRUM_SizeChanged measures growth against it.
		/// </summary>
		private Size chartSize;

		private double[,] comboBoxScaleArray;

		/// <summary>
		/// Original positions of the four GEN3 combo boxes that float over the chart. Resizing
		/// always offsets from these, not from the current positions.
		/// </summary>
		private Point[] comboBoxLocationArray;

		/// <summary>
		/// Null on GEN2, where the floating combos are hidden. chart_SPECTRUM_SizeChanged uses that
		/// to skip repositioning.
		/// </summary>
		private ComboBox[] comboBoxArray;

		private Form1.TARGET targetBD;

		/// <summary>
		/// First byte of the latest summary line. It selects which NoiseTest receives the following
		/// spectrum lines. Values above 1 are not accepted as a block start.
		/// </summary>
		private byte FFTstatus;

		/// <summary>
		/// Low 4 bits of the first 32-bit summary field, kept separately for FFT status 0 and for
		/// the other statuses. GEN3_ES shows and logs them.
		/// </summary>
		private byte IFGain_value0;

		private byte IFGain_value1;

		/// <summary>
		/// Slot 0 holds the FFT status 0 block (the un-cancelled chart and columns) and slot 1
		/// holds status 1. Chart series, text-box rows and CSV columns use the same index.
		/// </summary>
		private NoiseTest[] noiseTestArray = new NoiseTest[]
		{
			new NoiseTest(),
			new NoiseTest()
		};

		/// <summary>
		/// Target CSV path. Null means no logging, so exportData returns at once.
		/// </summary>
		private string Filename;

		private const int LENGTH_START = 11;

		private const int LENGTH_END = 9;

		/// <summary>
		/// Minimum length of a data line: 16 bins of 4 hex characters each.
		/// </summary>
		private const int LENGTH_SPEC = 64;

		private const int LENGTH_1BYTE = 2;

		private const int LENGTH_2BYTE = 4;

		private const int LENGTH_4BYTE = 8;

		/// <summary>
		/// Shift for the first hex digit of a 1-, 2- or 4-byte field: 4 × (digits − 1). For
		/// example, 8 digits start at 28.
		/// </summary>
		private const int SHIFT_1BYTE = 4;

		private const int SHIFT_2BYTE = 12;

		private const int SHIFT_4BYTE = 28;

		/// <summary>
		/// Set when a GEN3 sampling or monitor selection changes while measuring. The next
		/// completed block then resends the command instead of being drawn. Guarded by lock(this)
		/// through its accessors.
		/// </summary>
		private bool changeFlag;

		private IContainer components;

		private TextBox textBox_UNC_PEAK_HZ_4;

		private Chart chart_SPECTRUM;

		private Label label_NOISE;

		private TextBox textBox_UNC_PEAK_HZ_5;

		private GroupBox groupBox1;

		private TextBox textBox_PEAK_HZ_4;

		private TextBox textBox_UNC_PEAK_HZ_6;

		private TextBox textBox_PEAK_HZ_5;

		private TextBox textBox_PEAK_HZ_6;

		private TextBox textBox_UNC_PEAK_DB_4;

		private TextBox textBox_PEAK_DB_4;

		private TextBox textBox_UNC_PEAK_DB_5;

		private TextBox textBox_PEAK_DB_5;

		private TextBox textBox_UNC_PEAK_DB_6;

		private TextBox textBox_PEAK_DB_6;

		private Label label16;

		private Label label14;

		private Label label13;

		private Label label_DB;

		private Label label_HZ;

		private Label label_NC_DB;

		private Label label_NC_HZ;

		private Label label10;

		private TextBox textBox_UNC_PEAK_HZ_1;

		private TextBox textBox_UNC_PEAK_HZ_2;

		private TextBox textBox_PEAK_HZ_1;

		private TextBox textBox_UNC_PEAK_HZ_3;

		private TextBox textBox_PEAK_HZ_2;

		private TextBox textBox_PEAK_HZ_3;

		private TextBox textBox_UNC_PEAK_DB_1;

		private Label label6;

		private TextBox textBox_PEAK_DB_1;

		private TextBox textBox_UNC_PEAK_DB_2;

		private Label label5;

		private TextBox textBox_PEAK_DB_2;

		private Label label4;

		private TextBox textBox_UNC_PEAK_DB_3;

		private TextBox textBox_PEAK_DB_3;

		private Label label11;

		private ComboBox comboBox_GNSS_SIGNAL;

		private GroupBox groupBox_SETTING;

		private Label label53;

		private ComboBox comboBox_XTAL_FREQ;

		private Label label_SAMPLING_STEP_OR_IFAGC;

		private ComboBox comboBox_SAMPLING_STEP;

		private Label label51;

		private Label label_GNSS_SIGNAL;

		private Label label_C_N0_OR_IF_GAIN;

		private TextBox textBox_NOISE;

		private TextBox textBox_SPUR;

		private TextBox textBox_C_N1;

		private Label label_SPUR;

		private TextBox textBox_UNC_NOISE;

		private TextBox textBox_UNC_SPUR;

		private TextBox textBox_UNC_C_N0;

		private Button button_START;

		private TextBox textBox_FILEPATH;

		private Button button_FILE_BROWSER;

		private Button button_LOG;

		private FolderBrowserDialog folderBrowserDialog_LOG;

		private Panel panel_FILE_DIALOG;

		private Panel panel_SETTING_AND_STATUS;

		private ComboBox comboBox_SAMPLING_SCALE1;

		private ComboBox comboBox_MONITOR_POINT1;

		private ComboBox comboBox_MONITOR_POINT2;

		private ComboBox comboBox_SAMPLING_SCALE2;

		private MenuStrip menuStrip_NOISE_TESTING;

		private ToolStripMenuItem toolStripMenuItem_STYLE;

		private ToolStripMenuItem toolStripMenuItem_COLOR;

		private ToolStripMenuItem toolStripMenuItem_LINE_WIDTH;

		private ToolStripMenuItem toolStripMenuItem_2D;

		private ToolStripMenuItem toolStripMenuItem_3D;

		private ToolStripMenuItem toolStripMenuItem_WHITE;

		private ToolStripMenuItem toolStripMenuItem_BLACK;

		private ToolStripMenuItem toolStripMenuItem_LINE_WIDTH1;

		private ToolStripMenuItem toolStripMenuItem_LINE_WIDTH4;

		private ToolStripMenuItem toolStripMenuItem_LINE_WIDTH3;

		private ToolStripMenuItem toolStripMenuItem_LINE_WIDTH2;

		private ComboBox comboBox_Manual_IF_Gain;

		private Label label_Manual_IF_Gain;

		private ComboBox comboBox_IFAGC;

		private TextBox textBox_IF_GAIN0;

		private TextBox textBox_IF_GAIN1;

		private Button button_SET_IF_GAIN;

		/// <summary>
		/// The main form is kept for its serial sender, settings file, board type and
		/// CloseChildForm.
		/// </summary>
		public FormSpectrumGEN2(Form1 mainForm)
		{
			this.InitializeComponent();
			this.mainForm = mainForm;
			this.numLine = 0u;
		}

		/// <summary>
		/// Configures the window for the board type before any data arrives. Event handlers are
		/// attached before the saved indexes are restored, so the restore itself recomputes the
		/// chart axes.
		/// </summary>
		private void FormSpectrumGEN2_Load(object sender, EventArgs e)
		{
			this.button_LOG.Text = FormSpectrumGEN2.TXT_EXPORT;
			this.targetBD = this.mainForm.TargetBD;
			this.chart_SPECTRUM.Invalidate();
			// Both GEN3 variants hide GEN2's sampling-step, spur, noise and C/N0 fields. TS
			// additionally hides all IF-gain controls.
			if (this.targetBD == Form1.TARGET.GEN3_TS || this.targetBD == Form1.TARGET.GEN3_ES)
			{
				if (this.targetBD == Form1.TARGET.GEN3_TS)
				{
					Control[] array = new Control[]
					{
						this.label_SAMPLING_STEP_OR_IFAGC,
						this.label_Manual_IF_Gain,
						this.comboBox_Manual_IF_Gain,
						this.comboBox_IFAGC,
						this.button_SET_IF_GAIN,
						this.textBox_IF_GAIN0,
						this.textBox_IF_GAIN1
					};
					for (int i = 0; i < array.Length; i++)
					{
						Control control = array[i];
						control.Visible = false;
					}
				}
				Control[] array2 = new Control[]
				{
					this.label_SPUR,
					this.label_NOISE,
					this.comboBox_SAMPLING_STEP,
					this.textBox_UNC_C_N0,
					this.textBox_C_N1,
					this.textBox_UNC_SPUR,
					this.textBox_UNC_NOISE,
					this.textBox_SPUR,
					this.textBox_NOISE
				};
				for (int i = 0; i < array2.Length; i++)
				{
					Control control = array2[i];
					control.Visible = false;
				}
				for (int j = 0; j < this.chart_SPECTRUM.Titles.Count; j++)
				{
					this.chart_SPECTRUM.Titles[j].Text = string.Format("Spectrum Monitor {0}{1}MonitorPoint{1}SamplingFreq. [MHz]", j, Strings.Space(30));
				}
				if (this.targetBD == Form1.TARGET.GEN3_ES)
				{
					// ES starts with upper limit index 6 and lower limit index 3 of the 6–15
					// lists, that is 12 and 9, which satisfies the check in
					// button_SET_IF_GAIN_Click.
					this.comboBox_IFAGC.SelectedIndex = 6;
					this.comboBox_Manual_IF_Gain.SelectedIndex = 3;
					// ES offers a third signal. Its rows exist in centerFreqTbl, noiseRange1MHz
					// and the ES command table, all of which are indexed by this combo.
					this.comboBox_GNSS_SIGNAL.Items.Clear();
					this.comboBox_GNSS_SIGNAL.Items.AddRange(new object[]
					{
						"GPS",
						"GLONASS",
						"Galileo"
					});
					this.label_SAMPLING_STEP_OR_IFAGC.Text = "IFGain(UpperLimit)";
					this.label10.Text = "Monitor0";
					this.label10.Location = new Point(54, 41);
					this.label11.Text = "Monitor1";
					this.label11.Location = new Point(54, 101);
					this.label_C_N0_OR_IF_GAIN.Text = "IF Gain (read value)";
					this.comboBox_MONITOR_POINT1.Items.Clear();
					this.comboBox_MONITOR_POINT1.Items.AddRange(new object[]
					{
						"ADC Output",
						"DCC Output",
						"IQIMB Output",
						"Down Conv Output",
						"Noise Filter Input",
						"Noise Filter Output",
						"MA Filter Output"
					});
					this.comboBox_MONITOR_POINT2.Items.Clear();
					this.comboBox_MONITOR_POINT2.Items.AddRange(new object[]
					{
						"ADC Output",
						"DCC Output",
						"IQIMB Output",
						"Down Conv Output",
						"Noise Filter Input",
						"Noise Filter Output",
						"MA Filter Output"
					});
				}
				else
				{
					this.label10.Text = "Noise un-canceled";
					this.label11.Text = "Noise canceled";
				}
				this.comboBox_XTAL_FREQ.Items.Clear();
				this.comboBox_XTAL_FREQ.Items.AddRange(new object[]
				{
					16.368,
					19.2,
					26d,
					32.768,
					52d
				});
				// Attached before updateComboBox so that selecting the saved crystal immediately
				// rebuilds both sampling-scale lists and axes.
				this.comboBox_XTAL_FREQ.SelectedIndexChanged += new EventHandler(comboBox_XTAL_GEN3_SelectedIndexChanged);
				// The saved index is parsed with int.Parse, so a non-numeric stored value throws
				// here. Out-of-range values are clamped by updateComboBox.
				this.updateComboBox(this.comboBox_XTAL_FREQ, int.Parse(this.mainForm.settingFile.GetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.XTAL_FREQ_NAME_GEN3, "0")));
				this.comboBox_SAMPLING_SCALE1.SelectedIndex = 0;
				this.comboBox_SAMPLING_SCALE2.SelectedIndex = 0;
				// Defaults monitor 1 to index 4 and monitor 2 to index 5. Indexes 4 and above make
				// the scale list start at a quarter of the base clock.
				this.comboBox_MONITOR_POINT1.SelectedIndex = 4;
				this.comboBox_MONITOR_POINT2.SelectedIndex = 5;
				int num = 0;
				this.comboBoxArray = new ComboBox[]
				{
					this.comboBox_MONITOR_POINT1,
					this.comboBox_SAMPLING_SCALE1,
					this.comboBox_MONITOR_POINT2,
					this.comboBox_SAMPLING_SCALE2
				};
				this.comboBoxScaleArray = new double[this.comboBoxArray.Length, 2];
				this.comboBoxLocationArray = new Point[this.comboBoxArray.Length];
				// Stores each floating combo's position, both absolute and as a fraction of the
				// chart size, before any resize has happened.
				foreach (ComboBox comboBox in this.comboBoxArray)
				{
					this.comboBoxScaleArray[num, 0] = (double)comboBox.Location.X / (double)this.chart_SPECTRUM.Size.Width;
					this.comboBoxScaleArray[num, 1] = (double)comboBox.Location.Y / (double)this.chart_SPECTRUM.Size.Height;
					this.comboBoxLocationArray[num] = comboBox.Location;
					num++;
				}
				this.chartSize = new Size(this.chart_SPECTRUM.Size.Width, this.chart_SPECTRUM.Size.Height);
				if (this.targetBD == Form1.TARGET.GEN3_ES)
				{
					this.Text = this.Text + "(Gen3-ES)";
				}
				else
				{
					this.Text = this.Text + "(Gen3-TS)";
				}
			}
			else
			{
				Control[] array3 = new Control[]
				{
					this.comboBox_MONITOR_POINT1,
					this.comboBox_SAMPLING_SCALE1,
					this.comboBox_MONITOR_POINT2,
					this.comboBox_SAMPLING_SCALE2,
					this.label_Manual_IF_Gain,
					this.comboBox_Manual_IF_Gain,
					this.comboBox_IFAGC,
					this.button_SET_IF_GAIN,
					this.textBox_IF_GAIN0,
					this.textBox_IF_GAIN1
				};
				for (int i = 0; i < array3.Length; i++)
				{
					Control control = array3[i];
					control.Visible = false;
				}
				for (int j = 0; j < this.chart_SPECTRUM.Titles.Count; j++)
				{
					this.chart_SPECTRUM.Titles[j].Alignment = ContentAlignment.TopCenter;
				}
				this.label10.Text = "Noise un-canceled";
				this.label11.Text = "Noise canceled";
				this.label_SAMPLING_STEP_OR_IFAGC.Text = "Sampling Step";
				this.label_C_N0_OR_IF_GAIN.Text = "C/N0[dBHz]";
				this.comboBox_XTAL_FREQ.Items.Clear();
				this.comboBox_XTAL_FREQ.Items.AddRange(new object[]
				{
					16.368,
					26d,
					32.768
				});
				// On GEN2 a change of either the crystal or the signal resets the sampling step
				// and both axes through the same handler.
				this.comboBox_XTAL_FREQ.SelectedIndexChanged += new EventHandler(comboBox_XTAL_GEN2_SelectedIndexChanged);
				this.comboBox_GNSS_SIGNAL.SelectedIndexChanged += new EventHandler(comboBox_XTAL_GEN2_SelectedIndexChanged);
				this.updateComboBox(this.comboBox_XTAL_FREQ, int.Parse(this.mainForm.settingFile.GetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.XTAL_FREQ_NAME, "0")));
				this.Text = this.Text + "(Gen2)";
			}
			this.textBox_FILEPATH.Text = this.mainForm.settingFile.GetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.FILEPATH_NAME, "");
			// Restoring the signal index fires that signal's SelectedIndexChanged handler, so on
			// GEN2 the step and axes are recomputed here.
			this.updateComboBox(this.comboBox_GNSS_SIGNAL, int.Parse(this.mainForm.settingFile.GetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.GNSS_SIGNAL_NAME, "0")));
			// Runs after the signal and crystal selections have been restored, because it indexes
			// the tables with both.
			this.updateParameter();
			// Applies the default menu choices through the click handlers so that check marks, 3D
			// style, colours and pixelWidth stay consistent.
			this.toolStripMenuItem_STYLE_Click(this.toolStripMenuItem_2D, null);
			this.toolStripMenuItem_COLOR_Click(this.toolStripMenuItem_BLACK, null);
			this.toolStripMenuItem_LINE_WIDTH_Click(this.toolStripMenuItem_LINE_WIDTH2, null);
			// Both GEN3 branches refresh both monitor points, which rebuilds the scale lists from
			// the final crystal selection and sets both axes.
			if (this.targetBD == Form1.TARGET.GEN3_TS)
			{
				this.comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged(this.comboBox_MONITOR_POINT1, null);
				this.comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged(this.comboBox_MONITOR_POINT2, null);
			}
			else if (this.targetBD == Form1.TARGET.GEN3_ES)
			{
				this.comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged(this.comboBox_MONITOR_POINT1, null);
				this.comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged(this.comboBox_MONITOR_POINT2, null);
			}
			this.menuStrip_NOISE_TESTING.Visible = false;
			System.Resources.ResourceManager resourceManager = GNSS_Monitor.Properties.Resources.ResourceManager;
			base.Icon = (Icon)resourceManager.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));
		}

		/// <summary>
		/// Saves the folder, signal and board-specific crystal index, then stops a running
		/// measurement before detaching from the main form.
		/// </summary>
		private void FormSpectrumGEN2_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.mainForm.settingFile.SetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.FILEPATH_NAME, this.textBox_FILEPATH.Text);
			this.mainForm.settingFile.SetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.GNSS_SIGNAL_NAME, this.comboBox_GNSS_SIGNAL.SelectedIndex.ToString());
			if (this.targetBD == Form1.TARGET.GEN3_TS || this.targetBD == Form1.TARGET.GEN3_ES)
			{
				this.mainForm.settingFile.SetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.XTAL_FREQ_NAME_GEN3, this.comboBox_XTAL_FREQ.SelectedIndex.ToString());
			}
			else
			{
				this.mainForm.settingFile.SetValue(FormSpectrumGEN2.SECTION_NAME, FormSpectrumGEN2.XTAL_FREQ_NAME, this.comboBox_XTAL_FREQ.SelectedIndex.ToString());
			}
			// Reuses the STOP path so the device receives its stop command and any active log is
			// closed.
			if (this.button_START.Text == FormSpectrumGEN2.TXT_STOP)
			{
				this.button_START_Click(this.button_START, null);
			}
			this.mainForm.CloseChildForm(this);
		}

		private void FormSpectrumGEN2_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Marshals to the UI thread with a blocking Invoke when needed, then applies the same
		/// half-span to both chart areas.
		/// </summary>
		private void updaChartAxis(double scale)
		{
			if (base.InvokeRequired)
			{
				object[] args = new object[]
				{
					scale
				};
				Invoke(new Action<double>(updaChartAxis), args);
				return;
			}
			setChartAxis(0, scale * 512.0);
			setChartAxis(1, scale * 512.0);
		}

		/// <summary>
		/// Line-level state machine fed one received line at a time, possibly off the UI thread. It
		/// tracks START/END markers and routes data lines to the summary or spectrum decoder.
		/// </summary>
		public void ConvertSpectrumData(string line)
		{
			if (line.IndexOf("$PSNF,START") == 0)
			{
				Start = true;
				numLine = 0u;
			}
			// At END, the block just finished is credited to the FFT status seen in its summary
			// line. Any non-zero status counts as the cancelled block, and a status 0 block also
			// resets the cancelled flag.
			if (line.IndexOf("$PSNF,END") == 0)
			{
				Start = false;
				if (FFTstatus != 0)
				{
					RemovedOK = true;
				}
				else
				{
					UnremovedOK = true;
					RemovedOK = false;
				}
				// Both buffers are complete. Either the pending settings change is sent,
				// discarding this pair, or the pair is processed. Then the accumulators are
				// cleared for the next pair.
				if (UnremovedOK && RemovedOK)
				{
					if (getChangeFlag())
					{
						// BeginInvoke runs sendCommand on the UI thread, because it reads combo
						// box state.
						BeginInvoke(new Action(sendCommand));
						setChangeFlag(false);
					}
					else
					{
						CreateSpectrumData();
					}
					UnremovedOK = false;
					RemovedOK = false;
					for (int i = 0; i < 2; i++)
					{
						noiseTestArray[i].Clear();
					}
				}
			}
			// Lines that start with '$' or are shorter than 64 characters are skipped even inside
			// a block.
			if (Start && line.Length >= LENGTH_SPEC && line[0] != '$')
			{
				if (numLine == 0)
				{
					ConvertSpectrumData_Summary(line);
				}
				else
				{
					ConvertSpectrumData_Spectrum(line);
				}
			}
		}

		/// <summary>
		/// Decodes the first data line of a block. Characters 0–1 are the FFT status, and
		/// characters 0–7, as a 32-bit value, carry the IF gain in their low nibble.
		/// </summary>
		private void ConvertSpectrumData_Summary(string line)
		{
			string Str = line.Substring(0, 2);
			string Str2 = line.Substring(0, 8);
			FFTstatus = (byte)ConvertSpectrumData_Common(Str, SHIFT_1BYTE);
			if (FFTstatus == 0)
			{
				IFGain_value0 = (byte)ConvertSpectrumData_Common(Str2, SHIFT_4BYTE);
				IFGain_value0 &= 0xF;
			}
			else
			{
				IFGain_value1 = (byte)ConvertSpectrumData_Common(Str2, SHIFT_4BYTE);
				IFGain_value1 &= 0xF;
			}
			// Only statuses 0 and 1 advance numLine. For any other status the next line is parsed
			// as a summary again and no spectrum is stored.
			if (FFTstatus <= 1)
			{
				noiseTestArray[(int)FFTstatus].FFT_AccumNum = 1;
				numLine += 1u;
			}
		}

		private void ConvertSpectrumData_Spectrum(string line)
		{
			// The post-increment gives the first spectrum line (numLine 1) row 0. For example,
			// numLine 3 stores bins 32–47 and leaves numLine at 4.
			noiseTestArray[(int)FFTstatus].ConvertSpectrum(line, (int)numLine++ - 1);
		}

		/// <summary>
		/// Parses Str as big-endian hexadecimal. The caller passes the shift of the first digit,
		/// and the loop reads one character per 4 bits down to shift 0. For "1A" with shift 4: (1
		/// &lt;&lt; 4) + 10 = 26. Str must have at least shift/4 + 1 characters.
		/// </summary>
		private static ulong ConvertSpectrumData_Common(string Str, byte shift)
		{
			ulong result = 0uL;
			int i = 0;
			while (true)
			{
				if (Str[i] >= '0' && Str[i] <= '9')
				{
					result += (ulong)((ulong)(Str[i] - '0') << (int)shift);
				}
				else
				{
					// Any non-digit is taken as a hex letter of either case: 'a' - 'W' is 10 and
					// 'f' - 'W' is 15.
					result += (ulong)((ulong)(char.ToLowerInvariant(Str[i]) - 'W') << (int)shift);
				}
				if (shift == 0)
				{
					break;
				}
				shift -= 4;
				i++;
			}
			return result;
		}

		/// <summary>
		/// Sorts in descending order of dB value. The difference is truncated to int, so values
		/// less than 1 dB apart compare as equal, and List.Sort may leave such entries in any
		/// order.
		/// </summary>
		private static int CompareKeyValuePair(KeyValuePair<double, double[]> x, KeyValuePair<double, double[]> y)
		{
			return (int)(y.Value[0] - x.Value[0]);
		}

		/// <summary>
		/// Runs on the UI thread. A call from another thread posts itself and waits up to
		/// PORT_TIMEOUT. It processes both NoiseTest buffers, fills the text boxes and chart, then
		/// logs.
		/// </summary>
		private void CreateSpectrumData()
		{
			if (base.InvokeRequired)
			{
				BeginInvoke(new Action(CreateSpectrumData)).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
				return;
			}
			// When the step differs from the table default, the format string "N/A" has no
			// placeholder, so string.Format prints the literal text and C/N0 and noise show "N/A".
			string format = (comboBox_SAMPLING_STEP.SelectedIndex != defaultSampleStep[comboBox_GNSS_SIGNAL.SelectedIndex, (comboBox_XTAL_FREQ.SelectedIndex & 1)]) ? "N/A" : "{0:F1}";
			for (int i = 0; i < 2; i++)
			{
				NoiseTest noiseTest = noiseTestArray[i];
				// History must shift before UpdatePeakFrequency and CalcResult write the new
				// values into slot 0.
				noiseTest.UpdateHistory();
				// unitScale[i] must already be set by setChartAxis. Otherwise every key is 0 and
				// the dictionary add fails on the duplicate key.
				Dictionary<double, double[]> data = noiseTest.UpdatePeakFrequency(unitScale[i]);
				noiseTest.CalcResult(FFTsampleingRate);
				// Row 0 holds the un-cancelled boxes and row 1 the cancelled ones, matching
				// noiseTestArray's index.
				TextBox[,] peakFreqTbl = new TextBox[,]
				{
					{
						textBox_UNC_PEAK_HZ_1,
						textBox_UNC_PEAK_HZ_2,
						textBox_UNC_PEAK_HZ_3,
						textBox_UNC_PEAK_HZ_4,
						textBox_UNC_PEAK_HZ_5,
						textBox_UNC_PEAK_HZ_6
					},
					{
						textBox_PEAK_HZ_1,
						textBox_PEAK_HZ_2,
						textBox_PEAK_HZ_3,
						textBox_PEAK_HZ_4,
						textBox_PEAK_HZ_5,
						textBox_PEAK_HZ_6
					}
				};
				TextBox[,] peakSpectrumTbl = new TextBox[,]
				{
					{
						textBox_UNC_PEAK_DB_1,
						textBox_UNC_PEAK_DB_2,
						textBox_UNC_PEAK_DB_3,
						textBox_UNC_PEAK_DB_4,
						textBox_UNC_PEAK_DB_5,
						textBox_UNC_PEAK_DB_6
					},
					{
						textBox_PEAK_DB_1,
						textBox_PEAK_DB_2,
						textBox_PEAK_DB_3,
						textBox_PEAK_DB_4,
						textBox_PEAK_DB_5,
						textBox_PEAK_DB_6
					}
				};
				TextBox[,] tbl = new TextBox[,]
				{
					{
						textBox_UNC_SPUR,
						textBox_UNC_C_N0,
						textBox_UNC_NOISE
					},
					{
						textBox_SPUR,
						textBox_C_N1,
						textBox_NOISE
					}
				};
				for (int j = 0; j < NUM_PEAK_SPECTRUM; j++)
				{
					peakSpectrumTbl[i, j].Text = string.Format("{0:F1}", noiseTest.PeakSpectrum[j]);
					int num = (int)noiseTest.PeakFrequency[j];
					string text = "### ### ### ### ### ###";
					// The custom format groups digits by three with spaces. Trim removes leading
					// gaps from unused placeholders, and the regex joins a minus sign to the first
					// digit group, so -1234567 Hz shows as "-1 234 567".
					peakFreqTbl[i, j].Text = Regex.Replace(num.ToString(string.Format("{0};-{0};0", text)).Trim(), "- +", "-", RegexOptions.Singleline);
					// Copies the current peaks into the arrays that exportData writes.
					noiseTest.peakFreqArray[j] = noiseTest.PeakFrequency[j];
					noiseTest.peakSpectrumArray[j] = noiseTest.PeakSpectrum[j];
				}
				// Spur, C/N0 and noise are displayed only on GEN2. GEN3_ES shows the two IF gain
				// nibbles instead.
				if (targetBD == Form1.TARGET.GEN2)
				{
					tbl[i, 0].Text = string.Format("{0:F1}", noiseTest.hisSpur[0]);
					tbl[i, 1].Text = string.Format(format, noiseTest.hisCN0[0]);
					tbl[i, 2].Text = string.Format(format, noiseTest.hisNoise[0]);
				}
				else if (targetBD == Form1.TARGET.GEN3_ES)
				{
					textBox_IF_GAIN0.Text = string.Format("{0}", IFGain_value0);
					textBox_IF_GAIN1.Text = string.Format("{0}", IFGain_value1);
				}
				drawChart(chart_SPECTRUM.Series[i], data, i);
			}
			base.Invalidate();
			exportData();
		}

		/// <summary>
		/// Redraws one series from scratch. Keys are converted from Hz to MHz for x, and the dB
		/// value is used for y. pixelWidth is applied to each point so that line-width changes take
		/// effect on the next frame.
		/// </summary>
		private void drawChart(Series chartSeries, Dictionary<double, double[]> dataDict, int numFFTstatus)
		{
			chartSeries.Points.Clear();
			foreach (KeyValuePair<double, double[]> current in dataDict)
			{
				DataPoint dataPoint = new DataPoint();
				dataPoint.SetValueXY(current.Key / 1000.0 / 1000.0, current.Value[0]);
				dataPoint.BorderWidth = pixelWidth;
				chartSeries.Points.Add(dataPoint);
			}
		}

		/// <summary>
		/// Sets one chart area to ±unit, with unit in Hz, and records Hz per bin as unit/512, since
		/// the 1024 bins span both sides. The decimal count for axis labels comes from the length
		/// of the fraction's string, clamped to 3–6. A whole number such as 4 MHz gives "{f3}".
		/// </summary>
		private void setChartAxis(int index, double unit)
		{
			ChartArea chartArea = chart_SPECTRUM.ChartAreas[index];
			unitScale[index] = unit / 512.0;
			unit /= 1000000.0;
			string text = (unit - Math.Truncate(unit)).ToString();
			chartArea.AxisX.Maximum = unit;
			chartArea.AxisX.Minimum = -unit;
			chartArea.AxisX.Interval = unit / 4.0;
			chartArea.AxisX.LabelStyle.Format = string.Format("{0}f{1}{2}", "{", Math.Max(3, Math.Min(6, text.Length - 2)), "}");
		}

		/// <summary>
		/// Copies bin windows from the tables into both NoiseTest objects for the current signal
		/// and crystal parity. The narrow window is always the centre ±33 bins.
		/// </summary>
		private void updateParameter()
		{
			int selectedIndex = comboBox_GNSS_SIGNAL.SelectedIndex;
			// Only the parity of the crystal index selects a table row. On GEN2, index 2 therefore
			// uses the same row as index 0.
			int num = comboBox_XTAL_FREQ.SelectedIndex & 1;
			for (int i = 0; i < 2; i++)
			{
				NoiseTest noiseTest = noiseTestArray[i];
				noiseTest.binCENTER = centerFreqTbl[selectedIndex, num, i];
				noiseTest.binMINUS_1MHz = noiseTest.binCENTER + noiseRange1MHz[selectedIndex, num, 0];
				noiseTest.binPLUS_1MHz = noiseTest.binCENTER + noiseRange1MHz[selectedIndex, num, 1];
				noiseTest.binMINUS_128kHz = noiseTest.binCENTER - 33;
				noiseTest.binPLUS_128kHz = noiseTest.binCENTER + 33;
			}
			FFTsampleingRate = centerFreqTbl[selectedIndex, num, 2];
		}

		private void button_START_Click(object sender, EventArgs e)
		{
			lock (sender)
			{
				Button button = sender as Button;
				ComboBox[] array = new ComboBox[]
				{
					comboBox_GNSS_SIGNAL,
					comboBox_XTAL_FREQ,
					comboBox_SAMPLING_STEP
				};
				if (button.Text == FormSpectrumGEN2.TXT_START)
				{
					ComboBox[] array2 = array;
					for (int i = 0; i < array2.Length; i++)
					{
						ComboBox comboBox = array2[i];
						comboBox.Enabled = false;
					}
					button.Text = FormSpectrumGEN2.TXT_STOP;
					button_LOG.Text = FormSpectrumGEN2.TXT_START;
					sendCommand();
					// Cleared after sending, so a change made before START is not resent on the
					// first block.
					setChangeFlag(false);
					updateParameter();
				}
				else
				{
					ComboBox[] array3 = array;
					for (int i = 0; i < array3.Length; i++)
					{
						ComboBox comboBox = array3[i];
						comboBox.Enabled = true;
					}
					button.Text = FormSpectrumGEN2.TXT_START;
					// Stopping the measurement also ends an active log session through the log
					// button's STOP path.
					if (button_LOG.Text.Equals(TXT_STOP))
					{
						button_LOG_Click(button_LOG, null);
					}
					button_LOG.Text = FormSpectrumGEN2.TXT_EXPORT;
					if (targetBD == Form1.TARGET.GEN3_TS || targetBD == Form1.TARGET.GEN3_ES)
					{
                        mainForm.SendTextSerial1(string.Format("@GNFS 3 0 0 0 0 0"));
                    }
					else
					{
                        mainForm.SendTextSerial1(string.Format("@GNFS 3 0 0 0"));
                    }
				}
			}
		}

		/// <summary>
		/// GEN2 handler for both signal and crystal changes. It forces the sampling step to the
		/// table default, which may raise the step combo's own handler, and recomputes both axes.
		/// Example: 16.368 MHz with step 1 gives 15984.375 Hz per bin and a ±8.184 MHz span.
		/// </summary>
		private void comboBox_XTAL_GEN2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox_GNSS_SIGNAL.SelectedIndex >= 0 && comboBox_XTAL_FREQ.SelectedIndex >= 0)
			{
				comboBox_SAMPLING_STEP.SelectedIndex = defaultSampleStep[comboBox_GNSS_SIGNAL.SelectedIndex, (comboBox_XTAL_FREQ.SelectedIndex & 1)];
				double scale = bbClockArrayGEN2[comboBox_XTAL_FREQ.SelectedIndex] * 1000000.0 / 1024.0 / int.Parse(comboBox_SAMPLING_STEP.Text);
				setChartAxis(0, scale * 512.0);
				setChartAxis(1, scale * 512.0);
			}
		}

		/// <summary>
		/// GEN3 crystal change: rebuilding both monitor points' scale lists also re-applies both
		/// axes.
		/// </summary>
		private void comboBox_XTAL_GEN3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox_GNSS_SIGNAL.SelectedIndex >= 0 && comboBox_XTAL_FREQ.SelectedIndex >= 0)
			{
				comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged(comboBox_MONITOR_POINT1, null);
				comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged(comboBox_MONITOR_POINT2, null);
			}
		}

		/// <summary>
		/// GEN2 step change. It applies the same Hz-per-bin calculation as the crystal handler,
		/// with the step parsed from the combo text.
		/// </summary>
		private void comboBox_SAMPLING_FREQ_GEN2_SelectedIndexChanged(object sender, EventArgs e)
		{
			lock (sender)
			{
				ComboBox comboBox = sender as ComboBox;
				double scale = bbClockArrayGEN2[comboBox_XTAL_FREQ.SelectedIndex] * 1000000.0 / 1024.0 / int.Parse(comboBox.Text);
				setChartAxis(0, scale * 512.0);
				setChartAxis(1, scale * 512.0);
			}
		}

		/// <summary>
		/// The combo's Tag ("0" or "1") selects the chart area. The axis spans ± half the selected
		/// rate in MHz. The change flag makes the next complete block resend the command.
		/// </summary>
		private void comboBox_SAMPLING_FREQ_GEN3_SelectedIndexChanged(object sender, EventArgs e)
		{
			lock (sender)
			{
				ComboBox comboBox = sender as ComboBox;
				int index = int.Parse(comboBox.Tag as string);
				double scale = double.Parse(comboBox.Text) * 1000000.0;
				setChartAxis(index, scale / 2.0);
				setChangeFlag(true);
			}
		}

		/// <summary>
		/// Rebuilds the paired scale combo as 8 successive halvings of the crystal's base clock,
		/// quartered first for monitor indexes 4 and above. For example, 65.472 at index 5 gives
		/// 16.368, 8.184, and so on. It keeps the previous scale index and re-applies the axis.
		/// </summary>
		private void comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged(object sender, EventArgs e)
		{
			lock (sender)
			{
				ComboBox comboBox = sender as ComboBox;
				ComboBox comboBox2 = (new ComboBox[]
				{
					comboBox_SAMPLING_SCALE1,
					comboBox_SAMPLING_SCALE2
				})[int.Parse(comboBox.Tag as string)];
				int selectedIndex = comboBox2.SelectedIndex;
				double num = bbClockArrayGEN3[comboBox_XTAL_FREQ.SelectedIndex];
				if (comboBox.SelectedIndex >= 4)
				{
					num /= 4.0;
				}
				comboBox2.Items.Clear();
				for (int i = 0; i < 8; i++)
				{
					comboBox2.Items.Add(num);
					num /= 2.0;
				}
				comboBox2.SelectedIndex = selectedIndex;
				// Called directly because restoring the same index may not raise
				// SelectedIndexChanged, yet the axis must follow the new list values.
				comboBox_SAMPLING_FREQ_GEN3_SelectedIndexChanged(comboBox2, null);
			}
		}

		/// <summary>
		/// The Tag of the clicked item ("0" or "1") turns 3D on or off. The loop assumes one chart
		/// area per drop-down item; there are two of each.
		/// </summary>
		private void toolStripMenuItem_STYLE_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			bool enable3D = int.Parse(toolStripMenuItem.Tag as string) != 0;
			for (int i = 0; i < toolStripMenuItem_STYLE.DropDownItems.Count; i++)
			{
				(toolStripMenuItem_STYLE.DropDownItems[i] as ToolStripMenuItem).Checked = false;
				this.chart_SPECTRUM.ChartAreas[i].Area3DStyle.Enable3D = enable3D;
			}
			toolStripMenuItem.Checked = true;
		}

		/// <summary>
		/// The Tag selects the colour pair: 0 gives black text on white, 1 gives white text on
		/// black.
		/// </summary>
		private void toolStripMenuItem_COLOR_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			int num = int.Parse(toolStripMenuItem.Tag as string);
			Color[][] array = new Color[][]
			{
				new Color[]
				{
					Color.Black,
					Color.White
				},
				new Color[]
				{
					Color.White,
					Color.Black
				}
			};
			for (int i = 0; i < toolStripMenuItem_COLOR.DropDownItems.Count; i++)
			{
				(toolStripMenuItem_COLOR.DropDownItems[i] as ToolStripMenuItem).Checked = false;
			}
			chart_SPECTRUM_COLOR(chart_SPECTRUM, array[num]);
			toolStripMenuItem.Checked = true;
		}

		/// <summary>
		/// The item's text is the width in pixels. It is stored for the points drawn later, and
		/// existing points keep their width until the next redraw.
		/// </summary>
		private void toolStripMenuItem_LINE_WIDTH_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			this.pixelWidth = int.Parse(toolStripMenuItem.Text);
			for (int i = 0; i < toolStripMenuItem_LINE_WIDTH.DropDownItems.Count; i++)
			{
				(toolStripMenuItem_LINE_WIDTH.DropDownItems[i] as ToolStripMenuItem).Checked = false;
			}
			toolStripMenuItem.Checked = true;
		}

		/// <summary>
		/// colorArray[0] is the foreground for axes, legends and titles, and colorArray[1] the
		/// background. Each series is reset to a single empty point, so the last spectrum
		/// disappears until the next block.
		/// </summary>
		private void chart_SPECTRUM_COLOR(object sender, Color[] colorArray)
		{
			Chart chart = sender as Chart;
			Color color = colorArray[0];
			Color color2 = colorArray[1];
			chart.BackColor = color2;
			for (int i = 0; i < chart.ChartAreas.Count; i++)
			{
				chart.ChartAreas[i].AxisX.TitleForeColor = color;
				chart.ChartAreas[i].AxisX.LineColor = color;
				chart.ChartAreas[i].AxisX.LabelStyle.ForeColor = color;
				chart.ChartAreas[i].AxisX.MajorGrid.LineColor = color;
				chart.ChartAreas[i].AxisY.TitleForeColor = color;
				chart.ChartAreas[i].AxisY.LineColor = color;
				chart.ChartAreas[i].AxisY.LabelStyle.ForeColor = color;
				chart.ChartAreas[i].AxisY.MajorGrid.LineColor = color;
				chart.ChartAreas[i].BackColor = color2;
			}
			for (int j = 0; j < chart.Series.Count; j++)
			{
				chart.Series[j].Points.Clear();
				DataPoint dataPoint = new DataPoint();
				dataPoint.IsEmpty = true;
				dataPoint.BorderWidth = pixelWidth;
				chart.Series[j].Points.Add(dataPoint);
			}
			for (int k = 0; k < chart.Legends.Count; k++)
			{
				chart.Legends[k].ForeColor = color;
				chart.Legends[k].TitleForeColor = color;
			}
			for (int l = 0; l < chart.Titles.Count; l++)
			{
				chart.Titles[l].ForeColor = color;
			}
		}

		public void button_FILE_OPEN_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog_LOG.ShowDialog() == DialogResult.OK)
			{
				textBox_FILEPATH.Text = folderBrowserDialog_LOG.SelectedPath;
			}
		}

		/// <summary>
		/// A three-state log button. START begins continuous logging if a folder is set. EXPORT
		/// writes one snapshot row at once. STOP ends logging. Only START and STOP change the
		/// caption.
		/// </summary>
		private void button_LOG_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button.Text.Equals(FormSpectrumGEN2.TXT_START))
			{
				// With an empty folder, START leaves the caption unchanged and nothing is logged.
				if (textBox_FILEPATH.Text != "")
				{
					button.Text = FormSpectrumGEN2.TXT_STOP;
					if (targetBD == Form1.TARGET.GEN3_ES)
					{
						// File names combine signal, crystal with '.' replaced by '_', the
						// board-specific settings and a timestamp to the second. A new session
						// therefore starts a new file.
						Filename = string.Format(@"{0}\{1}_{2}MHz_Step_{3}_{4}_{5}.csv", new object[]
						{
							textBox_FILEPATH.Text,
							comboBox_GNSS_SIGNAL.Text,
							comboBox_XTAL_FREQ.Text.Replace('.', '_'),
							comboBox_IFAGC.Text,
							comboBox_Manual_IF_Gain.Text,
							DateTime.Now.ToString("yyyyMMdd_HHmmss")
						});
					}
					else if (targetBD == Form1.TARGET.GEN3_TS)
					{
						Filename = string.Format(@"{0}\{1}_{2}MHz_{3}.csv", new object[]
						{
							textBox_FILEPATH.Text,
							comboBox_GNSS_SIGNAL.Text,
							comboBox_XTAL_FREQ.Text.Replace('.', '_'),
							DateTime.Now.ToString("yyyyMMdd_HHmmss")
						});
					}
					else
					{
						Filename = string.Format(@"{0}\{1}_{2}MHz_Step_{3}_{4}.csv", new object[]
						{
							textBox_FILEPATH.Text,
							comboBox_GNSS_SIGNAL.Text,
							comboBox_XTAL_FREQ.Text.Replace('.', '_'),
							comboBox_SAMPLING_STEP.Text,
							DateTime.Now.ToString("yyyyMMdd_HHmmss")
						});
					}
					// The coloured path box shows that each processed block will be appended.
					this.textBox_FILEPATH.BackColor = SystemColors.ActiveCaption;
				}
			}
			else if (button.Text.Equals(FormSpectrumGEN2.TXT_EXPORT))
			{
				if (targetBD == Form1.TARGET.GEN3_ES)
				{
					Filename = string.Format(@"{0}\{1}_{2}MHz_Step_{3}_{4}_{5}.csv", new object[]
					{
						textBox_FILEPATH.Text,
						comboBox_GNSS_SIGNAL.Text,
						comboBox_XTAL_FREQ.Text.Replace('.', '_'),
						comboBox_IFAGC.Text,
						comboBox_Manual_IF_Gain.Text,
						DateTime.Now.ToString("yyyyMMdd_HHmmss")
					});
				}
				else if (targetBD == Form1.TARGET.GEN3_TS)
				{
					Filename = string.Format(@"{0}\{1}_{2}MHz_{3}.csv", new object[]
					{
						textBox_FILEPATH.Text,
						comboBox_GNSS_SIGNAL.Text,
						comboBox_XTAL_FREQ.Text.Replace('.', '_'),
						DateTime.Now.ToString("yyyyMMdd_HHmmss")
					});
				}
				else
				{
					Filename = string.Format(@"{0}\{1}_{2}MHz_Step_{3}_{4}.csv", new object[]
					{
						textBox_FILEPATH.Text,
						comboBox_GNSS_SIGNAL.Text,
						comboBox_XTAL_FREQ.Text.Replace('.', '_'),
						comboBox_SAMPLING_STEP.Text,
						DateTime.Now.ToString("yyyyMMdd_HHmmss")
					});
				}
				// Filename is set only for this single write and cleared again, so later blocks
				// are not logged.
				exportData();
				Filename = null;
			}
			else if (button.Text.Equals(FormSpectrumGEN2.TXT_STOP))
			{
				button.Text = FormSpectrumGEN2.TXT_START;
				Filename = null;
				this.textBox_FILEPATH.BackColor = SystemColors.Control;
			}
		}

		/// <summary>
		/// Appends one CSV row. The header is written only when the file does not exist yet. I/O
		/// errors are reported in a message box instead of being propagated.
		/// </summary>
		private void exportData()
		{
			if (Filename == null)
			{
				return;
			}
			try
			{
				if (!File.Exists(Filename))
				{
					using (StreamWriter streamWriter = new StreamWriter(Filename))
					{
						// Header columns: date, 6 un-cancelled peak Hz/dB pairs and their
						// board-specific figures, 6 cancelled pairs and their figures, then 1024
						// dB bins for each buffer. The row below follows the same order.
						streamWriter.Write("DATE,");
						for (int i = 0; i < NUM_PEAK_SPECTRUM; i++)
						{
							streamWriter.Write(string.Format("UNC Peak{0}[Hz],UNC Peak{0}[dB],", i + 1));
						}
                        if (targetBD == Form1.TARGET.GEN3_ES)
						{
                            streamWriter.Write(string.Format("IF Gain (read value),"));
                        }
                        else if (targetBD == Form1.TARGET.GEN2)
                        {
                            streamWriter.Write("UNC C/N0[dBHz], UNC Spur[dB], UNC Noise[dB],");
                        }
                        for (int j = 0; j < NUM_PEAK_SPECTRUM; j++)
						{
							streamWriter.Write(string.Format("Peak{0}[Hz],Peak{0}[db],", j + 1));
						}
                        if (targetBD == Form1.TARGET.GEN3_ES)
                        {
                            streamWriter.Write(string.Format("IF Gain (read value),"));
                        }
                        else if (targetBD == Form1.TARGET.GEN2)
                        {
                            streamWriter.Write("C/N0[dBHz],Spur[dB],Noise[dB],");
                        }

                        for (int k = 0; k < 1024; k++)
						{
							streamWriter.Write(string.Format("UNC Spectrum{0}[dB],", k));
						}
						for (int l = 0; l < 1024; l++)
						{
							streamWriter.Write(string.Format("Spectrum{0}[dB],", l));
						}
						streamWriter.Write(Environment.NewLine);
					}
				}
				// Row layout per buffer: six "Hz,dB" peak pairs, then C/N0, spur and noise on
				// GEN2, or that buffer's IF gain on GEN3_ES. After both buffers, 2048 spectrum
				// values in dB follow.
				using (StreamWriter streamWriter = new StreamWriter(Filename, true))
				{
					streamWriter.Write(DateTime.Now.ToString("yyyy/MM/dd/HH:mm:ss,"));
					for (int i = 0; i < 2; i = checked(i + 1))
					{
						for (int j = 0; j < NUM_PEAK_SPECTRUM; j = checked(j + 1))
						{
							streamWriter.Write(string.Format("{0:F},{1:F},", noiseTestArray[i].peakFreqArray[j], noiseTestArray[i].peakSpectrumArray[j]));
						}
						if (targetBD == Form1.TARGET.GEN2)
						{
							streamWriter.Write(string.Format("{0:F},{1:F},{2:F},", noiseTestArray[i].hisCN0[0], noiseTestArray[i].hisSpur[0], noiseTestArray[i].hisNoise[0]));
						}
						else if (targetBD == Form1.TARGET.GEN3_ES)
						{
							if (i == 0)
							{
								streamWriter.Write(string.Format("{0},", IFGain_value0));
							}
							else
							{
								streamWriter.Write(string.Format("{0},", IFGain_value1));
							}
						}
					}
					for (int i = 0; i < 2; i = checked(i + 1))
					{
						for (int l = 0; l < 1024; l = checked(l + 1))
						{
							streamWriter.Write(string.Format("{0},", noiseTestArray[i].SpectrumArray[l]));
						}
					}
					streamWriter.Write(Environment.NewLine);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Only on GEN3. It keeps the four floating combos over their chart areas. X moves in
		/// proportion to the width growth, and Y is pinned to 3.88% of the chart height for the
		/// first pair (indexes 0–1) or 52% for the second pair. For example, growing from 1096 to
		/// 1644 px wide shifts X by about 28 px.
		/// </summary>
		private void chart_SPECTRUM_SizeChanged(object sender, EventArgs e)
		{
			Chart chart = sender as Chart;
			if (this.comboBoxArray != null)
			{
				double num = (double)(chart.Size.Width - this.chartSize.Width) / (double)this.chartSize.Width;
				double num2 = (double)(chart.Size.Height - this.chartSize.Height) / (double)this.chartSize.Height;
				int num3 = 0;
				ComboBox[] array = this.comboBoxArray;
				for (int i = 0; i < array.Length; i++)
				{
					ComboBox comboBox = array[i];
					double val = (double)comboBox.Location.X;
					double val2 = (double)comboBox.Location.Y;
					val = (double)this.comboBoxLocationArray[num3].X + 30.0 * num / 0.5328467153284672;
					val2 = (double)this.comboBoxLocationArray[num3].Y + 0.0 * num2 / 0.3178294573643411;
					if ((num3 & 2) == 0)
					{
						val2 = (double)chart.Size.Height * 0.0388 + (double)chart.Location.Y;
					}
					else
					{
						val2 = (double)chart.Size.Height * 0.52 + (double)chart.Location.Y;
					}
					comboBox.Location = new Point((int)val, (int)val2);
					num3++;
				}
			}
		}

		private void chart_SPECTRUM_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clamps a stored index into the list range, so a stale setting cannot throw. An empty
		/// list still gets −1.
		/// </summary>
		private void updateComboBox(ComboBox comboBox, int index)
		{
			comboBox.SelectedIndex = Math.Max(0, Math.Min(comboBox.Items.Count - 1, index));
		}

		private void button_SET_IF_GAIN_Click(object sender, EventArgs e)
		{
			int num = int.Parse(comboBox_IFAGC.Text);
			if (int.Parse(comboBox_Manual_IF_Gain.Text) > num)
			{
				MessageBox.Show("The lower limit exceeds the upper limit", this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				mainForm.SendTextSerial1(string.Format("@GNFP {0} {1}", comboBox_IFAGC.Text, comboBox_Manual_IF_Gain.Text));
			}
		}

		/// <summary>
		/// changeFlag is written on the UI thread and read on the thread calling
		/// ConvertSpectrumData. Both accessors lock this object.
		/// </summary>
		private bool getChangeFlag()
		{
			bool result;
			lock (this)
			{
				result = changeFlag;
			}
			return result;
		}

		private void setChangeFlag(bool flag)
		{
			lock (this)
			{
				changeFlag = flag;
			}
		}

		/// <summary>
		/// Builds the run command from the current selections, reading controls, so it must run on
		/// the UI thread. GEN3 maps each monitor point index through a per-signal code table and
		/// sends the scale indexes as they are. GEN2 sends the signal index and a remapped step
		/// code.
		/// </summary>
		private void sendCommand()
		{
			int num = comboBox_GNSS_SIGNAL.SelectedIndex;
			if (targetBD == Form1.TARGET.GEN3_TS)
			{
				int[,] array = new int[,]
				{
					{
						0,
						3,
						4,
						5,
						7,
						9
					},
					{
						0,
						3,
						4,
						6,
						8,
						10
					}
				};
                // The row is the signal index and the column the monitor index. TS tables have 2
                // rows and 6 columns, matching its two default signals and six designer monitor
                // items.
                mainForm.SendTextSerial1(string.Format("@GNFS 3 1 {0} {1} {2} {3}", array[num, comboBox_MONITOR_POINT1.SelectedIndex], comboBox_SAMPLING_SCALE1.SelectedIndex, array[num, comboBox_MONITOR_POINT2.SelectedIndex], comboBox_SAMPLING_SCALE2.SelectedIndex));
            }
			else if (targetBD == Form1.TARGET.GEN3_ES)
			{
				int[,] array2 = new int[,]
				{
					{
						0,
						3,
						4,
						5,
						7,
						9,
						11
					},
					{
						0,
						3,
						4,
						6,
						8,
						10,
						12
					},
					{
						0,
						3,
						4,
						5,
						7,
						9,
						13
					}
				};
                // ES tables have 3 rows and 7 columns, matching the three signals and seven
                // monitor items set at load.
                mainForm.SendTextSerial1(string.Format("@GNFS 3 1 {0} {1} {2} {3}", array2[num, comboBox_MONITOR_POINT1.SelectedIndex], comboBox_SAMPLING_SCALE1.SelectedIndex, array2[num, comboBox_MONITOR_POINT2.SelectedIndex], comboBox_SAMPLING_SCALE2.SelectedIndex));
            }
			else
			{
				// Reorders the step index for the device. Steps 1, 2, 4 and 8 (indexes 0–3) send
				// 1, 2, 0 and 3.
				int num2 = new int[]
				{
					1,
					2,
					0,
					3
				}[this.comboBox_SAMPLING_STEP.SelectedIndex];
                mainForm.SendTextSerial1(string.Format("@GNFS 3 1 {0} {1}", num, num2));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout. It builds two chart areas with matching series and titles,
		/// the settings and results group boxes, the file panel, the floating GEN3 combos with
		/// their Tag indexes and the menu. Load later hides or relabels controls per board.
		/// </summary>
		private void InitializeComponent()
		{
			ChartArea chartArea = new ChartArea();
			ChartArea chartArea2 = new ChartArea();
			Series series = new Series();
			Series series2 = new Series();
			Title title = new Title();
			Title title2 = new Title();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormSpectrumGEN2));
			this.textBox_UNC_PEAK_HZ_4 = new TextBox();
			this.chart_SPECTRUM = new Chart();
			this.label_NOISE = new Label();
			this.textBox_UNC_PEAK_HZ_5 = new TextBox();
			this.groupBox1 = new GroupBox();
			this.textBox_IF_GAIN1 = new TextBox();
			this.textBox_IF_GAIN0 = new TextBox();
			this.label_C_N0_OR_IF_GAIN = new Label();
			this.textBox_NOISE = new TextBox();
			this.textBox_SPUR = new TextBox();
			this.textBox_C_N1 = new TextBox();
			this.textBox_PEAK_HZ_4 = new TextBox();
			this.label_SPUR = new Label();
			this.textBox_UNC_PEAK_HZ_6 = new TextBox();
			this.textBox_UNC_NOISE = new TextBox();
			this.textBox_PEAK_HZ_5 = new TextBox();
			this.textBox_PEAK_HZ_6 = new TextBox();
			this.textBox_UNC_SPUR = new TextBox();
			this.textBox_UNC_PEAK_DB_4 = new TextBox();
			this.textBox_UNC_C_N0 = new TextBox();
			this.textBox_PEAK_DB_4 = new TextBox();
			this.textBox_UNC_PEAK_DB_5 = new TextBox();
			this.textBox_PEAK_DB_5 = new TextBox();
			this.textBox_UNC_PEAK_DB_6 = new TextBox();
			this.textBox_PEAK_DB_6 = new TextBox();
			this.label16 = new Label();
			this.label14 = new Label();
			this.label13 = new Label();
			this.label10 = new Label();
			this.textBox_UNC_PEAK_HZ_1 = new TextBox();
			this.textBox_UNC_PEAK_HZ_2 = new TextBox();
			this.textBox_PEAK_HZ_1 = new TextBox();
			this.textBox_UNC_PEAK_HZ_3 = new TextBox();
			this.textBox_PEAK_HZ_2 = new TextBox();
			this.textBox_PEAK_HZ_3 = new TextBox();
			this.textBox_UNC_PEAK_DB_1 = new TextBox();
			this.label6 = new Label();
			this.textBox_PEAK_DB_1 = new TextBox();
			this.textBox_UNC_PEAK_DB_2 = new TextBox();
			this.label5 = new Label();
			this.textBox_PEAK_DB_2 = new TextBox();
			this.label4 = new Label();
			this.textBox_UNC_PEAK_DB_3 = new TextBox();
			this.textBox_PEAK_DB_3 = new TextBox();
			this.label11 = new Label();
			this.label_DB = new Label();
			this.label_HZ = new Label();
			this.label_NC_DB = new Label();
			this.label_NC_HZ = new Label();
			this.comboBox_GNSS_SIGNAL = new ComboBox();
			this.groupBox_SETTING = new GroupBox();
			this.button_SET_IF_GAIN = new Button();
			this.comboBox_IFAGC = new ComboBox();
			this.comboBox_Manual_IF_Gain = new ComboBox();
			this.label_Manual_IF_Gain = new Label();
			this.button_START = new Button();
			this.label53 = new Label();
			this.comboBox_XTAL_FREQ = new ComboBox();
			this.comboBox_SAMPLING_STEP = new ComboBox();
			this.label_GNSS_SIGNAL = new Label();
			this.label51 = new Label();
			this.label_SAMPLING_STEP_OR_IFAGC = new Label();
			this.textBox_FILEPATH = new TextBox();
			this.button_FILE_BROWSER = new Button();
			this.button_LOG = new Button();
			this.folderBrowserDialog_LOG = new FolderBrowserDialog();
			this.panel_FILE_DIALOG = new Panel();
			this.panel_SETTING_AND_STATUS = new Panel();
			this.comboBox_SAMPLING_SCALE1 = new ComboBox();
			this.comboBox_MONITOR_POINT1 = new ComboBox();
			this.comboBox_MONITOR_POINT2 = new ComboBox();
			this.comboBox_SAMPLING_SCALE2 = new ComboBox();
			this.menuStrip_NOISE_TESTING = new MenuStrip();
			this.toolStripMenuItem_STYLE = new ToolStripMenuItem();
			this.toolStripMenuItem_2D = new ToolStripMenuItem();
			this.toolStripMenuItem_3D = new ToolStripMenuItem();
			this.toolStripMenuItem_COLOR = new ToolStripMenuItem();
			this.toolStripMenuItem_WHITE = new ToolStripMenuItem();
			this.toolStripMenuItem_BLACK = new ToolStripMenuItem();
			this.toolStripMenuItem_LINE_WIDTH = new ToolStripMenuItem();
			this.toolStripMenuItem_LINE_WIDTH1 = new ToolStripMenuItem();
			this.toolStripMenuItem_LINE_WIDTH2 = new ToolStripMenuItem();
			this.toolStripMenuItem_LINE_WIDTH3 = new ToolStripMenuItem();
			this.toolStripMenuItem_LINE_WIDTH4 = new ToolStripMenuItem();
			((ISupportInitialize)this.chart_SPECTRUM).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox_SETTING.SuspendLayout();
			this.panel_FILE_DIALOG.SuspendLayout();
			this.panel_SETTING_AND_STATUS.SuspendLayout();
			this.menuStrip_NOISE_TESTING.SuspendLayout();
			base.SuspendLayout();
			this.textBox_UNC_PEAK_HZ_4.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_HZ_4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_HZ_4.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_HZ_4.Location = new Point(400, 37);
			this.textBox_UNC_PEAK_HZ_4.Name = "textBox_UNC_PEAK_HZ_4";
			this.textBox_UNC_PEAK_HZ_4.ReadOnly = true;
			this.textBox_UNC_PEAK_HZ_4.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_HZ_4.TabIndex = 17;
			this.textBox_UNC_PEAK_HZ_4.TabStop = false;
			this.textBox_UNC_PEAK_HZ_4.TextAlign = HorizontalAlignment.Right;
			this.chart_SPECTRUM.BackColor = Color.Black;
			chartArea.AxisX.LabelStyle.ForeColor = Color.White;
			chartArea.AxisX.LineColor = Color.White;
			chartArea.AxisX.MajorGrid.LineColor = Color.White;
			chartArea.AxisX.MajorTickMark.LineColor = Color.White;
			chartArea.AxisX.MinorGrid.LineColor = Color.White;
			chartArea.AxisX.MinorTickMark.LineColor = Color.White;
			chartArea.AxisX.Title = "[MHz]";
			chartArea.AxisX.TitleAlignment = StringAlignment.Far;
			chartArea.AxisX.TitleForeColor = Color.White;
			chartArea.AxisX2.LabelStyle.ForeColor = Color.White;
			chartArea.AxisX2.LineColor = Color.White;
			chartArea.AxisX2.MajorGrid.LineColor = Color.White;
			chartArea.AxisX2.MajorTickMark.LineColor = Color.White;
			chartArea.AxisX2.MinorGrid.LineColor = Color.White;
			chartArea.AxisX2.MinorTickMark.LineColor = Color.White;
			chartArea.AxisX2.TitleForeColor = Color.White;
			chartArea.AxisY.LabelStyle.ForeColor = Color.White;
			chartArea.AxisY.LineColor = Color.White;
			chartArea.AxisY.MajorGrid.LineColor = Color.White;
			chartArea.AxisY.MajorTickMark.LineColor = Color.White;
			chartArea.AxisY.Maximum = 0.0;
			chartArea.AxisY.Minimum = -50.0;
			chartArea.AxisY.MinorGrid.LineColor = Color.White;
			chartArea.AxisY.MinorTickMark.LineColor = Color.White;
			chartArea.AxisY.Title = "[dB]";
			chartArea.AxisY.TitleAlignment = StringAlignment.Far;
			chartArea.AxisY.TitleForeColor = Color.White;
			chartArea.AxisY2.LabelStyle.ForeColor = Color.White;
			chartArea.AxisY2.LineColor = Color.White;
			chartArea.AxisY2.MajorGrid.LineColor = Color.White;
			chartArea.AxisY2.MajorTickMark.LineColor = Color.White;
			chartArea.AxisY2.MinorGrid.LineColor = Color.White;
			chartArea.AxisY2.MinorTickMark.LineColor = Color.White;
			chartArea.AxisY2.TitleForeColor = Color.White;
			chartArea.BackColor = Color.Black;
			chartArea.BorderColor = Color.White;
			chartArea.Name = "ChartArea_MONITOR1";
			chartArea2.AxisX.LabelStyle.ForeColor = Color.White;
			chartArea2.AxisX.LineColor = Color.White;
			chartArea2.AxisX.MajorGrid.LineColor = Color.White;
			chartArea2.AxisX.MajorTickMark.LineColor = Color.White;
			chartArea2.AxisX.MinorGrid.LineColor = Color.White;
			chartArea2.AxisX.MinorTickMark.LineColor = Color.White;
			chartArea2.AxisX.Title = "[MHz]";
			chartArea2.AxisX.TitleAlignment = StringAlignment.Far;
			chartArea2.AxisX.TitleForeColor = Color.White;
			chartArea2.AxisX2.LabelStyle.ForeColor = Color.White;
			chartArea2.AxisX2.LineColor = Color.White;
			chartArea2.AxisX2.MajorGrid.LineColor = Color.White;
			chartArea2.AxisX2.MajorTickMark.LineColor = Color.White;
			chartArea2.AxisX2.MinorGrid.LineColor = Color.White;
			chartArea2.AxisX2.MinorTickMark.LineColor = Color.White;
			chartArea2.AxisX2.TextOrientation = TextOrientation.Rotated90;
			chartArea2.AxisX2.TitleAlignment = StringAlignment.Far;
			chartArea2.AxisX2.TitleForeColor = Color.White;
			chartArea2.AxisY.LabelStyle.ForeColor = Color.White;
			chartArea2.AxisY.LineColor = Color.White;
			chartArea2.AxisY.MajorGrid.LineColor = Color.White;
			chartArea2.AxisY.MajorTickMark.LineColor = Color.White;
			chartArea2.AxisY.Maximum = 0.0;
			chartArea2.AxisY.Minimum = -50.0;
			chartArea2.AxisY.MinorGrid.LineColor = Color.White;
			chartArea2.AxisY.MinorTickMark.LineColor = Color.White;
			chartArea2.AxisY.Title = "[dB]";
			chartArea2.AxisY.TitleAlignment = StringAlignment.Far;
			chartArea2.AxisY.TitleForeColor = Color.White;
			chartArea2.AxisY2.LabelStyle.ForeColor = Color.White;
			chartArea2.AxisY2.LineColor = Color.White;
			chartArea2.AxisY2.MajorGrid.LineColor = Color.White;
			chartArea2.AxisY2.MajorTickMark.LineColor = Color.White;
			chartArea2.AxisY2.MinorGrid.LineColor = Color.White;
			chartArea2.AxisY2.MinorTickMark.LineColor = Color.White;
			chartArea2.AxisY2.TitleForeColor = Color.White;
			chartArea2.BackColor = Color.Black;
			chartArea2.BorderColor = Color.White;
			chartArea2.Name = "ChartArea_MONITOR2";
			this.chart_SPECTRUM.ChartAreas.Add(chartArea);
			this.chart_SPECTRUM.ChartAreas.Add(chartArea2);
			this.chart_SPECTRUM.Dock = DockStyle.Fill;
			this.chart_SPECTRUM.Location = new Point(0, 207);
			this.chart_SPECTRUM.Name = "chart_SPECTRUM";
			series.ChartArea = "ChartArea_MONITOR1";
			series.ChartType = SeriesChartType.Line;
			series.LabelForeColor = Color.White;
			series.Name = "Series1";
			series.XValueType = ChartValueType.Double;
			series.YValueType = ChartValueType.Double;
			series2.ChartArea = "ChartArea_MONITOR2";
			series2.ChartType = SeriesChartType.Line;
			series2.LabelForeColor = Color.White;
			series2.Name = "Series2";
			series2.XValueType = ChartValueType.Double;
			series2.YValueType = ChartValueType.Double;
			this.chart_SPECTRUM.Series.Add(series);
			this.chart_SPECTRUM.Series.Add(series2);
			this.chart_SPECTRUM.Size = new Size(1096, 656);
			this.chart_SPECTRUM.TabIndex = 14;
			this.chart_SPECTRUM.Tag = "3";
			title.Alignment = ContentAlignment.TopLeft;
			title.BackColor = Color.Transparent;
			title.DockedToChartArea = "ChartArea_MONITOR1";
			title.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			title.ForeColor = Color.White;
			title.IsDockedInsideChartArea = false;
			title.Name = "Title_MONITOR1";
			title.Text = "Spectrum before noise cancelling";
			title2.Alignment = ContentAlignment.TopLeft;
			title2.BackColor = Color.Transparent;
			title2.DockedToChartArea = "ChartArea_MONITOR2";
			title2.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			title2.ForeColor = Color.White;
			title2.IsDockedInsideChartArea = false;
			title2.Name = "Title_MONITOR2";
			title2.Text = "Spectrum after noise cancelling";
			this.chart_SPECTRUM.Titles.Add(title);
			this.chart_SPECTRUM.Titles.Add(title2);
			this.chart_SPECTRUM.SizeChanged += new EventHandler(chart_SPECTRUM_SizeChanged);
			this.chart_SPECTRUM.Click += new EventHandler(chart_SPECTRUM_Click);
			this.label_NOISE.AutoSize = true;
			this.label_NOISE.BackColor = Color.Black;
			this.label_NOISE.ForeColor = Color.LightGray;
			this.label_NOISE.Location = new Point(792, 22);
			this.label_NOISE.Name = "label_NOISE";
			this.label_NOISE.Size = new Size(64, 15);
			this.label_NOISE.TabIndex = 1;
			this.label_NOISE.Text = "Noise[dB]";
			this.textBox_UNC_PEAK_HZ_5.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_HZ_5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_HZ_5.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_HZ_5.Location = new Point(485, 37);
			this.textBox_UNC_PEAK_HZ_5.Name = "textBox_UNC_PEAK_HZ_5";
			this.textBox_UNC_PEAK_HZ_5.ReadOnly = true;
			this.textBox_UNC_PEAK_HZ_5.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_HZ_5.TabIndex = 16;
			this.textBox_UNC_PEAK_HZ_5.TabStop = false;
			this.textBox_UNC_PEAK_HZ_5.TextAlign = HorizontalAlignment.Right;
			this.groupBox1.Controls.Add(this.textBox_IF_GAIN1);
			this.groupBox1.Controls.Add(this.textBox_IF_GAIN0);
			this.groupBox1.Controls.Add(this.label_C_N0_OR_IF_GAIN);
			this.groupBox1.Controls.Add(this.textBox_NOISE);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_HZ_4);
			this.groupBox1.Controls.Add(this.textBox_SPUR);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_HZ_5);
			this.groupBox1.Controls.Add(this.textBox_C_N1);
			this.groupBox1.Controls.Add(this.textBox_PEAK_HZ_4);
			this.groupBox1.Controls.Add(this.label_SPUR);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_HZ_6);
			this.groupBox1.Controls.Add(this.textBox_UNC_NOISE);
			this.groupBox1.Controls.Add(this.textBox_PEAK_HZ_5);
			this.groupBox1.Controls.Add(this.label_NOISE);
			this.groupBox1.Controls.Add(this.textBox_PEAK_HZ_6);
			this.groupBox1.Controls.Add(this.textBox_UNC_SPUR);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_DB_4);
			this.groupBox1.Controls.Add(this.textBox_UNC_C_N0);
			this.groupBox1.Controls.Add(this.textBox_PEAK_DB_4);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_DB_5);
			this.groupBox1.Controls.Add(this.textBox_PEAK_DB_5);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_DB_6);
			this.groupBox1.Controls.Add(this.textBox_PEAK_DB_6);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_HZ_1);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_HZ_2);
			this.groupBox1.Controls.Add(this.textBox_PEAK_HZ_1);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_HZ_3);
			this.groupBox1.Controls.Add(this.textBox_PEAK_HZ_2);
			this.groupBox1.Controls.Add(this.textBox_PEAK_HZ_3);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_DB_1);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.textBox_PEAK_DB_1);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_DB_2);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.textBox_PEAK_DB_2);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.textBox_UNC_PEAK_DB_3);
			this.groupBox1.Controls.Add(this.textBox_PEAK_DB_3);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label_DB);
			this.groupBox1.Controls.Add(this.label_HZ);
			this.groupBox1.Controls.Add(this.label_NC_DB);
			this.groupBox1.Controls.Add(this.label_NC_HZ);
			this.groupBox1.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.groupBox1.Location = new Point(226, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(862, 172);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.textBox_IF_GAIN1.BackColor = Color.Gainsboro;
			this.textBox_IF_GAIN1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_IF_GAIN1.ForeColor = Color.Black;
			this.textBox_IF_GAIN1.Location = new Point(664, 98);
			this.textBox_IF_GAIN1.Name = "textBox_IF_GAIN1";
			this.textBox_IF_GAIN1.ReadOnly = true;
			this.textBox_IF_GAIN1.Size = new Size(80, 22);
			this.textBox_IF_GAIN1.TabIndex = 22;
			this.textBox_IF_GAIN1.TabStop = false;
			this.textBox_IF_GAIN1.TextAlign = HorizontalAlignment.Right;
			this.textBox_IF_GAIN0.BackColor = Color.Gainsboro;
			this.textBox_IF_GAIN0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_IF_GAIN0.ForeColor = Color.Black;
			this.textBox_IF_GAIN0.Location = new Point(663, 37);
			this.textBox_IF_GAIN0.Name = "textBox_IF_GAIN0";
			this.textBox_IF_GAIN0.ReadOnly = true;
			this.textBox_IF_GAIN0.Size = new Size(80, 22);
			this.textBox_IF_GAIN0.TabIndex = 21;
			this.textBox_IF_GAIN0.TabStop = false;
			this.textBox_IF_GAIN0.TextAlign = HorizontalAlignment.Right;
			this.label_C_N0_OR_IF_GAIN.AutoSize = true;
			this.label_C_N0_OR_IF_GAIN.BackColor = Color.Black;
			this.label_C_N0_OR_IF_GAIN.ForeColor = Color.LightGray;
			this.label_C_N0_OR_IF_GAIN.Location = new Point(657, 22);
			this.label_C_N0_OR_IF_GAIN.Name = "label_C_N0_OR_IF_GAIN";
			this.label_C_N0_OR_IF_GAIN.Size = new Size(0, 15);
			this.label_C_N0_OR_IF_GAIN.TabIndex = 1;
			this.textBox_NOISE.BackColor = Color.Gainsboro;
			this.textBox_NOISE.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_NOISE.ForeColor = Color.Black;
			this.textBox_NOISE.Location = new Point(796, 98);
			this.textBox_NOISE.Name = "textBox_NOISE";
			this.textBox_NOISE.ReadOnly = true;
			this.textBox_NOISE.Size = new Size(60, 22);
			this.textBox_NOISE.TabIndex = 0;
			this.textBox_NOISE.TabStop = false;
			this.textBox_NOISE.TextAlign = HorizontalAlignment.Right;
			this.textBox_SPUR.BackColor = Color.Gainsboro;
			this.textBox_SPUR.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_SPUR.ForeColor = Color.Black;
			this.textBox_SPUR.Location = new Point(730, 98);
			this.textBox_SPUR.Name = "textBox_SPUR";
			this.textBox_SPUR.ReadOnly = true;
			this.textBox_SPUR.Size = new Size(60, 22);
			this.textBox_SPUR.TabIndex = 0;
			this.textBox_SPUR.TabStop = false;
			this.textBox_SPUR.TextAlign = HorizontalAlignment.Right;
			this.textBox_C_N1.BackColor = Color.Gainsboro;
			this.textBox_C_N1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_C_N1.ForeColor = Color.Black;
			this.textBox_C_N1.Location = new Point(664, 98);
			this.textBox_C_N1.Name = "textBox_C_N1";
			this.textBox_C_N1.ReadOnly = true;
			this.textBox_C_N1.Size = new Size(60, 22);
			this.textBox_C_N1.TabIndex = 0;
			this.textBox_C_N1.TabStop = false;
			this.textBox_C_N1.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_HZ_4.BackColor = Color.Gainsboro;
			this.textBox_PEAK_HZ_4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_HZ_4.ForeColor = Color.Black;
			this.textBox_PEAK_HZ_4.Location = new Point(400, 98);
			this.textBox_PEAK_HZ_4.Name = "textBox_PEAK_HZ_4";
			this.textBox_PEAK_HZ_4.ReadOnly = true;
			this.textBox_PEAK_HZ_4.Size = new Size(80, 22);
			this.textBox_PEAK_HZ_4.TabIndex = 15;
			this.textBox_PEAK_HZ_4.TabStop = false;
			this.textBox_PEAK_HZ_4.TextAlign = HorizontalAlignment.Right;
			this.label_SPUR.AutoSize = true;
			this.label_SPUR.BackColor = Color.Black;
			this.label_SPUR.ForeColor = Color.LightGray;
			this.label_SPUR.Location = new Point(730, 22);
			this.label_SPUR.Name = "label_SPUR";
			this.label_SPUR.Size = new Size(59, 15);
			this.label_SPUR.TabIndex = 1;
			this.label_SPUR.Text = "Spur[dB]";
			this.textBox_UNC_PEAK_HZ_6.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_HZ_6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_HZ_6.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_HZ_6.Location = new Point(571, 37);
			this.textBox_UNC_PEAK_HZ_6.Name = "textBox_UNC_PEAK_HZ_6";
			this.textBox_UNC_PEAK_HZ_6.ReadOnly = true;
			this.textBox_UNC_PEAK_HZ_6.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_HZ_6.TabIndex = 20;
			this.textBox_UNC_PEAK_HZ_6.TabStop = false;
			this.textBox_UNC_PEAK_HZ_6.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_NOISE.BackColor = Color.Gainsboro;
			this.textBox_UNC_NOISE.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_NOISE.ForeColor = Color.Black;
			this.textBox_UNC_NOISE.Location = new Point(796, 37);
			this.textBox_UNC_NOISE.Name = "textBox_UNC_NOISE";
			this.textBox_UNC_NOISE.ReadOnly = true;
			this.textBox_UNC_NOISE.Size = new Size(60, 22);
			this.textBox_UNC_NOISE.TabIndex = 0;
			this.textBox_UNC_NOISE.TabStop = false;
			this.textBox_UNC_NOISE.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_HZ_5.BackColor = Color.Gainsboro;
			this.textBox_PEAK_HZ_5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_HZ_5.ForeColor = Color.Black;
			this.textBox_PEAK_HZ_5.Location = new Point(485, 98);
			this.textBox_PEAK_HZ_5.Name = "textBox_PEAK_HZ_5";
			this.textBox_PEAK_HZ_5.ReadOnly = true;
			this.textBox_PEAK_HZ_5.Size = new Size(80, 22);
			this.textBox_PEAK_HZ_5.TabIndex = 19;
			this.textBox_PEAK_HZ_5.TabStop = false;
			this.textBox_PEAK_HZ_5.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_HZ_6.BackColor = Color.Gainsboro;
			this.textBox_PEAK_HZ_6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_HZ_6.ForeColor = Color.Black;
			this.textBox_PEAK_HZ_6.Location = new Point(571, 98);
			this.textBox_PEAK_HZ_6.Name = "textBox_PEAK_HZ_6";
			this.textBox_PEAK_HZ_6.ReadOnly = true;
			this.textBox_PEAK_HZ_6.Size = new Size(80, 22);
			this.textBox_PEAK_HZ_6.TabIndex = 18;
			this.textBox_PEAK_HZ_6.TabStop = false;
			this.textBox_PEAK_HZ_6.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_SPUR.BackColor = Color.Gainsboro;
			this.textBox_UNC_SPUR.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_SPUR.ForeColor = Color.Black;
			this.textBox_UNC_SPUR.Location = new Point(730, 37);
			this.textBox_UNC_SPUR.Name = "textBox_UNC_SPUR";
			this.textBox_UNC_SPUR.ReadOnly = true;
			this.textBox_UNC_SPUR.Size = new Size(60, 22);
			this.textBox_UNC_SPUR.TabIndex = 0;
			this.textBox_UNC_SPUR.TabStop = false;
			this.textBox_UNC_SPUR.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_PEAK_DB_4.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_DB_4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_DB_4.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_DB_4.Location = new Point(400, 63);
			this.textBox_UNC_PEAK_DB_4.Name = "textBox_UNC_PEAK_DB_4";
			this.textBox_UNC_PEAK_DB_4.ReadOnly = true;
			this.textBox_UNC_PEAK_DB_4.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_DB_4.TabIndex = 11;
			this.textBox_UNC_PEAK_DB_4.TabStop = false;
			this.textBox_UNC_PEAK_DB_4.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_C_N0.BackColor = Color.Gainsboro;
			this.textBox_UNC_C_N0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_C_N0.ForeColor = Color.Black;
			this.textBox_UNC_C_N0.Location = new Point(664, 37);
			this.textBox_UNC_C_N0.Name = "textBox_UNC_C_N0";
			this.textBox_UNC_C_N0.ReadOnly = true;
			this.textBox_UNC_C_N0.Size = new Size(60, 22);
			this.textBox_UNC_C_N0.TabIndex = 0;
			this.textBox_UNC_C_N0.TabStop = false;
			this.textBox_UNC_C_N0.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_DB_4.BackColor = Color.Gainsboro;
			this.textBox_PEAK_DB_4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_DB_4.ForeColor = Color.Black;
			this.textBox_PEAK_DB_4.Location = new Point(400, 124);
			this.textBox_PEAK_DB_4.Name = "textBox_PEAK_DB_4";
			this.textBox_PEAK_DB_4.ReadOnly = true;
			this.textBox_PEAK_DB_4.Size = new Size(80, 22);
			this.textBox_PEAK_DB_4.TabIndex = 10;
			this.textBox_PEAK_DB_4.TabStop = false;
			this.textBox_PEAK_DB_4.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_PEAK_DB_5.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_DB_5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_DB_5.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_DB_5.Location = new Point(485, 63);
			this.textBox_UNC_PEAK_DB_5.Name = "textBox_UNC_PEAK_DB_5";
			this.textBox_UNC_PEAK_DB_5.ReadOnly = true;
			this.textBox_UNC_PEAK_DB_5.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_DB_5.TabIndex = 9;
			this.textBox_UNC_PEAK_DB_5.TabStop = false;
			this.textBox_UNC_PEAK_DB_5.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_DB_5.BackColor = Color.Gainsboro;
			this.textBox_PEAK_DB_5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_DB_5.ForeColor = Color.Black;
			this.textBox_PEAK_DB_5.Location = new Point(485, 124);
			this.textBox_PEAK_DB_5.Name = "textBox_PEAK_DB_5";
			this.textBox_PEAK_DB_5.ReadOnly = true;
			this.textBox_PEAK_DB_5.Size = new Size(80, 22);
			this.textBox_PEAK_DB_5.TabIndex = 14;
			this.textBox_PEAK_DB_5.TabStop = false;
			this.textBox_PEAK_DB_5.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_PEAK_DB_6.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_DB_6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_DB_6.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_DB_6.Location = new Point(571, 63);
			this.textBox_UNC_PEAK_DB_6.Name = "textBox_UNC_PEAK_DB_6";
			this.textBox_UNC_PEAK_DB_6.ReadOnly = true;
			this.textBox_UNC_PEAK_DB_6.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_DB_6.TabIndex = 13;
			this.textBox_UNC_PEAK_DB_6.TabStop = false;
			this.textBox_UNC_PEAK_DB_6.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_DB_6.BackColor = Color.Gainsboro;
			this.textBox_PEAK_DB_6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_DB_6.ForeColor = Color.Black;
			this.textBox_PEAK_DB_6.Location = new Point(571, 124);
			this.textBox_PEAK_DB_6.Name = "textBox_PEAK_DB_6";
			this.textBox_PEAK_DB_6.ReadOnly = true;
			this.textBox_PEAK_DB_6.Size = new Size(80, 22);
			this.textBox_PEAK_DB_6.TabIndex = 12;
			this.textBox_PEAK_DB_6.TabStop = false;
			this.textBox_PEAK_DB_6.TextAlign = HorizontalAlignment.Right;
			this.label16.AutoSize = true;
			this.label16.BackColor = Color.Black;
			this.label16.ForeColor = Color.LightGray;
			this.label16.Location = new Point(589, 22);
			this.label16.Name = "label16";
			this.label16.Size = new Size(42, 15);
			this.label16.TabIndex = 8;
			this.label16.Text = "Peak6";
			this.label14.AutoSize = true;
			this.label14.BackColor = Color.Black;
			this.label14.ForeColor = Color.LightGray;
			this.label14.Location = new Point(507, 22);
			this.label14.Name = "label14";
			this.label14.Size = new Size(42, 15);
			this.label14.TabIndex = 7;
			this.label14.Text = "Peak5";
			this.label13.AutoSize = true;
			this.label13.BackColor = Color.Black;
			this.label13.ForeColor = Color.LightGray;
			this.label13.Location = new Point(422, 22);
			this.label13.Name = "label13";
			this.label13.Size = new Size(42, 15);
			this.label13.TabIndex = 6;
			this.label13.Text = "Peak4";
			this.label10.AutoSize = true;
			this.label10.BackColor = Color.Black;
			this.label10.ForeColor = Color.LightGray;
			this.label10.Location = new Point(5, 41);
			this.label10.Name = "label10";
			this.label10.Size = new Size(0, 15);
			this.label10.TabIndex = 1;
			this.textBox_UNC_PEAK_HZ_1.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_HZ_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.textBox_UNC_PEAK_HZ_1.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_HZ_1.Location = new Point(143, 37);
			this.textBox_UNC_PEAK_HZ_1.Name = "textBox_UNC_PEAK_HZ_1";
			this.textBox_UNC_PEAK_HZ_1.ReadOnly = true;
			this.textBox_UNC_PEAK_HZ_1.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_HZ_1.TabIndex = 0;
			this.textBox_UNC_PEAK_HZ_1.TabStop = false;
			this.textBox_UNC_PEAK_HZ_1.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_PEAK_HZ_2.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_HZ_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_HZ_2.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_HZ_2.Location = new Point(229, 37);
			this.textBox_UNC_PEAK_HZ_2.Name = "textBox_UNC_PEAK_HZ_2";
			this.textBox_UNC_PEAK_HZ_2.ReadOnly = true;
			this.textBox_UNC_PEAK_HZ_2.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_HZ_2.TabIndex = 0;
			this.textBox_UNC_PEAK_HZ_2.TabStop = false;
			this.textBox_UNC_PEAK_HZ_2.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_HZ_1.BackColor = Color.Gainsboro;
			this.textBox_PEAK_HZ_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_HZ_1.ForeColor = Color.Black;
			this.textBox_PEAK_HZ_1.Location = new Point(143, 98);
			this.textBox_PEAK_HZ_1.Name = "textBox_PEAK_HZ_1";
			this.textBox_PEAK_HZ_1.ReadOnly = true;
			this.textBox_PEAK_HZ_1.Size = new Size(80, 22);
			this.textBox_PEAK_HZ_1.TabIndex = 0;
			this.textBox_PEAK_HZ_1.TabStop = false;
			this.textBox_PEAK_HZ_1.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_PEAK_HZ_3.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_HZ_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_HZ_3.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_HZ_3.Location = new Point(315, 37);
			this.textBox_UNC_PEAK_HZ_3.Name = "textBox_UNC_PEAK_HZ_3";
			this.textBox_UNC_PEAK_HZ_3.ReadOnly = true;
			this.textBox_UNC_PEAK_HZ_3.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_HZ_3.TabIndex = 0;
			this.textBox_UNC_PEAK_HZ_3.TabStop = false;
			this.textBox_UNC_PEAK_HZ_3.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_HZ_2.BackColor = Color.Gainsboro;
			this.textBox_PEAK_HZ_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_HZ_2.ForeColor = Color.Black;
			this.textBox_PEAK_HZ_2.Location = new Point(229, 98);
			this.textBox_PEAK_HZ_2.Name = "textBox_PEAK_HZ_2";
			this.textBox_PEAK_HZ_2.ReadOnly = true;
			this.textBox_PEAK_HZ_2.Size = new Size(80, 22);
			this.textBox_PEAK_HZ_2.TabIndex = 0;
			this.textBox_PEAK_HZ_2.TabStop = false;
			this.textBox_PEAK_HZ_2.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_HZ_3.BackColor = Color.Gainsboro;
			this.textBox_PEAK_HZ_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_HZ_3.ForeColor = Color.Black;
			this.textBox_PEAK_HZ_3.Location = new Point(315, 98);
			this.textBox_PEAK_HZ_3.Name = "textBox_PEAK_HZ_3";
			this.textBox_PEAK_HZ_3.ReadOnly = true;
			this.textBox_PEAK_HZ_3.Size = new Size(80, 22);
			this.textBox_PEAK_HZ_3.TabIndex = 0;
			this.textBox_PEAK_HZ_3.TabStop = false;
			this.textBox_PEAK_HZ_3.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_PEAK_DB_1.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_DB_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_DB_1.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_DB_1.Location = new Point(143, 63);
			this.textBox_UNC_PEAK_DB_1.Name = "textBox_UNC_PEAK_DB_1";
			this.textBox_UNC_PEAK_DB_1.ReadOnly = true;
			this.textBox_UNC_PEAK_DB_1.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_DB_1.TabIndex = 0;
			this.textBox_UNC_PEAK_DB_1.TabStop = false;
			this.textBox_UNC_PEAK_DB_1.TextAlign = HorizontalAlignment.Right;
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.Black;
			this.label6.ForeColor = Color.LightGray;
			this.label6.Location = new Point(336, 22);
			this.label6.Name = "label6";
			this.label6.Size = new Size(42, 15);
			this.label6.TabIndex = 1;
			this.label6.Text = "Peak3";
			this.textBox_PEAK_DB_1.BackColor = Color.Gainsboro;
			this.textBox_PEAK_DB_1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_DB_1.ForeColor = Color.Black;
			this.textBox_PEAK_DB_1.Location = new Point(143, 124);
			this.textBox_PEAK_DB_1.Name = "textBox_PEAK_DB_1";
			this.textBox_PEAK_DB_1.ReadOnly = true;
			this.textBox_PEAK_DB_1.Size = new Size(80, 22);
			this.textBox_PEAK_DB_1.TabIndex = 0;
			this.textBox_PEAK_DB_1.TabStop = false;
			this.textBox_PEAK_DB_1.TextAlign = HorizontalAlignment.Right;
			this.textBox_UNC_PEAK_DB_2.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_DB_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_DB_2.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_DB_2.Location = new Point(229, 63);
			this.textBox_UNC_PEAK_DB_2.Name = "textBox_UNC_PEAK_DB_2";
			this.textBox_UNC_PEAK_DB_2.ReadOnly = true;
			this.textBox_UNC_PEAK_DB_2.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_DB_2.TabIndex = 0;
			this.textBox_UNC_PEAK_DB_2.TabStop = false;
			this.textBox_UNC_PEAK_DB_2.TextAlign = HorizontalAlignment.Right;
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.Black;
			this.label5.ForeColor = Color.LightGray;
			this.label5.Location = new Point(250, 22);
			this.label5.Name = "label5";
			this.label5.Size = new Size(42, 15);
			this.label5.TabIndex = 1;
			this.label5.Text = "Peak2";
			this.textBox_PEAK_DB_2.BackColor = Color.Gainsboro;
			this.textBox_PEAK_DB_2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_DB_2.ForeColor = Color.Black;
			this.textBox_PEAK_DB_2.Location = new Point(229, 124);
			this.textBox_PEAK_DB_2.Name = "textBox_PEAK_DB_2";
			this.textBox_PEAK_DB_2.ReadOnly = true;
			this.textBox_PEAK_DB_2.Size = new Size(80, 22);
			this.textBox_PEAK_DB_2.TabIndex = 0;
			this.textBox_PEAK_DB_2.TabStop = false;
			this.textBox_PEAK_DB_2.TextAlign = HorizontalAlignment.Right;
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Black;
			this.label4.ForeColor = Color.LightGray;
			this.label4.Location = new Point(165, 22);
			this.label4.Name = "label4";
			this.label4.Size = new Size(42, 15);
			this.label4.TabIndex = 1;
			this.label4.Text = "Peak1";
			this.textBox_UNC_PEAK_DB_3.BackColor = Color.Gainsboro;
			this.textBox_UNC_PEAK_DB_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_UNC_PEAK_DB_3.ForeColor = Color.Black;
			this.textBox_UNC_PEAK_DB_3.Location = new Point(315, 63);
			this.textBox_UNC_PEAK_DB_3.Name = "textBox_UNC_PEAK_DB_3";
			this.textBox_UNC_PEAK_DB_3.ReadOnly = true;
			this.textBox_UNC_PEAK_DB_3.Size = new Size(80, 22);
			this.textBox_UNC_PEAK_DB_3.TabIndex = 0;
			this.textBox_UNC_PEAK_DB_3.TabStop = false;
			this.textBox_UNC_PEAK_DB_3.TextAlign = HorizontalAlignment.Right;
			this.textBox_PEAK_DB_3.BackColor = Color.Gainsboro;
			this.textBox_PEAK_DB_3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.textBox_PEAK_DB_3.ForeColor = Color.Black;
			this.textBox_PEAK_DB_3.Location = new Point(315, 124);
			this.textBox_PEAK_DB_3.Name = "textBox_PEAK_DB_3";
			this.textBox_PEAK_DB_3.ReadOnly = true;
			this.textBox_PEAK_DB_3.Size = new Size(80, 22);
			this.textBox_PEAK_DB_3.TabIndex = 0;
			this.textBox_PEAK_DB_3.TabStop = false;
			this.textBox_PEAK_DB_3.TextAlign = HorizontalAlignment.Right;
			this.label11.AutoSize = true;
			this.label11.BackColor = Color.Black;
			this.label11.ForeColor = Color.LightGray;
			this.label11.Location = new Point(24, 101);
			this.label11.Name = "label11";
			this.label11.Size = new Size(0, 15);
			this.label11.TabIndex = 1;
			this.label_DB.AutoSize = true;
			this.label_DB.BackColor = Color.Black;
			this.label_DB.ForeColor = Color.LightGray;
			this.label_DB.Location = new Point(113, 128);
			this.label_DB.Name = "label_DB";
			this.label_DB.Size = new Size(32, 15);
			this.label_DB.TabIndex = 5;
			this.label_DB.Text = "[dB]";
			this.label_HZ.AutoSize = true;
			this.label_HZ.BackColor = Color.Black;
			this.label_HZ.ForeColor = Color.LightGray;
			this.label_HZ.Location = new Point(113, 102);
			this.label_HZ.Name = "label_HZ";
			this.label_HZ.Size = new Size(32, 15);
			this.label_HZ.TabIndex = 4;
			this.label_HZ.Text = "[Hz]";
			this.label_NC_DB.AutoSize = true;
			this.label_NC_DB.BackColor = Color.Black;
			this.label_NC_DB.ForeColor = Color.LightGray;
			this.label_NC_DB.Location = new Point(113, 67);
			this.label_NC_DB.Name = "label_NC_DB";
			this.label_NC_DB.Size = new Size(32, 15);
			this.label_NC_DB.TabIndex = 3;
			this.label_NC_DB.Text = "[dB]";
			this.label_NC_HZ.AutoSize = true;
			this.label_NC_HZ.BackColor = Color.Black;
			this.label_NC_HZ.ForeColor = Color.LightGray;
			this.label_NC_HZ.Location = new Point(113, 41);
			this.label_NC_HZ.Name = "label_NC_HZ";
			this.label_NC_HZ.Size = new Size(32, 15);
			this.label_NC_HZ.TabIndex = 2;
			this.label_NC_HZ.Text = "[Hz]";
			this.comboBox_GNSS_SIGNAL.Cursor = Cursors.Hand;
			this.comboBox_GNSS_SIGNAL.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_GNSS_SIGNAL.FlatStyle = FlatStyle.System;
			this.comboBox_GNSS_SIGNAL.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.comboBox_GNSS_SIGNAL.FormattingEnabled = true;
			this.comboBox_GNSS_SIGNAL.Items.AddRange(new object[]
			{
				"GPS",
				"GLONASS"
			});
			this.comboBox_GNSS_SIGNAL.Location = new Point(122, 12);
			this.comboBox_GNSS_SIGNAL.Name = "comboBox_GNSS_SIGNAL";
			this.comboBox_GNSS_SIGNAL.Size = new Size(88, 23);
			this.comboBox_GNSS_SIGNAL.TabIndex = 2;
			this.groupBox_SETTING.Controls.Add(this.button_SET_IF_GAIN);
			this.groupBox_SETTING.Controls.Add(this.comboBox_IFAGC);
			this.groupBox_SETTING.Controls.Add(this.comboBox_Manual_IF_Gain);
			this.groupBox_SETTING.Controls.Add(this.label_Manual_IF_Gain);
			this.groupBox_SETTING.Controls.Add(this.button_START);
			this.groupBox_SETTING.Controls.Add(this.comboBox_GNSS_SIGNAL);
			this.groupBox_SETTING.Controls.Add(this.label53);
			this.groupBox_SETTING.Controls.Add(this.comboBox_XTAL_FREQ);
			this.groupBox_SETTING.Controls.Add(this.comboBox_SAMPLING_STEP);
			this.groupBox_SETTING.Controls.Add(this.label_GNSS_SIGNAL);
			this.groupBox_SETTING.Controls.Add(this.label51);
			this.groupBox_SETTING.Controls.Add(this.label_SAMPLING_STEP_OR_IFAGC);
			this.groupBox_SETTING.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.groupBox_SETTING.ForeColor = Color.LightGray;
			this.groupBox_SETTING.Location = new Point(6, 3);
			this.groupBox_SETTING.Name = "groupBox_SETTING";
			this.groupBox_SETTING.Size = new Size(214, 172);
			this.groupBox_SETTING.TabIndex = 11;
			this.groupBox_SETTING.TabStop = false;
			this.groupBox_SETTING.Text = "Setting";
			this.button_SET_IF_GAIN.BackColor = SystemColors.ButtonFace;
			this.button_SET_IF_GAIN.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.button_SET_IF_GAIN.ForeColor = Color.Black;
			this.button_SET_IF_GAIN.Location = new Point(122, 119);
			this.button_SET_IF_GAIN.Name = "button_SET_IF_GAIN";
			this.button_SET_IF_GAIN.Size = new Size(88, 23);
			this.button_SET_IF_GAIN.TabIndex = 11;
			this.button_SET_IF_GAIN.Text = "Set IFGain";
			this.button_SET_IF_GAIN.UseVisualStyleBackColor = false;
			this.button_SET_IF_GAIN.Click += new EventHandler(this.button_SET_IF_GAIN_Click);
			this.comboBox_IFAGC.Cursor = Cursors.Hand;
			this.comboBox_IFAGC.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_IFAGC.FlatStyle = FlatStyle.System;
			this.comboBox_IFAGC.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.comboBox_IFAGC.FormattingEnabled = true;
			this.comboBox_IFAGC.Items.AddRange(new object[]
			{
				"6",
				"7",
				"8",
				"9",
				"10",
				"11",
				"12",
				"13",
				"14",
				"15"
			});
			this.comboBox_IFAGC.Location = new Point(122, 66);
			this.comboBox_IFAGC.Name = "comboBox_IFAGC";
			this.comboBox_IFAGC.Size = new Size(88, 23);
			this.comboBox_IFAGC.TabIndex = 10;
			this.comboBox_Manual_IF_Gain.Cursor = Cursors.Hand;
			this.comboBox_Manual_IF_Gain.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_Manual_IF_Gain.FlatStyle = FlatStyle.System;
			this.comboBox_Manual_IF_Gain.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.comboBox_Manual_IF_Gain.FormattingEnabled = true;
			this.comboBox_Manual_IF_Gain.Items.AddRange(new object[]
			{
				"6",
				"7",
				"8",
				"9",
				"10",
				"11",
				"12",
				"13",
				"14",
				"15"
			});
			this.comboBox_Manual_IF_Gain.Location = new Point(122, 93);
			this.comboBox_Manual_IF_Gain.Name = "comboBox_Manual_IF_Gain";
			this.comboBox_Manual_IF_Gain.Size = new Size(88, 23);
			this.comboBox_Manual_IF_Gain.TabIndex = 8;
			this.label_Manual_IF_Gain.AutoSize = true;
			this.label_Manual_IF_Gain.ForeColor = Color.LightGray;
			this.label_Manual_IF_Gain.Location = new Point(1, 96);
			this.label_Manual_IF_Gain.Name = "label_Manual_IF_Gain";
			this.label_Manual_IF_Gain.Size = new Size(121, 15);
			this.label_Manual_IF_Gain.TabIndex = 9;
			this.label_Manual_IF_Gain.Text = "IFGain(LowerLimit)";
			this.button_START.BackColor = SystemColors.ButtonFace;
			this.button_START.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.button_START.ForeColor = Color.Black;
			this.button_START.Location = new Point(122, 145);
			this.button_START.Name = "button_START";
			this.button_START.Size = new Size(88, 23);
			this.button_START.TabIndex = 7;
			this.button_START.Text = "START";
			this.button_START.UseVisualStyleBackColor = false;
			this.button_START.Click += new EventHandler(this.button_START_Click);
			this.label53.AutoSize = true;
			this.label53.ForeColor = Color.LightGray;
			this.label53.Location = new Point(47, 147);
			this.label53.Name = "label53";
			this.label53.Size = new Size(49, 15);
			this.label53.TabIndex = 6;
			this.label53.Text = "Testing";
			this.comboBox_XTAL_FREQ.Cursor = Cursors.Hand;
			this.comboBox_XTAL_FREQ.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_XTAL_FREQ.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.comboBox_XTAL_FREQ.FormattingEnabled = true;
			this.comboBox_XTAL_FREQ.Items.AddRange(new object[]
			{
				"16.368",
				"26",
				"32.736"
			});
			this.comboBox_XTAL_FREQ.Location = new Point(122, 39);
			this.comboBox_XTAL_FREQ.Name = "comboBox_XTAL_FREQ";
			this.comboBox_XTAL_FREQ.Size = new Size(88, 23);
			this.comboBox_XTAL_FREQ.TabIndex = 2;
			this.comboBox_SAMPLING_STEP.Cursor = Cursors.Hand;
			this.comboBox_SAMPLING_STEP.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_SAMPLING_STEP.FlatStyle = FlatStyle.System;
			this.comboBox_SAMPLING_STEP.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.comboBox_SAMPLING_STEP.FormattingEnabled = true;
			this.comboBox_SAMPLING_STEP.Items.AddRange(new object[]
			{
				"1",
				"2",
				"4",
				"8"
			});
			this.comboBox_SAMPLING_STEP.Location = new Point(122, 65);
			this.comboBox_SAMPLING_STEP.Name = "comboBox_SAMPLING_STEP";
			this.comboBox_SAMPLING_STEP.Size = new Size(88, 23);
			this.comboBox_SAMPLING_STEP.TabIndex = 2;
			this.comboBox_SAMPLING_STEP.SelectedIndexChanged += new EventHandler(this.comboBox_SAMPLING_FREQ_GEN2_SelectedIndexChanged);
			this.label_GNSS_SIGNAL.AutoSize = true;
			this.label_GNSS_SIGNAL.ForeColor = Color.LightGray;
			this.label_GNSS_SIGNAL.Location = new Point(16, 16);
			this.label_GNSS_SIGNAL.Name = "label_GNSS_SIGNAL";
			this.label_GNSS_SIGNAL.Size = new Size(80, 15);
			this.label_GNSS_SIGNAL.TabIndex = 6;
			this.label_GNSS_SIGNAL.Text = "GNSS Signal";
			this.label51.AutoSize = true;
			this.label51.ForeColor = Color.LightGray;
			this.label51.Location = new Point(4, 42);
			this.label51.Name = "label51";
			this.label51.Size = new Size(102, 15);
			this.label51.TabIndex = 6;
			this.label51.Text = "XTAL Freq[MHz]";
			this.label_SAMPLING_STEP_OR_IFAGC.AutoSize = true;
			this.label_SAMPLING_STEP_OR_IFAGC.ForeColor = Color.LightGray;
			this.label_SAMPLING_STEP_OR_IFAGC.Location = new Point(1, 69);
			this.label_SAMPLING_STEP_OR_IFAGC.Name = "label_SAMPLING_STEP_OR_IFAGC";
			this.label_SAMPLING_STEP_OR_IFAGC.Size = new Size(0, 15);
			this.label_SAMPLING_STEP_OR_IFAGC.TabIndex = 6;
			this.textBox_FILEPATH.BackColor = SystemColors.Control;
			this.textBox_FILEPATH.Dock = DockStyle.Left;
			this.textBox_FILEPATH.Location = new Point(0, 0);
			this.textBox_FILEPATH.Name = "textBox_FILEPATH";
			this.textBox_FILEPATH.ReadOnly = true;
			this.textBox_FILEPATH.Size = new Size(996, 19);
			this.textBox_FILEPATH.TabIndex = 15;
			this.button_FILE_BROWSER.BackColor = Color.LightSteelBlue;
			this.button_FILE_BROWSER.BackgroundImage = GNSS_Monitor.Properties.Resources.FolderIcon;
			this.button_FILE_BROWSER.BackgroundImageLayout = ImageLayout.Zoom;
			this.button_FILE_BROWSER.Cursor = Cursors.Hand;
			this.button_FILE_BROWSER.Dock = DockStyle.Right;
			this.button_FILE_BROWSER.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.button_FILE_BROWSER.ForeColor = Color.Black;
			this.button_FILE_BROWSER.Location = new Point(1002, 0);
			this.button_FILE_BROWSER.Name = "button_FILE_BROWSER";
			this.button_FILE_BROWSER.Size = new Size(28, 25);
			this.button_FILE_BROWSER.TabIndex = 16;
			this.button_FILE_BROWSER.Text = "...";
			this.button_FILE_BROWSER.UseVisualStyleBackColor = false;
			this.button_FILE_BROWSER.Click += new EventHandler(this.button_FILE_OPEN_Click);
			this.button_LOG.BackColor = SystemColors.ButtonFace;
			this.button_LOG.Dock = DockStyle.Right;
			this.button_LOG.Location = new Point(1030, 0);
			this.button_LOG.Name = "button_LOG";
			this.button_LOG.Size = new Size(66, 25);
			this.button_LOG.TabIndex = 17;
			this.button_LOG.Text = "button1";
			this.button_LOG.UseVisualStyleBackColor = false;
			this.button_LOG.Click += new EventHandler(this.button_LOG_Click);
			this.panel_FILE_DIALOG.Controls.Add(this.button_FILE_BROWSER);
			this.panel_FILE_DIALOG.Controls.Add(this.button_LOG);
			this.panel_FILE_DIALOG.Controls.Add(this.textBox_FILEPATH);
			this.panel_FILE_DIALOG.Dock = DockStyle.Bottom;
			this.panel_FILE_DIALOG.Location = new Point(0, 863);
			this.panel_FILE_DIALOG.Name = "panel_FILE_DIALOG";
			this.panel_FILE_DIALOG.Size = new Size(1096, 25);
			this.panel_FILE_DIALOG.TabIndex = 18;
			this.panel_SETTING_AND_STATUS.BackColor = Color.Transparent;
			this.panel_SETTING_AND_STATUS.Controls.Add(this.groupBox_SETTING);
			this.panel_SETTING_AND_STATUS.Controls.Add(this.groupBox1);
			this.panel_SETTING_AND_STATUS.Dock = DockStyle.Top;
			this.panel_SETTING_AND_STATUS.Location = new Point(0, 24);
			this.panel_SETTING_AND_STATUS.Name = "panel_SETTING_AND_STATUS";
			this.panel_SETTING_AND_STATUS.Size = new Size(1096, 183);
			this.panel_SETTING_AND_STATUS.TabIndex = 19;
			this.comboBox_SAMPLING_SCALE1.Anchor = AnchorStyles.None;
			this.comboBox_SAMPLING_SCALE1.Cursor = Cursors.Hand;
			this.comboBox_SAMPLING_SCALE1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_SAMPLING_SCALE1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboBox_SAMPLING_SCALE1.FormattingEnabled = true;
			this.comboBox_SAMPLING_SCALE1.Items.AddRange(new object[]
			{
				"1",
				"2",
				"4",
				"8"
			});
			this.comboBox_SAMPLING_SCALE1.Location = new Point(920, 223);
			this.comboBox_SAMPLING_SCALE1.Name = "comboBox_SAMPLING_SCALE1";
			this.comboBox_SAMPLING_SCALE1.Size = new Size(100, 23);
			this.comboBox_SAMPLING_SCALE1.TabIndex = 8;
			this.comboBox_SAMPLING_SCALE1.Tag = "0";
			this.comboBox_SAMPLING_SCALE1.SelectedIndexChanged += new EventHandler(this.comboBox_SAMPLING_FREQ_GEN3_SelectedIndexChanged);
			this.comboBox_MONITOR_POINT1.Anchor = AnchorStyles.None;
			this.comboBox_MONITOR_POINT1.Cursor = Cursors.Hand;
			this.comboBox_MONITOR_POINT1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_MONITOR_POINT1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboBox_MONITOR_POINT1.FormattingEnabled = true;
			this.comboBox_MONITOR_POINT1.Items.AddRange(new object[]
			{
				"ADC Output",
				"DCC Output",
				"IQIMB Output",
				"Down Conv Output",
				"Noise Filter Input",
				"Noise Filter Output"
			});
			this.comboBox_MONITOR_POINT1.Location = new Point(550, 223);
			this.comboBox_MONITOR_POINT1.Name = "comboBox_MONITOR_POINT1";
			this.comboBox_MONITOR_POINT1.Size = new Size(130, 23);
			this.comboBox_MONITOR_POINT1.TabIndex = 20;
			this.comboBox_MONITOR_POINT1.Tag = "0";
			this.comboBox_MONITOR_POINT1.SelectedIndexChanged += new EventHandler(this.comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged);
			this.comboBox_MONITOR_POINT2.Anchor = AnchorStyles.None;
			this.comboBox_MONITOR_POINT2.Cursor = Cursors.Hand;
			this.comboBox_MONITOR_POINT2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_MONITOR_POINT2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboBox_MONITOR_POINT2.FormattingEnabled = true;
			this.comboBox_MONITOR_POINT2.Items.AddRange(new object[]
			{
				"ADC Output",
				"DCC Output",
				"IQIMB Output",
				"Down Conv Output",
				"Noise Filter Input",
				"Noise Filter Output"
			});
			this.comboBox_MONITOR_POINT2.Location = new Point(550, 533);
			this.comboBox_MONITOR_POINT2.Name = "comboBox_MONITOR_POINT2";
			this.comboBox_MONITOR_POINT2.Size = new Size(130, 23);
			this.comboBox_MONITOR_POINT2.TabIndex = 24;
			this.comboBox_MONITOR_POINT2.Tag = "1";
			this.comboBox_MONITOR_POINT2.SelectedIndexChanged += new EventHandler(this.comboBox_MONITOR_POINT_GEN3_SelectedIndexChanged);
			this.comboBox_SAMPLING_SCALE2.Anchor = AnchorStyles.None;
			this.comboBox_SAMPLING_SCALE2.Cursor = Cursors.Hand;
			this.comboBox_SAMPLING_SCALE2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_SAMPLING_SCALE2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboBox_SAMPLING_SCALE2.FormattingEnabled = true;
			this.comboBox_SAMPLING_SCALE2.Items.AddRange(new object[]
			{
				"1",
				"2",
				"4",
				"8"
			});
			this.comboBox_SAMPLING_SCALE2.Location = new Point(920, 533);
			this.comboBox_SAMPLING_SCALE2.Name = "comboBox_SAMPLING_SCALE2";
			this.comboBox_SAMPLING_SCALE2.Size = new Size(100, 23);
			this.comboBox_SAMPLING_SCALE2.TabIndex = 22;
			this.comboBox_SAMPLING_SCALE2.Tag = "1";
			this.comboBox_SAMPLING_SCALE2.SelectedIndexChanged += new EventHandler(this.comboBox_SAMPLING_FREQ_GEN3_SelectedIndexChanged);
			this.menuStrip_NOISE_TESTING.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem_STYLE,
				this.toolStripMenuItem_COLOR,
				this.toolStripMenuItem_LINE_WIDTH
			});
			this.menuStrip_NOISE_TESTING.Location = new Point(0, 0);
			this.menuStrip_NOISE_TESTING.Name = "menuStrip_NOISE_TESTING";
			this.menuStrip_NOISE_TESTING.Size = new Size(1096, 24);
			this.menuStrip_NOISE_TESTING.TabIndex = 26;
			this.toolStripMenuItem_STYLE.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem_2D,
				this.toolStripMenuItem_3D
			});
			this.toolStripMenuItem_STYLE.Name = "toolStripMenuItem_STYLE";
			this.toolStripMenuItem_STYLE.Size = new Size(49, 20);
			this.toolStripMenuItem_STYLE.Text = "Style";
			this.toolStripMenuItem_STYLE.Visible = false;
			this.toolStripMenuItem_2D.Checked = true;
			this.toolStripMenuItem_2D.CheckOnClick = true;
			this.toolStripMenuItem_2D.CheckState = CheckState.Checked;
			this.toolStripMenuItem_2D.Name = "toolStripMenuItem_2D";
			this.toolStripMenuItem_2D.Size = new Size(90, 22);
			this.toolStripMenuItem_2D.Tag = "0";
			this.toolStripMenuItem_2D.Text = "2D";
			this.toolStripMenuItem_2D.Click += new EventHandler(this.toolStripMenuItem_STYLE_Click);
			this.toolStripMenuItem_3D.CheckOnClick = true;
			this.toolStripMenuItem_3D.Name = "toolStripMenuItem_3D";
			this.toolStripMenuItem_3D.Size = new Size(90, 22);
			this.toolStripMenuItem_3D.Tag = "1";
			this.toolStripMenuItem_3D.Text = "3D";
			this.toolStripMenuItem_3D.Click += new EventHandler(this.toolStripMenuItem_STYLE_Click);
			this.toolStripMenuItem_COLOR.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem_WHITE,
				this.toolStripMenuItem_BLACK
			});
			this.toolStripMenuItem_COLOR.Name = "toolStripMenuItem_COLOR";
			this.toolStripMenuItem_COLOR.Size = new Size(49, 20);
			this.toolStripMenuItem_COLOR.Text = "Color";
			this.toolStripMenuItem_WHITE.CheckOnClick = true;
			this.toolStripMenuItem_WHITE.Name = "toolStripMenuItem_WHITE";
			this.toolStripMenuItem_WHITE.Size = new Size(108, 22);
			this.toolStripMenuItem_WHITE.Tag = "0";
			this.toolStripMenuItem_WHITE.Text = "White";
			this.toolStripMenuItem_WHITE.Click += new EventHandler(this.toolStripMenuItem_COLOR_Click);
			this.toolStripMenuItem_BLACK.Checked = true;
			this.toolStripMenuItem_BLACK.CheckOnClick = true;
			this.toolStripMenuItem_BLACK.CheckState = CheckState.Checked;
			this.toolStripMenuItem_BLACK.Name = "toolStripMenuItem_BLACK";
			this.toolStripMenuItem_BLACK.Size = new Size(108, 22);
			this.toolStripMenuItem_BLACK.Tag = "1";
			this.toolStripMenuItem_BLACK.Text = "Black";
			this.toolStripMenuItem_BLACK.Click += new EventHandler(this.toolStripMenuItem_COLOR_Click);
			this.toolStripMenuItem_LINE_WIDTH.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem_LINE_WIDTH1,
				this.toolStripMenuItem_LINE_WIDTH2,
				this.toolStripMenuItem_LINE_WIDTH3,
				this.toolStripMenuItem_LINE_WIDTH4
			});
			this.toolStripMenuItem_LINE_WIDTH.Name = "toolStripMenuItem_LINE_WIDTH";
			this.toolStripMenuItem_LINE_WIDTH.Size = new Size(77, 20);
			this.toolStripMenuItem_LINE_WIDTH.Text = "LineWidth";
			this.toolStripMenuItem_LINE_WIDTH1.CheckOnClick = true;
			this.toolStripMenuItem_LINE_WIDTH1.Name = "toolStripMenuItem_LINE_WIDTH1";
			this.toolStripMenuItem_LINE_WIDTH1.Size = new Size(81, 22);
			this.toolStripMenuItem_LINE_WIDTH1.Text = "1";
			this.toolStripMenuItem_LINE_WIDTH1.Click += new EventHandler(this.toolStripMenuItem_LINE_WIDTH_Click);
			this.toolStripMenuItem_LINE_WIDTH2.Checked = true;
			this.toolStripMenuItem_LINE_WIDTH2.CheckOnClick = true;
			this.toolStripMenuItem_LINE_WIDTH2.CheckState = CheckState.Checked;
			this.toolStripMenuItem_LINE_WIDTH2.Name = "toolStripMenuItem_LINE_WIDTH2";
			this.toolStripMenuItem_LINE_WIDTH2.Size = new Size(81, 22);
			this.toolStripMenuItem_LINE_WIDTH2.Text = "2";
			this.toolStripMenuItem_LINE_WIDTH2.Click += new EventHandler(this.toolStripMenuItem_LINE_WIDTH_Click);
			this.toolStripMenuItem_LINE_WIDTH3.CheckOnClick = true;
			this.toolStripMenuItem_LINE_WIDTH3.Name = "toolStripMenuItem_LINE_WIDTH3";
			this.toolStripMenuItem_LINE_WIDTH3.Size = new Size(81, 22);
			this.toolStripMenuItem_LINE_WIDTH3.Text = "3";
			this.toolStripMenuItem_LINE_WIDTH3.Click += new EventHandler(this.toolStripMenuItem_LINE_WIDTH_Click);
			this.toolStripMenuItem_LINE_WIDTH4.CheckOnClick = true;
			this.toolStripMenuItem_LINE_WIDTH4.Name = "toolStripMenuItem_LINE_WIDTH4";
			this.toolStripMenuItem_LINE_WIDTH4.Size = new Size(81, 22);
			this.toolStripMenuItem_LINE_WIDTH4.Text = "4";
			this.toolStripMenuItem_LINE_WIDTH4.Click += new EventHandler(this.toolStripMenuItem_LINE_WIDTH_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoScroll = true;
			this.BackColor = Color.Black;
			base.ClientSize = new Size(1096, 888);
			base.Controls.Add(this.comboBox_MONITOR_POINT2);
			base.Controls.Add(this.comboBox_SAMPLING_SCALE2);
			base.Controls.Add(this.comboBox_MONITOR_POINT1);
			base.Controls.Add(this.comboBox_SAMPLING_SCALE1);
			base.Controls.Add(this.chart_SPECTRUM);
			base.Controls.Add(this.panel_FILE_DIALOG);
			base.Controls.Add(this.panel_SETTING_AND_STATUS);
			base.Controls.Add(this.menuStrip_NOISE_TESTING);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.KeyPreview = true;
			base.MainMenuStrip = this.menuStrip_NOISE_TESTING;
			base.MinimumSize = new Size(640, 480);
			base.Name = "FormSpectrumGEN2";
			this.Text = "Noise testing";
			base.FormClosed += new FormClosedEventHandler(this.FormSpectrumGEN2_FormClosed);
			base.Load += new EventHandler(this.FormSpectrumGEN2_Load);
			base.Paint += new PaintEventHandler(this.FormSpectrumGEN2_Paint);
			((ISupportInitialize)this.chart_SPECTRUM).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox_SETTING.ResumeLayout(false);
			this.groupBox_SETTING.PerformLayout();
			this.panel_FILE_DIALOG.ResumeLayout(false);
			this.panel_FILE_DIALOG.PerformLayout();
			this.panel_SETTING_AND_STATUS.ResumeLayout(false);
			this.menuStrip_NOISE_TESTING.ResumeLayout(false);
			this.menuStrip_NOISE_TESTING.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Accumulator and analysis for one FFT status. Order per block: Clear, ConvertSpectrum for
		/// each line, then UpdateHistory, UpdatePeakFrequency and CalcResult from
		/// CreateSpectrumData. Slot 0 of each history array is the newest value.
		/// </summary>
		public class NoiseTest
		{
			/// <summary>
			/// Bin indexes into the 1024-bin array, set by updateParameter. The ±128kHz pair bounds
			/// the narrow noise window and the ±1MHz pair the wide window.
			/// </summary>
			public int binCENTER;

			public int binMINUS_128kHz;

			public int binPLUS_128kHz;

			public int binMINUS_1MHz;

			public int binPLUS_1MHz;

			/// <summary>
			/// Count and sum of squared raw magnitudes in the narrow window, excluding centre ±2
			/// and bin 512. CalcResult uses their mean as the noise floor.
			/// </summary>
			public int cntSquareFFT64;

			public double SquareFFT64;

			/// <summary>
			/// Sum of squared raw magnitudes over the wide window, reported as noise.
			/// </summary>
			public double SquareFFT512;

			/// <summary>
			/// Divisor applied before the dB conversion. The summary line sets it to 1 for each
			/// block.
			/// </summary>
			public ushort FFT_AccumNum = 1;

			/// <summary>
			/// dB values clamped at −50, with 1024 bins and bin 512 at 0 Hz offset.
			/// SpectrumFFTArray holds the raw magnitudes of the same bins. Clear resets neither
			/// array.
			/// </summary>
			public double[] SpectrumArray = new double[1024];

			public double[] SpectrumFFTArray = new double[1024];

			public double[] PeakSpectrum = new double[NUM_PEAK_SPECTRUM];

			public double[] PeakSpectrumFFT = new double[NUM_PEAK_SPECTRUM];

			public double[] PeakFrequency = new double[NUM_PEAK_SPECTRUM];

			/// <summary>
			/// Indexed [peak rank, age], with age 0 the newest. UpdateHistory shifts ages 0–3 into
			/// 1–4.
			/// </summary>
			public double[,] peakHistory = new double[NUM_PEAK_SPECTRUM, 5];

			public double[] hisCN0 = new double[5];

			public double[] hisSpur = new double[5];

			public double[] hisNoise = new double[5];

			/// <summary>
			/// Copies of the displayed peaks made in CreateSpectrumData, read by exportData.
			/// </summary>
			public double[] peakFreqArray = new double[NUM_PEAK_SPECTRUM];

			public double[] peakSpectrumArray = new double[NUM_PEAK_SPECTRUM];

			/// <summary>
			/// Resets the window sums and peaks before the next block. Bin arrays and histories are
			/// kept.
			/// </summary>
			public void Clear()
			{
				cntSquareFFT64 = 0;
				SquareFFT64 = 0;
				SquareFFT512 = 0;
				for (int i = 0; i < NUM_PEAK_SPECTRUM; i++)
				{
					PeakSpectrum[i] = 0;
					PeakSpectrumFFT[i] = 0;
				}
			}

			/// <summary>
			/// Decodes 16 four-hex-digit magnitudes from line into bins numCount·16 to
			/// numCount·16+15, so numCount must be 0–63. Each raw value is also added to the window
			/// sums its bin falls in.
			/// </summary>
			public void ConvertSpectrum(string line, int numCount)
			{
				int num = 0;
				for (int i = 0; i < 64; i += 4)
				{
					string Str = line.Substring(i, 4);
					double num2 = (double)FormSpectrumGEN2.ConvertSpectrumData_Common(Str, SHIFT_2BYTE);
					// Zero is raised to 1 so Log10 stays finite. With an accumulation count of 1,
					// a raw value of 1 gives about −54 dB and is then clamped to −50.
					if (num2 <= 0.0)
					{
						num2 = 1.0;
					}
					double num3 = num2;
					// dB relative to 511 full scale. For example, 511 gives 0 dB and 5 gives about
					// −40.2 dB.
					num2 = 20.0 * Math.Log10(num2 / (double)((int)FFT_AccumNum) / 511.0);
					if (num2 < -50.0)
					{
						num2 = -50.0;
					}
					int num4 = numCount * 16 + num;
					SpectrumArray[num4] = num2;
					SpectrumFFTArray[num4] = num3;
					// Narrow window excluding centre ±2 and bin 512. For centre 768 that is bins
					// 735–765 and 771–801.
					if (((num4 >= binMINUS_128kHz && num4 < binCENTER - 2) || (num4 > binCENTER + 2 && num4 <= binPLUS_128kHz)) && num4 != 512)
					{
						SquareFFT64 += num3 * num3;
						cntSquareFFT64++;
					}
					if (num4 >= binMINUS_1MHz && num4 <= binPLUS_1MHz)
					{
						SquareFFT512 += num3 * num3;
					}
					num++;
				}
			}

			/// <summary>
			/// Must run before the new slot 0 values are written, otherwise the newest result would
			/// be duplicated into slot 1.
			/// </summary>
			public void UpdateHistory()
			{
				for (int i = 4; i > 0; i--)
				{
					for (int j = 0; j < NUM_PEAK_SPECTRUM; j++)
					{
						this.peakHistory[j, i] = this.peakHistory[j, i - 1];
					}
					hisCN0[i] = hisCN0[i - 1];
					hisSpur[i] = hisSpur[i - 1];
					hisNoise[i] = hisNoise[i - 1];
				}
			}

			/// <summary>
			/// Keys each bin by its offset from bin 512 times Hz per bin, so bin 0 is
			/// −512·scaleUnit. The six highest dB bins become the peaks. The returned dictionary is
			/// what drawChart plots. scaleUnit 0 makes every key equal and Add throws on the
			/// duplicate.
			/// </summary>
			public Dictionary<double, double[]> UpdatePeakFrequency(double scaleUnit)
			{
				Dictionary<double, double[]> dictionary = new Dictionary<double, double[]>();
				for (int i = 0; i < 1024; i++)
				{
					dictionary.Add((double)(i - 512) * scaleUnit, new double[]
					{
						this.SpectrumArray[i],
						this.SpectrumFFTArray[i]
					});
				}
				List<KeyValuePair<double, double[]>> list = new List<KeyValuePair<double, double[]>>(dictionary);
				list.Sort(new Comparison<KeyValuePair<double, double[]>>(FormSpectrumGEN2.CompareKeyValuePair));
				for (int j = 0; j < NUM_PEAK_SPECTRUM; j++)
				{
					this.PeakSpectrum[j] = list[j].Value[0];
					this.PeakSpectrumFFT[j] = list[j].Value[1];
					this.PeakFrequency[j] = list[j].Key;
					peakHistory[j, 0] = this.PeakSpectrum[j];
				}
				return dictionary;
			}

			/// <summary>
			/// C/N0 is the 10·log10 ratio of the power in centre ±2 bins to the mean narrow-window
			/// noise, plus 10·log10 of the rate. Spur and noise are the squared peak and
			/// wide-window sums, each put in dB against the same fixed divisor. Because the
			/// arithmetic is double, a zero count or sum gives NaN or infinity rather than an
			/// exception.
			/// </summary>
			public void CalcResult(int FFTsampleingRate)
			{
				double num = SquareFFT64 / (double)cntSquareFFT64;
				double num2 = 0.0;
				for (int i = -2; i <= 2; i++)
				{
					num2 += SpectrumFFTArray[binCENTER - i] * SpectrumFFTArray[binCENTER - i];
				}
				this.hisCN0[0] = 10.0 * Math.Log10(num2 / num) + 10.0 * Math.Log10((double)FFTsampleingRate);
				double num3 = 0.0;
				for (int j = 0; j < NUM_PEAK_SPECTRUM; j++)
				{
					num3 += this.PeakSpectrumFFT[j] * this.PeakSpectrumFFT[j];
				}
				this.hisSpur[0] = 10.0 * Math.Log10(num3 / 9400356.0);
				this.hisNoise[0] = 10.0 * Math.Log10(SquareFFT512 / 9400356.0);
			}
		}
	}
}
