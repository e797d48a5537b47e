using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GNSS_Monitor;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // The Option menu's dialogs against the receiver stand-in (stubs/receiver/Receiver.Options.cs).
    public class OptionDialogsTests
    {
        static void Click(Form f, string button) => F<Button>(f, button).PerformClick();

        // the program connected to the receiver stand-in (started with args; its folder goes to the test),
        // disconnected at the end so that the next start does not connect again
        static void Connected(string args, Action<ProgramRunner, string> test)
        {
            using (var r = new ReceiverRunner(args))
            using (var run = new ProgramRunner())
            {
                var port = run.Get<SerialPort>("serialPort1");
                run.Ui(() => { port.PortName = "COM9"; run.Form.ConnectPort(); });
                // Mono posts BackgroundWorker events to one static control, made on the first program thread
                // of the test process; it is remade on this program's thread
                run.Ui(() => { var c = new Control(); c.CreateControl(); typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, c); });
                try { test(run, r.Folder); }
                finally { run.Ui(() => run.Form.DisconnectPort()); }
            }
        }

        // the dialog an Option menu item opens (Application.OpenForms may still hold an earlier program's)
        static T Open<T>(ProgramRunner run, string menu) where T : Form => run.Ui(() =>
        {
            run.Get<ToolStripMenuItem>(menu).PerformClick();
            return run.Form.controlFormList.Values.OfType<T>().Single();
        });

        // the received sentences the main window's log shows after the last marker, from its n+1st GGA to the next
        static string[] Epoch(ProgramRunner run, string marker, int n = 1) => ProgramRunner.WaitFor(() =>
        {
            string text = run.Ui(() => run.Get<RichTextBox>("richTextBox_LOG").Text);
            int at = text.LastIndexOf(marker);
            var lines = text.Substring(Math.Max(at, 0)).Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("$")).ToList();
            var gga = lines.Select((l, i) => l.Contains("GGA,") ? i : -1).Where(i => i >= 0).ToList();
            return at < 0 || gga.Count < n + 2 ? null : lines.GetRange(gga[n], gga[n + 1] - gga[n] + 1).ToArray();
        }, 20000);

        static double Seconds(string gga) => TimeSpan.ParseExact(gga.Split(',')[1], "hhmmss\\.ff", CultureInfo.InvariantCulture).TotalSeconds;

        // presses the button of the message box the program shows; returns its text
        static string Answer(ProgramRunner run) => ProgramRunner.WaitFor(() => run.Ui(() =>
        {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            box?.Controls.OfType<Button>().First().PerformClick();
            return box == null ? null : F<string>(box, "msgbox_text");
        }), 20000);

        [Fact]
        public void NmeaSetting_TheReceiverSendsJustTheCheckedSentences()
        {
            Connected("", (run, folder) =>
            {
                var f = Open<FormNmeaSetting>(run, "toolStripMenuItem_NMEA_SETTING");
                // ALL off and on checks every box, the PS boxes this build hides too; then GSA and GSV off
                run.Ui(() =>
                {
                    F<CheckBox>(f, "checkBox_ALL").Checked = false;
                    F<CheckBox>(f, "checkBox_ALL").Checked = true;
                    F<CheckBox>(f, "checkBox_GSA").Checked = F<CheckBox>(f, "checkBox_GSV").Checked = false;
                    Click(f, "button_APLLY");
                });
                var epoch = Epoch(run, "[BSSL] Done");
                var kinds = epoch.Take(epoch.Length - 1).Select(l => l.Substring(1, 5)).Distinct().OrderBy(k => k);
                Assert.Equal(new[] { "GNGGA", "GNGLL", "GNGNS", "GNRMC", "GNVTG", "GNZDA", "PSNWS" }, kinds);
            });
        }

        [Fact]
        public void AnOptionDialog_WithoutAConnectedPort_IsRefused()
        {
            using (var run = new ProgramRunner())
            {
                var menu = run.Get<ToolStripMenuItem>("toolStripMenuItem_NMEA_SETTING");
                run.Form.BeginInvoke((Action)(() => menu.PerformClick()));
                Assert.Equal("Please Connect Port before FormNmeaSetting", Answer(run));
                Assert.False(run.Ui(() => menu.Checked || run.Form.controlFormList.ContainsKey(FormNmeaSetting.NAME)));
            }
        }

        [Fact]
        public void OperatingMode_TheEpochIntervalFollows_AndAZeroIntervalIsRefused()
        {
            Connected("", (run, folder) =>
            {
                var f = Open<FormOperatingModeSetting>(run, "toolStripMenuItem_OPERATING_MODE_SETTING");
                var interval = F<NumericUpDown>(f, "numericUpDown_FIX_INTERVAL");
                run.Ui(() => { interval.Value = 500; Click(f, "button_APLLY"); });
                var epoch = Epoch(run, "[GSOP] Done");
                Assert.Equal(0.5, Seconds(epoch.Last()) - Seconds(epoch[0]), 3);
                run.Ui(() => { interval.Value = 0; Click(f, "button_APLLY"); });
                epoch = Epoch(run, "[GSOP] Err");
                Assert.Equal(0.5, Seconds(epoch.Last()) - Seconds(epoch[0]), 3);
            });
        }

        [Fact]
        public void PvtLog_RetrieveSavesTheLoggedEpochs()
        {
            Connected("", (run, folder) =>
            {
                var f = Open<FormPVTLogSetting>(run, "toolStripMenuItem_PVT_LOG");
                run.Ui(() => { F<NumericUpDown>(f, "numericUpDown_INTERVAL").Value = 2000; Click(f, "button_INTERVAL_FACTOR"); Click(f, "button_START"); });
                Epoch(run, "[PLC] Done", 4);   // 5 epochs or more since: 2 logged or more
                string file = Path.Combine(folder, "pvt.bin");
                run.Ui(() => f.SaveLogfile(file));   // what RETRIEVE does once its file dialog is answered
                Assert.True(f.WaitSaveLogfile());
                Assert.Equal("START", run.Ui(() => F<Button>(f, "button_START").Text));   // logging was stopped first

                var ggas = File.ReadAllText(file).Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => l.StartsWith("$GNGGA")).ToList();
                Assert.True(ggas.Count >= 2);
                Assert.Equal(2.0, Seconds(ggas[1]) - Seconds(ggas[0]), 3);
                run.Ui(() => Click(f, "button_GET_BUFFER"));
                var usage = F<TextBox>(f, "textBox_BUFFER_USAGE");
                Assert.Equal(new FileInfo(file).Length.ToString(), ProgramRunner.WaitFor(() => run.Ui(() => usage.Text == "" ? null : usage.Text), 10000));
            });
        }

        [Fact]
        public void PvtLog_ABadRecordSumShowsTheReceivedSum_AndAnEarlyPlgDoneIsIgnored()
        {
            // room for one record, sent with a bit flipped
            Connected("--pvt-buffer 200 --pld-noise 0", (run, folder) =>
            {
                run.Ui(() => new FormPVTLogSetting(run.Form, null, null).UpdateLine("[PLG] Done"));
                var f = Open<FormPVTLogSetting>(run, "toolStripMenuItem_PVT_LOG");
                run.Ui(() => Click(f, "button_START"));
                Epoch(run, "[PLC] Done");
                string file = Path.Combine(folder, "pvt.bin");
                run.Ui(() => f.SaveLogfile(file));
                string message = Answer(run);
                byte sum = File.ReadAllBytes(file).Aggregate((byte)0, (x, b) => (byte)(x ^ b));
                Assert.Equal("Checksum  error " + Environment.NewLine + $"sum[{sum ^ 4}] != {sum}", message);

                // a RETRIEVE while the last one still runs cancels it and starts again, without waiting 12 s and throwing
                run.Ui(() =>
                {
                    var g = new FormPVTLogSetting(run.Form, c => { }, null);
                    g.SaveLogfile(file);
                    g.SaveLogfile(file);
                    F<System.ComponentModel.BackgroundWorker>(g, "backgroundWorker_PVT_LOG").CancelAsync();
                });
            });
        }

        // a CEP file: its start (GPS seconds) 2024/01/01 12:00, 168 hours; 5000 bytes, so 3 blocks
        static string CepFile(string folder)
        {
            var bin = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            new byte[] { 0x52, 0xBD, 0x6B, 0xC0, 0x00, 0xA8 }.CopyTo(bin, 0);   // 1388145600 s = 16066.5 days
            string path = Path.Combine(folder, "cep.bin");
            File.WriteAllBytes(path, bin);
            return path;
        }

        [Fact]
        public void Assist_UploadsTheCepFile_AndGetShowsItsPeriod()
        {
            Connected("", (run, folder) =>
            {
                var f = Open<FormAssist>(run, "toolStripMenuItem_ASSIST");
                run.Ui(() => { F<TextBox>(f, "textBox_ASSIST_FILE").Text = CepFile(folder); Click(f, "button_OK"); });
                Assert.Equal("Send CEP is finished successfully.", Answer(run));
                run.Ui(() => Click(f, "button_GET"));
                var label = F<Label>(f, "label_EXPIRATION_DATE");
                Assert.Equal("2024/01/01 12:00:00 ~ 2024/01/08 12:00:00", ProgramRunner.WaitFor(() => run.Ui(() => label.Text.StartsWith("X") ? null : label.Text), 10000));
            });
        }

        [Fact]
        public void Assist_AFileBeyondTheReceiversRoom_Fails()
        {
            Connected("--cep-blocks 2", (run, folder) =>
            {
                var f = Open<FormAssist>(run, "toolStripMenuItem_ASSIST");
                // the log held: under Mono a window scrolling while the worker thread shows its message box hangs both
                run.Form.IsUpdateNmeaTextBox = false;
                run.Ui(() => { F<TextBox>(f, "textBox_ASSIST_FILE").Text = CepFile(folder); Click(f, "button_OK"); });
                Assert.Equal("detect error", Answer(run));
                Assert.Equal("Send CEP is failed", Answer(run));
                Assert.EndsWith("[CEPW] Err", run.Ui(() => F<TextBox>(f, "textBox_LOG").Text.Trim()));
            });
        }
    }
}
