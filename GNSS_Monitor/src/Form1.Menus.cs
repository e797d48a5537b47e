/*
 * Takes each received serial byte, turns it into binary frames or text lines, and fans the results
 * out to the parser, the logs and the child windows; the rest of the code is the menu, pipe, paint
 * and command-log handlers around that path. While the navigation worker is busy, frames that
 * start with 0xA0 are collected into binDataArray. Every other byte is buffered until a newline,
 * and the line is then parsed, logged, checked for TTFF and wait keys, and passed to every
 * registered text receiver. Child windows hook into this stream by adding delegates under their
 * NAME key to textRecieverList, updateNmeaObserverList or packetFuncList. Modeless ones are kept
 * in controlFormList, so a second click on their menu item closes them. Pipe workers pass
 * COLD/WARM/HOT commands between copies of the program, and a timer flushes the parser when no
 * sentence has arrived within NmeaTimeout.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.IO.Pipes;
using System.Diagnostics;
using System.Configuration;
using System.Security.Principal;

using NMEA_Parser;
using GalneTix;
using GNSS_Monitor.Classes;
using Exce = Microsoft.Office.Interop.Excel;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes one byte at a time, in the order received. Any exception stops handling of that
        /// byte and is shown in the error bar, and the partial line or frame stays buffered for the
        /// next byte.
        /// </summary>
        private void dataReceived(byte data, bool isLogging)
        {
            try
            {
                // A byte hook, when one is set, takes every byte before any other handling. Once
                // it returns true it is detached, so the next byte goes down the normal path
                // again.
                if (serialDataRecieveHacker != null)
                {
                    if (serialDataRecieveHacker(data))
                        serialDataRecieveHacker = null;
                    return;
                }

                // Binary framing is active only while the navigation worker runs; at any other
                // time 0xA0 is treated as an ordinary text byte.
                if (backgroundWorker_GET_NAVIGATION.IsBusy == true)
                {
                    // A non-null binStream means a frame is being collected, so every byte goes
                    // into it and none reaches the text buffer.
                    if (binStream != null)
                    {
                        binStream.WriteByte(data);
                        if (numTransferSize == 0) // Not fixed.
                        {
                            // The size can only be known once bytes 2 and 3 have arrived. Until
                            // then, numTransferSize stays 0 and the completion check below is
                            // skipped.
                            if (binStream.Length >= 4)
                            {
                                byte[] head = binStream.GetBuffer();
                                // Frame length is read from bytes 2 and 3 once four bytes are in:
                                // the payload length plus the 4 header and 4 trailer bytes.
                                numTransferSize = ((head[2] << 8) | head[3]) + 8;
                            }
                        }
                        else
                        {
                            // Worked example: if head[2]=0x00 and head[3]=0x10, the size is
                            // 16+8=24, and the frame is complete when the 24th byte arrives. The
                            // minimum size of 8 always exceeds the 4 bytes seen when the size is
                            // set, so the exact-match test cannot be passed over.
                            if (binStream.Length == numTransferSize)
                            {
                                // binDataArray is read from another thread, hence the lock on the
                                // form. ToArray copies only the written bytes, while GetBuffer may
                                // return a longer buffer.
                                lock (this) binDataArray.Add(binStream.ToArray());
                                // Resetting both fields lets the next 0xA0 start a fresh frame.
                                binStream = null;
                                numTransferSize = 0;
                            }
                        }
                        return;
                    }

                    // Outside a frame, 0xA0 marks the start of one, so that byte is kept as the
                    // first header byte.
                    if (data == 0xa0)
                    {
                        binStream = new MemoryStream();
                        binStream.WriteByte(data);
                        return;
                    }
                }

                // The text path: bytes pile up in recieveMemBuffer until a newline ends the line.
                recieveMemBuffer.WriteByte(data);
                if (data == '\n')
                {
                    string recieveText = "";
                    // GetBuffer returns the whole backing array, which can include unused zero
                    // bytes past the written length. The printable/CR/LF filter drops those, along
                    // with any other control or high bytes.
                    foreach (byte d in recieveMemBuffer.GetBuffer())
                        if ((32 <= d && d < 128) || d == '\r' || d == '\n')
                            recieveText += Convert.ToChar(d);
                    // Trim removes the CR/LF that the filter kept, so parseNmea and the keyword
                    // checks see a bare sentence.
                    recieveText = recieveText.Trim();

                    // parseNmea also writes the line to the file log (when isLogging is set) and
                    // to the on-screen log. Its result says whether the parser accepted the line,
                    // and that decides whether the TTFF keyword check below runs.
                    bool bResult = parseNmea(recieveText, isLogging);

                    // The target's TTFF keywords (its start replies) are checked only for lines the
                    // parser did not accept. A match marks the reply done and restarts all three
                    // TTFF measurements; the reply of any command SendNmeaCommand sent marks it too.
                    string[] keywords;
                    if (bResult == false)
                        if (ttffKeywordDict.TryGetValue(TargetBD, out keywords))
                        {
                            foreach (string ttff_keyword in keywords)
                                if (recieveText.IndexOf(ttff_keyword) >= 0)
                                {
                                    IsReplyDone = true;
                                    for (int i = 0; i < 3; i++)
                                        ttffArray[i].Clear();
                                    break;
                                }
                            // nmeaReply is the expected prefix of a command reply. Like the
                            // keywords, it is only tested when TargetBD has an entry in
                            // ttffKeywordDict.
                            if (nmeaReply != null && recieveText.StartsWith(nmeaReply))
                                IsReplyDone = true;
                        }

                    // Every registered child window gets the cleaned line, whether or not the
                    // parser accepted it. Their callbacks run on this receive thread.
                    foreach (Action<string> callback in textRecieverList.Values)
                        callback(recieveText);

                    // for wait response (PLAY adds and removes the keys on its own thread)
                    List<string> removeItem = new List<string>();
                    // Matching keys are collected first and set afterwards, because assigning to a
                    // dictionary while enumerating its Keys would throw. A key matches when its
                    // text appears anywhere in the line.
                    lock (waitCmd)
                    {
                        foreach (string s in waitCmd.Keys)
                        {
                            if (recieveText.IndexOf(s) >= 0)
                                removeItem.Add(s);
                        }
                        foreach (string s in removeItem)
                            waitCmd[s] = true;
                    }

                    // A fresh buffer starts the next line. Reusing the old one would leave the
                    // previous line's bytes in the GetBuffer array.
                    recieveMemBuffer = new MemoryStream();

                    // Observers are notified and the form repainted only while the first parser
                    // reports its monitor as OK.
                    if (nmea[0].MonitorOk == true)
                    {
                        foreach (Action<NMEA_Parser.Parser> updateNmeaObserver in updateNmeaObserverList.Values)
                            updateNmeaObserver(nmea[0]);
                        Invalidate();
                    }
                }
            }
            catch (Exception e)
            {
                UpdateErrorBar(e.Message);
            }
        }

        /// <summary>
        /// Lines are added under a lock on the list itself, so any code that reads or clears
        /// nmeaReadBuffer must lock the same object.
        /// </summary>
        public void AppendNMEA(string line)
        {
            lock (nmeaReadBuffer)
                nmeaReadBuffer.Add(line);
        }

        /// <summary>
        /// Writes the line to the NMEA file and to the TTFF form's log file, each only when it is
        /// open. With the UTC checkbox on, the line gets a local-clock timestamp prefix such as
        /// "[2024/01/31/12:00:00.123]: ".
        /// </summary>
        private void saveLog(string line)
        {
            if (checkBox_NMEA_UTC.Checked)
                line = DateTime.Now.ToString("[yyyy/MM/dd/HH:mm:ss.fff]: ") + line;

            if (nmeaFileHandle != null)
            {
                // Flushing after every line keeps the file complete up to the last received
                // sentence if the program stops.
                nmeaFileHandle.WriteLine(line);
                nmeaFileHandle.Flush();
            }

            if (formTTFF.Logfile != null)
                formTTFF.Logfile.WriteLine(line);
        }

        /// <summary>
        /// Returns true only when nmea[0].ConvertNMEA accepted the line. Empty lines, skipped
        /// sentence types and exceptions all return false.
        /// </summary>
        private bool parseNmea(string line, bool isLogging)
        {
            bool ret = false;
            if (line.Length > 0)
            {
                // CR and LF are stripped again because this method can be called with text that
                // did not come through dataReceived's filter.
                line = line.Replace("\r", "").Replace("\n", "").Trim();

                // The file log is written before parsing, so lines that fail to parse are still
                // recorded.
                if (isLogging)
                    saveLog(line);

                appendLog(line);

                try
                {
                    NMEA_Parser.Parser nmea = this.nmea[0];

                    // These two sentence types bypass ConvertNMEA, so ret stays false for them and
                    // dataReceived goes on to test them against the TTFF keywords.
                    if ((line.Length >= 7 && line.Substring(0, 7) == "$QZQSM,")
                        || (line.Length >= 7 && line.Substring(0, 7) == "$GQQSM,"))
                    {
                        // skipped.
                    }
                    else
                        ret = nmea.ConvertNMEA(line);

                    // The three TTFF measurements are indexed 0 to 2 and cast to Parser.TTFF. Each
                    // one is updated after every line with whether the parser now reports that
                    // kind of fix.
                    for (int i = 0; i < 3; i++)
                    {
                        GetNMEA();
                        ttffArray[i].Update(nmea.IsFixed((NMEA_Parser.Parser.TTFF)i));
                    }

                    // The parser's own error text, when it has one, is shown without throwing.
                    if (nmea.ErrorMessage != "")
                        UpdateErrorBar(nmea.ErrorMessage);

                    // In auto-adjust mode, the timeout follows the measured interval between
                    // received sentences, plus a margin of BASE_VEL.
                    if (toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Checked == true)
                        NmeaTimeout = (int)NMEA_Parser.Parser.NmeaRecInterval + BASE_VEL;
                }
                catch (Exception ex)
                {
                    // The failing line is shown in brackets in front of the message, so the bad
                    // input can be seen in the error bar.
                    UpdateErrorBar("[" + line + "] " + ex.Message);
                }
            }
            return ret;
        }

        /// <summary>
        /// Appends one line to the on-screen log: to the terminal window when one is open,
        /// otherwise to richTextBox_LOG.
        /// </summary>
        private void appendLog(string line)
        {
            if (this.InvokeRequired)
            {
                // do append on GUI-Thread.
                IAsyncResult r = this.BeginInvoke(new Action<string>(appendLog), line);
                // The calling thread waits at most PORT_TIMEOUT for the GUI thread. After that it
                // returns anyway, and the queued append still runs later.
                r.AsyncWaitHandle.WaitOne(PORT_TIMEOUT);
                return;
            }

            line += Environment.NewLine;

            // With on-screen updating off, the line is still in the file log but is not shown.
            if (IsUpdateNmeaTextBox)
            {
                if (formTerminal == null)
                    FormTerminal.AppendText(
                        richTextBox_LOG,
                        line,
                        updateTextBox
                    );
                else
                    formTerminal.WriteText(line);
            }
        }

        /// <summary>
        /// Server side of the named pipe, writes queued commands.
        /// </summary>
        private void backgroundWorker_SERVER_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each server worker serves one slot of PipeCommand. The pipe allows up to 8 server
            // instances under the one name. "GNSS_Monitor" is the power-meter program's way back
            // to AutoControl, so the copies meet under a name of their own.
            int index = (int)e.Argument;

            // The using block disposes the pipe whenever the worker leaves, including the early
            // return while it is still waiting for a client.
            using (NamedPipeServerStream npss = new NamedPipeServerStream("GNSS_Monitor_Server", PipeDirection.InOut, 8))
            {
                try
                {
                    // Waits in BASE_VEL steps: a window that closes ends its servers, which frees
                    // the pipe for the next window of this process.
                    System.Threading.Tasks.Task connect = npss.WaitForConnectionAsync();
                    while (!connect.Wait(BASE_VEL))
                        if (getCloseFlag())
                            return;

                    // AutoFlush sends each command line to the client as soon as it is written.
                    using (StreamWriter sw = new StreamWriter(npss))
                    {
                        sw.AutoFlush = true;

                        do
                        {
                            // The slot is polled every BASE_VEL. A command stored twice before the
                            // next poll keeps only the later one.
                            System.Threading.Thread.Sleep(BASE_VEL);

                            // Clearing the slot after writing means each stored command is sent
                            // once. A writer checks for null before filling the slot again.
                            if (PipeCommand[index] != null)
                            {
                                sw.WriteLine(PipeCommand[index]);
                                PipeCommand[index] = null;
                            }
                        } while (e.Cancel == false && !getCloseFlag());
                    }
                }
                catch (ThreadAbortException)
                {
                    // the runtime ending the worker as the program exits: no message box then
                }
                catch (Exception err)
                {
                    // Errors such as a client going away end the worker after the message is
                    // shown; the pipe is not reopened here.
                    ErrorMessage(err.Message);
                }
            }
        }

        /// <summary>
        /// Client side of the named pipe, executes received commands.
        /// </summary>
        private void backgroundWorker_CLIENT_DoWork(object sender, DoWorkEventArgs e)
        {
            // Impersonation lets the server act as this client's identity; the pipe name matches
            // the one the server workers create.
            using (NamedPipeClientStream npcs = new NamedPipeClientStream(".", "GNSS_Monitor_Server", PipeDirection.InOut, PipeOptions.None, TokenImpersonationLevel.Impersonation))
            {
                try
                {
                    // Connect blocks until the first copy's server pipe exists on this machine ("."; Mono
                    // refuses any other server name, "localhost" too).
                    npcs.Connect();

                    // The reader turns the pipe into lines, and each line is one command.
                    using (StreamReader sr = new StreamReader(npcs))
                    {
                        do
                        {
                            // The sleep only yields between reads, since ReadLine already blocks
                            // until a line or end of stream.
                            System.Threading.Thread.Sleep(1);

                            // ReadLine returns null at end of stream; the ?. keeps that null
                            // instead of throwing. Commands are upper-cased, so "cold" and "COLD"
                            // act the same.
                            string command = sr.ReadLine()?.ToUpper().Trim();
                            if (command != null)
                            {
                                // Every received command is shown in the status bar, including
                                // ones that trigger no action.
                                UpdateNamedpipeStatusBar(command);

                                // Only COLD, WARM and HOT map to a restart command; any other text
                                // is just displayed.
                                if (command.Equals("COLD"))
                                    SendNmeaCommand(CMD.COLD);
                                else if (command.Equals("WARM"))
                                    SendNmeaCommand(CMD.WARM);
                                else if (command.Equals("HOT"))
                                    SendNmeaCommand(CMD.HOT);
                            }
                            // ends with its window, once the line read returns
                        } while (e.Cancel == false && !getCloseFlag());
                    }
                }
                catch (ThreadAbortException)
                {
                    // the runtime ending the worker as the program exits: no message box then
                }
                catch (Exception err)
                {
                    ErrorMessage(err.Message);
                }
            }
        }

        /// <summary>
        /// Erases the receiver's firmware after a connection check and an OK/Cancel prompt. Any
        /// exception, including one raised by the dialog, is ignored.
        /// </summary>
        private void toolStripMenuItem_FIRMWARE_ERASE_Click(object sender, EventArgs e)
        {
            string formName = FirmwareErase.NAME;

            try
            {
                if (checkPortConnection(sender, formName))
                {
                    if (MessageBox.Show(
                            "Do you really want to erase firmware?",
                            this.Text,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }

                    // While the modal dialog is open, received lines are routed to it through
                    // textRecieverList. The entry is removed once the dialog closes, so
                    // dataReceived stops calling a disposed form.
                    using (FirmwareErase f = new FirmwareErase(this))
                    {
                        // Add throws if a receiver with this key is already registered, and the
                        // empty catch below then ends the handler without showing the dialog.
                        textRecieverList.Add(formName, new Action<string>(f.UpdateLine));
                        f.ShowDialog();
                        textRecieverList.Remove(formName);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The GEN3_ES target uses its own download dialog. Every other target uses the common one,
        /// registered under the same key.
        /// </summary>
        private void toolStripMenuItem_FIRMWARE_DOWNLOAD_Click(object sender, EventArgs e)
        {
            try
            {
                string formName = FirmwareDownload.NAME;
                if (checkPortConnection(sender, formName) == true)
                {
                    if (TargetBD == TARGET.GEN3_ES)
                        using (FirmwareDownloadGen3 f = new FirmwareDownloadGen3(this))
                        {
                            textRecieverList.Add(formName, new Action<string>(f.UpdateLine));
                            f.ShowDialog();
                            textRecieverList.Remove(formName);
                        }
                    else
                        using (FirmwareDownload f = new FirmwareDownload(this))
                        {
                            textRecieverList.Add(formName, new Action<string>(f.UpdateLine));
                            f.ShowDialog();
                            textRecieverList.Remove(formName);
                        }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same registration pattern as the download dialogs, and it uses the download key. Unlike
        /// them, it has no try/catch.
        /// </summary>
        private void toolStripMenuItem_FORCEBOOT_FOR_FIRMWAREDOWNLOAD_Click(object sender, EventArgs e)
        {
            string formName = FirmwareDownload.NAME;
            if (checkPortConnection(sender, formName) == true)
            {
                using (ForceBoot f = new ForceBoot(this))
                {
                    textRecieverList.Add(formName, new Action<string>(f.UpdateLine));
                    f.ShowDialog();
                    textRecieverList.Remove(formName);
                }
            }
        }

        private void listView_POSITIONING_Click(object sender, EventArgs e)
        {
            // Toggles the flag for the row last chosen in ItemSelectionChanged, so the selection
            // event must fire before the click to act on the clicked row.
            modPositioning[numPosition] = !modPositioning[numPosition];
        }

        private void listView_POSITIONING_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemIndex is the row's position in the list, and it is used directly as the index
            // into modPositioning.
            int index = e.ItemIndex;

            numPosition = index;
        }


        /// <summary>
        /// Unlike the other tool windows, this one opens without a port check. It hooks into four
        /// lists: whole lines, a second line receiver under the "_Line" key, sent commands, and
        /// parser updates.
        /// </summary>
        private void toolStripMenuItem_AUTO_CONTROL_Click(object sender, EventArgs e)
        {
            string formName = FormAutoControl.NAME;

            // controlFormList tells whether the window is open. If it is, this click closes it;
            // this handler never removes the entries it adds.
            if (controlFormList.ContainsKey(formName) == false)
            {
                FormAutoControl f = new FormAutoControl(this);
                f.Show();

                textRecieverList.Add(formName, new Action<string>(f.UpdateSentence));
                textRecieverList.Add(formName + "_Line", new Action<string>(f.UpdateLine));
                textSenderList.Add(formName, new Action<string>(f.UpdateCmd));
                updateNmeaObserverList.Add(formName, new Action<NMEA_Parser.Parser>(f.UpdateNMEA));
                controlFormList.Add(formName, f);
            }
            else
                controlFormList[formName].Close();
        }

        private void toolStripMenuItem_OUTPUT_SENTENCE_Click(object sender, EventArgs e)
        {
            if (checkPortConnection(sender, "NMEA Output Setting") == true)
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                int pos = int.Parse(menu.Tag.ToString());

                // The clicked item is checked and its siblings unchecked before the command is
                // sent, so the menu shows the choice even if the target does not reply.
                updateDropDownItem(menu, toolStripMenuItem_OUTPUT_NMEA_SENTENCE.DropDownItems);
                SendTextSerial1(string.Format("@BSO {0}", pos));
            }
        }

        /// <summary>
        /// Toggles the operating-mode window. The form gets SendTextSerial1 so it can send its own
        /// commands, and it registers no receiver, so received lines do not reach it.
        /// </summary>
        private void toolStripMenuItem_OPERATING_MODE_SETTING_Click(object sender, EventArgs e)
        {
            string formName = FormOperatingModeSetting.NAME;
            if (controlFormList.ContainsKey(formName) == false)
            {
                if (checkPortConnection(sender, formName) == true)
                {
                    FormOperatingModeSetting f = new FormOperatingModeSetting(this, SendTextSerial1);
                    f.Show();
                    controlFormList.Add(formName, f);
                }
            }
            else
                controlFormList[formName].Close();
        }

        private void toolStripMenuItem_NMEA_SETTING_Click(object sender, EventArgs e)
        {
            string formName = FormNmeaSetting.NAME;

            if (controlFormList.ContainsKey(formName) == false)
            {
                if (checkPortConnection(sender, formName) == true)
                {
                    FormNmeaSetting f = new FormNmeaSetting(this, SendTextSerial1);
                    f.Show();
                    controlFormList.Add(formName, f);
                }
            }
            else
                controlFormList[formName].Close();
        }  

        /// <summary>
        /// Toggles the PVT log window, which both sends through SendTextSerial1 and receives every
        /// line through its UpdateLine receiver.
        /// </summary>
        private void toolStripMenuItem_PVT_LOG_Click(object sender, EventArgs e)
        {
            string formName = FormPVTLogSetting.NAME;
            
            if (controlFormList.ContainsKey(formName) == false)
            {
                if (checkPortConnection(sender, formName) == true)
                {
                    FormPVTLogSetting f = new FormPVTLogSetting(this, SendTextSerial1, null);
                    f.Show();
                    textRecieverList.Add(formName, new Action<string>(f.UpdateLine));
                    controlFormList.Add(formName, f);
                }
            }
            else
                controlFormList[formName].Close();
        }

        /// <summary>
        /// The spectrum window receives every text line and converts it itself.
        /// </summary>
        private void toolStripMenuItem_NOISE_TESTING_GEN2_Click(object sender, EventArgs e)
        {
            string formName = FormSpectrumGEN2.NAME;

            if (controlFormList.ContainsKey(formName) == false)
            {
                if (checkPortConnection(sender, formName) == true)
                {
                    FormSpectrumGEN2 f = new FormSpectrumGEN2(this);
                    f.Show();
                    textRecieverList.Add(formName, new Action<string>(f.ConvertSpectrumData));
                    controlFormList.Add(formName, f);
                }
            }
            else
                controlFormList[formName].Close();
        }

        /// <summary>
        /// Sensor windows take parsed packets from packetFuncList rather than text lines, and they
        /// share sensorDataDict with this form.
        /// </summary>
        private void toolStripMenuItem_SENSOR_Click(object sender, EventArgs e)
        {
            string formName = FormSensor.NAME;

            if (controlFormList.ContainsKey(formName) == false)
            {
                if (checkPortConnection(sender, formName) == true)
                {
                    FormSensor f = new FormSensor(this, sensorDataDict);
                    f.Show();
                    packetFuncList.Add(formName, new Action<Packet>(f.Update));
                    controlFormList.Add(formName, f);
                }
            }
            else
                controlFormList[formName].Close();
        }

        private void toolStripMenuItem_CURRENT_Click(object sender, EventArgs e)
        {
            string formName = FormCurrent.NAME;

            if (controlFormList.ContainsKey(formName) == false)
            {
                if (checkPortConnection(sender, formName) == true)
                {
                    // The indexer throws if sensorDataDict has no READ_CURRENT entry, so that
                    // entry must exist before this window can open.
                    FormCurrent f = new FormCurrent(this, sensorDataDict[Packet.TYPE.READ_CURRENT]);
                    f.Show();
                    packetFuncList.Add(formName, new Action<Packet>(f.Update));
                    controlFormList.Add(formName, f);
                }
            }
            else
                controlFormList[formName].Close();
        }

        /// <summary>
        /// The fixed timeout and auto-adjust are mutually exclusive: checking one unchecks the
        /// other, and setNmeaTimeout then applies the result.
        /// </summary>
        private void toolStripMenuItem_NMEA_TIMEOUT_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItem_NMEA_TIMEOUT.Checked == true)
                toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Checked = false;

            setNmeaTimeout();
        }

        private void toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Checked == true)
                toolStripMenuItem_NMEA_TIMEOUT.Checked = false;

            setNmeaTimeout();
        }

        private void toolStripMenuItem_ASSIST_Click(object sender, EventArgs e)
        {
            string formName = FormAssist.NAME;
            if (controlFormList.ContainsKey(formName) == false)
            {
                if (checkPortConnection(sender, formName) == true)
                {
                    FormAssist f = new FormAssist(this, true);
                    f.Show();
                    textRecieverList.Add(formName, new Action<string>(f.UpdateLine));
                    controlFormList.Add(formName, f);
                }
            }
            else
                controlFormList[formName].Close();
        }

        /// <summary>
        /// Public so SetTarget can call it with the matching drop-down item and a null EventArgs.
        /// The item's index in the drop-down becomes TargetBD, so the drop-down order must match
        /// the TARGET values.
        /// </summary>
        public void toolStripMenuItem_TARGET_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            TargetBD     = (TARGET)  updateDropDownItem(toolStripMenuItem, toolStripMenuItem_TARGET.DropDownItems);
            TargetName   = toolStripMenuItem.Text;

            //CUSTOMER
            if (IsCUSTMER == false)
                if (TargetBD == TARGET.GEN3_ES)
                {
                    // For GEN3_ES, the two extra firmware menu items appear and the positioning
                    // list grows taller, which moves the log box down and shrinks it. Any other
                    // target restores the shorter layout.
                    toolStripMenuItem1.Visible = true;
                    toolStripMenuItem_FirmwareFlashLessBoot.Visible = true;
                    listView_POSITIONING.Size = new Size(289, 413);
                    groupBox_POSITIONING.Size = new Size(305,433);
                    richTextBox_LOG.Location = new Point(10, 467);
                    richTextBox_LOG.Size = new Size(296, 128);
                    
                }
                else
                {
                    toolStripMenuItem1.Visible = false;
                    toolStripMenuItem_FirmwareFlashLessBoot.Visible = false;
                    listView_POSITIONING.Size = new Size(289, 274);
                    groupBox_POSITIONING.Size = new Size(305, 294);
                    richTextBox_LOG.Location = new Point(10, DEGREE_4);
                    richTextBox_LOG.Size = new Size(296, 265);
                }


            setKoichiroFlag();
        }


        /// <summary>
        /// Runs on each timer tick. Once no sentence has arrived for longer than NmeaTimeout, it
        /// flushes the parser's pending data to the observers; a timeout of 0 disables this.
        /// </summary>
        private void timer_NMEA_Tick(object sender, EventArgs e)
        {
            // Locking the timer object keeps ticks from overlapping if one runs long.
            lock (sender)
            {
                long elappsed = 0;
                // If the stopwatch is stopped, elappsed stays 0, so the timeout cannot fire.
                lock (swtNMEA_TIMEOUT)
                {
                    if (swtNMEA_TIMEOUT.IsRunning == true)
                        elappsed = swtNMEA_TIMEOUT.ElapsedMilliseconds;
                }

                // Worked example: with NmeaTimeout 1100 and 1250 ms elapsed, the flush runs; at
                // 900 ms, nothing happens.
                if ((0 != NmeaTimeout) && (NmeaTimeout < elappsed))
                {
                    //if not receive NMEA, clear binaryNmea buffer
                    binaryNmea.ClearBuffer();

                    try
                    {
                        // Observers and the repaint are triggered only when Flush reports there
                        // was something to flush.
                        if (nmea[0].Flush() == true)
                        {
                            foreach (Action<NMEA_Parser.Parser> updateNmeaObserver in updateNmeaObserverList.Values)
                                updateNmeaObserver(nmea[0]);
                            Invalidate();

                            // Keeps the elapsed time at which the flush fired, so the actual gap
                            // can be displayed or compared.
                            NmeaTimeoutValue = elappsed;
                        }
                    }
                    catch (Exception ex)
                    {
                        UpdateErrorBar(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Called from extern programs via cmdline.
        /// </summary>
        public void SetTarget(TARGET targetID)
        {
            // Callers from other threads are marshalled to the GUI thread and wait at most
            // PORT_TIMEOUT for it. The target is selected exactly as a menu click would select it.
            if (this.InvokeRequired)
            {
                // do on GUI-Thread.
                IAsyncResult r = this.BeginInvoke(new Action<TARGET>(SetTarget), targetID);
                r.AsyncWaitHandle.WaitOne(PORT_TIMEOUT);
                return;
            }

            // The TARGET value is used as the drop-down index, so an ID outside the item count
            // throws ArgumentOutOfRangeException.
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)toolStripMenuItem_TARGET.DropDownItems[(int)targetID];
            toolStripMenuItem_TARGET_Click(toolStripMenuItem, null);
        }

private void toolStripTextBox_NMEA_TIMEOUT_Click(object sender, EventArgs e)
{
    setNmeaTimeout();
}

private void toolStripMenuItem_STATUS_BAR_Click(object sender, EventArgs e)
{
    ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
    // Slot 2 of IsUpdateStatusBar follows this item's check state.
    IsUpdateStatusBar[2] = toolStripMenuItem.Checked;
}


private void toolStripComboBox_NMEA_SENTENCE_SelectedIndexChanged(object sender, EventArgs e)
{
    ToolStripComboBox toolStripComboBox = (ToolStripComboBox)sender;
    // The combo box's order must match Parser.TYPE, because the selected index is cast directly to
    // it.
    nmea[0].Target = (Parser.TYPE)toolStripComboBox.SelectedIndex;
}

/// <summary>
/// Makes the drop-down act as a radio group, matching on item text. It returns the index of the
/// checked item; with no match every item is unchecked and 0 is returned, and with duplicate texts
/// the last match's index wins.
/// </summary>
public int updateDropDownItem(ToolStripMenuItem toolStripMenuItem, ToolStripItemCollection toolStripItemCollection)
{
    int index = 0;
    int i = 0;

    foreach (var o in toolStripItemCollection)
    {
        // Every item in the collection must be a ToolStripMenuItem; a separator would throw
        // InvalidCastException here.
        var menuItemChild = (ToolStripMenuItem)o;
        if (toolStripMenuItem.Text.Equals(menuItemChild.Text) == false) // If differ from selected item -> Uncheck.
            menuItemChild.Checked = false;
        else
        {
            index = i;
            menuItemChild.Checked = true;
        }
        i++;
    }

    return index;
}

/// <summary>
/// Draws the frame of the satellite view, then the shared monitor drawing. The width and height
/// passed are fixed and do not follow the control's size.
/// </summary>
private void pictureBox_SATELLITE_Paint(object sender, PaintEventArgs e)
{
    var g = e.Graphics;
    int width = 600;
    int height = 457;
    Pen pen = new Pen(Color.DeepSkyBlue);
    // One is subtracted so the right and bottom border lines fall inside the visible area.
    int right = (int)(g.VisibleClipBounds.Width - 1f);
    int bottom = (int)(g.VisibleClipBounds.Height - 1f);

    g.Clear(Color.Black);
    g.DrawLine(pen, 0, 0, right, 0);
    g.DrawLine(pen, 0, bottom, right, bottom);
    g.DrawLine(pen, 0, 0, 0, bottom);
    g.DrawLine(pen, right, 0, right, bottom);

    Form1_Paint_Common(g, MONITOR.SAT, 339, width, height);

    // The three labels are drawn after the common drawing, so they stay on top of it.
    g.DrawString("0", label_UNIT_00.Font, Brushes.DarkKhaki, new PointF(165f, 5f));
    g.DrawString("30", label_UNIT_00.Font, Brushes.DarkKhaki, new PointF(161f, 50f));
    g.DrawString("60", label_UNIT_00.Font, Brushes.DarkKhaki, new PointF(161f, 95f));
}

private void pictureBox_IMAGE_Paint(object sender, PaintEventArgs e)
{
    var g = e.Graphics;
    
    // Scales the satellite picture onto this control. The width and height are the far edges of
    // the clip bounds, which equal the clip size only when the clip starts at the origin.
    g.DrawImage(pictureBox_SATELLITE.Image,
        0, 0, // x, y
        g.ClipBounds.Location.X + g.ClipBounds.Size.Width, // w
        g.ClipBounds.Location.Y + g.ClipBounds.Size.Height // h
    );

    // The UTC text box is refreshed on every repaint of this control.
    richTextBox_STEF_UTC.Text = string.Format(" {0}", nmea[0].Time.GetString());
}

private void checkBox_STEF_UTC_CheckedChanged(object sender, EventArgs e)
{
    CheckBox checkBox = (CheckBox)sender;

    label_STEF_UTC.Visible = richTextBox_STEF_UTC.Visible = checkBox.Checked;
}

private void updateStatus(NMEA_Parser.Parser nmea)
{
    // A null parser or an inactive activity monitor leaves all six fields as blank padded text
    // instead of stale values.
    var active = null != nmea ? nmea.IsActive(Parser.TYPE.PRACTICAL_ACTIVITY_MONITOR) : false;
    // {0,6} right-aligns each value in six characters; longer values are not cut.
    text_STEPS.Text = String.Format("{0,6}", active ? nmea.Sensor.Steps.ToString() : "");
    text_DISTANCE.Text = String.Format("{0,6}", active ? nmea.Sensor.Distance.ToString() : "");
    text_TEMPO.Text = String.Format("{0,6}", active ? nmea.Sensor.Tempo.ToString() : "");
    text_STRIDE.Text = String.Format("{0,6}", active ? nmea.Sensor.Stride.ToString() : "");
    text_VELOCITY.Text = String.Format("{0,6}", active ? nmea.Sensor.Velocity.ToString() : "");
    text_ACTIVITY.Text = String.Format("{0,6}", active ? nmea.Sensor.ActivityString() : "");
}

/// <summary>
/// Called when last recieve message updated.
/// </summary>
public void UpdateNMEA(NMEA_Parser.Parser nmea)
{
    // Fields are rewritten only when the parser's update count has changed, so repeated calls with
    // no new sentence do not touch the controls.
    if (cntSentence != nmea.UpdateCount)
    {
        updateStatus(nmea);

        cntSentence = nmea.UpdateCount;
    }
}

/// <summary>
/// Replaces any open command log with the given file. bAdd true appends to an existing file, and
/// false overwrites it.
/// </summary>
public void CreateCmdLog(string fileName, bool bAdd)
{
    try
    {
        if (cmdLogFileHandle != null)
        {
            cmdLogFileHandle.Flush();
            cmdLogFileHandle.Close();
        }

        cmdLogFileHandle = new StreamWriter(fileName, bAdd);
    }
    catch (Exception e)
    {
        UpdateErrorBar(e.Message);
    }
}

public void OpenReadCmdLog(string fileName)
{
    try
    {
        if (ReadCmdLogFileHandle != null)
            ReadCmdLogFileHandle.Close();

        // Encoding.Default reads the file in the system's default code page rather than assuming
        // UTF-8.
        ReadCmdLogFileHandle = new StreamReader(fileName, System.Text.Encoding.Default);
    }
    catch (Exception e)
    {
        UpdateErrorBar(e.Message);
    }
}

/// <summary>
/// Does nothing while no command log is open. Flushing after each line keeps the file current.
/// </summary>
public void WriteCmdLog(string line)
{
    if (cmdLogFileHandle != null)
    {
        cmdLogFileHandle.WriteLine(line);
        cmdLogFileHandle.Flush();
    }
}

public void CloseReadCmdLog()
{
    try
    {
        if (ReadCmdLogFileHandle != null)
        {
            ReadCmdLogFileHandle.Close();
            ReadCmdLogFileHandle = null;
        }
    }
    catch (Exception e)
    {
        UpdateErrorBar(e.Message);
    }
}

public void CloseCmdLog()
{
    try
    {
        if (cmdLogFileHandle != null)
        {
            cmdLogFileHandle.Flush();
            cmdLogFileHandle.Close();
            cmdLogFileHandle = null;
        }

        button_CMD_REC.Text = "REC";
    }
    catch (Exception e)
    {
        UpdateErrorBar(e.Message);
    }
}

/// <summary>
/// The button text is the recording state: "REC" means idle and "STOP" means recording. The default
/// name carries a yyyyMMdd_HHmmss stamp, such as cmdlog_20240131_120000.
/// </summary>
public void StartStopCmdLog()
{
    if (button_CMD_REC.Text.Equals("REC"))
    {
        string dateSting = DateTime.Now.ToString("yyyyMMdd_HHmmss");

        openFileDialog_LOG.DefaultExt = "txt";
        openFileDialog_LOG.Filter = "Command Log file(*.txt)|*.txt";
        openFileDialog_LOG.FileName = "cmdlog_" + dateSting;
        // This ShowDialog overload takes the form name and a path key, which the dialog uses for
        // its starting folder.
        if (openFileDialog_LOG.ShowDialog(this.Name, CURRENT_PATH_REC) == DialogResult.OK)
        {
            // The overwrite prompt only appears for an existing file, and cancelling leaves the
            // button at "REC".
            if (File.Exists(openFileDialog_LOG.FileName))
                if (MessageBox.Show("File already exists. Overwrite?",
                    this.ProductName,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

            // false means an existing file is truncated rather than appended to.
            CreateCmdLog(openFileDialog_LOG.FileName, false);
            button_CMD_REC.Text = "STOP";
        }
    }
    else
    {
        CloseCmdLog();
        button_CMD_REC.Text = "REC";
    }
}

private void button_CMD_REC_Click(object sender, EventArgs e)
{
    StartStopCmdLog();
}

/// <summary>
/// PLAY opens the chosen log and starts the replay worker. Clicking again while it runs only
/// requests cancellation; the worker must notice that request itself.
/// </summary>
private void button_CMD_PLAY_Click(object sender, EventArgs e)
{
    if (button_CMD_PLAY.Text.Equals("PLAY"))
    {
        openFileDialog_LOG.DefaultExt = "txt";
        openFileDialog_LOG.Filter = "Command Log file(*.txt)|*.txt";
        openFileDialog_LOG.FileName = "cmdlog_";
        if (openFileDialog_LOG.ShowDialog(this.Name, CURRENT_PATH_PLAY) == DialogResult.OK)
        {
            OpenReadCmdLog(openFileDialog_LOG.FileName);
            // If the file could not be opened, the handle is not set and no replay starts.
            if (ReadCmdLogFileHandle != null)
            {
                button_CMD_PLAY.Text = "STOP";

                // This waits on the GUI thread, freezing the window until a previous replay has
                // finished, because RunWorkerAsync throws while the worker is busy.
                while (backgroundWorker_SEND_LOG_COMMAND.IsBusy == true)
                {
                    Thread.Sleep(BASE_VEL);
                }

                backgroundWorker_SEND_LOG_COMMAND.RunWorkerAsync();
            }
        }
    }
    else
    {
        if (backgroundWorker_SEND_LOG_COMMAND.IsBusy == true)
            backgroundWorker_SEND_LOG_COMMAND.CancelAsync();
    }
}

private void toolStripMenuItem_FirmwareFlashLessBoot_Click(object sender, EventArgs e)
{
    try
    {
        string formName = FirmwareDownload.NAME;
        if (checkPortConnection(sender, formName) == true && TargetBD == TARGET.GEN3_ES)
        {
            using (FirmwareFlashLessBootGen3 f = new FirmwareFlashLessBootGen3(this))
            {
                textRecieverList.Add(formName, new Action<string>(f.UpdateLine));
                f.ShowDialog();
                textRecieverList.Remove(formName);
            }
        }
    }
    catch (Exception)
    {
    }
}

/// <summary>
/// Returns the shared form reference. It is null until the instance field has been assigned.
/// </summary>
public static Form1 GetInstance()
{
    return instance;
}

/// <summary>
/// volatile makes the latest assignment visible to threads that read the field through GetInstance.
/// </summary>
public volatile static Form1 instance = null;

/// <summary>
/// Playback needs the port closed. If it is open, the handler refuses while noise testing is
/// checked, and otherwise disconnects only after the user answers Yes.
/// </summary>
private void toolStripMenuItem_PLAYBACK_Click(object sender, EventArgs e)
{
    // ポートが閉じていない場合ポートを閉じる
    if (toolStripMenuItem_OFF.Enabled == true)
    {
        // ノイズ計測中は良さない
        if (toolStripMenuItem_NOISE_TESTING_GEN2.Checked == true)
        {
            Util.WarnMsgBox(
                "Please finish noise tesing before playback."
            );
            return;
        }

        // ポートを閉じて良いか確認する
        if (Util.ConfMsgBox_YesNo("Would you like to disconnect port first?") != DialogResult.Yes)
        {
            Util.WarnMsgBox(
                "Please disconnect port before playback."
            );
            return;
        }

        // ポートを閉じる
        DisconnectPort();
    }

    // The playback window is created once, sharing this form's parsers, diagrams and map, and is
    // reused on later clicks.
    if (formPlayback == null)
    {
        formPlayback = new FormPlayback(nmea, satelliteDiagram, positionDiagram, formMap, this);
    }

    Extensions.ShowFront(formPlayback);
    // setEnable runs after the window is shown, so menu states reflect the disconnected port and
    // open playback.
    setEnable();
}

private void toolStripMenuItem_USER_BUTTON_Click(object sender, EventArgs e)
{
    FormUserButton form = new FormUserButton();
    // User buttons are rebuilt only when the dialog returns OK.
    if (form.ShowDialog() == DialogResult.OK)
    {
        setUserButton();
    }
}

private void toolStripMenuItem_ON_Click(object sender, EventArgs e)
{
    connectPortAndCheckVer();
}

private void toolStripMenuItem_GOOGLE_EARTH_Click(object sender, EventArgs e)
{
    // The Google Earth window is created on first use, then brought to the front on later clicks.
    if (NumPointGE == null)
    {
        NumPointGE = new FormNumPointGE(this);
    }
    Extensions.ShowFront(NumPointGE);
}

/// <summary>
/// The three NMEA/binary menus use the same radio-group update, then call setKoichiroFlag.
/// </summary>
private void toolStripMenuItem_GEN2_NMEA_OR_BINARY_Click(object sender, EventArgs e)
{
    updateDropDownItem(sender as ToolStripMenuItem, toolStripMenuItem_GEN2.DropDownItems);
    setKoichiroFlag();
}

private void toolStripMenuItem_GEN3_TS_NMEA_OR_BINARY_Click(object sender, EventArgs e)
{
    updateDropDownItem(sender as ToolStripMenuItem, toolStripMenuItem_GEN3_TS.DropDownItems);
    setKoichiroFlag();
}

private void toolStripMenuItem_GEN3_ES_NMEA_OR_BINARY_Click(object sender, EventArgs e)
{
    updateDropDownItem(sender as ToolStripMenuItem, toolStripMenuItem_GEN3_ES.DropDownItems);
    setKoichiroFlag();
}

public void toolStripMenuItem_USERS_MANUAL_Click(object sender, EventArgs e)
{
    try
    {
        // Opens the file named by the UsersManual app setting, relative to the install folder,
        // using the program the shell has assigned to it. A missing setting or file shows an error
        // box.
        Process.Start(
            Path.Combine(
                Folders.InstallFolder,
                ConfigurationManager.AppSettings["UsersManual"]
            )
        );
    }
    catch (Exception ex)
    {
        Util.ErrMsgBox(ex.Message);
    }
}

private void toolStripMenuItem_ABOUT_Click(object sender, EventArgs e)
{
    try
    {
        FormAbout formAbout = new FormAbout(this);
        formAbout.ShowDialog();
    }
    catch (Exception ex)
    {
        // Unlike the other handlers, this rethrows the failure wrapped with the handler's name
        // instead of showing it.
        throw new ApplicationException("Form1::toolStripMenuItem_ABOUT_Click : " + ex.Message);
    }
}
    }
}
