using System;
using System.IO;
using System.IO.Pipes;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using GNSS_Monitor;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // Option > AutoControl (hidden while IsCUSTMER is true: opened through its handler) running Lua
    // scenarios against the receiver stand-in and the simulator stand-in's IfEN and GPIB front ends.
    public class AutoControlTests
    {

        /// <summary>
        /// The test receives the program runner, the AutoControl window, play (scenario path to the
        /// LOG tab's text once the run has ended) and a function that reads simulator.log from the
        /// simulator folder.
        /// </summary>
        static void Scenarios(Action<ProgramRunner, FormAutoControl, Func<string, string>, Func<string>> test)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var gpib = new TcpListener(IPAddress.Loopback, 0);
            gpib.Start();
            int gpibPort = ((IPEndPoint)gpib.LocalEndpoint).Port;
            listener.Stop();
            gpib.Stop();
            // the GPIB driver's stand-in (stubs/gpib) reaches the simulator stand-in's gateway here
            Environment.SetEnvironmentVariable("GPIB_GATEWAY_PORT", gpibPort.ToString());
            // its serial end is the program's /dev/ttyUSB8
            string simFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../sim"));
            ReceiverRunner.Script("simulator", "start", simFolder, $"--ifen-port {port} --gpib-port {gpibPort}");
            using (var receiver = new ReceiverRunner())
            using (var run = new ProgramRunner())
            {
                // The inner finally disconnects the port and stops the simulator even when the
                // test throws, so the next test can start its own simulator.
                try
                {
                    run.Ui(() =>
                    {
                        // The port name has to be set before ConnectPort, which opens the port.
                        run.Get<SerialPort>("serialPort1").PortName = "COM9";
                        run.Form.ConnectPort();
                        // the setting that points the IfEN simulator at this machine
                        run.Form.settingFile.SetValue("AutoControl", "IfEN", "127.0.0.1:" + port);
                        // The click handler is called directly, with a null sender and empty
                        // arguments.
                        typeof(Form1).GetMethod("toolStripMenuItem_AUTO_CONTROL_Click", Any).Invoke(run.Form, new object[] { null, EventArgs.Empty });
                    });
                    // The opened window is looked up under FormAutoControl.NAME in the main form's
                    // controlFormList.
                    var form = (FormAutoControl)run.Ui(() => run.Form.controlFormList[FormAutoControl.NAME]);
                    // runs a scenario file with the START button and gives the LOG tab's text when it has ended
                    Func<string, string> play = file =>
                    {
                        // The file name and the click are set in one UI call, so START sees this
                        // run's file.
                        run.Ui(() => { F<TextBox>(form, "textBox_SCENARIO_FILENAME").Text = file; F<Button>(form, "button_START").PerformClick(); });
                        var worker = F<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker_SCENARIO");
                        // The check gives null while the scenario worker is busy, so play waits up
                        // to 90 seconds for it to finish.
                        ProgramRunner.WaitFor(() => run.Ui(() => worker.IsBusy ? null : "done"), 90000);
                        return run.Ui(() => F<TextBox[]>(form, "textBoxArray")[0].Text);
                    };
                    try { test(run, form, play, () => File.ReadAllText(Path.Combine(simFolder, "simulator.log"))); }
                    finally { run.Ui(() => form.Close()); }   // a window left open is finalized after the display is gone
                }
                finally
                {
                    run.Ui(() => run.Form.DisconnectPort());
                    ReceiverRunner.Script("simulator", "stop", simFolder, "");
                }
            }
        }

        /// <summary>
        /// Files go into the temp folder with an "autocontrol-" prefix, and a second Write with the
        /// same name overwrites the first; the full path is returned.
        /// </summary>
        static string Write(string name, string text)
        {
            string file = Path.Combine(Path.GetTempPath(), "autocontrol-" + name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void LuaScenario_ColdStartsTheReceiver_DrivesTheSimulator_AndReadsTheFix()
        {
            Scenarios((run, form, play, sim) =>
            {
                // the LOG tab's text goes to its file too, in the log dialog's folder
                string folder = Path.Combine(Path.GetTempPath(), "autocontrol-logs");
                Directory.CreateDirectory(folder);
                // The output folder is set before LOGGING is checked, so the log file is created
                // in that folder.
                run.Ui(() => { run.Form.settingFile.SetValue("AutoControlLog", "OutputFolder", folder); F<CheckBox>(form, "checkBox_LOGGING").Checked = true; });
                // the log tabs' headers stand below the controls above them, with the screen's larger font too
                Assert.True(run.Ui(() => F<TabControl>(form, "tabControl_LOG").Top >= F<Panel>(form, "panel_FILE_DIALOG").Bottom));
                // The script connects to IfEN, loads tokyo.scn, sets GPS power and runs, then
                // cold-starts the receiver. It then yields and sleeps until the receiver's
                // latitude is nonzero, so the fix is read only after it exists.
                string log = play(Write("cold.lua",
                    "function main(gui)\n" +
                    "  _TxConnect(\"IfEN\")\n" +
                    "  _LoadScenario(\"tokyo.scn\")\n" +
                    "  _SetPower(-125, \"gps\")\n" +
                    "  _SimRun()\n" +
                    "  _SendNmeaCmd(\"_COLDCMD()\")\n" +
                    "  _PrintLog(\"reply \" .. tostring(_WaitReply(\"[GCD] Done\", 10)))\n" +
                    "  while _GetNmeaInfo(\"LatitudeDeg\") == 0 do coroutine.yield(true) _SleepMilliSec(200) end\n" +
                    "  _PrintLog(\"lat \" .. _GetNmeaInfo(\"LatitudeDeg\"))\n" +
                    "end\n"));
                Assert.Contains("reply [GCD] Done", log);
                Assert.Matches(@"lat 35\.\d+", log);
                Assert.Contains("reply [GCD] Done", File.ReadAllText(FormAutoControlLog.Log_FileName));
                Assert.Contains("@GCD", run.Ui(() => F<TextBox[]>(form, "textBoxArray")[3].Text));
                string s = sim();
                Assert.Contains("tokyo.scn", s);
                Assert.Contains("sim run", s);
                Assert.Contains("-125", s);
            });
        }

        [Fact]
        public void PowerMeter_CommandsGoOutOnItsPipe_AndItsReadingComesBackToTheScript()
        {
            Scenarios((run, form, play, sim) =>
            {
                // the power-meter program's ends: it reads the commands, and answers a stop with its reading
                var got = new StringBuilder();
                // The task plays the power-meter program. It serves the "PowerMeter" pipe and
                // records every line. On _PmStopLog it connects back to the program's
                // "GNSS_Monitor" pipe and sends a reading.
                System.Threading.Tasks.Task.Run(() =>
                {
                    using (var meter = new NamedPipeServerStream("PowerMeter", PipeDirection.InOut))
                    {
                        meter.WaitForConnection();
                        var reader = new StreamReader(meter);
                        for (string line; (line = reader.ReadLine()) != null;)
                        {
                            // The lock guards the builder, which this task and the test's
                            // assertion share.
                            lock (got) got.AppendLine(line);
                            if (line == "_PmStopLog")
                                using (var back = new NamedPipeClientStream(".", "GNSS_Monitor", PipeDirection.InOut))
                                {
                                    back.Connect(5000);
                                    // The reading's last field, 2.25, is the average that
                                    // _PmGetAveMA should give the script.
                                    new StreamWriter(back) { AutoFlush = true }.WriteLine("_PmMA,1.5,3.5,2.25");
                                }
                        }
                    }
                });
                string log = play(Write("pm.lua", "function main(gui)\n  _PmStartLog(\"pm.csv\")\n  _PmStopLog()\n  _PrintLog(\"ave \" .. _PmGetAveMA())\nend\n"));
                Assert.Contains("ave 2.25", log);
                // _PmStartLog arrives with its file name after a comma and before _PmStopLog, in
                // the order the script called them.
                lock (got) Assert.StartsWith("_PmStartLog,pm.csv\n_PmStopLog\n", got.ToString());
            });
        }

        [Fact]
        public void LuaList_RunsEachScript_AndAScriptErrorShowsOnTheErrorTab()
        {
            Scenarios((run, form, play, sim) =>
            {
                string a = Write("a.lua", "function main(gui)\n  _TxConnect(\"MEGURO\")\n  _SetPower(-130, \"gps\")\n  _PrintLog(\"first ran\")\nend\n");
                string b = Write("b.lua", "function main(gui)\n  error(\"broken script\")\nend\n");
                string c = Write("c.lua", "function main(gui)\n  _PrintLog(\"third ran\")\nend\n");
                // The list names a, then b commented out with "--", then b and c; b's error must
                // not stop c from running.
                string log = play(Write("list.luaL", string.Join("\n", a, "-- " + b, b, c) + "\n"));
                Assert.Contains("first ran", log);
                Assert.Contains("third ran", log);
                Assert.Contains("broken script", run.Ui(() => F<TextBox[]>(form, "textBoxArray")[1].Text));
                ProgramRunner.WaitFor(() => sim().Contains("GPIB3 << LV-130DB") ? "" : null, 5000);
            });
        }

        [Fact]
        public void SpirentSimGen_OnTheListedSerialPort_TakesTheScenarioCommands_AndItsRepliesReachTheScript()
        {
            Scenarios((run, form, play, sim) =>
            {
                run.Ui(() => { F<ComboBox>(form, "comboBox_SIMULATOR").SelectedItem = "SPIRENT(SimGEN)"; F<ComboBox>(form, "comboBox_SSERIAL_PORT").SelectedItem = "/dev/ttyUSB8"; });
                Assert.Equal("/dev/ttyUSB8", run.Ui(() => F<ComboBox>(form, "comboBox_SSERIAL_PORT").SelectedItem));
                string log = play(Write("spirent.lua",
                    "function main(gui)\n" +
                    "  _TxConnect(\"SPIRENT\")\n" +
                    "  _LoadScenario(\"tokyo.scn\")\n" +
                    "  _PrintLog(\"reply \" .. tostring(_WaitTxReply(\"SC OK\", 5)))\n" +
                    "  _SetPower(-125, \"gps\")\n" +
                    "  _SetPower(-128, \"glonass\")\n" +
                    "  _SimRun()\n" +
                    "  _PrintLog(\"reply \" .. tostring(_WaitTxReply(\"RU OK\", 5)))\n" +
                    "  _SimStop()\n" +
                    "end\n"));
                Assert.Contains("reply SC OK tokyo.scn", log);
                Assert.Contains("reply RU OK running", log);
                // Each command gets a reply line on the serial tab, and the replies stay in order:
                // the GLONASS power reply, at 2 dB above -130 dBm, comes before the stop's "EN OK
                // stopped".
                Assert.Matches("POW_LEV OK GLONASS/0 -128.0(.|\n)*EN OK stopped", run.Ui(() => F<TextBox[]>(form, "textBoxArray")[5].Text));
                string s = sim();
                Assert.Contains("serial << -,POW_LEV,V1_A1,5,GPS,0,0,1,1,1,1", s);
                Assert.Contains("POW_LEV OK GPS/0 -125.0", s);
            });
        }

        [Fact]
        public void ScriptSyntaxError_ShowsItsBoxOnTheWindowsThread_AndTheScenarioEndsAfterOK()
        {
            Scenarios((run, form, play, sim) =>
            {
                // main's argument list lacks its closing parenthesis, so the script fails to
                // compile.
                string file = Write("syntax.lua", "function main(gui)\n  _PrintLog(\"x\"\nend\n");
                run.Ui(() => { F<TextBox>(form, "textBox_SCENARIO_FILENAME").Text = file; F<Button>(form, "button_START").PerformClick(); });
                // a box of the worker's thread freezes the window under Mono: Ui times out, or the box needs Invoke
                var box = ProgramRunner.WaitFor(() => run.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")), 30000);
                // InvokeRequired is read on the UI thread, so false means the box belongs to the
                // windows thread.
                bool onWorker = run.Ui(() => box.InvokeRequired);
                box.Invoke(new Action(box.Close));   // OK, on the box's own thread
                Assert.False(onWorker);
                var worker = F<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker_SCENARIO");
                ProgramRunner.WaitFor(() => run.Ui(() => worker.IsBusy ? null : "done"), 30000);
                // After OK the run ends with "Canceled." in the status bar.
                Assert.Equal("Canceled.", run.Ui(() => F<ToolStripStatusLabel>(form, "toolStripStatusLabel_STATUS").Text));
            });
        }

        [Fact]
        public void Workbook_RunsTheEnabledRowsScript_AndWritesItsOutCell()
        {
            Scenarios((run, form, play, sim) =>
            {
                // The script doubles the row's X[IN] value into its Y[OUT] cell: 21 gives 42 and 5
                // gives 10.
                Write("double.lua", "function main(gui)\n  _XLSOUT[\"Y\"] = tostring(tonumber(_XLSIN[\"X\"]) * 2)\nend\n");
                string book = Path.Combine(Path.GetTempPath(), "autocontrol-book.xlsx");
                using (var wb = new ClosedXML.Excel.XLWorkbook())
                {
                    var cover = wb.Worksheets.Add("COVER_SHEET");
                    cover.Cell(1, 1).Value = "[TestSheet]"; cover.Cell(1, 2).Value = "[Enable]";
                    cover.Cell(2, 1).Value = "TEST_A"; cover.Cell(2, 2).Value = "1";
                    cover.Cell(3, 1).Value = "TEST_B"; cover.Cell(3, 2).Value = "1";
                    cover.Cell(6, 1).Value = "[END]";   // after two blank rows
                    // TEST_A has an [Enable] column and TEST_B none: TEST_B's row runs
                    foreach (var (name, x, enable) in new[] { ("TEST_A", "21", "1"), ("TEST_B", "5", null) })
                    {
                        var test = wb.Worksheets.Add(name);
                        test.Cell(1, 1).Value = "[Script]"; test.Cell(1, 2).Value = "X[IN]"; test.Cell(1, 3).Value = "Y[OUT]";
                        // The script cell names double.lua by the name Write gave it, without its
                        // extension.
                        test.Cell(2, 1).Value = "autocontrol-double"; test.Cell(2, 2).Value = x;
                        if (enable != null) { test.Cell(1, 4).Value = "[Enable]"; test.Cell(2, 4).Value = enable; }
                        test.Cell(3, 1).Value = "[END]";
                    }
                    wb.SaveAs(book);
                }
                string log = play(book);
                // The log shows the OUT column in lower case.
                Assert.Contains("Y[out]=42", log);
                using (var wb = new ClosedXML.Excel.XLWorkbook(book))
                    Assert.Equal(("42", "10"), (wb.Worksheet("TEST_A").Cell(2, 3).GetString(), wb.Worksheet("TEST_B").Cell(2, 3).GetString()));
            });
        }
    }
}
