using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class NmeaLogTests
    {
        [Fact]
        public void StartAndStop_RecordTheReceivedLinesWithPcTime_AndACancelledDialogLeavesLoggingOff()
        {
            using (var receiver = new ReceiverRunner())
            using (var run = new ProgramRunner())
            {
                run.Ui(() => { run.Get<SerialPort>("serialPort1").PortName = "COM9"; run.Form.ConnectPort(); });
                var start = run.Get<Button>("button_LOG_START");
                var stop = run.Get<Button>("button_STOP");

                // the dialog closed without a file: nothing is logged
                var closer = Task.Run(() => { var d = ProgramRunner.WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is not GNSS_Monitor.Form1 && f.Modal), 10000); d.Invoke((Action)d.Close); });
                run.Ui(() => start.PerformClick());
                closer.Wait();
                Assert.Null(run.Get<StreamWriter>("nmeaFileHandle"));
                Assert.True(run.Ui(() => start.Enabled));

                string file = Path.Combine(receiver.Folder, "nmea.txt");
                run.Ui(() => { run.Get<CheckBox>("checkBox_NMEA_UTC").Checked = true; run.Form.CreateNmeaLog(file, false); });
                // The wait leaves time for the two or more GGA sentences that the assert below
                // needs.
                Thread.Sleep(3500);
                // The STOP handler is private, so it is invoked by reflection with the button as
                // sender.
                run.Ui(() => typeof(GNSS_Monitor.Form1).GetMethod("button_STOP_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(run.Form, new object[] { stop, EventArgs.Empty }));
                Assert.Null(run.Get<StreamWriter>("nmeaFileHandle"));
                run.Ui(() => run.Form.DisconnectPort());   // the next start finds no saved connection

                var lines = File.ReadAllLines(file);
                Assert.True(lines.Count(l => l.Contains("$GNGGA,")) >= 2);
                Assert.All(lines, l => Assert.Matches(@"^\[\d{4}/\d\d/\d\d/\d\d:\d\d:\d\d\.\d{3}\]: [$\[]", l));
            }
        }
    }
}
