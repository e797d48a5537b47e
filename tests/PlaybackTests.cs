using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GNSS_Monitor;
using GNSS_Monitor.Classes;
using NMEA_Parser;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // Setup > Playback replays a log into the main window (AppendNMEA, then Form1_Paint parses it).
    public class PlaybackTests
    {

        static string S(string body)
        {
            byte x = 0;
            foreach (char c in body) x ^= (byte)c;
            return "$" + body + "*" + x.ToString("X2");
        }

        // epoch k: 23:59:(40+k) on 31/01/24, one minute of latitude further north each time,
        // GPS 01, 02 and GLONASS 65, 66; with the "[PC time]: " prefix saveLog writes, or without
        static string Log(int epochs, bool pcTime)
        {
            var lines = Enumerable.Range(0, epochs).SelectMany(k => new[] {
                $"GPGGA,2359{40 + k}.00,35{40 + k}.1234,N,13945.6789,E,1,04,1.0,545.4,M,46.9,M,,",
                "GNGSA,A,3,01,02,65,66,,,,,,,,,1.8,1.0,1.5",
                "GPGSV,1,1,02,01,40,083,46,02,17,308,41",
                "GLGSV,1,1,02,65,30,045,38,66,62,200,44",
                $"GPRMC,2359{40 + k}.00,A,35{40 + k}.1234,N,13945.6789,E,0.5,54.7,310124,,,A",
            }.Select(b => (pcTime ? $"[2025/03/04/05:06:{10 + k}.890]: " : "") + S(b)));
            string path = Path.Combine(Folders.WorkFolder, "playback.txt");
            File.WriteAllLines(path, lines);
            return path;
        }

        // Setup > Playback, then the file as the file dialog hands it over
        static FormPlayback Open(ProgramRunner run, string log)
        {
            run.Ui(() => Call(run.Form, "toolStripMenuItem_PLAYBACK_Click", null, EventArgs.Empty));
            var pb = run.Get<FormPlayback>("formPlayback");
            run.Ui(() => Call(pb, "updatePlaybackFile", log));
            return pb;
        }

        // the main window's Positioning row (0 UTC, 2 latitude), once its UTC starts with utc (or after 5 s)
        static string Shown(ProgramRunner run, string utc, int row = 0)
        {
            Func<int, string> cell = r => run.Ui(() => run.Get<ListView>("listView_POSITIONING").Items[r].SubItems[1].Text);
            try { ProgramRunner.WaitFor(() => cell(0).StartsWith(utc) ? "" : null, 5000); } catch (TimeoutException) { }
            return cell(row);
        }

        // presses a button of the message box the program shows (Mono's MessageBoxForm); returns its text
        static string Answer(ProgramRunner run, string button, Action before = null) => ProgramRunner.WaitFor(() => run.Ui(() =>
        {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null) return null;
            before?.Invoke();
            box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            return F<string>(box, "msgbox_text");
        }), 10000);

        [Fact]
        public void Playback_ShowsTheLogInTheMainWindow_FromItsFirstEpoch_AndSteps()
        {
            using (var run = new ProgramRunner())
            {
                var pb = Open(run, Log(3, pcTime: true));
                run.Ui(() => { Call(pb, "button_START_Click", null, EventArgs.Empty); Call(pb, "button_PAUSE_Click", F<Button>(pb, "button_PAUSE"), EventArgs.Empty); });
                // START feeds the first epoch although the slider already stood at 0
                Assert.StartsWith("23:59:40(-), 2024/01/31", Shown(run, "23:59:40"));
                Assert.Contains("35 40'", Shown(run, "23:59:40", 2));
                Assert.Equal("GP01 GP02 GL65 GL66", run.Ui(() => string.Join(" ", run.Get<ListView>("listView_Satelite").Items.Cast<ListViewItem>()
                    .Where(i => i.SubItems[1].Text != "--").Select(i => i.SubItems[1].Text + i.SubItems[2].Text))));

                run.Ui(() => Call(pb, "button_STEP_Click", null, EventArgs.Empty));
                Assert.Contains("35 41'", Shown(run, "23:59:41", 2));
            }
        }

        [Fact]
        public void AtTheEnd_RepeatClearsAndFeedsTheFirstEpochOnce()
        {
            using (var run = new ProgramRunner())
            {
                var pb = Open(run, Log(3, pcTime: false));
                run.Ui(() => { pb.trackBar_SPEED.Value = 100; Call(pb, "button_START_Click", null, EventArgs.Empty); });
                Assert.StartsWith("23:59:42", Shown(run, "23:59:42"));   // played to the end
                // slow again (2 s a tick) before Yes, so the repeated first epoch stays on show
                Assert.Equal("Playback finished. Do you want to repeat?", Answer(run, "Yes", () => pb.trackBar_SPEED.Value = 0));
                Assert.StartsWith("23:59:40", Shown(run, "23:59:40"));
                Assert.Equal(1, run.Ui(() => run.Get<Parser[]>("nmea")[0].UpdateCount));
            }
        }

        [Fact]
        public void SearchUtc_StartsAtThatEpoch()
        {
            using (var run = new ProgramRunner())
            {
                var pb = Open(run, Log(12, pcTime: false));
                // Mono posts every BackgroundWorker event to one static control, made on the first program
                // thread of this test process; it is remade on this program's thread
                run.Ui(() => { var c = new Control(); c.CreateControl(); typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, c); });
                run.Ui(() => { pb.trackBar_SPEED.Value = 0; F<TextBox>(pb, "textBox_SEARCH_UTC").Text = "235947310124"; Call(pb, "button_START_Click", null, EventArgs.Empty); });
                Assert.StartsWith("23:59:47", Shown(run, "23:59:47"));
                Assert.Equal("done.[7]", run.Ui(() => F<ToolStripStatusLabel>(pb, "toolStripStatusLabel_STATUS").Text));
            }
        }

        [Fact]
        public void ALogOfOneEpoch_IsRefused()
        {
            using (var run = new ProgramRunner())
            {
                var pb = Open(run, Log(1, pcTime: false));
                run.Form.BeginInvoke((Action)(() => Call(pb, "button_START_Click", null, EventArgs.Empty)));
                Assert.Equal("There is no start sentence or too few.", Answer(run, "OK"));
                ProgramRunner.WaitFor(() => run.Ui(() => pb.nowPlaying ? null : ""), 5000);   // and it does not play
            }
        }
    }
}
