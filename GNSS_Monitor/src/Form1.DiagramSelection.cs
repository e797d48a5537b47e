/*
 * Switches the controls shown when a graph kind is picked for the left or right diagram panel,
 * polls the map window on a timer, and routes serial sends and status-bar text through the UI
 * thread. Each comboBox_NAVIGATION_* selector hides the conflicting controls through shared
 * visibility helpers, and many of those helpers check numLeftDiagram or numRightDiagram so that
 * controls the other panel's selection depends on are left alone. Axis labels are placed by
 * subtracting diff_x and diff_y from fixed coordinates, and right-panel labels are shifted a
 * further 339 pixels. Methods that can be called off the UI thread re-post themselves with
 * BeginInvoke and wait a bounded time for the result.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using GNSS_Monitor;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Left: Common3(false) hides the channel and left level boxes, Common8(true) shows the
		/// right Y scale, and the left level boxes are turned back on. Right:
		/// enableNavigation_LVL_SNR(true) shows the right level boxes and the left Y scale labels.
		/// Those labels then get the SNR scale text.
		/// </summary>
		private void comboBox_NAVIGATION_SNR(bool left, int diff_x, int diff_y)
		{
			if (left)
			{
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(false);
				comboBox_NAVIGATION_Common8(true);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(numRightDiagram, false);
				comboBox_NAVIGATION_Common10(numRightDiagram, false);
				// Must come after Common3(false), which hides these same sixteen boxes through
				// enableNavigation_LEFT_LVL(false). Swapping the order would leave them hidden.
				enableNavigation_LEFT_LVL(true);
			}
			else
			{
				comboBox_NAVIGATION_Common13(false);
				enableNavigation_LVL_SNR(true);
				comboBox_NAVIGATION_Common10(numLeftDiagram, false);
				// The left Y scale labels were just made visible by
				// enableNavigation_LVL_SNR(true). Their text is set here because other selections
				// leave different values in them.
				label_SCALE_1Y_L.Text = "10";
				label_SCALE_2Y_L.Text = "20";
				label_SCALE_3Y_L.Text = "30";
				label_SCALE_4Y_L.Text = "40";
				label_SCALE_5Y_L.Text = "50";
				comboBox_NAVIGATION_Common6(false);
			}
			enableNavigation_LEVEL(left, diff_x, diff_y);
			// Hides the sensor-fusion panel only if its labels currently sit on this side. A panel
			// placed on the other side stays visible.
			enableNavigation_sensor_fusion(false, left);
		}
		/// <summary>
		/// Resets the TCXO range of positionDiagram[0] to 0..MAX_DIST, sets up this side's
		/// controls, then fills the side's seven graph labels with Hz scale text.
		/// </summary>
		public void comboBox_NAVIGATION_TCXO(bool left, int diff_x, int diff_y)
		{
			positionDiagram[0].Max_tcxo = MAX_DIST;
			positionDiagram[0].Min_tcxo = 0;
			if (left)
			{
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(true);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
			}
			else
			{
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				enableNavigation_RIGHT(true);
				comboBox_NAVIGATION_Common10(numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
			}
			enableNavigation_sensor_fusion(false, left);

			// txts and pts are indexed by the label's position in the array. The label array must
			// therefore hold no more than seven entries, or txts[cnt] throws
			// IndexOutOfRangeException.
			Label[] labels = left ? labelGraphArrayL : labelGraphArrayR;
			string[] txts = new string[] { "50", "100", "150", "200", "250", "(Hz)", "(scale 100 sec)" };
			Point[] pts = new Point[] { new Point(LABEL_61_65_X2, 216), new Point(LABEL_61_65_X3, 166), new Point(LABEL_61_65_X3, 116), new Point(LABEL_61_65_X3, 66), new Point(LABEL_61_65_X3, 16), new Point(LABEL_66_X, LABEL_66_Y), new Point(LABEL_69_X, LABEL_69_Y) };
			int cnt = 0;
			foreach (Label lab in labels)
			{
				lab.Text = txts[cnt];
				// Worked example: the second label on the right with diff_x = 5 and diff_y = 3
				// lands at (LABEL_61_65_X3 + 334, 163).
				lab.Location = new Point(pts[cnt].X - diff_x + (left ? 0 : 339), pts[cnt].Y - diff_y);
				lab.Visible = true;
				cnt++;
			}
		}
		/// <summary>
		/// Same control switching and label layout as the TCXO selector, including the reset of the
		/// Max_tcxo and Min_tcxo range. Only the unit and X-axis texts differ.
		/// </summary>
		public void comboBox_NAVIGATION_CURRENT(bool left, int diff_x, int diff_y)
		{
			positionDiagram[0].Max_tcxo = MAX_DIST;
			positionDiagram[0].Min_tcxo = 0;

			if (left)
			{
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(true);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
			}
			else
			{
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				enableNavigation_RIGHT(true);
				comboBox_NAVIGATION_Common10(numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
			}
			enableNavigation_sensor_fusion(false, left);

			Label[] labels = left ? labelGraphArrayL : labelGraphArrayR;
			string[] txts = new string[] { "50", "100", "150", "200", "250", "(mA)", "[samples]" };
			Point[] pts = new Point[] { new Point(LABEL_61_65_X2, 216), new Point(LABEL_61_65_X3, 166), new Point(LABEL_61_65_X3, 116), new Point(LABEL_61_65_X3, 66), new Point(LABEL_61_65_X3, 16), new Point(LABEL_66_X, LABEL_66_Y), new Point(LABEL_69_X, LABEL_69_Y) };
			int cnt = 0;
			foreach (Label lab in labels)
			{
				lab.Text = txts[cnt];
				lab.Location = new Point(pts[cnt].X - diff_x + (left ? 0 : 339), pts[cnt].Y - diff_y);
				lab.Visible = true;
				cnt++;
			}
		}
		/// <summary>
		/// The TTFF accumulators are zeroed only while the TTFF window is hidden. Reselecting the
		/// graph while that window is open keeps the running totals.
		/// </summary>
		public void comboBox_NAVIGATION_TTFF(bool left, int diff_x, int diff_y)
		{
			if (!formTTFF.Visible)
			{
				formTTFF.cntSum = 0.0;
				formTTFF.valMaximum = 0.0;
				formTTFF.numFixed = 0;
			}
			Label[] labels = null;
			// Uses the X1 and X2 columns and fixed X positions 579 and 556 for the unit labels,
			// not the LABEL_66 and LABEL_69 coordinates the other selectors use.
			Point[] pts = new Point[] { new Point(LABEL_61_65_X1, 216), new Point(LABEL_61_65_X2, 166), new Point(LABEL_61_65_X2, 116), new Point(LABEL_61_65_X2, 66), new Point(LABEL_61_65_X2, 16), new Point(579, LABEL_60_Y), new Point(556, LABEL_69_Y) };
			if (left)
			{
				labels = labelGraphArrayL;
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(true);
				comboBox_NAVIGATION_Common8(true);
				enableNavigation_TTFF(true);
				comboBox_NAVIGATION_Common11(numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
				// The four TTFF percentage labels move with the left panel. The 100 label sits 7
				// pixels left of the others.
				label_TTFF_25.Location = new Point(580 - diff_x, LABEL_56_Y - diff_y);
				label_TTFF_50.Location = new Point(580 - diff_x, LABEL_57_Y - diff_y);
				label_TTFF_75.Location = new Point(580 - diff_x, LABEL_58_Y - diff_y);
				label_TTFF_100.Location = new Point(573 - diff_x, LABEL_59_Y - diff_y);
			}
			else
			{
				labels = labelGraphArrayR;
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common10(numLeftDiagram, false);
				// Both helpers get numLeftDiagram here. The plot-scale controls and the unit
				// labels are therefore kept if the left panel shows POS or SAT respectively.
				comboBox_NAVIGATION_Common11(numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
				// These are set visible explicitly because enableNavigation_LVL_SNR(false) just
				// hid them.
				label_SCALE_1Y_L.Visible = true;
				label_SCALE_2Y_L.Visible = true;
				label_SCALE_3Y_L.Visible = true;
				label_SCALE_4Y_L.Visible = true;
				label_SCALE_5Y_L.Visible = true;
				// Shows the right scale and title. It touches the TTFF labels only when the left
				// panel is not TTFF, but the labels are repositioned below in either case.
				comboBox_NAVIGATION_Common6(true);
				label_TTFF_25.Location = new Point(LABEL_56_60_X - diff_x, LABEL_56_Y - diff_y);
				label_TTFF_50.Location = new Point(LABEL_56_60_X - diff_x, LABEL_57_Y - diff_y);
				label_TTFF_75.Location = new Point(LABEL_56_60_X - diff_x, LABEL_58_Y - diff_y);
				label_TTFF_100.Location = new Point(912 - diff_x, LABEL_59_Y - diff_y);
			}
			enableNavigation_sensor_fusion(false, left);

			string[] txts = new string[] { "5", "10", "15", "20", "25", "(%)", "(sec)" };
			int cnt = 0;
			foreach (Label lab in labels)
			{
				lab.Text = txts[cnt];
				lab.Location = new Point(pts[cnt].X - diff_x + (left ? 0 : 339), pts[cnt].Y - diff_y);
				lab.Visible = true;
				cnt++;
			}
		}
		/// <summary>
		/// Fixes the velocity range of positionDiagram[0] to 0..500 before laying out the km/h
		/// labels.
		/// </summary>
		public void comboBox_NAVIGATION_Vel(bool left, int diff_x, int diff_y)
		{
			positionDiagram[0].Max_vel = 500;
			positionDiagram[0].Min_vel = 0;

			Label[] labels = null;
			if (left)
			{
				labels = labelGraphArrayL;
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(true);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
			}
			else
			{
				labels = labelGraphArrayR;
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				enableNavigation_RIGHT(true);
				comboBox_NAVIGATION_Common10(numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
			}
			enableNavigation_sensor_fusion(false, left);

			string[] txts = new string[] { "10", "20", "30", "40", "50", "(km/h)", "(scale 100 sec)" };
			Point[] pts = new Point[] { new Point(LABEL_61_65_X2, 216), new Point(LABEL_61_65_X2, 166), new Point(LABEL_61_65_X2, 116), new Point(LABEL_61_65_X2, 66), new Point(LABEL_61_65_X2, 16), new Point(LABEL_66_X, LABEL_66_Y), new Point(LABEL_69_X, LABEL_69_Y) };
			int cnt = 0;
			foreach (Label lab in labels)
			{
				lab.Text = txts[cnt];
				lab.Location = new Point(pts[cnt].X - diff_x + (left ? 0 : 339), pts[cnt].Y - diff_y);
				lab.Visible = true;
				cnt++;
			}
		}
		/// <summary>
		/// Moves the six sensor-fusion labels to x = MAX_PLOT_GE (left) or 400 (right). That Left
		/// value is what enableNavigation_sensor_fusion later reads to tell which side owns the
		/// panel.
		/// </summary>
		public void comboBox_NAVIGATION_sensor_fusion(bool left, int diff_x, int diff_y)
		{
			if (left)
			{
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(false);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common10(numRightDiagram, false);
				comboBox_NAVIGATION_Common11(numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
				label_LEFT_UNIT.Visible = false;
				label_sensor_fusion1.Left = MAX_PLOT_GE;
				label_sensor_fusion2.Left = MAX_PLOT_GE;
				label_sensor_fusion3.Left = MAX_PLOT_GE;
				label_sensor_fusion4.Left = MAX_PLOT_GE;
				label_sensor_fusion5.Left = MAX_PLOT_GE;
				label_sensor_fusion6.Left = MAX_PLOT_GE;
			}
			else
			{
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				enableNavigation_RIGHT(false);
				comboBox_NAVIGATION_Common10(numLeftDiagram, false);
				comboBox_NAVIGATION_Common11(numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
				label_RIGHT_UNIT.Visible = false;
				label_sensor_fusion1.Left = 400;
				label_sensor_fusion2.Left = 400;
				label_sensor_fusion3.Left = 400;
				label_sensor_fusion4.Left = 400;
				label_sensor_fusion5.Left = 400;
				label_sensor_fusion6.Left = 400;
			}
			// The value boxes follow the label column 145 pixels to the right. For example, a
			// right-side panel at 400 puts them at 545.
			text_DISTANCE.Left = label_sensor_fusion1.Left + 145;
			text_STEPS.Left = label_sensor_fusion1.Left + 145;
			text_TEMPO.Left = label_sensor_fusion1.Left + 145;
			text_STRIDE.Left = label_sensor_fusion1.Left + 145;
			text_VELOCITY.Left = label_sensor_fusion1.Left + 145;
			text_ACTIVITY.Left = label_sensor_fusion1.Left + 145;
			// Must run after Left is assigned above. Otherwise the side check in
			// enableNavigation_sensor_fusion fails and nothing is shown.
			enableNavigation_sensor_fusion(true, left);
		}
		/// <summary>
		/// Acts only when label_sensor_fusion1.Left matches the requested side. A call for one side
		/// therefore never changes a panel placed on the other.
		/// </summary>
		public void enableNavigation_sensor_fusion(bool enable, bool left)
		{
			if (left)
			{
				if (label_sensor_fusion1.Left == MAX_PLOT_GE)
				{
					label_sensor_fusion1.Visible = enable;
					label_sensor_fusion2.Visible = enable;
					label_sensor_fusion3.Visible = enable;
					label_sensor_fusion4.Visible = enable;
					label_sensor_fusion5.Visible = enable;
					label_sensor_fusion6.Visible = enable;
					text_DISTANCE.Visible = enable;
					text_STEPS.Visible = enable;
					text_STRIDE.Visible = enable;
					text_TEMPO.Visible = enable;
					text_VELOCITY.Visible = enable;
					text_ACTIVITY.Visible = enable;
				}
			}
			else
			{
				if (label_sensor_fusion1.Left == 400)
				{
					label_sensor_fusion1.Visible = enable;
					label_sensor_fusion2.Visible = enable;
					label_sensor_fusion3.Visible = enable;
					label_sensor_fusion4.Visible = enable;
					label_sensor_fusion5.Visible = enable;
					label_sensor_fusion6.Visible = enable;
					text_DISTANCE.Visible = enable;
					text_STEPS.Visible = enable;
					text_STRIDE.Visible = enable;
					text_TEMPO.Visible = enable;
					text_VELOCITY.Visible = enable;
					text_ACTIVITY.Visible = enable;
				}
			}
		}
		/// <summary>
		/// Sets all sixteen left level boxes to the same visibility.
		/// </summary>
		public void enableNavigation_LEFT_LVL(bool enable)
		{
			textBox_LVL_00_L.Visible = enable;
			textBox_LVL_01_L.Visible = enable;
			textBox_LVL_02_L.Visible = enable;
			textBox_LVL_03_L.Visible = enable;
			textBox_LVL_04_L.Visible = enable;
			textBox_LVL_05_L.Visible = enable;
			textBox_LVL_06_L.Visible = enable;
			textBox_LVL_07_L.Visible = enable;
			textBox_LVL_08_L.Visible = enable;
			textBox_LVL_09_L.Visible = enable;
			textBox_LVL_10_L.Visible = enable;
			textBox_LVL_11_L.Visible = enable;
			textBox_LVL_12_L.Visible = enable;
			textBox_LVL_13_L.Visible = enable;
			textBox_LVL_14_L.Visible = enable;
			textBox_LVL_15_L.Visible = enable;
		}
		/// <summary>
		/// Sets all sixteen channel boxes to the same visibility. Common13 and Common3 reach these
		/// boxes through this method.
		/// </summary>
		public void enableNavigation_CHANNEL(bool enable)
		{
			textBox_CH_00.Visible = enable;
			textBox_CH_01.Visible = enable;
			textBox_CH_02.Visible = enable;
			textBox_CH_03.Visible = enable;
			textBox_CH_04.Visible = enable;
			textBox_CH_05.Visible = enable;
			textBox_CH_06.Visible = enable;
			textBox_CH_07.Visible = enable;
			textBox_CH_08.Visible = enable;
			textBox_CH_09.Visible = enable;
			textBox_CH_10.Visible = enable;
			textBox_CH_11.Visible = enable;
			textBox_CH_12.Visible = enable;
			textBox_CH_13.Visible = enable;
			textBox_CH_14.Visible = enable;
			textBox_CH_15.Visible = enable;
		}
		public void comboBox_NAVIGATION_Common13(bool enable)
		{
			enableNavigation_CHANNEL(enable);
		}
		/// <summary>
		/// Keeps the left Y scale labels and the channel boxes in opposite states: enabling one
		/// group hides the other.
		/// </summary>
		public void comboBox_NAVIGATION_Common12(bool enable)
		{
			label_SCALE_1Y_L.Visible = enable;
			label_SCALE_2Y_L.Visible = enable;
			label_SCALE_3Y_L.Visible = enable;
			label_SCALE_4Y_L.Visible = enable;
			label_SCALE_5Y_L.Visible = enable;
			textBox_CH_00.Visible = !enable;
			textBox_CH_01.Visible = !enable;
			textBox_CH_02.Visible = !enable;
			textBox_CH_03.Visible = !enable;
			textBox_CH_04.Visible = !enable;
			textBox_CH_05.Visible = !enable;
			textBox_CH_06.Visible = !enable;
			textBox_CH_07.Visible = !enable;
			textBox_CH_08.Visible = !enable;
			textBox_CH_09.Visible = !enable;
			textBox_CH_10.Visible = !enable;
			textBox_CH_11.Visible = !enable;
			textBox_CH_12.Visible = !enable;
			textBox_CH_13.Visible = !enable;
			textBox_CH_14.Visible = !enable;
			textBox_CH_15.Visible = !enable;
		}
		/// <summary>
		/// mode is the other panel's selection. When it is POS nothing changes. The PSRMC checkbox
		/// is also left untouched when IsCUSTMER is true.
		/// </summary>
		private void comboBox_NAVIGATION_Common11(MONITOR mode, bool enable)
		{
			if (mode != MONITOR.POS)
			{
				comboBox_PLOT_SCALE.Visible = enable;
				button_PLOT_CLEAR.Visible = enable;
				if (!IsCUSTMER)
				{
					checkBox_PSRMC.Visible = enable;
				}
			}
		}
		/// <summary>
		/// Skipped entirely when the given panel selection is SAT, so that panel's unit labels keep
		/// their state.
		/// </summary>
		private void comboBox_NAVIGATION_Common10(MONITOR mode, bool enable)
		{
			if (mode != MONITOR.SAT)
			{
				label_UNIT_00.Visible = enable;
				label_UNIT_30.Visible = enable;
				label_UNIT_60.Visible = enable;
			}
		}
		/// <summary>
		/// Does nothing while the right panel shows TTFF, so a left-side call cannot change labels
		/// the right side is using.
		/// </summary>
		public void enableNavigation_TTFF(bool enable)
		{
			if (numRightDiagram != MONITOR.TTFF)
			{
				label_TTFF_25.Visible = enable;
				label_TTFF_50.Visible = enable;
				label_TTFF_75.Visible = enable;
				label_TTFF_100.Visible = enable;
			}
		}
		public void comboBox_NAVIGATION_Common8(bool enable)
		{
			label_SCALE_1Y_R.Visible = enable;
			label_SCALE_2Y_R.Visible = enable;
			label_SCALE_3Y_R.Visible = enable;
			label_SCALE_4Y_R.Visible = enable;
			label_SCALE_5Y_R.Visible = enable;
		}
		/// <summary>
		/// The plot-scale combo and clear button get the inverse of enable, except when the left
		/// panel shows POS. The title and right scale labels follow enable.
		/// </summary>
		public void enableNavigation_RIGHT(bool enable)
		{
			if (numLeftDiagram != MONITOR.POS)
			{
			comboBox_PLOT_SCALE.Visible = !enable;
			button_PLOT_CLEAR.Visible = !enable;
			}
			label_GRAPH_TITLE_RIGHT.Visible = enable;
			label_SCALE_R_0.Visible = enable;
			label_SCALE_R_1.Visible = enable;
			label_SCALE_R_2.Visible = enable;
			label_SCALE_R_3.Visible = enable;
			label_SCALE_R_4.Visible = enable;
		}
		/// <summary>
		/// The TTFF labels are skipped while the left panel shows TTFF. The scale labels and right
		/// title always follow enable.
		/// </summary>
		public void comboBox_NAVIGATION_Common6(bool enable)
		{
			label_SCALE_R_0.Visible = enable;
			label_SCALE_R_1.Visible = enable;
			label_SCALE_R_2.Visible = enable;
			label_SCALE_R_3.Visible = enable;
			label_SCALE_R_4.Visible = enable;
			if (numLeftDiagram != MONITOR.TTFF)
			{
				label_TTFF_25.Visible = enable;
				label_TTFF_50.Visible = enable;
				label_TTFF_75.Visible = enable;
				label_TTFF_100.Visible = enable;
			}
			label_GRAPH_TITLE_RIGHT.Visible = enable;
		}		
		/// <summary>
		/// The right level boxes and left Y scale labels follow enable. The right unit label and
		/// the plot controls take the inverse, with the plot controls left alone if the left panel
		/// is POS.
		/// </summary>
		public void enableNavigation_LVL_SNR(bool enable)
		{
			if (numLeftDiagram != MONITOR.POS)
			{
				comboBox_PLOT_SCALE.Visible = !enable;
				button_PLOT_CLEAR.Visible = !enable;
			}
			label_RIGHT_UNIT.Visible = !enable;
			textBox_LVL_00_R.Visible = enable;
			textBox_LVL_01_R.Visible = enable;
			textBox_LVL_02_R.Visible = enable;
			textBox_LVL_03_R.Visible = enable;
			textBox_LVL_04_R.Visible = enable;
			textBox_LVL_05_R.Visible = enable;
			textBox_LVL_06_R.Visible = enable;
			textBox_LVL_07_R.Visible = enable;
			textBox_LVL_08_R.Visible = enable;
			textBox_LVL_09_R.Visible = enable;
			textBox_LVL_10_R.Visible = enable;
			textBox_LVL_11_R.Visible = enable;
			textBox_LVL_12_R.Visible = enable;
			textBox_LVL_13_R.Visible = enable;
			textBox_LVL_14_R.Visible = enable;
			textBox_LVL_15_R.Visible = enable;
			label_SCALE_1Y_L.Visible = enable;
			label_SCALE_2Y_L.Visible = enable;
			label_SCALE_3Y_L.Visible = enable;
			label_SCALE_4Y_L.Visible = enable;
			label_SCALE_5Y_L.Visible = enable;
		}
		/// <summary>
		/// The 0/30/60 unit labels get the inverse of enable unless the right panel shows SAT. The
		/// left scale, unit and title labels follow enable.
		/// </summary>
		public void enableNavigation_LEFT(bool enable)
		{
			if (numRightDiagram != MONITOR.SAT)
			{
				label_UNIT_00.Visible = !enable;
				label_UNIT_30.Visible = !enable;
				label_UNIT_60.Visible = !enable;
			}
			label_SCALE_L_0.Visible = enable;
			label_SCALE_L_1.Visible = enable;
			label_SCALE_L_2.Visible = enable;
			label_SCALE_L_3.Visible = enable;
			label_SCALE_L_4.Visible = enable;
			label_LEFT_UNIT.Visible = enable;
			label_GRAPH_TITLE_LEFT.Visible = enable;
		}
		/// <summary>
		/// Same unit-label rule as enableNavigation_LEFT, combined with toggling the channel boxes
		/// and the left level boxes together.
		/// </summary>
		public void comboBox_NAVIGATION_Common3(bool enable)
		{
			if (numRightDiagram != MONITOR.SAT)
			{
				label_UNIT_00.Visible = !enable;
				label_UNIT_30.Visible = !enable;
				label_UNIT_60.Visible = !enable;
			}
			enableNavigation_CHANNEL(enable);
			enableNavigation_LEFT_LVL(enable);
		}
        /// <summary>
        /// Black background marks the label as on. Clicking toggles between "60" on black and a
        /// single space on a transparent background.
        /// </summary>
        public void label_SCALE_60_Click(object sender, EventArgs e)
        {
            if (label_UNIT_60.BackColor == Color.Black)
            {
                label_UNIT_60.BackColor = Color.Transparent;
                label_UNIT_60.Text = " ";
            }
            else
            {
                label_UNIT_60.BackColor = Color.Black;
                label_UNIT_60.Text = "60";
            }
        }
        /// <summary>
        /// Same toggle as the 60 label, using the text "30".
        /// </summary>
        public void label_SCALE_30_Click(object sender, EventArgs e)
        {
            if (label_UNIT_30.BackColor == Color.Black)
            {
                label_UNIT_30.BackColor = Color.Transparent;
                label_UNIT_30.Text = " ";
            }
            else
            {
                label_UNIT_30.BackColor = Color.Black;
                label_UNIT_30.Text = "30";
            }
        }
        /// <summary>
        /// Same toggle, using the text "0".
        /// </summary>
        public void label_SCALE_00_Click(object sender, EventArgs e)
        {
            if (label_UNIT_00.BackColor == Color.Black)
            {
                label_UNIT_00.BackColor = Color.Transparent;
                label_UNIT_00.Text = " ";
            }
            else 
            {
                label_UNIT_00.BackColor = Color.Black;
                label_UNIT_00.Text = "0";
            }
        }
        /// <summary>
        /// Opens the terminal only if it isn't already checked. The menu item is checked first,
        /// then its click handler runs with null sender and args.
        /// </summary>
        private void richTextBox_LOG_DoubleClick(object sender, EventArgs e)
        {
			if (!this.toolStripMenuItem_TERMINAL.Checked)
			{
				this.toolStripMenuItem_TERMINAL.Checked = true;
				this.toolStripMenuItem_TERMINAL_Click(null, null);
			}
		}
		/// <summary>
		/// Clears updateTextBox while a mouse button is held in the log box. MouseUp sets it back.
		/// </summary>
		private void richTextBox_LOG_MouseDown(object sender, MouseEventArgs e)
		{
			updateTextBox = false;
		}

		private void richTextBox_LOG_MouseUp(object sender, MouseEventArgs e)
		{
			updateTextBox = true;
		}
		private void richTextBox_LOG_VScroll(object sender, EventArgs e)
		{
		}
		public void timer1_Tick(object sender, EventArgs e)
		{
			// Pick the nearest of the 9 registered courses by straight-line distance in raw
			// degrees. nearestDistance starts at 3,600,000, far above any real degree distance, so
			// the first course always wins the first comparison. Ties keep the lower index.
			if (formMap != null && formMap.Auto && nmea[0].Fix.IsFixed())
			{
				double lonDiff2;
				double nearestDistance = 3600.0 * 1000.0;
				int course = 0;
				for (int jj = 0; jj < 9; jj++)
				{
					double latDiff2 = Math.Pow(nmea[0].Fix.GetLatitude() - formMap.RegisteredLat[jj], 2.0);
					lonDiff2 = Math.Pow(nmea[0].Fix.GetLongitude() - formMap.RegisteredLon[jj], 2.0);
					double distance = Math.Sqrt(latDiff2 + lonDiff2);
					if (nearestDistance > distance)
					{
						nearestDistance = distance;
						course = jj;
					}
				}
				// Map settings are reset and Change is raised only when the nearest course differs
				// from the current one. A position that stays near one course does not reload the
				// map on every tick.
				if (formMap.Course != course)
				{
					formMap.Course = course;
					formMap.CenterLat = formMap.RegisteredLat[course];
					formMap.CenterLon = formMap.RegisteredLon[course];
					formMap.MpP[0] = formMap.RegisteredMpP[course, 0];
					formMap.MpP[1] = formMap.RegisteredMpP[course, 1];
					formMap.ScaleValue = 1;
					formMap.Type = 0;
					formMap.Change = true;
				}
			}
			if (formMap != null)
			{
				if (formMap.Change)
				{
					// Course 10 loads a user map from the Bitmap folder. Its file name is the
					// sixth space-separated field of the current UserMap entry, so the entry needs
					// at least six fields. Course 9 leaves the image unchanged.
					if (formMap.Course == 10)
					{
						string path = "Bitmap";
						string[] str2 = formMap.UserMap[formMap.CurrentUserMap].Split(new char[] { ' ' });
						path = Path.Combine(path, str2[5]);
						formMap.pictureBox.Image = Image.FromFile(path);
					}
					else if (formMap.Course != 9)
					{
						formMap.pictureBox.Image = imageProxy.GetBitmapMap(formMap.Course, formMap.Type, formMap.ScaleValue);
					}
					// Builds map data for file slots 0 to NumFile - 1, capped at four. Slot 0 is
					// built even when NumFile is 0 or 1.
					CreateMapData(0);
					if (formMap.NumFile >= 2)
					{
						CreateMapData(1);
					}
					if (formMap.NumFile >= 3)
					{
						CreateMapData(2);
					}
					if (formMap.NumFile >= 4)
					{
						CreateMapData(3);
					}
					// Clearing Change here stops the next tick from rebuilding the same map.
					formMap.Change = false;
					formMap.pictureBox.Invalidate();
				}
				// Clear is consumed once per tick: the flag is reset, all four nmea sources are
				// cleared, and the position is redrawn.
				if (formMap.Clear)
				{
					formMap.Clear = false;
					button_CLEAR_Click_Common();
					for (int jj = 0; jj < 4; jj++)
					{
						nmea[jj].Clear();
					}
					DisplayPositionOnMap();
				}
			}
        }
		/// <summary>
		/// From a worker thread, this posts itself to the UI thread and waits up to PORT_TIMEOUT.
		/// It returns after that wait whether or not the UI call has run. On the UI thread it
		/// closes any open NMEA log and disables log start.
		/// </summary>
		public void StartTTFF()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke((Action)(() => StartTTFF())).AsyncWaitHandle.WaitOne(PORT_TIMEOUT);
				return;
			}
			if (nmeaFileHandle != null)
			{
				button_STOP.Enabled = false;
				CloseNmeaLog();
			}
			button_LOG_START.Enabled = false;
		}
		/// <summary>
		/// log start is re-enabled only while toolStripMenuItem_ON is disabled. Any open NMEA log
		/// is closed before the shared stop routine runs.
		/// </summary>
		public void StopTTFF()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke((Action)(() => StopTTFF())).AsyncWaitHandle.WaitOne(PORT_TIMEOUT);
				return;
			}
			else
			{
				if (toolStripMenuItem_ON.Enabled == false)
				{
					button_LOG_START.Enabled = true;
				}
				if (nmeaFileHandle != null)
				{
					button_STOP.Enabled = false;
					CloseNmeaLog();
				}
				button_STOP_Common();
			}
		}
		public void Form1_Activated(object sender, EventArgs e)
		{
			/* NOP */
		}

		public void Form1_Deactivate(object sender, EventArgs e)
		{
			// Move_ok is cleared whenever the form loses focus.
			Move_ok = false;
		}
        /// <summary>
        /// Works only with an open port, and user_command must then be non-empty because str[0] is
        /// read. Commands starting with '@' or '#' are sent as text. Any other value is treated as
        /// a path, and a missing file shows an error box.
        /// </summary>
        public void button_USER_BUTTON_Click_Common(string user_name, string user_command)
		{
			string str = user_command;
			if (this.serialPort1.IsOpen)
			{
				if ((str[0] == '@') || (str[0] == '#'))
				{
					SendTextSerial1(str);
				}
				else
				{
					if (!File.Exists(user_command))
					{
						MessageBox.Show("File not found.", ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
			}
		}
		public void DisplayImesQzs()
		{
			return;
		}
		/// <summary>
		/// Clears the QZS and IMES data of source 0 before refreshing their display.
		/// </summary>
		public void ClearImesQzsInfo()
		{
			nmea[0].Qzs.Clear();
			nmea[0].Imes.Clear();
			DisplayImesQzs();
		}
		/// <summary>
		/// Empties every box in the array and resets its background to WhiteSmoke.
		/// </summary>
		public void ClearImesQzsInfo_SatInfoTextBox_Common(TextBox[] textBoxArray)
		{
			foreach (TextBox textBox in textBoxArray)
			{
				textBox.Text = "";
				textBox.BackColor = Color.WhiteSmoke;
			}
		}
		/// <summary>
		/// Marshals to the UI thread and waits up to FORM_TIMEOUT before returning.
		/// </summary>
		public void UpdateStatusBar(string line)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke((Action<string>)(text => UpdateStatusBar(text)), line).AsyncWaitHandle.WaitOne(FORM_TIMEOUT);
				return;
			}
			this.toolStripStatusLabel_SERIAL2.Text = line;
		}
		/// <summary>
		/// The enable flag is checked before marshalling, so a disabled error bar costs no UI call.
		/// Text is cut to 64 characters first and CR/LF removed after, so the shown text can be
		/// shorter than 64.
		/// </summary>
		public void UpdateErrorBar(string line)
		{
			if (IsUpdateStatusBar[(int)STATUS_BAR.ERROR])
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke((Action<string>)(text => UpdateErrorBar(text)), line).AsyncWaitHandle.WaitOne(FORM_TIMEOUT);
					return;
				}
				const int MAX_TEXT_LENGTH_OF_ERROR_BAR = 64;
				if (line.Length > MAX_TEXT_LENGTH_OF_ERROR_BAR)
				{
					line = line.Substring(0, MAX_TEXT_LENGTH_OF_ERROR_BAR);
				}
				this.toolStripStatusLabel_ERROR.Text = line.Replace("\r", "").Replace("\n", "");
			}
		}
		public void UpdateNamedpipeStatusBar(string line)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke((Action<string>)(text => UpdateNamedpipeStatusBar(text)), line).AsyncWaitHandle.WaitOne(FORM_TIMEOUT);
				return;
			}
			this.toolStripStatusLabel_NAMEDPIPE.Text = line;
		}
		public void UpdateFilenameBar(string line)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke((Action<string>)(text => UpdateFilenameBar(text)), line).AsyncWaitHandle.WaitOne(FORM_TIMEOUT);
				return;
			}
			this.toolStripTextBox_FILENAME.Text = line;
		}
		/// <summary>
		/// With a closed port this shows a prompt naming the action and unchecks the menu item that
		/// raised it, if there is one, then returns false.
		/// </summary>
		private bool checkPortConnection(object sender, string name)
		{
			if (serialPort1.IsOpen)
			{
				return true;
			}
			else
			{
				MessageBox.Show("Please Connect Port before " + name);
				if (sender is ToolStripMenuItem)
				{
					(sender as ToolStripMenuItem).Checked = false;
				}
				return false;
			}
		}
		/// <summary>
		/// Does nothing when the port is closed. After WriteLine, the line goes to the history and
		/// to every registered text sender in turn. An exception at any step skips the remaining
		/// steps and its message goes to the error bar.
		/// </summary>
		public void SendTextSerial1(string line)
		{
			if (serialPort1.IsOpen)
			{
				try
				{
					serialPort1.WriteLine(line);
					updateHistory(line);
					Thread.Sleep(1);
					foreach (Action<string> sender in textSenderList.Values)
					{
						sender.Invoke(line);
					}
				}
				catch (Exception ex)
				{
					UpdateErrorBar(ex.Message);
				}
			}
		}
		public void SendBinarySerial1(byte[] dataArray)
		{
			if (serialPort1.IsOpen)
			{
				try
				{
					// Writes the whole array in one call. Write failures are reported on the error
					// bar rather than thrown.
					serialPort1.Write(dataArray, 0, dataArray.Length);
				}
				catch (Exception ex)
				{
					UpdateErrorBar(ex.Message);
				}
			}
		}
		public void sendSerialData2(string line)
		{
			// Forwards the line only when the second-port terminal window exists; otherwise it is
			// dropped.
			if (formTerminalAddPort != null)
			{
				formTerminalAddPort.SendCmd(line);
			}
		}
		/// <summary>
		/// Runs on the UI thread: it logs the command, then appends it to the command-line combo's
		/// history.
		/// </summary>
		private void updateHistory(string line)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke((Action<string>)(text => updateHistory(text)), line).AsyncWaitHandle.WaitOne(FORM_TIMEOUT);
				return;
			}
			WriteCmdLog(line);
			FormTerminalAddPort.AppendHistory(comboBox_COMMANDLINE, line);
		}
	}
}
