using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using GNSS_Monitor;
using Xunit;

namespace Tests
{
    // Almanac and ephemeris GET and SEND against the receiver stand-in (stubs/receiver/Receiver.Navigation.cs),
    // through the calls FormAutoControl makes (the buttons add only the file dialogs).
    public class NavigationTests
    {
        const string Sats = "--sats G5:60:40:45,G12:35:110:42,G29:20:300:0,R65:55:140:41";

        // the program connected to the receiver stand-in, disconnected at the end so that the next start does not connect again
        static void Connected(string args, Action<ProgramRunner, ReceiverRunner> test)
        {
            using (var rx = new ReceiverRunner(args))
            using (var run = new ProgramRunner())
            {
                var port = run.Get<SerialPort>("serialPort1");
                run.Ui(() => { port.PortName = "COM9"; run.Form.ConnectPort(); });
                try { test(run, rx); }
                finally { run.Ui(() => run.Form.DisconnectPort()); }
            }
        }

        static bool Get(ProgramRunner run, string file, Form1.NAVI_MSG id)
        {
            run.Form.GetNavigationData(file, id);
            return run.Form.WaitForGetNavigationData();
        }

        static bool Send(ProgramRunner run, string file, Form1.NAVI_MSG id)
        {
            run.Form.SendNavigationData(file, id, run.Form.UpdateErrorBar);
            return run.Form.WaitForSendNavigationData();
        }

        // the error bar once it shows text starting so
        static string ErrorBar(ProgramRunner run, string start) => ProgramRunner.WaitFor(() =>
            run.Ui(() => run.Get<ToolStripStatusLabel>("toolStripStatusLabel_ERROR").Text) is string t && t.StartsWith(start) ? t : null, 5000);

        static string Md5(byte[] data)
        {
            using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
        }

        [Fact]
        public void GpsAlmanac_GetWritesThePayload_SendUploadsIt()
        {
            Connected(Sats, (run, rx) =>
            {
                string file = Path.Combine(rx.Folder, "nav.gpsalm");
                Assert.True(Get(run, file, Form1.NAVI_MSG.ALMANAC_GPS));
                byte[] alm = File.ReadAllBytes(file);
                // a 16-byte record per GPS satellite, tracked or not, led by its PRN
                Assert.Equal(new byte[] { 5, 12, 29 }, Enumerable.Range(0, alm.Length / 16).Select(i => alm[i * 16]));
                Assert.Equal(48, alm.Length);
                Assert.Contains(">> GALG: 48 bytes, MD5 " + Md5(alm), rx.Log);

                Assert.True(Send(run, file, Form1.NAVI_MSG.ALMANAC_GPS));
                Assert.Contains("<< GALS: 48 bytes, MD5 " + Md5(alm), rx.Log);
            });
        }

        [Fact]
        public void AFrameOf0x1FE_Bytes_IsReadWhole()
        {
            // 30 ephemeris records of 17 bytes: the length's high byte is odd and its low byte above 0xF7
            Connected(Sats, (run, rx) =>
            {
                string file = Path.Combine(rx.Folder, "nav.gpsepm");
                byte[] eph = Enumerable.Range(0, 510).Select(i => (byte)(i * 7)).ToArray();
                File.WriteAllBytes(file, eph);
                Assert.True(Send(run, file, Form1.NAVI_MSG.EPHEMERIS_GPS));
                File.Delete(file);
                Assert.True(Get(run, file, Form1.NAVI_MSG.EPHEMERIS_GPS));
                Assert.Equal(eph, File.ReadAllBytes(file));
            });
        }

        [Fact]
        public void AWrongSum_AndARejectedUpload_AreReported()
        {
            Connected(Sats + " --navi-noise LALG", (run, rx) =>
            {
                string file = Path.Combine(rx.Folder, "nav.glnalm");
                Get(run, file, Form1.NAVI_MSG.ALMANAC_GLONASS);
                ErrorBar(run, "checkSum Error!");

                // 20 bytes are not whole 16-byte records: the receiver answers [LALS] Err
                File.WriteAllBytes(file, new byte[20]);
                Assert.False(Send(run, file, Form1.NAVI_MSG.ALMANAC_GLONASS));
                ErrorBar(run, "@LALS failed.");
            });
        }
    }
}
