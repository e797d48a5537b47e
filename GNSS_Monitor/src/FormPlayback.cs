/*
 * Replays a logged NMEA text file into the main form one epoch at a time. startPlayback reads the
 * file and records the line index of each start sentence, which the main form chooses. Each epoch
 * runs from one start sentence to the next, and the first and last epochs are parsed to get the
 * start and end UTC. The time track bar's value is an epoch index: each change feeds that epoch's
 * lines to mainForm.AppendNMEA, and the timer adds one per tick. An optional UTC search runs a
 * binary search over epoch times on a background worker and moves the bar there before the timer
 * starts. setEnable keeps the controls in line with nowPlaying, the timer and the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using GNSS_Monitor.Classes;
using NMEA_Parser;

namespace GNSS_Monitor
{
	public class FormPlayback : Form
	{
		/// <summary>
		/// Set by startPlayback and cleared by stopPlayback or a failed load; while set, choosing
		/// or dropping a new file is ignored.
		/// </summary>
		public bool nowPlaying = false;
		private static readonly string TXT_PAUSE = "PAUSE";
		private static readonly string TXT_RESTART = "RESTART";
		private Form1 mainForm;
		private UTC timeStart;
		private UTC timeEnd;
		/// <summary>
		/// startPlayback clears indexes 0 to 3 of this array and of both diagram arrays, so each
		/// needs at least four entries.
		/// </summary>
		private NMEA_Parser.Parser[] nmeaData;
		/// <summary>
		/// Every line of the loaded file after Parser.RemovePcTime; null means the file is read
		/// again on the next start.
		/// </summary>
		private string[] nmeaLogArray;
		/// <summary>
		/// Line indexes into nmeaLogArray where start sentences occur; epoch k spans
		/// ggaIndexArray[k] up to ggaIndexArray[k+1], or to the end of the log for the last epoch.
		/// </summary>
		private int[] ggaIndexArray;
		/// <summary>
		/// UTC number per epoch, with 0 meaning not parsed yet; only the first and last entries are
		/// filled at load, and the search fills the others as it visits them.
		/// </summary>
		private long[] ggaTimeArray;
		private SatelliteDiagram[] satelliteDiagram;
		private PositionDiagram[] positionDiagram;
		private FormMap Map;
		private UTC timeSearch = new UTC();
		/// <summary>
		/// Start sentence that built the current index; startPlayback compares it with the main
		/// form's current one and reloads on a change.
		/// </summary>
		private Parser.TYPE startSentence;
		/// <summary>
		/// Epochs moved per STEP or STEP BACK click; set from the combo box, whose first item makes
		/// it 1.
		/// </summary>
		private int stepVolume = 1;

		private IContainer components;
		private BackgroundWorker backgroundWorker_SEARCH_TIME;
		private StatusStrip statusStrip;
		public GroupBox groupBox_SEARCH_POINT;
		private TrackBar trackBar_TIME;
		public TrackBar trackBar_SPEED;
		private Button button_START;
		private TextBox textBox_FILEPATH;
		private TextBox textBox_SEARCH_UTC;
		public Button button_FILE_DIALOG;
		private OpenFileDialog openFileDialog_PLAYBACK;
		private Timer timer;
		private Label label_FAST;
		private Label label_SLOW;
		private ToolStripStatusLabel toolStripStatusLabel_STATUS;
		private Label label_UTC_START;
		private Label label_UTC_END;
		private ToolTip toolTip1;
		private Button button_PAUSE;
		private Button button_STOP;
		private Button button_STEP;
		private Label label_PROGRESS;
		private Button button_STEP_BACK;
		private CheckBox checkBox_SEARCH_UTC;
		private Label label1;
		private ComboBox comboBox_STEP_VOLUME;

		public FormPlayback(Parser[] NmeaData, SatelliteDiagram[] Satd, PositionDiagram[] Posd, FormMap Map, Form1 form1)
		{
			InitializeComponent();

			// Called after InitializeComponent creates the timer, so the interval follows the
			// bar's initial Value of 50 (1001 ms) instead of the designer's 10 ms.
			trackBar_SPEED_ValueChanged(trackBar_SPEED, null);
			this.nmeaData = NmeaData;
			this.satelliteDiagram = Satd;
			this.positionDiagram = Posd;
			this.Map = Map;
			this.mainForm = form1;
		}

		private void FormPlayback_FormClosed(object sender, FormClosedEventArgs e)
		{
			mainForm.CloseChildForm(this);
		}

		private void button_START_Click(object sender, EventArgs e)
		{
			startPlayback();
		}

		private void button_STOP_Click(object sender, EventArgs e)
		{
			stopPlayback();
		}

		private void button_PAUSE_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			// The button text holds the paused state: PAUSE means running, and stepping is allowed
			// only while paused.
			if (button.Text == TXT_PAUSE)
			{
				timer.Enabled = false;
				button_STEP.Enabled = button_STEP_BACK.Enabled = true;
				button.Text = TXT_RESTART;
			}
			else
			{
				timer.Enabled = true;
				button_STEP.Enabled = button_STEP_BACK.Enabled = false;
				button.Text = TXT_PAUSE;
			}
		}

		private void button_FILE_DIALOG_Click(object sender, EventArgs e)
		{
			if (nowPlaying)
			{
				return;
			}

			if (openFileDialog_PLAYBACK.ShowDialog(this) == DialogResult.OK)
			{
				if (!File.Exists(openFileDialog_PLAYBACK.FileName))
				{
					MessageBox.Show("No file exists.", mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				else
				{
					button_START.Enabled = true;
					updatePlaybackFile(openFileDialog_PLAYBACK.FileName);
				}
			}
		}

		private void textBox_FILEPATH_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.All;
			}
		}

		private void textBox_FILEPATH_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first dropped file is used.
			string[] file = e.Data.GetData(DataFormats.FileDrop) as string[];

			if (nowPlaying)
			{
				return;
			}

			updatePlaybackFile(file[0]);
		}

		private void textBox_SEARCH_UTC_TextChanged(object sender, EventArgs e)
		{
			// Any edit unchecks the box; it is checked again only when text of 12 or more
			// characters parses to a nonzero UTC, and parse errors just leave it unchecked.
			checkBox_SEARCH_UTC.Checked = false;
			if (textBox_SEARCH_UTC.Text.Length >= 12)
			{
				try
				{
					timeSearch.ConvertHHMMSSDDMMYY(textBox_SEARCH_UTC.Text);
					if (timeSearch.GetNumberUTC() != 0)
					{
						checkBox_SEARCH_UTC.Checked = true;
					}
				}
				catch (Exception)
				{
				}
			}
			return;
		}

		private void trackBar_SPEED_ValueChanged(object sender, EventArgs e)
		{
			// Maps 0..Maximum to a slower-to-faster interval: Value 0 gives 2001 ms, 50 gives 1001
			// ms and 100 gives 1 ms; the +1 keeps the interval above zero.
			timer.Interval = (int)((1d - ((double)trackBar_SPEED.Value / (double)trackBar_SPEED.Maximum)) * 2000d) + 1;
		}

		private void updateStatusBar(string line)
		{
			if (this.InvokeRequired)
			{
				// When called from the worker thread, posts itself to the UI thread and waits at
				// most Form1.FORM_TIMEOUT for it to run.
				this.BeginInvoke(new Action<string>(updateStatusBar), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
				return;
			}
			toolStripStatusLabel_STATUS.Text = line;
		}

		private void updateProgressLabel(string line)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<string>(updateProgressLabel), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
				return;
			}
			label_PROGRESS.Text = line;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			Timer temp = sender as Timer;

			if (trackBar_TIME.Value >= trackBar_TIME.Maximum)
			{
				// The timer is stopped before the modal question so no further ticks run while it
				// is open.
				temp.Enabled = false;

				// When Form1.IsOBBEVIK is true, playback repeats without asking.
				if (Form1.IsOBBEVIK == false)
				{
					if (MessageBox.Show("Playback finished. Do you want to repeat?", mainForm.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						stopPlayback();
						return;
					}
				}

				stopPlayback();
				// Restarting reuses the loaded log unless the start sentence changed, and resets
				// the bar to epoch 0.
				startPlayback();
			}
			else
			{
				// The increment raises ValueChanged, which feeds the next epoch to the main form.
				trackBar_TIME.Value++;
			}
		}

		private void backgroundWorker_SEARCH_TIME_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = (sender as BackgroundWorker);
			long timeStartValue = timeStart.GetNumberUTC();
			long timeEndValue = timeEnd.GetNumberUTC();
			long value = timeSearch.GetNumberUTC();
			// Runs on the worker thread and rejects a zero start or end time, or a search time
			// outside start..end, before searching.
			if (timeStartValue == 0 || timeEndValue == 0)
			{
				backgroundWorker_SEARCH_TIME.ReportProgress(0, "Illegal NMEA Data");
				e.Cancel = true;
			}
			else if (timeStartValue > value || timeEndValue < value)
			{
				backgroundWorker_SEARCH_TIME.ReportProgress(0, "Illegal time specified [" + timeSearch.GetString() + "]");
				e.Cancel = true;
			}
			else
			{
				// Binary search over epoch indexes with first as the lower bound and last as an
				// exclusive upper bound. Example with 10 epochs: current starts at 5; if that time
				// is above the target, last becomes 5 and current 2; if below, first becomes 5 and
				// current 7.
				Parser searchParser = new Parser();
				int first = 0;
				int last = ggaIndexArray.Length;
				int current = ggaIndexArray.Length / 2;
				int count2 = 0;
				while (true)
				{
					if (backgroundWorker.CancellationPending)
					{
						e.Cancel = true;
						break;
					}

					long numberUTC = ggaTimeArray[current];
					// An epoch's time is parsed lazily from its own lines into a cleared parser
					// and cached; a line that throws is reported and skipped.
					if (numberUTC == 0)
					{
						int start = ggaIndexArray[current];
						int end;
						if (current + 1 == ggaIndexArray.Length)
						{
							end = nmeaLogArray.Length;
						}
						else
						{
							end = ggaIndexArray[current + 1];
						}

						searchParser.Clear();
						for (int i = start; i < end; i++)
						{
							try
							{
								searchParser.ConvertNMEA(nmeaLogArray[i]);
							}
							catch (Exception exception)
							{
								updateStatusBar(exception.Message);
							}
						}
						searchParser.Flush();

						numberUTC = searchParser.Time.GetNumberUTC();
						ggaTimeArray[current] = numberUTC;
					}
					// The progress value is the loop count, not a percentage; ProgressChanged
					// shows it as "Searching [n]".
					backgroundWorker_SEARCH_TIME.ReportProgress(count2++, null);

					if (numberUTC == value)
					{
						e.Result = current.ToString();
						break;
					}
					else
					{
						int prev = current;
						if (numberUTC > value)
						{
							last = current;
							current = (last - first) / 2 + first;
						}
						else if (numberUTC < value)
						{
							first = current;
							current = (last - first) / 2 + first;
						}

						// If the midpoint stops moving there is no exact match, and the search
						// ends on the current epoch. For example, first 4, last 5 and a time below
						// the target keep current at 4. When times rise through the log, that is
						// the last epoch before the target.
						if (prev == current)
						{
							e.Result = current.ToString(); ;
							break;
						}
					}
				}
			}
		}

		private void backgroundWorker_SEARCH_TIME_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// UserState carries a message only for the rejection cases; otherwise it is a count
			// update.
			if (e.UserState != null)
			{
				updateStatusBar(e.UserState as string);
			}
			else
			{
				updateStatusBar("Searching [" + e.ProgressPercentage.ToString() + "]");
			}
		}

		private void FormPlayback_Load(object sender, EventArgs e)
		{
			System.Resources.ResourceManager rManager = GNSS_Monitor.Properties.Resources.ResourceManager;
			this.Icon = (Icon)rManager.GetObject(String.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));

			// Attached before SelectedIndex is set so that stepVolume is taken from the first
			// item; the designer fills the items as strings, so the cast holds.
			comboBox_STEP_VOLUME.SelectedIndexChanged += (s, e2) =>
			{
				stepVolume = int.Parse((string)comboBox_STEP_VOLUME.SelectedItem);
			};

			comboBox_STEP_VOLUME.SelectedIndex = 0;
		}

		private void trackBar_TIME_ValueChanged(object sender, EventArgs e)
		{
			// With no log loaded, nothing is fed; updatePlaybackFile nulls the log before
			// resetting Value, so that reset does nothing.
			if (nmeaLogArray == null)
			{
				return;
			}

			TrackBar trackBar = (sender as TrackBar);

			try
			{
				int value = trackBar.Value;
				int i = ggaIndexArray[value];
				int last;
				if (value + 1 < ggaIndexArray.Length)
				{
					last = ggaIndexArray[value + 1];
				}
				else
				{
					last = nmeaLogArray.Length;
				}

				// Only the selected epoch's lines are appended, so jumping or stepping back does
				// not replay the skipped epochs.
				for (; i < last; i++)
				{
					mainForm.AppendNMEA(nmeaLogArray[i]);
				}

				mainForm.Invalidate();
				updateProgressLabel("[" + trackBar.Value.ToString() + "/" + trackBar.Maximum.ToString() + "]");
			}
			catch (Exception exception)
			{
				updateStatusBar(exception.Message);
			}
		}

		private void button_STEP_Click(object sender, EventArgs e)
		{
			if (trackBar_TIME.Value < trackBar_TIME.Maximum)
			{
				// Clamps to Maximum: with Maximum 100, Value 97 and a step of 10, the gap is 3 and
				// Value becomes 100.
				int gap = trackBar_TIME.Maximum - trackBar_TIME.Value;
				trackBar_TIME.Value += Math.Min(stepVolume, gap);
			}
		}

		private void button_STEP_BACK_Click(object sender, EventArgs e)
		{
			if (trackBar_TIME.Value > trackBar_TIME.Minimum)
			{
				int gap = trackBar_TIME.Value - trackBar_TIME.Minimum;
				trackBar_TIME.Value -= Math.Min(stepVolume, gap);
			}
		}

		private void backgroundWorker_SEARCH_TIME_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread; an error or cancellation ends playback.
			if (e.Error != null)
			{
				stopPlayback();
				updateStatusBar(e.Error.Message);
				return;
			}

			if (e.Cancelled)
			{
				stopPlayback();
				return;
			}

			int value = 0;
			// The result is used only while still playing, so a search that ends after STOP is
			// dropped. The timer starts before Value is set, so setEnable then shows PAUSE.
			if (nowPlaying && e.Result is string && int.TryParse(e.Result as string, out value))
			{
				timer.Start();
				trackBar_TIME.Value = value;
				updateStatusBar("done." + "[" + value.ToString() + "]");

				setEnable();
			}
			else
			{
				stopPlayback();
			}
		}

		private void startPlayback()
		{
			updateStatusBar("");

			if (backgroundWorker_SEARCH_TIME.IsBusy)
			{
				backgroundWorker_SEARCH_TIME.CancelAsync();
			}

			nowPlaying = true;

			// Clears the parsers and diagrams so the appended epochs build on an empty state.
			for (int i = 0; i < 4; i++)
			{
				nmeaData[i].Clear();
				positionDiagram[i].Clear();
				satelliteDiagram[i].Clear();
			}

			// Epoch boundaries depend on the start sentence, so a change in the main form forces
			// the file to be read again.
			if (nmeaLogArray != null && startSentence != Form1.GetInstance().StartSentence)
			{
				nmeaLogArray = null;
			}

			if (nmeaLogArray == null)
			{
				if (File.Exists(textBox_FILEPATH.Text) == false)
				{
					Util.ErrMsgBox("Nmea file does not exist.");
					nowPlaying = false;
					setEnable();
					return;
				}

				startSentence = Form1.GetInstance().StartSentence;
				string sSearchWord = startSentence.ToString();
				List<string> logArray = new List<string>();
				List<int> indexArray = new List<int>();
				try
				{
					using (StreamReader sr = new StreamReader(textBox_FILEPATH.Text))
					{
						int _count = 0;
						while (sr.EndOfStream == false)
						{
							string line = sr.ReadLine();
							// The line is rewritten by reference before the header test, so both
							// the test and the stored log see the rewritten text.
							Parser.RemovePcTime(ref line);

							// The sentence name is looked for in the first six characters, e.g.
							// "$GPGGA" contains "GPGGA". For QZGSV, "GQGSV" also counts. Lines of
							// six characters or fewer never start an epoch but are still kept in
							// the log.
							if (sSearchWord.Equals("QZGSV"))
							{
								if (line.Length > 6)
								{
									if (line.Substring(0, 6).IndexOf(sSearchWord) >= 0 || line.Substring(0, 6).IndexOf("GQGSV") >= 0)
									{
										indexArray.Add(_count);
									}
								}
							}
							else
							{
								if (line.Length > 6 && line.Substring(0, 6).IndexOf(sSearchWord) >= 0)
								{
									indexArray.Add(_count);
								}
							}

							logArray.Add(line);
							_count++;
						}
					}
				}
				catch (Exception exception)
				{
					Util.ErrMsgBox(exception.Message);
					nowPlaying = false;
					setEnable();
					return;
				}

				// Two epochs are needed: the start-time pass stops at ggaIndexArray[1], and the
				// bar needs a Maximum of at least 1.
				if (indexArray.Count < 2)
				{
					Util.ErrMsgBox("There is no start sentence or too few.");
					nowPlaying = false;
					setEnable();
					return;
				}

				this.nmeaLogArray = logArray.ToArray();
				this.ggaIndexArray = indexArray.ToArray();
				this.ggaTimeArray = new long[indexArray.Count];


				// UTC START
				Parser preSearchParser = new Parser();
				preSearchParser.Target = startSentence;
				preSearchParser.Clear();
				// Parses every line before the second start sentence, including any lines before
				// the first one.
				for (int i = 0; i < nmeaLogArray.Length; i++)
				{
					try
					{
						if (i == ggaIndexArray[1])
						{
							break;
						}
						preSearchParser.ConvertNMEA(nmeaLogArray[i]);
					}
					catch (Exception exception)
					{
						updateStatusBar(exception.Message);
					}
				}

				preSearchParser.Flush();

				// Cloned because the same parser is fed again for the end time.
				timeStart = preSearchParser.Time.Clone();
				ggaTimeArray[0] = timeStart.GetNumberUTC();
				label_UTC_START.Text = preSearchParser.Time.GetString();


				// UTC END
				for (int i = ggaIndexArray[ggaIndexArray.Length - 1]; i < nmeaLogArray.Length; i++)
				{
					try
					{
						preSearchParser.ConvertNMEA(nmeaLogArray[i]);
					}
					catch (Exception exception)
					{
						updateStatusBar(exception.Message);
					}
				}

				preSearchParser.Flush();

				timeEnd = preSearchParser.Time.Clone();
				ggaTimeArray[ggaTimeArray.Length - 1] = timeEnd.GetNumberUTC();
				label_UTC_END.Text = preSearchParser.Time.GetString();


				// TrackBar
				trackBar_TIME.Enabled = true;
				// Maximum is the epoch count minus one; e.g. 250 epochs give Maximum 249 and a
				// tick every 20.
				trackBar_TIME.Maximum = ggaIndexArray.Length - 1;
				trackBar_TIME.TickFrequency = Math.Max(1, trackBar_TIME.Maximum / 12);
			}

			// trackBar_TIME = 0. A Value that is already 0 raises no ValueChanged, so the first epoch
			// is fed by calling the handler.
			if (trackBar_TIME.Value == 0)
			{
				trackBar_TIME_ValueChanged(trackBar_TIME, null);
			}
			trackBar_TIME.Value = 0;




			if (checkBox_SEARCH_UTC.Checked && textBox_SEARCH_UTC.Text.Length >= 12)
			{
				try
				{
					timeSearch.ConvertHHMMSSDDMMYY(textBox_SEARCH_UTC.Text);
					if (timeSearch.GetNumberUTC() != 0)
					{
						// When a search starts, the timer is left stopped; RunWorkerCompleted
						// starts it after moving the bar. If parsing throws, playback starts from
						// epoch 0.
						backgroundWorker_SEARCH_TIME.RunWorkerAsync();
						setEnable();
						return;
					}
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.Message);
				}
			}

			timer.Start();

			setEnable();
		}

		private void stopPlayback()
		{
			if (backgroundWorker_SEARCH_TIME.IsBusy)
			{
				backgroundWorker_SEARCH_TIME.CancelAsync();
			}
			// Clearing nowPlaying makes a search that is still running discard its result when it
			// completes.
			nowPlaying = false;
			timer.Stop();
			setEnable();
		}

		private void updatePlaybackFile(string filename)
		{
			textBox_FILEPATH.Text = filename;
			// Nulling the log makes the next start read the new file.
			nmeaLogArray = null;
			trackBar_TIME.Value = 0;
			setEnable();
		}

		private void setEnable()
		{
			if (nowPlaying)
			{
				trackBar_TIME.Enabled = true;
				button_START.Enabled = false;
				button_STOP.Enabled = true;
				button_FILE_DIALOG.Enabled = false;
				textBox_SEARCH_UTC.Enabled = false;
				checkBox_SEARCH_UTC.Enabled = false;

				// While a search runs, pause and step stay disabled because the timer has not
				// started yet.
				if (backgroundWorker_SEARCH_TIME.IsBusy)
				{
					button_PAUSE.Enabled = false;
					button_STEP.Enabled = false;
					button_STEP_BACK.Enabled = false;
				}
				else if (timer.Enabled)
				{
					button_PAUSE.Enabled = true;
					button_PAUSE.Text = TXT_PAUSE;

					button_STEP.Enabled = false;
					button_STEP_BACK.Enabled = false;
				}
				else
				{

					button_PAUSE.Enabled = true;
					button_PAUSE.Text = TXT_RESTART;

					button_STEP.Enabled = true;
					button_STEP_BACK.Enabled = true;
				}
			}
			else
			{
				trackBar_TIME.Enabled = false;

				// START needs a file path and no search still winding down.
				if (textBox_FILEPATH.Text.Trim() == string.Empty)
				{
					button_START.Enabled = false;
				}
				else if (backgroundWorker_SEARCH_TIME.IsBusy)
				{
					button_START.Enabled = false;
				}
				else
				{
					button_START.Enabled = true;
				}

				button_PAUSE.Enabled = false;
				button_PAUSE.Text = TXT_PAUSE;
				button_STOP.Enabled = false;
				button_STEP.Enabled = false;
				button_STEP_BACK.Enabled = false;
				button_FILE_DIALOG.Enabled = true;
				textBox_SEARCH_UTC.Enabled = true;
				checkBox_SEARCH_UTC.Enabled = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed;
		/// otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The timer's 10 ms interval is replaced in the constructor, and the time
		/// bar's Maximum of 1024 is replaced by the epoch count minus one when a file loads.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlayback));
			this.button_START = new System.Windows.Forms.Button();
			this.openFileDialog_PLAYBACK = new System.Windows.Forms.OpenFileDialog();
			this.textBox_FILEPATH = new System.Windows.Forms.TextBox();
			this.textBox_SEARCH_UTC = new System.Windows.Forms.TextBox();
			this.button_FILE_DIALOG = new System.Windows.Forms.Button();
			this.trackBar_TIME = new System.Windows.Forms.TrackBar();
			this.groupBox_SEARCH_POINT = new System.Windows.Forms.GroupBox();
			this.checkBox_SEARCH_UTC = new System.Windows.Forms.CheckBox();
			this.label_PROGRESS = new System.Windows.Forms.Label();
			this.label_UTC_END = new System.Windows.Forms.Label();
			this.label_UTC_START = new System.Windows.Forms.Label();
			this.trackBar_SPEED = new System.Windows.Forms.TrackBar();
			this.backgroundWorker_SEARCH_TIME = new System.ComponentModel.BackgroundWorker();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_STATUS = new System.Windows.Forms.ToolStripStatusLabel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.label_FAST = new System.Windows.Forms.Label();
			this.label_SLOW = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button_PAUSE = new System.Windows.Forms.Button();
			this.button_STOP = new System.Windows.Forms.Button();
			this.button_STEP = new System.Windows.Forms.Button();
			this.button_STEP_BACK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_STEP_VOLUME = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_TIME)).BeginInit();
			this.groupBox_SEARCH_POINT.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_SPEED)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_START
			// 
			this.button_START.BackColor = System.Drawing.Color.Lavender;
			this.button_START.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_START.Enabled = false;
			this.button_START.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_START.Location = new System.Drawing.Point(461, 12);
			this.button_START.Name = "button_START";
			this.button_START.Size = new System.Drawing.Size(117, 30);
			this.button_START.TabIndex = 1;
			this.button_START.Text = "START";
			this.button_START.UseVisualStyleBackColor = false;
			this.button_START.Click += new System.EventHandler(this.button_START_Click);
			// 
			// openFileDialog_PLAYBACK
			// 
			this.openFileDialog_PLAYBACK.DefaultExt = "txt";
			this.openFileDialog_PLAYBACK.Filter = "nmea|*.txt;*.log;*.nmea|Koichiro|*.bin| All file|*.*";
			this.openFileDialog_PLAYBACK.RestoreDirectory = true;
			this.openFileDialog_PLAYBACK.Title = "NMEA Log or Koichiro File";
			// 
			// textBox_FILEPATH
			// 
			this.textBox_FILEPATH.AllowDrop = true;
			this.textBox_FILEPATH.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_FILEPATH.ForeColor = System.Drawing.Color.Crimson;
			this.textBox_FILEPATH.Location = new System.Drawing.Point(12, 233);
			this.textBox_FILEPATH.Multiline = true;
			this.textBox_FILEPATH.Name = "textBox_FILEPATH";
			this.textBox_FILEPATH.ReadOnly = true;
			this.textBox_FILEPATH.Size = new System.Drawing.Size(528, 30);
			this.textBox_FILEPATH.TabIndex = 3;
			this.textBox_FILEPATH.TabStop = false;
			this.textBox_FILEPATH.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_FILEPATH_DragDrop);
			this.textBox_FILEPATH.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_FILEPATH_DragEnter);
			// 
			// textBox_SEARCH_UTC
			// 
			this.textBox_SEARCH_UTC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_SEARCH_UTC.Location = new System.Drawing.Point(12, 88);
			this.textBox_SEARCH_UTC.Name = "textBox_SEARCH_UTC";
			this.textBox_SEARCH_UTC.Size = new System.Drawing.Size(115, 19);
			this.textBox_SEARCH_UTC.TabIndex = 4;
			this.textBox_SEARCH_UTC.TabStop = false;
			this.textBox_SEARCH_UTC.TextChanged += new System.EventHandler(this.textBox_SEARCH_UTC_TextChanged);
			// 
			// button_FILE_DIALOG
			// 
			this.button_FILE_DIALOG.BackColor = System.Drawing.Color.Lavender;
			this.button_FILE_DIALOG.BackgroundImage = global::GNSS_Monitor.Properties.Resources.FolderIcon;
			this.button_FILE_DIALOG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button_FILE_DIALOG.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_FILE_DIALOG.ForeColor = System.Drawing.Color.Crimson;
			this.button_FILE_DIALOG.Location = new System.Drawing.Point(546, 233);
			this.button_FILE_DIALOG.Name = "button_FILE_DIALOG";
			this.button_FILE_DIALOG.Size = new System.Drawing.Size(32, 30);
			this.button_FILE_DIALOG.TabIndex = 5;
			this.button_FILE_DIALOG.UseVisualStyleBackColor = false;
			this.button_FILE_DIALOG.Click += new System.EventHandler(this.button_FILE_DIALOG_Click);
			// 
			// trackBar_TIME
			// 
			this.trackBar_TIME.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.trackBar_TIME.Cursor = System.Windows.Forms.Cursors.Hand;
			this.trackBar_TIME.Enabled = false;
			this.trackBar_TIME.LargeChange = 1;
			this.trackBar_TIME.Location = new System.Drawing.Point(6, 37);
			this.trackBar_TIME.Maximum = 1024;
			this.trackBar_TIME.Name = "trackBar_TIME";
			this.trackBar_TIME.Size = new System.Drawing.Size(422, 45);
			this.trackBar_TIME.TabIndex = 6;
			this.trackBar_TIME.TabStop = false;
			this.trackBar_TIME.TickFrequency = 100;
			this.trackBar_TIME.ValueChanged += new System.EventHandler(this.trackBar_TIME_ValueChanged);
			// 
			// groupBox_SEARCH_POINT
			// 
			this.groupBox_SEARCH_POINT.Controls.Add(this.checkBox_SEARCH_UTC);
			this.groupBox_SEARCH_POINT.Controls.Add(this.label_PROGRESS);
			this.groupBox_SEARCH_POINT.Controls.Add(this.textBox_SEARCH_UTC);
			this.groupBox_SEARCH_POINT.Controls.Add(this.trackBar_TIME);
			this.groupBox_SEARCH_POINT.Controls.Add(this.label_UTC_END);
			this.groupBox_SEARCH_POINT.Controls.Add(this.label_UTC_START);
			this.groupBox_SEARCH_POINT.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_SEARCH_POINT.ForeColor = System.Drawing.SystemColors.Window;
			this.groupBox_SEARCH_POINT.Location = new System.Drawing.Point(12, 94);
			this.groupBox_SEARCH_POINT.Name = "groupBox_SEARCH_POINT";
			this.groupBox_SEARCH_POINT.Size = new System.Drawing.Size(437, 116);
			this.groupBox_SEARCH_POINT.TabIndex = 7;
			this.groupBox_SEARCH_POINT.TabStop = false;
			this.groupBox_SEARCH_POINT.Text = "SEARCH POINT";
			// 
			// checkBox_SEARCH_UTC
			// 
			this.checkBox_SEARCH_UTC.AutoSize = true;
			this.checkBox_SEARCH_UTC.Location = new System.Drawing.Point(12, 69);
			this.checkBox_SEARCH_UTC.Name = "checkBox_SEARCH_UTC";
			this.checkBox_SEARCH_UTC.Size = new System.Drawing.Size(108, 16);
			this.checkBox_SEARCH_UTC.TabIndex = 15;
			this.checkBox_SEARCH_UTC.Text = "hhmmssddmmyy";
			this.checkBox_SEARCH_UTC.UseVisualStyleBackColor = true;
			// 
			// label_PROGRESS
			// 
			this.label_PROGRESS.AutoSize = true;
			this.label_PROGRESS.Location = new System.Drawing.Point(319, 73);
			this.label_PROGRESS.Name = "label_PROGRESS";
			this.label_PROGRESS.Size = new System.Drawing.Size(37, 12);
			this.label_PROGRESS.TabIndex = 14;
			this.label_PROGRESS.Text = "________";
			this.label_PROGRESS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label_PROGRESS.Visible = false;
			// 
			// label_UTC_END
			// 
			this.label_UTC_END.AutoSize = true;
			this.label_UTC_END.Dock = System.Windows.Forms.DockStyle.Right;
			this.label_UTC_END.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_UTC_END.ForeColor = System.Drawing.SystemColors.Window;
			this.label_UTC_END.Location = new System.Drawing.Point(253, 15);
			this.label_UTC_END.Name = "label_UTC_END";
			this.label_UTC_END.Size = new System.Drawing.Size(181, 15);
			this.label_UTC_END.TabIndex = 13;
			this.label_UTC_END.Text = "[19XX/XX/XX/XX/XX/XX]";
			// 
			// label_UTC_START
			// 
			this.label_UTC_START.AutoSize = true;
			this.label_UTC_START.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_UTC_START.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_UTC_START.ForeColor = System.Drawing.SystemColors.Window;
			this.label_UTC_START.Location = new System.Drawing.Point(3, 15);
			this.label_UTC_START.Name = "label_UTC_START";
			this.label_UTC_START.Size = new System.Drawing.Size(181, 15);
			this.label_UTC_START.TabIndex = 12;
			this.label_UTC_START.Text = "[19XX/XX/XX/XX/XX/XX]";
			// 
			// trackBar_SPEED
			// 
			this.trackBar_SPEED.Cursor = System.Windows.Forms.Cursors.Hand;
			this.trackBar_SPEED.LargeChange = 1;
			this.trackBar_SPEED.Location = new System.Drawing.Point(12, 36);
			this.trackBar_SPEED.Maximum = 100;
			this.trackBar_SPEED.Name = "trackBar_SPEED";
			this.trackBar_SPEED.Size = new System.Drawing.Size(437, 45);
			this.trackBar_SPEED.TabIndex = 8;
			this.trackBar_SPEED.TabStop = false;
			this.trackBar_SPEED.TickFrequency = 10;
			this.trackBar_SPEED.Value = 50;
			this.trackBar_SPEED.ValueChanged += new System.EventHandler(this.trackBar_SPEED_ValueChanged);
			// 
			// backgroundWorker_SEARCH_TIME
			// 
			this.backgroundWorker_SEARCH_TIME.WorkerReportsProgress = true;
			this.backgroundWorker_SEARCH_TIME.WorkerSupportsCancellation = true;
			this.backgroundWorker_SEARCH_TIME.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SEARCH_TIME_DoWork);
			this.backgroundWorker_SEARCH_TIME.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_SEARCH_TIME_ProgressChanged);
			this.backgroundWorker_SEARCH_TIME.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_SEARCH_TIME_RunWorkerCompleted);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_STATUS});
			this.statusStrip.Location = new System.Drawing.Point(0, 275);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(590, 22);
			this.statusStrip.TabIndex = 10;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripStatusLabel_STATUS
			// 
			this.toolStripStatusLabel_STATUS.BackColor = System.Drawing.Color.WhiteSmoke;
			this.toolStripStatusLabel_STATUS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel_STATUS.Name = "toolStripStatusLabel_STATUS";
			this.toolStripStatusLabel_STATUS.Size = new System.Drawing.Size(4, 17);
			// 
			// timer
			// 
			this.timer.Interval = 10;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// label_FAST
			// 
			this.label_FAST.AutoSize = true;
			this.label_FAST.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_FAST.ForeColor = System.Drawing.SystemColors.Window;
			this.label_FAST.Location = new System.Drawing.Point(411, 13);
			this.label_FAST.Name = "label_FAST";
			this.label_FAST.Size = new System.Drawing.Size(38, 16);
			this.label_FAST.TabIndex = 9;
			this.label_FAST.Text = "Fast";
			// 
			// label_SLOW
			// 
			this.label_SLOW.AutoSize = true;
			this.label_SLOW.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_SLOW.ForeColor = System.Drawing.SystemColors.Window;
			this.label_SLOW.Location = new System.Drawing.Point(12, 14);
			this.label_SLOW.Name = "label_SLOW";
			this.label_SLOW.Size = new System.Drawing.Size(39, 16);
			this.label_SLOW.TabIndex = 5;
			this.label_SLOW.Text = "Slow";
			// 
			// button_PAUSE
			// 
			this.button_PAUSE.BackColor = System.Drawing.Color.Lavender;
			this.button_PAUSE.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_PAUSE.Enabled = false;
			this.button_PAUSE.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_PAUSE.Location = new System.Drawing.Point(461, 48);
			this.button_PAUSE.Name = "button_PAUSE";
			this.button_PAUSE.Size = new System.Drawing.Size(117, 30);
			this.button_PAUSE.TabIndex = 11;
			this.button_PAUSE.Text = "PAUSE";
			this.button_PAUSE.UseVisualStyleBackColor = false;
			this.button_PAUSE.Click += new System.EventHandler(this.button_PAUSE_Click);
			// 
			// button_STOP
			// 
			this.button_STOP.BackColor = System.Drawing.Color.Lavender;
			this.button_STOP.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_STOP.Enabled = false;
			this.button_STOP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_STOP.Location = new System.Drawing.Point(461, 84);
			this.button_STOP.Name = "button_STOP";
			this.button_STOP.Size = new System.Drawing.Size(117, 30);
			this.button_STOP.TabIndex = 12;
			this.button_STOP.Text = "STOP";
			this.button_STOP.UseVisualStyleBackColor = false;
			this.button_STOP.Click += new System.EventHandler(this.button_STOP_Click);
			// 
			// button_STEP
			// 
			this.button_STEP.BackColor = System.Drawing.Color.Lavender;
			this.button_STEP.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_STEP.Enabled = false;
			this.button_STEP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_STEP.Location = new System.Drawing.Point(461, 120);
			this.button_STEP.Name = "button_STEP";
			this.button_STEP.Size = new System.Drawing.Size(117, 30);
			this.button_STEP.TabIndex = 13;
			this.button_STEP.Text = "STEP";
			this.button_STEP.UseVisualStyleBackColor = false;
			this.button_STEP.Click += new System.EventHandler(this.button_STEP_Click);
			// 
			// button_STEP_BACK
			// 
			this.button_STEP_BACK.BackColor = System.Drawing.Color.Lavender;
			this.button_STEP_BACK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_STEP_BACK.Enabled = false;
			this.button_STEP_BACK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_STEP_BACK.Location = new System.Drawing.Point(461, 156);
			this.button_STEP_BACK.Name = "button_STEP_BACK";
			this.button_STEP_BACK.Size = new System.Drawing.Size(117, 30);
			this.button_STEP_BACK.TabIndex = 14;
			this.button_STEP_BACK.Text = "STEP BACK";
			this.button_STEP_BACK.UseVisualStyleBackColor = false;
			this.button_STEP_BACK.Click += new System.EventHandler(this.button_STEP_BACK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.Window;
			this.label1.Location = new System.Drawing.Point(459, 202);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 12);
			this.label1.TabIndex = 15;
			this.label1.Text = "STEP Vol. (S)";
			// 
			// comboBox_STEP_VOLUME
			// 
			this.comboBox_STEP_VOLUME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_STEP_VOLUME.FormattingEnabled = true;
			this.comboBox_STEP_VOLUME.Items.AddRange(new object[] {
            "1",
            "5",
            "10",
            "30",
            "60"});
			this.comboBox_STEP_VOLUME.Location = new System.Drawing.Point(538, 199);
			this.comboBox_STEP_VOLUME.Name = "comboBox_STEP_VOLUME";
			this.comboBox_STEP_VOLUME.Size = new System.Drawing.Size(40, 20);
			this.comboBox_STEP_VOLUME.TabIndex = 16;
			// 
			// FormPlayback
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.ClientSize = new System.Drawing.Size(590, 297);
			this.Controls.Add(this.comboBox_STEP_VOLUME);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_STEP_BACK);
			this.Controls.Add(this.trackBar_SPEED);
			this.Controls.Add(this.button_STEP);
			this.Controls.Add(this.button_STOP);
			this.Controls.Add(this.button_PAUSE);
			this.Controls.Add(this.label_FAST);
			this.Controls.Add(this.label_SLOW);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.button_FILE_DIALOG);
			this.Controls.Add(this.textBox_FILEPATH);
			this.Controls.Add(this.button_START);
			this.Controls.Add(this.groupBox_SEARCH_POINT);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormPlayback";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Playback";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPlayback_FormClosed);
			this.Load += new System.EventHandler(this.FormPlayback_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackBar_TIME)).EndInit();
			this.groupBox_SEARCH_POINT.ResumeLayout(false);
			this.groupBox_SEARCH_POINT.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_SPEED)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
