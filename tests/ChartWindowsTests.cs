/*
 * Drives the Noise Testing, Sensor and Current windows against a receiver that ReceiverRunner
 * starts with command-line options, and checks their charts, text boxes and CSV exports. Each test
 * goes through Connected, which opens COM9 and picks a target and output kind. It then opens a
 * window with Open and polls chart points on the UI thread with ProgramRunner.WaitFor. It ends
 * with Closes, which waits for the receiver log to show the window's stop command.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GNSS_Monitor;
using NMEA_Parser;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // Option > Noise Testing, Sensor and Current against the receiver stand-in
    // (stubs/receiver/Receiver.Noise.cs, Receiver.Sensor.cs).
    public class ChartWindowsTests
    {

        // the program connected to the stand-in, with a target (toolStripMenuItem_<target>) and its output
        // kind (NMEA or I2CBINARY); the default target, CXD5603 with NMEA, is put back and the port closed
        // at the end, as the next start expects
        static void Connected(string args, string target, string kind, Action<ProgramRunner, ReceiverRunner> test)
        {
            using (var r = new ReceiverRunner(args))
            using (var run = new ProgramRunner())
            {
                // Clicks the target's item through the shared TARGET handler, then calls the
                // private NMEA_OR_BINARY handler by reflection with the item named target_kind,
                // e.g. toolStripMenuItem_GEN2_I2CBINARY.
                void Target(string t, string k) => run.Ui(() =>
                {
                    run.Form.toolStripMenuItem_TARGET_Click(run.Get<ToolStripMenuItem>("toolStripMenuItem_" + t), EventArgs.Empty);
                    Call(run.Form, "toolStripMenuItem_" + t + "_NMEA_OR_BINARY_Click", run.Get<ToolStripMenuItem>("toolStripMenuItem_" + t + "_" + k), EventArgs.Empty);
                });
                var port = run.Get<SerialPort>("serialPort1");
                run.Ui(() => { port.PortName = "COM9"; run.Form.ConnectPort(); });
                Target(target, kind);
                try { test(run, r); }
                finally
                {
                    // The tested target is set back to NMEA before the default is reselected, so
                    // neither keeps a binary kind; this runs even when the test body throws.
                    Target(target, "NMEA");
                    Target("GEN3_ES", "NMEA");
                    run.Ui(() => run.Form.DisconnectPort());
                }
            }
        }

        // the window an Option menu item opens (as the program lists it, under the form's NAME)
        static T Open<T>(ProgramRunner run, string menu) where T : Form
        {
            run.Ui(() => run.Get<ToolStripMenuItem>(menu).PerformClick());
            // Each window class has a static NAME field, read by reflection, which keys the window
            // in controlFormList; null is returned until it appears, so WaitFor keeps polling for
            // up to 10 s.
            string name = (string)typeof(T).GetField("NAME").GetValue(null);
            return ProgramRunner.WaitFor(() => run.Ui(() => run.Form.controlFormList.TryGetValue(name, out Form f) ? (T)f : null), 10000);
        }

        static void Closes(ProgramRunner run, ReceiverRunner r, Form f, string stop)
        {
            // Closing the window is what sends the stop command; the wait fails the test if no '<<
            // ' + stop line is logged within 5 s.
            run.Ui(() => f.Close());
            ProgramRunner.WaitFor(() => r.Log.Contains("<< " + stop) ? r : null, 5000);
        }

        /// <summary>
        /// Waits up to 20 s until every requested series has at least two points, then returns each
        /// one's last Y value in the order given, e.g. (chart, 0, 1) gives { last of series 0, last
        /// of series 1 }.
        /// </summary>
        static double[] Last(ProgramRunner run, Chart chart, params int[] series) =>
            ProgramRunner.WaitFor(() => run.Ui(() => series.All(i => chart.Series[i].Points.Count > 1)
                ? series.Select(i => chart.Series[i].Points.Last().YValues[0]).ToArray() : null), 20000);

        [Fact]
        public void NoiseTesting_PlotsBothSpectra_LogsTheBinsToCsv_AndStopsOnClose()
        {
            // the stand-in's tone: 1.5 MHz at -10 dB, bin 512 + 94 at 15984.375 Hz a bin (16.368 MHz, step 1)
            Connected("--tone 1.5:-10 --noise -35", "GEN2", "NMEA", (run, r) =>
            {
                var f = Open<FormSpectrumGEN2>(run, "toolStripMenuItem_NOISE_TESTING_GEN2");
                string folder = Directory.CreateDirectory(Path.Combine(r.Folder, "spectrum")).FullName;
                foreach (string old in Directory.GetFiles(folder)) File.Delete(old);
                run.Ui(() => { F<TextBox>(f, "textBox_FILEPATH").Text = folder; F<Button>(f, "button_START").PerformClick(); });

                var chart = F<Chart>(f, "chart_SPECTRUM");
                // Series 1 reaching 1024 points marks a full pair of spectra; the highest point of
                // series 0 is then the tone.
                var peak = ProgramRunner.WaitFor(() => run.Ui(() => chart.Series[1].Points.Count == 1024
                    ? chart.Series[0].Points.OrderBy(p => p.YValues[0]).Last() : null), 20000);
                // Bin 606 is 94 bins above centre bin 512, and 94 x 15984.375 Hz = 1 502 531.25
                // Hz, shown in MHz to six places.
                Assert.Equal(1.502531, peak.XValue, 6);
                Assert.Equal(-10.0, peak.YValues[0], 1);
                Assert.Equal(("1 502 531", "-10.0"), run.Ui(() => (F<TextBox>(f, "textBox_UNC_PEAK_HZ_1").Text, F<TextBox>(f, "textBox_UNC_PEAK_DB_1").Text)));
                Assert.True(run.Ui(() => chart.Series[1].Points.Max(p => p.YValues[0])) < -20);   // cancelled
                Assert.Contains("<< @GNFS 3 1 0 1", r.Log);

                run.Ui(() => F<Button>(f, "button_LOG").PerformClick());
                // SingleOrDefault gives null while the folder is empty, so this waits for the one
                // log file.
                string csv = ProgramRunner.WaitFor(() => Directory.GetFiles(folder).SingleOrDefault(), 20000);
                Assert.Matches(@"/GPS_16_368MHz_Step_1_\d{8}_\d{6}\.csv$", csv);
                // The file may still be open for writing, so an IOException or fewer than two
                // lines means poll again.
                var lines = ProgramRunner.WaitFor(() => { try { var l = File.ReadAllLines(csv); return l.Length >= 2 ? l : null; } catch (IOException) { return null; } }, 20000);
                var header = lines[0].Split(',').ToList();
                var row = lines[1].Split(',');
                // Two spectra of 1024 bins give 2048 Spectrum columns; UNC Spectrum606 holds the
                // tone bin.
                Assert.Equal(2 * 1024, header.Count(h => h.Contains("Spectrum")));
                Assert.Equal(-10.0, double.Parse(row[header.IndexOf("UNC Spectrum606[dB]")]), 1);

                Closes(run, r, f, "@GNFS 3 0 0 0");
            });
        }

        static string Hex(int status, int peakBin, string peak)
        {
            // Builds one block: a START line, a status line of two uppercase hex digits and 62
            // zeros, 1024 four-digit bins at 16 a line (64 lines), then END; every bin is 000A
            // except peakBin.
            var block = new StringBuilder("$PSNF,START\n").Append(status.ToString("X2")).Append('0', 62).Append('\n');
            for (int bin = 0; bin < 1024; bin++)
                block.Append(bin == peakBin ? peak : "000A").Append(bin % 16 == 15 ? "\n" : "");
            return block.Append("$PSNF,END\n").ToString();
        }

        [Fact]
        public void NoiseTesting_ReadsUppercaseHexDigits()
        {
            Connected("", "GEN2", "NMEA", (run, r) =>
            {
                var f = Open<FormSpectrumGEN2>(run, "toolStripMenuItem_NOISE_TESTING_GEN2");
                // Feeds the blocks line by line straight to ConvertSpectrumData, bypassing the
                // port: status 0 has 01FF at bin 600, status 1 has 00FF at bin 700; the empty
                // string after the last split is fed too.
                run.Ui(() => { foreach (string line in (Hex(0, 600, "01FF") + Hex(1, 700, "00FF")).Split('\n')) f.ConvertSpectrumData(line); });
                // bin 600: 88 x 15984.375 Hz (the form cuts the Hz to whole ones), 511 = 0 dB; 255 = -6 dB
                var (hz, db, cancelledDb) = run.Ui(() => (F<TextBox>(f, "textBox_UNC_PEAK_HZ_1").Text,
                    F<TextBox>(f, "textBox_UNC_PEAK_DB_1").Text, F<TextBox>(f, "textBox_PEAK_DB_1").Text));
                // 88 x 15984.375 Hz = 1 406 625 Hz exactly; the range allows one below for the cut
                // to whole Hz.
                Assert.InRange(int.Parse(hz.Replace(" ", "")), 1406624, 1406625);
                // Status 0's peak lands in the UNC box and status 1's in the cancelled box, so 0.0
                // and -6.0 show the blocks were kept apart.
                Assert.Equal(("0.0", "-6.0"), (db, cancelledDb));
                run.Ui(() => f.Close());
            });
        }

        [Fact]
        public void NoiseTesting_TsExportIsNamedBySignalCrystalAndDate()
        {
            Connected("", "GEN3_TS", "NMEA", (run, r) =>
            {
                var f = Open<FormSpectrumGEN2>(run, "toolStripMenuItem_NOISE_TESTING_GEN2");
                string folder = Directory.CreateDirectory(Path.Combine(r.Folder, "spectrum-ts")).FullName;
                foreach (string old in Directory.GetFiles(folder)) File.Delete(old);
                // Clicking LOG without START still writes the file before the click returns; for
                // this target the name has no Step part, unlike the GEN2 name above.
                run.Ui(() => { F<TextBox>(f, "textBox_FILEPATH").Text = folder; F<Button>(f, "button_LOG").PerformClick(); });
                Assert.Matches(@"^GPS_16_368MHz_\d{8}_\d{6}\.csv$", Path.GetFileName(Assert.Single(Directory.GetFiles(folder))));
                run.Ui(() => f.Close());
            });
        }

        [Fact]
        public void Sensor_PlotsTheStandInsSensors_WhileNmeaGoesOn_AndStopsOnClose()
        {
            Connected("--alt 500 --heading 90", "GEN2", "I2CBINARY", (run, r) =>
            {
                var f = Open<FormSensor>(run, "toolStripMenuItem_SENSOR");
                // accelerometer Z (gravity), magnetic field X Y Z (30 uT turned by the heading, 35 down), pressure at 500 m
                var v = Last(run, F<Chart>(f, "chart_SENSOR"), 2, 6, 7, 8, 9);
                Assert.Equal(9.8, v[0], 1);
                Assert.Equal(new[] { 0.0, -30.0, 35.0 }, v.Skip(1).Take(3).Select(x => Math.Round(x, 3)));
                Assert.Equal(954.6, v[4], 1);
                Assert.Contains("<< @ssop 2", r.Log);
                var nmea = run.Get<Parser[]>("nmea")[0];
                // A fix arriving while the sensor window runs shows the NMEA parser still gets
                // sentences.
                ProgramRunner.WaitFor(() => nmea.Fix.IsFixed() ? nmea : null, 15000);
                Closes(run, r, f, "@ssop 0");
            });
        }

        [Fact]
        public void Current_PlotsTheStandInsAmmeter_AndStopsOnClose()
        {
            // Acrux: 9000 uA + 150 uA a satellite used (11 of the default 12), +-50 uA; sensors off: 0
            Connected("", "GEN2", "I2CBINARY", (run, r) =>
            {
                var f = Open<FormCurrent>(run, "toolStripMenuItem_CURRENT");
                var v = Last(run, F<Chart>(f, "chart_CURRENT"), 0, 1);
                Assert.Contains("<< @evk,cur_,on", r.Log);
                // 9000 + 150 x 11 = 10 650 uA, i.e. 10.65 mA; the +-50 uA spread keeps it between
                // 10.6 and 10.7 mA.
                Assert.InRange(v[0], 10.6, 10.7);
                Assert.Equal(0.0, v[1]);
                Closes(run, r, f, "@evk,cur_,off");
            });
        }
    }
}
