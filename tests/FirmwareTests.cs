/*
 * Runs the Option menu's firmware commands against a boot loader that ReceiverRunner starts, then
 * checks message-box texts, the dialog's log and the files the receiver stored. Connected opens
 * COM9 and picks a target for one test, and Make writes random input files. Menu queues a menu
 * click on the UI thread without waiting. It then polls from the test thread to fill in the dialog
 * once and answer each message box with OK, collecting the box texts until the click returns. Kept
 * compares each sent file with the receiver's stored copy byte for byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GNSS_Monitor;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // Option > Firmware Erase, Firmware Download, ForceBoot and Firmware Flash Less Boot against the
    // receiver stand-in's boot loader (stubs/receiver/Receiver.Firmware.cs), which keeps what it is sent.
    public class FirmwareTests
    {

        // connected to the stand-in, with a target of the Target menu; disconnected when disposed (a
        // window closed while connected reconnects at the next start, to a port that is gone)
        sealed class Connected : IDisposable
        {
            readonly ProgramRunner run;
            /// <summary>
            /// Port name, connect and target choice run in one UI call, the target picked after the
            /// port is open.
            /// </summary>
            public Connected(ProgramRunner run, string target)
            {
                this.run = run;
                run.Ui(() =>
                {
                    run.Get<SerialPort>("serialPort1").PortName = "COM9";
                    run.Form.ConnectPort();
                    run.Form.toolStripMenuItem_TARGET_Click(run.Get<ToolStripMenuItem>(target), EventArgs.Empty);
                });
            }
            public void Dispose() => run.Ui(() => run.Form.DisconnectPort());
        }

        // a file of n random bytes; Kept: the stand-in's copy of it is equal byte for byte
        static string Make(ReceiverRunner rx, string name, int n)
        {
            // Random content makes a byte-for-byte match in Kept depend on the whole file
            // arriving.
            var data = new byte[n];
            new Random().NextBytes(data);
            File.WriteAllBytes(Path.Combine(rx.Folder, name), data);
            return Path.Combine(rx.Folder, name);
        }
        static void Kept(ReceiverRunner rx, string sent, string kept) => Assert.Equal(File.ReadAllBytes(sent), File.ReadAllBytes(Path.Combine(rx.Folder, kept)));

        // clicks a menu item (a hidden one: calls its handler), answers the message boxes that follow with
        // OK and returns their texts; hands the dialog T, once shown, to start, and closes it after a box
        // when close is set; until the click has returned. log: the dialog's log as last seen (lines end in \n).
        static List<string> Menu<T>(ProgramRunner run, string item, Action<T> start, out string log, bool close = false) where T : Form
        {
            var texts = new List<string>();
            string seen = null;
            bool started = false;
            // BeginInvoke queues the click and returns at once, so this thread can poll while
            // modal dialogs and boxes block the click; click.IsCompleted turns true when the
            // handler returns.
            var click = run.Form.BeginInvoke((Action)(() =>
            {
                var menu = run.Get<ToolStripMenuItem>(item);
                // A hidden item is not Available, so its _Click handler is found by name with the
                // Reflect binding flags and invoked directly.
                if (menu.Available) menu.PerformClick();
                else run.Form.GetType().GetMethod(item + "_Click", Any).Invoke(run.Form, new object[] { menu, EventArgs.Empty });
            }));
            // Polls every 100 ms; after 90 s the assertion fails, reporting the box texts and the
            // last log seen.
            for (var end = DateTime.Now.AddSeconds(90); !click.IsCompleted; Thread.Sleep(100))
            {
                Assert.True(DateTime.Now < end, "still in " + item + ": " + string.Join(" / ", texts) + "\n" + seen);
                // run.Ui still reaches the UI thread because modal dialogs and message boxes pump
                // its messages.
                run.Ui(() =>
                {
                    var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    // The dialog's first multiline text box is its log; once the dialog closes,
                    // the last text read is kept.
                    seen = dialog?.Controls.OfType<TextBox>().First(t => t.Multiline).Text.Replace("\r\n", "\n") ?? seen;
                    // Boxes are matched by the type name MessageBoxForm, their text read from the
                    // private msgbox_text field, and the OK button found with & mnemonics
                    // stripped.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // A box is handled first in each poll, so start and close wait for a poll with
                    // no box showing.
                    if (box != null)
                    {
                        texts.Add(F<string>(box, "msgbox_text"));
                        box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick();
                    }
                    else if (dialog != null && !started) { started = true; start?.Invoke(dialog); }
                    else if (dialog != null && close && texts.Count > 0) dialog.Close();
                });
            }
            log = seen;
            return texts;
        }

        [Fact]
        public void FirmwareErase_ErasesAndAsksForAReset()
        {
            using (var rx = new ReceiverRunner())
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN2"))
            {
                // The confirmation and result boxes come in this order; the log holds the command
                // and its outcome.
                Assert.Equal(new[] { "Do you really want to erase firmware?", "Erasing completed" }, Menu<FirmwareErase>(run, "toolStripMenuItem_FIRMWARE_ERASE", null, out string log));
                Assert.Equal("[ \"@fer\" ]\n[FER] Done\n", log);
                Assert.Contains("<< @fer", rx.Log);
            }
        }

        [Fact]
        public void FirmwareErase_Refused_ShowsTheFailureOnly()
        {
            using (new ReceiverRunner("--flash locked"))
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN2"))
            {
                Assert.Equal(new[] { "Do you really want to erase firmware?", "detect error" }, Menu<FirmwareErase>(run, "toolStripMenuItem_FIRMWARE_ERASE", null, out _));
            }
        }

        // the updater, config and firmware file; erase before and check the version after, or not
        static Action<FirmwareDownload> Gen2(string[] files, bool eraseAndCheck) => d =>
        {
            F<TextBox>(d, "textBox_UPDATER_FILE").Text = files[0];
            F<TextBox>(d, "textBox_CONFIG_FILE").Text = files[1];
            F<TextBox>(d, "textBox_FIRMWARE_FILE").Text = files[2];
            // Both boxes take the same value, so erase and version check go together.
            F<CheckBox>(d, "checkBox_ERASE_FIRMWARE").Checked = F<CheckBox>(d, "checkBox_CHECK_VERSION").Checked = eraseAndCheck;
            F<Button>(d, "button_OK").PerformClick();
        };

        [Fact]
        public void FirmwareDownload_Gen2_SendsUpdaterConfigAndFirmware_ThenChecksTheVersion()
        {
            using (var rx = new ReceiverRunner())
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN2"))
            {
                // Files gen2.0 to gen2.2 of 40000, 1000 and 40100 bytes fill the updater, config
                // and firmware boxes in that order.
                var files = new[] { 40000, 1000, 40100 }.Select((n, i) => Make(rx, "gen2." + i, n)).ToArray();
                Assert.Equal(new[] { "Firmware download is finished successfully." }, Menu(run, "toolStripMenuItem_FIRMWARE_UPDATE", Gen2(files, true), out string log));
                Kept(rx, files[0], "udl.bin");
                Kept(rx, files[1], "fdl-config.bin");
                Kept(rx, files[2], "fdl.bin");
                Assert.Contains("[VER] FW 1.00.000", log);
                Assert.DoesNotContain("### resend", log);   // no reply taken as a resend request
            }
        }

        [Fact]
        public void FirmwareDownload_Gen2_AResendRequestFailsTheRun()
        {
            using (var rx = new ReceiverRunner("--bad-packet 2"))
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN2"))
            {
                // With --bad-packet 2 the receiver log shows a resend reply during the updater;
                // the run must stop there, so no @fdl command follows.
                var files = new[] { 40000, 100, 100 }.Select((n, i) => Make(rx, "gen2." + i, n)).ToArray();
                // close: true shuts the dialog after the failure box, so the click returns.
                Assert.Equal(new[] { "Firmware download is failed" }, Menu(run, "toolStripMenuItem_FIRMWARE_UPDATE", Gen2(files, false), out _, close: true));
                Assert.Contains(">> [udl] Resnd", rx.Log);
                Assert.DoesNotContain("<< @fdl", rx.Log);
            }
        }

        // the four images; erase before and check the version after
        static Action<FirmwareDownloadGen3> Gen3(string[] files) => d =>
        {
            for (int i = 0; i < 4; i++) F<TextBox>(d, "textBox_FIRMWARE" + (i + 1)).Text = files[i];
            F<CheckBox>(d, "checkBox_ERASE_FIRMWARE").Checked = F<CheckBox>(d, "checkBox_CHECK_VERSION").Checked = true;
            F<Button>(d, "button_OK").PerformClick();
        };

        [Fact]
        public void FirmwareDownload_Gen3_LoadsFourImagesAtTheBootPrompt()
        {
            using (var rx = new ReceiverRunner())
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN3_ES"))
            {
                // Images of 20000, 9000, 5000 and 3000 bytes named fw.ebin1 to fw.ebin4, stored by
                // the receiver as load1.bin to load4.bin.
                var files = new[] { 20000, 9000, 5000, 3000 }.Select((n, i) => Make(rx, "fw.ebin" + (i + 1), n)).ToArray();
                Assert.Equal(new[] { "Firmware download is finished successfully." }, Menu(run, "toolStripMenuItem_FIRMWARE_UPDATE", Gen3(files), out string log));
                for (int i = 0; i < 4; i++) Kept(rx, files[i], $"load{i + 1}.bin");
                Assert.Contains("[VER] FW 1.00.000", log);
            }
        }

        [Fact]
        public void FirmwareDownload_Gen3_ALoadhPacketRefused_StopsTheRun()
        {
            using (var rx = new ReceiverRunner("--bad-packet 2"))
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN3_ES"))
            {
                var files = new[] { 20000, 100, 100, 100 }.Select((n, i) => Make(rx, "fw.ebin" + (i + 1), n)).ToArray();
                Assert.Equal(new[] { "Firmware download is failed" }, Menu(run, "toolStripMenuItem_FIRMWARE_UPDATE", Gen3(files), out string log, close: true));
                // The log ends at block 2 of 3 of the first image with a No reply and a data
                // error, and no LOADC line reaches the receiver.
                Assert.EndsWith("### Send FIRMWARE Block 2/3\nNo\nData Error. \n", log);
                Assert.DoesNotContain("<< LOADC", rx.Log);
            }
        }

        [Fact]
        public void FirmwareDownload_AMissingFile_FailsTheRunBeforeTheFlashIsErased()
        {
            using (var rx = new ReceiverRunner())
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN2"))
            {
                string missing = Path.Combine(rx.Folder, "missing");
                // The third file is missing, and though erase is checked no erase reaches the
                // receiver; the same is checked for Gen3 with the fourth image missing.
                Assert.Equal(new[] { "Firmware download is failed" }, Menu(run, "toolStripMenuItem_FIRMWARE_UPDATE", Gen2(new[] { Make(rx, "gen2.0", 100), Make(rx, "gen2.1", 100), missing }, true), out _, close: true));
                // Switches target within the same connection, so the Gen3 dialog opens next.
                run.Ui(() => run.Form.toolStripMenuItem_TARGET_Click(run.Get<ToolStripMenuItem>("toolStripMenuItem_GEN3_ES"), EventArgs.Empty));
                var files = new[] { 100, 100, 100 }.Select((n, i) => Make(rx, "fw.ebin" + (i + 1), n)).Append(missing).ToArray();
                Assert.Equal(new[] { "Firmware download is failed" }, Menu(run, "toolStripMenuItem_FIRMWARE_UPDATE", Gen3(files), out _, close: true));
                Assert.DoesNotContain("<< @fer", rx.Log);
            }
        }

        [Fact]
        public void ForceBoot_ThenFlashLessBoot_LoadsTheFirmwareAtTheLoadersBaudRate()
        {
            using (var rx = new ReceiverRunner("--loader-baud 230400,2"))
            using (var run = new ProgramRunner())
            using (new Connected(run, "toolStripMenuItem_GEN3_ES"))
            {
                Assert.Equal(new[] { "Start boot mode. Download the firmware by clicking [Option -> Firmware Download]" }, Menu<ForceBoot>(run, "toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD", null, out _));
                Assert.Contains("<< @fud", rx.Log);

                // hidden in this (customer) build; its handler runs it
                Assert.False(run.Ui(() => run.Get<ToolStripMenuItem>("toolStripMenuItem_FirmwareFlashLessBoot").Available));
                var files = new[] { 20000, 9000, 6000, 5000, 4000, 3000 }.Select((n, i) => Make(rx, "flb" + i, n)).ToArray();
                var port = run.Get<SerialPort>("serialPort1");
                var settings = new List<string>();
                var done = false;
                // A background thread samples the port's baud rate, stop bits and handshake every
                // 20 ms until done is set, recording each setting the port passes through.
                var watch = new Thread(() => { for (; !done; Thread.Sleep(20)) settings.Add(port.BaudRate + " " + port.StopBits + " " + port.Handshake); });
                watch.Start();
                var texts = Menu<FirmwareFlashLessBootGen3>(run, "toolStripMenuItem_FirmwareFlashLessBoot", d =>
                {
                    // Two loaders and four firmware images, in the order the receiver stores them
                    // as load1.bin to load6.bin.
                    var boxes = new[] { "textBox_LOADER1", "textBox_LOADER2", "textBox_FRIMWARE1", "textBox_FRIMWARE2", "textBox_FRIMWARE3", "textBox_FRIMWARE4" };
                    for (int i = 0; i < 6; i++) F<TextBox>(d, boxes[i]).Text = files[i];
                    F<Button>(d, "button_Run").PerformClick();
                }, out _);
                // Sampling stops only after the click returned, so the last sample shows the
                // settings the port is left with.
                done = true;
                watch.Join();
                Assert.Equal(new[] { "Firmware flash less boot download is finished successfully." }, texts);
                for (int i = 0; i < 6; i++) Kept(rx, files[i], $"load{i + 1}.bin");
                // 230400 baud, two stop bits and RTS handshake were in use at some point; the port
                // ends at 115200, one stop bit, no handshake, still open.
                Assert.Contains("230400 Two RequestToSend", settings);
                Assert.Equal("115200 One None", settings.Last());
                Assert.True(port.IsOpen);
            }
        }
    }
}
