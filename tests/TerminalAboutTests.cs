/*
 * Exercises windows opened from the main window's menus: the terminal that mirrors the receiver, a
 * debug terminal on a second port, the KML files of recent positions and the About box. Connected
 * runs a test between connecting COM9 and disconnecting, inside a ReceiverRunner and a
 * ProgramRunner. SecondReceiver starts another receiver on COM8 and links its port into the first
 * receiver's folder, which is the working folder, so the debug terminal can open "COM8". Text
 * polls a control's text on the window thread until a predicate accepts it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using GNSS_Monitor;
using Microsoft.Win32;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // Option > Terminal, Debug Terminal, Google earth and Help > About.
    public class TerminalAboutTests
    {

        // the program connected to the stand-in (COM9), disconnected at the end as the next start expects
        static void Connected(string args, Action<ProgramRunner, ReceiverRunner> test)
        {
            // The receiver starts before the program and, by the using order, stops only after the
            // program has closed.
            using (var r = new ReceiverRunner(args))
            using (var run = new ProgramRunner())
            {
                var port = run.Get<SerialPort>("serialPort1");
                run.Ui(() => { port.PortName = "COM9"; run.Form.ConnectPort(); });
                // The finally shuts the port even when an assertion inside the test throws.
                try { test(run, r); }
                finally { run.Ui(() => run.Form.DisconnectPort()); }
            }
        }

        /// <summary>
        /// Returns the first text the predicate accepts; WaitFor treats null as not ready, so after
        /// 20 s it throws TimeoutException.
        /// </summary>
        static string Text(ProgramRunner run, Control c, Func<string, bool> ready) =>
            ProgramRunner.WaitFor(() => run.Ui(() => ready(c.Text) ? c.Text : null), 20000);

        [Fact]
        public void Terminal_MirrorsTheReceiversLines_WithPcTime_AndClears()
        {
            Connected("", (run, r) =>
            {
                var menu = run.Get<ToolStripMenuItem>("toolStripMenuItem_TERMINAL");
                run.Ui(() => menu.PerformClick());
                var f = run.Get<FormTerminal>("formTerminal");
                var log = F<RichTextBox>(f, "richTextBox_LOG");
                // Waiting for a GGA line first makes sure lines are flowing before the window is
                // cleared.
                Text(run, log, t => t.Contains("$GNGGA,"));
                // Clearing and turning on PC time happen in one call on the window thread, so no
                // line arrives between them.
                run.Ui(() => { F<Button>(f, "button_CLEAR").PerformClick(); F<CheckBox>(f, "checkBox_PC_TIME").Checked = true; });
                string text = Text(run, log, t => t.Contains("$GNZDA,"));
                // Without Multiline, ^ anchors at the start of the whole text, so this checks the
                // first line shown after clearing.
                Assert.Matches(@"^\[\d{4}/\d\d/\d\d/\d\d:\d\d:\d\d\.\d{3}\]: \$", text);
                run.Ui(() => f.Close());
                // Closing the window unchecks the menu item and clears the formTerminal field.
                Assert.False(run.Ui(() => menu.Checked || run.Get<FormTerminal>("formTerminal") != null));
            });
        }

        // a second stand-in whose port, COM8, is linked into the first one's folder
        sealed class SecondReceiver : IDisposable
        {
            /// <summary>
            /// The same root as ReceiverRunner's: four folders above the test binaries.
            /// </summary>
            static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            readonly string folder = Path.Combine(Root, "tests/bin/port-debug"), link;

            public SecondReceiver(string firstFolder)
            {
                link = Path.Combine(firstFolder, "COM8");
                // Stopping first removes a receiver an earlier run may have left in this folder.
                Script("stop");
                Script("start");
                // ln -sfn replaces any existing link, so the first receiver's folder, the working
                // folder, gains a "COM8" entry pointing at the second receiver's port.
                Process.Start("ln", $"-sfn {folder}/COM8 {link}").WaitForExit();
            }

            public string Log => File.ReadAllText(Path.Combine(folder, "receiver.log"));

            void Script(string command)
            {
                var start = new ProcessStartInfo("bash", $"{Root}/stubs/receiver/start.sh {command} {folder}") { UseShellExecute = false, RedirectStandardOutput = true };
                start.EnvironmentVariables.Remove("LD_PRELOAD");
                start.EnvironmentVariables.Remove("MONO_IOMAP");
                // GNSS_PORT is set only for this receiver's script, so the port it makes in its
                // folder is named COM8, the file the link points to.
                start.EnvironmentVariables["GNSS_PORT"] = "COM8";
                var p = Process.Start(start);
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception(output);
            }

            public void Dispose()
            {
                // The link is removed before the receiver stops so the first folder keeps no entry
                // pointing at a port that is gone.
                File.Delete(link);
                Script("stop");
            }
        }

        [Fact]
        public void DebugTerminal_SendsCommandsOnItsOwnPort_ShowsAndLogsTheReplies_AndReadsTheState()
        {
            Connected("", (run, r) =>
            {
                using (var second = new SecondReceiver(r.Folder))
                {
                    var menu = run.Get<ToolStripMenuItem>("toolStripMenuItem_TERMINAL2");   // hidden in the customer build
                    // The item is hidden, so its handler is called directly; it is marked checked
                    // first, and closing the window clears it again, as the last check shows.
                    run.Ui(() => { menu.Checked = true; run.Form.toolStripMenuItem_DEBUG_TERMINAL_Click(menu, EventArgs.Empty); });
                    var f = run.Form.formTerminalAddPort;
                    var log = F<RichTextBox>(f, "richTextBox_LOG");
                    string userLog = Path.Combine(r.Folder, "debug-user.txt"), debugLog = Path.Combine(r.Folder, "debug-macro.txt");
                    run.Ui(() =>
                    {
                        // COM8 resolves through the link to the second receiver, so commands sent
                        // here never reach the one on COM9.
                        F<SerialPort>(f, "serialPort").PortName = "COM8";
                        f.ConnectPort();
                        // userLog records the debug terminal's own lines; the debug log is the
                        // macro log whose first line the test checks at the end.
                        f.CreateLog(userLog, false, false);
                        run.Form.CreateDebugLog(debugLog, false);
                        F<CheckBox>(f, "checkBox_ENABLE_DETECT_ERROR").Checked = true;
                        var command = F<ComboBox>(f, "comboBox_COMMAND");
                        command.Text = "@ver";
                        // A KeyPress with '\r' sends the typed command.
                        Call(f, "comboBox_COMMAND_KeyPress", command, new KeyPressEventArgs('\r'));
                    });
                    // Waits until both the reply and the NMEA lines that keep flowing have been
                    // shown.
                    Text(run, log, t => t.Contains("[VER] Done") && t.Contains("$GNGGA,"));
                    Assert.Contains("<< @ver", second.Log);
                    // The command reached only the second receiver.
                    Assert.DoesNotContain("<< @ver", r.Log);

                    // the stand-in's state lines: a 25-character time, a mode with its name after the number
                    run.Ui(() => f.SendCmd("@dbg"));
                    // The reply to @dbg fills the state boxes; the mode box shows the name that
                    // follows the number in the reply line.
                    Text(run, F<TextBox>(f, "textBox_GPS_OP_MODE"), t => t == "TRACK_POS");
                    Assert.Equal(("CT", "1000ms"), run.Ui(() => (F<TextBox>(f, "textBox_PROFILE").Text, F<TextBox>(f, "textBox_FIX_INTERVAL").Text)));
                    Assert.Matches(@"^\[\d{4}/\d\d/\d\d \d\d:\d\d:\d\d\.\d{3}\]$", run.Ui(() => F<TextBox>(f, "textBox_GPS_TIME").Text));

                    run.Ui(() =>
                    {
                        // Passing false clears the checkbox that enables the text boxes.
                        run.Form.UpdateDebugTextBox(false);
                        Assert.False(F<CheckBox>(f, "checkBox_ENBALE_TEXT_BOX").Checked);
                        // Both logs are closed and the port shut before the files are read.
                        run.Form.CloseDebugLog();
                        f.DisconnectPort();
                        f.Close();
                    });
                    Assert.False(run.Ui(() => menu.Checked || run.Form.formTerminalAddPort != null));
                    Assert.Contains("[VER] Done", File.ReadAllText(userLog));
                    Assert.Contains("GpsOpMode = 0 (TRACK_POS)", File.ReadAllText(userLog));
                    var macro = File.ReadAllLines(debugLog);
                    Assert.Equal("Start Macro(debug).", macro[0]);
                    // The state line appears in both the user log and the macro log.
                    Assert.Contains("GpsOpMode = 0 (TRACK_POS)", macro);
                }
            });
        }

        [Fact]
        public void GoogleEarth_KmlFilesHoldTheLastPositions_EachPointSettingItsOwn_InAnyCulture()
        {
            // moving north-east; the window writes numbers the same under a comma-decimal culture
            Connected("--speed 30 --heading 45", (run, r) =>
            {
                // The window thread's culture is saved here and restored in the finally.
                var culture = run.Ui(() => Thread.CurrentThread.CurrentCulture);
                // The culture is set on the window thread before the window opens, so the KML
                // files are written under de-DE, whose decimal separator is a comma; Coordinates
                // parses with the invariant culture, so a comma decimal would fail the test.
                run.Ui(() => { Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); run.Get<ToolStripMenuItem>("toolStripMenuItem_GOOGLE_EARTH").PerformClick(); });
                try
                {
                    var ge = run.Get<FormNumPointGE>("NumPointGE");
                    // Keeps the last three positions in the file.
                    run.Ui(() => F<NumericUpDown>(ge, "numericUpDown_NUM_POINT").Value = 3);
                    XNamespace k = "http://www.opengis.net/kml/2.2";
                    // KML coordinates are "longitude,latitude[,altitude]", so index 0 is longitude
                    // and index 1 latitude.
                    double[] Coordinates(XElement placemark) => placemark.Descendants(k + "coordinates").Single().Value.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                    XDocument Kml(Func<string> path, Func<XDocument, bool> ready) => ProgramRunner.WaitFor(() => run.Ui(() =>
                    {
                        // The file may be missing or half written while polled, so IO and XML
                        // errors count as not ready and polling goes on.
                        try { var d = XDocument.Load(path()); return ready(d) ? d : null; } catch (Exception e) when (e is IOException || e is System.Xml.XmlException) { return null; }
                    }), 20000);

                    var doc = Kml(ge.GetPositionInfoPath, d => d.Descendants(k + "Placemark").Count() == 3);
                    // Maps "#" plus each style's id to its last scale and icon href, because each
                    // placemark's styleUrl refers to a style as "#id".
                    var styles = doc.Descendants(k + "Style").ToDictionary(s => "#" + (string)s.Attribute("id"), s => (s.Descendants(k + "scale").Last().Value, s.Descendants(k + "href").Single().Value));
                    var points = doc.Descendants(k + "Placemark").ToList();
                    // The two older points use scale 0.5 and PointColor2, the newest scale 1.0 and
                    // PointColor1.
                    Assert.Equal(new[] { ("0.5", ge.PointColor2), ("0.5", ge.PointColor2), ("1.0", ge.PointColor1) }, points.Select(p => styles[p.Element(k + "styleUrl").Value]));
                    // the second and third newest, then the newest; near the start, each further north-east
                    var c = points.Select(Coordinates).ToList();
                    // Both longitude and latitude grow from c[1] to c[0] to c[2], matching a
                    // north-east heading.
                    Assert.True(c[1][0] < c[0][0] && c[0][0] < c[2][0] && c[1][1] < c[0][1] && c[0][1] < c[2][1]);
                    Assert.InRange(c[2][0], 139.767125, 139.78);
                    Assert.InRange(c[2][1], 35.681236, 35.69);

                    // The current-position file is awaited until its longitude is past the newest
                    // point's, then its LookAt latitude must be too.
                    var look = Kml(ge.GetPositionInfoCurrentPath, d => (double)d.Descendants(k + "longitude").Single() > c[2][0]).Descendants(k + "LookAt").Single();
                    Assert.True((double)look.Element(k + "latitude") > c[2][1]);   // it moved on
                    run.Ui(() => ge.Close());
                    // Closing the window clears the NumPointGE field.
                    Assert.False(run.Ui(() => run.Get<FormNumPointGE>("NumPointGE") != null));
                }
                finally { run.Ui(() => Thread.CurrentThread.CurrentCulture = culture); }
            });
        }

        [Fact]
        public void About_ShowsTheVersions_TheProcessor_AndTheMemory()
        {
            // the start command fills Mono's registry with the processor (stubs/native/cpu-registry.sh);
            // without it the window throws on the UI thread
            Assert.NotNull(Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0"));
            // The About box needs no port, so no receiver is started.
            using (var run = new ProgramRunner())
            {
                // BeginInvoke rather than Ui because the About box is modal and the click returns
                // only when it closes; Ui would wait up to 60 s and throw, while its modal loop
                // still runs the later Ui calls.
                var click = run.Form.BeginInvoke((Action)(() => run.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick()));
                // Polls on the window thread for a visible About window.
                var about = ProgramRunner.WaitFor(() => run.Ui(() => Application.OpenForms.OfType<FormAbout>().FirstOrDefault(f => f.Visible)), 10000);
                string text = run.Ui(() => F<TextBox>(about, "textBoxComponentInfo").Text);
                run.Ui(() => F<Button>(about, "buttonAboutExit").PerformClick());
                // The click's result completes only after the modal dialog has returned.
                Assert.True(click.AsyncWaitHandle.WaitOne(10000));   // the dialog has ended

                Assert.Contains("GNSS Monitor\t\t\tRelease " + typeof(Form1).Assembly.GetName().Version, text);
                Assert.Matches(@"\nProcessor\t\t: \S.*\r?\nTechnology\t: \S.*\r?\nClock\t\t: \d+ \[MHz\]\r?\n", text);
                // When /proc/cpuinfo has no model name line, only the pattern above is checked.
                string model = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name"))?.Split(':')[1].Trim();
                if (model != null) Assert.Contains("Processor\t\t: " + model, text);
                long totalMB = long.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)").Groups[1].Value) / 1024;
                // The window shows at most 4095 MB, so the expected figure is capped the same way:
                // 8000 MB of memory expects 4095.
                Assert.Contains("Total     Physical Memory\t: " + Math.Min(totalMB, 4095) + " [MB]", text);
            }
        }
    }
}
