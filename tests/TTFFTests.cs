/*
 * Runs the TTFF window's cold-start trials against the receiver started with --cold-ttff 2, then
 * checks the CSV and the text log the window wrote and the per-second counts behind its diagram.
 * It reuses Connection, Fix and Choose from ReceiverCommandsTests, and start both fills in the
 * trial settings and presses START, answering the log file dialog that START opens. A second run
 * with unlimited trials checks that STOP ends the worker, drops the log file and enables START
 * again.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GNSS_Monitor;
using NMEA_Parser;
using Xunit;
using static Tests.ReceiverCommandsTests;
using static Tests.Reflect;

namespace Tests
{
    // Setup > TTFF testing against the receiver stand-in, whose cold start regains the fix --cold-ttff s later.
    public class TTFFTests
    {
        [Fact]
        public void ThreeColdStarts_LogAndCsvHoldTheReceiversTtffs_AndStopEndsARun()
        {
            using (var receiver = new ReceiverRunner("--cold-ttff 2"))
            using (var c = new Connection())
            {
                var run = c.Run;
                Fix(run.Get<Parser[]>("nmea")[0], true, 15000);
                // The handler is invoked by reflection with a null sender; it is what creates the
                // formTTFF that the next line reads.
                run.Ui(() => typeof(Form1).GetMethod("toolStripMenuItem_TTFF_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(run.Form, new object[] { null, EventArgs.Empty }));
                var ttff = run.Get<FormTTFF>("formTTFF");
                run.Ui(() => run.Get<ComboBox>("comboBox_NAVIGATION_RIGHT").SelectedIndex = 10);   // the TTFF diagram
                Func<string, string> current = box => run.Ui(() => F<TextBox>(ttff, box).Text);
                Action<string, string> start = (file, trials) =>
                {
                    File.Delete(file);
                    // A 4 s interval and no idle time keep three trials inside the 25 s wait that
                    // follows; trials is either a count or "Unlimited".
                    run.Ui(() => { F<ComboBox>(ttff, "comboBox_INTERVAL").Text = "4"; F<ComboBox>(ttff, "comboBox_NUM_TEST").Text = trials; F<ComboBox>(ttff, "comboBox_IDLE_TIME").Text = "0"; });
                    Choose(run, ttff.openFileDialog_LOG, file, () => F<Button>(ttff, "button_START").PerformClick());
                };

                string log = Path.Combine(receiver.Folder, "cold.txt");
                start(log, "3");
                ProgramRunner.WaitFor(() => current("textBox_CURRENT_NUMBER") == FormTTFF.TEXT_COMPLETED ? ttff : null, 25000);
                // The CSV sits beside the log, with "_ttff.csv" in place of ".txt": cold.txt gives
                // cold_ttff.csv.
                var rows = File.ReadAllLines(Path.Combine(receiver.Folder, "cold_ttff.csv"));
                Assert.Equal("Trial_num,TTFF,Lat,Long,Alt", rows[0]);
                // Every row carries the same latitude, and the TTFF column is parsed with the
                // invariant culture.
                var ttffs = rows.Skip(1).Select(r => r.Split(',')).Select(f => { Assert.Equal("35.681", f[2]); return double.Parse(f[1], CultureInfo.InvariantCulture); }).ToArray();
                Assert.Equal(new[] { "1", "2", "3" }, rows.Skip(1).Select(r => r.Split(',')[0]));
                // Each trial falls between 2.0 and 3.2 s: the configured 2 s plus slack.
                Assert.All(ttffs, t => Assert.InRange(t, 2.0, 3.2));
                var text = File.ReadAllLines(log);
                Assert.Equal(3, text.Count(l => l == "HOST [Cold]"));
                // The log holds one TTFF line per trial with one decimal, in the same order as the
                // CSV rows.
                Assert.Equal(ttffs.Select(t => $"TTFF {t:F1}"), text.Where(l => l.StartsWith("TTFF ")));
                // what the TTFF diagram draws: a count per whole second
                Assert.Equal(ttffs.GroupBy(t => (int)t).OrderBy(g => g.Key).Select(g => Tuple.Create(g.Key, (long)g.Count())),
                    ttff.Dist.Select((n, s) => Tuple.Create(s, n)).Where(b => b.Item2 > 0));

                start(Path.Combine(receiver.Folder, "stop.txt"), "Unlimited");
                // "1" means the first trial of the unlimited run has started, so STOP lands during
                // it.
                ProgramRunner.WaitFor(() => current("textBox_CURRENT_NUMBER") == "1" ? ttff : null, 5000);
                run.Ui(() => F<Button>(ttff, "button_STOP").PerformClick());
                // The run has ended once the worker is no longer busy; only then are the log file
                // and START checked.
                ProgramRunner.WaitFor(() => F<BackgroundWorker>(ttff, "backgroundWorker_TTFF").IsBusy ? null : ttff, 3000);
                Assert.Null(ttff.Logfile);
                Assert.True(run.Ui(() => F<Button>(ttff, "button_START").Enabled));
            }
        }
    }
}
