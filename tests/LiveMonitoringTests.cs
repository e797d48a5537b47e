/*
 * Connects the program to a receiver that ReceiverRunner starts with a position and satellite
 * list. Through the serial port it checks the first NMEA parser's fix, position and satellites,
 * and how the port and the ON menu item follow connect and disconnect.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NMEA_Parser;
using Xunit;

namespace Tests
{
    public class LiveMonitoringTests
    {
        [Fact]
        public void Connect_FollowsTheReceiversEpochs_AndDisconnect()
        {
            using (new ReceiverRunner("--lat 35.5 --lon 139.25 --sats G1:60:40:45,G3:35:110:42,G8:20:300:36,G11:50:250:44,R65:55:140:41"))
            using (var run = new ProgramRunner())
            {
                var port = run.Get<SerialPort>("serialPort1");
                run.Ui(() => { port.PortName = "COM9"; run.Form.ConnectPort(); });
                Assert.True(port.IsOpen);
                // While connected the ON item is disabled; disconnecting enables it again.
                Assert.False(run.Ui(() => run.Get<ToolStripMenuItem>("toolStripMenuItem_ON").Enabled));

                var nmea = run.Get<Parser[]>("nmea")[0];
                ProgramRunner.WaitFor(() => nmea.Fix.IsFixed() ? nmea : null, 15000);
                Assert.Equal(35.5, nmea.Fix.GetLatitudeDegree(), 4);
                Assert.Equal(139.25, nmea.Fix.GetLongitudeDegree(), 4);
                // The parser's channel list, sorted, must hold the five satellite numbers given on
                // the command line.
                Assert.Equal(new[] { 1, 3, 8, 11, 65 }, Enumerable.Range(0, nmea.ChInfo.GetSatNum()).Select(i => nmea.ChInfo.GetSatellite(i).SvID).OrderBy(i => i));

                run.Ui(() => run.Form.DisconnectPort());
                Assert.False(port.IsOpen);
                Assert.True(run.Ui(() => run.Get<ToolStripMenuItem>("toolStripMenuItem_ON").Enabled));
            }
        }

        [Fact]
        public void WithAnEpochEndTheReceiverNeverSends_TheNmeaTimeoutFlushesEachEpoch()
        {
            using (new ReceiverRunner("--lat 35.5 --lon 139.25"))
            using (var run = new ProgramRunner())
            {
                var nmea = run.Get<Parser[]>("nmea")[0];
                run.Ui(() =>
                {
                    // Option > GLL (a sentence the stand-in does not send), NMEA Timeout[ms] 100
                    run.Get<ToolStripComboBox>("toolStripComboBox_NMEA_SENTENCE").SelectedIndex = 1;
                    run.Get<ToolStripMenuItem>("toolStripMenuItem_NMEA_TIMEOUT").Checked = true;
                    run.Get<ToolStripTextBox>("toolStripTextBox_NMEA_TIMEOUT").Text = "100";
                    // The text box's click handler is called with a null sender to apply the 100
                    // ms typed above.
                    Reflect.Call(run.Form, "toolStripTextBox_NMEA_TIMEOUT_Click", null, EventArgs.Empty);
                    run.Get<SerialPort>("serialPort1").PortName = "COM9";
                    run.Form.ConnectPort();
                });
                // the epochs a second apart, each ended by the timeout
                var first = ProgramRunner.WaitFor(() => nmea.Time != null && nmea.Time.HasValueHMS ? nmea.Time : null, 15000);
                ProgramRunner.WaitFor(() => nmea.Time.Second != first.Second ? nmea : null, 5000);
                Assert.Equal(35.5, nmea.Fix.GetLatitudeDegree(), 4);
                run.Ui(() => run.Form.DisconnectPort());
            }
        }
    }
}
