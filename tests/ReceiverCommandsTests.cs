/*
 * Drives the main window's receiver commands by button clicks and handlers invoked by name while
 * it is connected over COM9 to the receiver process that ReceiverRunner starts, then checks both
 * the parser's state and the commands the receiver logged. Connection wraps a ProgramRunner, opens
 * the port on construction and shuts it on dispose. Its helpers are internal static so that
 * TTFFTests can reuse them through using static. Each test opens the ReceiverRunner outside the
 * Connection, so the receiver is up before the port opens and is stopped only after the window has
 * disconnected and closed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GNSS_Monitor;
using NMEA_Parser;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // The main window's receiver commands against the receiver stand-in (stubs/receiver/Receiver.Commands.cs).
    public class ReceiverCommandsTests
    {
        // the window connected to the stand-in; it closes with the port shut, as Form1_Load reopens a
        // connection left open (on the saved port, COM1 here)
        internal sealed class Connection : IDisposable
        {
            /// <summary>
            /// ProgramRunner takes the OneAtATime lock in its constructor, so a Connection waits
            /// until any program started earlier has been disposed.
            /// </summary>
            public readonly ProgramRunner Run = new ProgramRunner();
            /// <summary>
            /// The port name is set before ConnectPort, and both run on the window thread like
            /// every other touch of the window's controls.
            /// </summary>
            public Connection() => Run.Ui(() => { Run.Get<SerialPort>("serialPort1").PortName = "COM9"; Run.Form.ConnectPort(); });
            /// <summary>
            /// DisconnectPort sits in a try so that Run.Dispose, which releases the OneAtATime
            /// lock, still runs if disconnecting throws; without it every later test would block in
            /// its ProgramRunner constructor.
            /// </summary>
            public void Dispose() { try { Run.Ui(() => Run.Form.DisconnectPort()); } finally { Run.Dispose(); } }
        }

        internal static void Click(ProgramRunner run, string button) => run.Ui(() => run.Get<Button>(button).PerformClick());
        /// <summary>
        /// Invokes a Form1 handler by name, with the given sender and event args, on the window
        /// thread, for handlers that no visible button reaches; it hides Reflect.Call, which takes
        /// the target object instead of the runner.
        /// </summary>
        static void Call(ProgramRunner run, string method, object sender, EventArgs e) => run.Ui(() => typeof(Form1).GetMethod(method, Any).Invoke(run.Form, new[] { sender, e }));

        // presses the button that opens a file dialog and picks the file there
        internal static void Choose(ProgramRunner run, FileDialog dialog, string file, Action press)
        {
            // The dialog is modal, so the press blocks the window thread until the dialog closes;
            // the picking therefore runs on a pool thread, which waits for the dialog's own form
            // to show and then works it through that form's Invoke.
            var chooser = Task.Run(() =>
            {
                // The dialog's form, file name box and open button are private fields of the
                // dialog, read with Reflect.F, which walks up the base types until one declares
                // the field.
                var form = ProgramRunner.WaitFor(() => F<Form>(dialog, "form") is Form f && f.Visible ? f : null, 10000);
                form.Invoke((Action)(() => { F<ComboBox>(dialog, "fileNameComboBox").Text = file; F<Button>(dialog, "openSaveButton").PerformClick(); }));
            });
            // Ui returns once the press and the dialog it opened have finished; chooser.Wait then
            // rethrows any failure of the picking, such as a timeout after 10 s with no dialog
            // shown.
            run.Ui(press);
            chooser.Wait();
        }

        /// <summary>
        /// Waits up to ms for the fix state to equal on; WaitFor needs a non-null reference, so the
        /// parser stands for success, and a timeout throws TimeoutException and fails the test.
        /// </summary>
        internal static void Fix(Parser nmea, bool on, int ms) => ProgramRunner.WaitFor(() => nmea.Fix.IsFixed() == on ? nmea : null, ms);

        /// <summary>
        /// The SvIDs the parser currently holds, sorted ascending, so SequenceEqual can compare
        /// them with Gps, Glonass or Gps.Concat(Glonass), which are already in ascending order.
        /// </summary>
        static int[] Shown(Parser nmea) => Enumerable.Range(0, nmea.ChInfo.GetSatNum()).Select(i => nmea.ChInfo.GetSatellite(i).SvID).OrderBy(i => i).ToArray();
        static readonly int[] Gps = { 1, 3, 8, 11, 14, 17, 22, 28 }, Glonass = { 65, 66, 72, 80 };

        /// <summary>
        /// The receiver log is read afresh on every call, so the result grows as the test goes on;
        /// only lines with "&lt;&lt; " followed by a command starting with @ count, trimmed, in log
        /// order.
        /// </summary>
        static string[] Sent(ReceiverRunner receiver) => Regex.Matches(receiver.Log, "<< (@.*)").Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToArray();

        [Fact]
        public void StartButtons_ColdLosesTheFixForTheReceiversTtff_IdleStopsIt_HotBringsItBack()
        {
            using (var receiver = new ReceiverRunner("--cold-ttff 2"))
            using (var c = new Connection())
            {
                var run = c.Run;
                var nmea = run.Get<Parser[]>("nmea")[0];
                // After connecting, the first fix may take up to 15 s.
                Fix(nmea, true, 15000);
                Click(run, "button_COLD");
                // With --cold-ttff 2 the fix is lost within 3 s of COLD and comes back within the
                // next 5 s.
                Fix(nmea, false, 3000);
                Fix(nmea, true, 5000);
                // measured by the program from the [GCD] Done reply to the first fix
                Assert.InRange(run.Form.GetTTFF(Parser.TTFF.GPS), 2000, 3200);
                Assert.True(run.Form.IsReplyDone);

                Click(run, "button_CHCR");   // IDLE
                Fix(nmea, false, 3000);
                // The extra 2.5 s without a fix shows that after IDLE the fix stays lost instead
                // of coming back by itself as it did after COLD.
                Thread.Sleep(2500);
                Assert.False(nmea.Fix.IsFixed());
                Click(run, "button_HOT");
                Fix(nmea, true, 3000);
                // Exactly one command per button press, in press order.
                Assert.Equal(new[] { "@GCD", "@GSTP", "@GSR" }, Sent(receiver));
            }
        }

        [Fact]
        public void SearchModeAndCommandLine_TheSystemsShownFollowTheTypedCommand_TheButtonAndSet()
        {
            using (var receiver = new ReceiverRunner())
            using (var c = new Connection())
            {
                var run = c.Run;
                var nmea = run.Get<Parser[]>("nmea")[0];
                var line = run.Get<ComboBox>("comboBox_COMMANDLINE");
                // Both systems must be tracked before the typed command narrows them.
                ProgramRunner.WaitFor(() => Shown(nmea).SequenceEqual(Gps.Concat(Glonass)) ? nmea : null, 15000);

                run.Ui(() => line.Text = "@GNS 0x2");
                // A KeyPress with '\r' is what sends the typed line; afterwards the box is empty
                // and the command heads its item list, as the next assertion checks.
                Call(run, "comboBox_COMMANDLINE_KeyPress", line, new KeyPressEventArgs('\r'));
                ProgramRunner.WaitFor(() => Shown(nmea).SequenceEqual(Glonass) ? nmea : null, 5000);
                Assert.Equal(Tuple.Create("", "@GNS 0x2"), run.Ui(() => Tuple.Create(line.Text, (string)line.Items[0])));

                Click(run, "button_GPS");
                ProgramRunner.WaitFor(() => Shown(nmea).SequenceEqual(Gps) ? nmea : null, 5000);

                run.Ui(() => run.Get<ComboBox>("comboBox_SEARCH_MODE").SelectedIndex = 3);   // GPS+GLONASS
                // Called directly because the SET button is hidden; the sender is passed along in
                // case the handler tells buttons apart by it.
                Call(run, "button_SEARCH_MODE_Click", run.Get<Button>("button_SET"), EventArgs.Empty);   // SET (hidden while IsCUSTMER)
                ProgramRunner.WaitFor(() => Shown(nmea).SequenceEqual(Gps.Concat(Glonass)) ? nmea : null, 5000);
                // 0x2 leaves GLONASS alone, the GPS button sends 0x1 and search mode index 3 sends
                // 0x3.
                Assert.Equal(new[] { "@GNS 0x2", "@GNS 0x1", "@GNS 0x3" }, Sent(receiver));
            }
        }

        [Fact]
        public void RecAndPlay_TheRecordedScriptWithLoopAndSleepRunsToItsEnd_AnUnknownCommandStopsOne()
        {
            using (var receiver = new ReceiverRunner())
            using (var c = new Connection())
            {
                var run = c.Run;
                string rec = Path.Combine(receiver.Folder, "rec.txt"), bad = Path.Combine(receiver.Folder, "bad.txt");
                // Deleted so the lines checked after recording can only come from this recording.
                File.Delete(rec);
                var dialog = run.Get<OpenFileDialog>("openFileDialog_LOG");
                // The first REC press opens the dialog that picks the recording file; the second
                // press, after the HOT click and the typed command, ends the recording.
                Choose(run, dialog, rec, () => run.Get<Button>("button_CMD_REC").PerformClick());
                Click(run, "button_HOT");
                var line = run.Get<ComboBox>("comboBox_COMMANDLINE");
                run.Ui(() => line.Text = "@GNS 0x3");
                Call(run, "comboBox_COMMANDLINE_KeyPress", line, new KeyPressEventArgs('\r'));
                Click(run, "button_CMD_REC");
                Assert.Equal(new[] { "@GSR", "@GNS 0x3" }, File.ReadAllLines(rec));

                // a one-character line is no command: it is reported and the script goes on
                File.AppendAllText(rec, "// then\nx\nLoop 2\n@GSTP\nSleep 300\nNext\n@GSR\n");
                // @FOO is unknown to the receiver, so playing this script stops there and its @GSR
                // is never sent.
                File.WriteAllText(bad, "@GSTP\n@FOO\n@GSR\n");
                foreach (string script in new[] { rec, bad })
                {
                    Choose(run, dialog, script, () => run.Get<Button>("button_CMD_PLAY").PerformClick());
                    // PLAY comes back on the button when a script has ended, so the next script is
                    // only chosen after that; 15 s covers two loops with a 300 ms sleep.
                    ProgramRunner.WaitFor(() => run.Ui(() => run.Get<Button>("button_CMD_PLAY").Text == "PLAY" ? run : null), 15000);
                }
                // Recording gives @GSR and @GNS 0x3; playing rec repeats them, then @GSTP twice
                // for Loop 2, then @GSR; playing bad gives @GSTP and @FOO.
                Assert.Equal(new[] { "@GSR", "@GNS 0x3", "@GSR", "@GNS 0x3", "@GSTP", "@GSTP", "@GSR", "@GSTP", "@FOO" }, Sent(receiver));
            }
        }

        [Fact]
        public void UserButtonsAndOutputMenu_SleepAndDisableStopTheNmea_WakeUpAndEnableBringItBack()
        {
            using (var receiver = new ReceiverRunner())
            using (var c = new Connection())
            {
                var run = c.Run;
                var nmea = run.Get<Parser[]>("nmea")[0];
                // Each sample watches UpdateCount for 2.5 s and passes when whether it changed
                // matches on; a 9 s limit allows at most four samples before the TimeoutException.
                Action<bool> flowing = on => ProgramRunner.WaitFor(() => { long n = nmea.UpdateCount; Thread.Sleep(2500); return (nmea.UpdateCount != n) == on ? nmea : null; }, 9000);
                flowing(true);
                // The sender picks the menu item: DISABLE sends @BSO 0 and ENABLE sends @BSO 1.
                Call(run, "toolStripMenuItem_OUTPUT_SENTENCE_Click", run.Get<ToolStripMenuItem>("toolStripMenuItem_DISABLE"), EventArgs.Empty);
                flowing(false);
                Assert.False(run.Ui(() => run.Get<ToolStripMenuItem>("toolStripMenuItem_ENABLE").Checked));
                Call(run, "toolStripMenuItem_OUTPUT_SENTENCE_Click", run.Get<ToolStripMenuItem>("toolStripMenuItem_ENABLE"), EventArgs.Empty);
                flowing(true);
                Click(run, "button_USER_BUTTON_04");   // Sleep 0
                flowing(false);
                Click(run, "button_USER_BUTTON_07");   // Wake Up
                flowing(true);
                Assert.Equal(new[] { "@BSO 0", "@BSO 1", "@SLP 0", "@WUP" }, Sent(receiver));
            }
        }

        [Fact]
        public void NamedPipe_TheFirstCopyServes_AClientObeysTheColdItsButtonSends()
        {
            using (var receiver = new ReceiverRunner("--cold-ttff 1"))
            using (var c = new Connection())
            {
                var run = c.Run;
                // The title suffix shows that this program holds the server end of the pipe.
                Assert.EndsWith(" [Server]", run.Ui(() => run.Form.Text));
                // a later copy's end of the pipe: its client code, run here beside the server
                run.Ui(() => run.Get<BackgroundWorker>("backgroundWorker_CLIENT").RunWorkerAsync());
                Click(run, "button_COLD");
                // The button sends one @GCD and the client code sends the second once the COLD
                // request reaches it over the pipe, so the wait is for two logged commands.
                ProgramRunner.WaitFor(() => Sent(receiver).Length == 2 ? receiver : null, 5000);
                Assert.Equal(new[] { "@GCD", "@GCD" }, Sent(receiver));
                Assert.Equal("COLD", run.Ui(() => run.Get<ToolStripStatusLabel>("toolStripStatusLabel_NAMEDPIPE").Text));
            }
        }
    }
}
