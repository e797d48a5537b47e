/*
 * Handles the main form's serial input, its satellite list and diagram panels, its user buttons
 * and its playback of command log files. Each received byte goes to updateByteData in one of two
 * ways: directly, or after binaryNmea has buffered a binary frame and converted it. The receive
 * handler shares the close and received flags with other code; both are read and written under
 * lock(this). It also shares the swtNMEA_TIMEOUT stopwatch, which it locks on. Command playback
 * runs on a BackgroundWorker: getCmdList reads blocks from ReadCmdLogFileHandle, and execCommand
 * sends each command and polls waitCmd until a "[CMD] Done" or "[CMD] Err" key is set elsewhere.
 * initUserButton must run before setUserButton's values are used by clicks, and
 * registNavigationControls must fill naviControlList before settingNavigationControls positions
 * its controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;

namespace GNSS_Monitor
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Cycles the clicked column through three sort states and keeps the header arrow in step,
        /// then redraws the list. sateListSortComp holds the column and order that
        /// displaySatelliteList later uses as the comparer.
        /// </summary>
        private void listView_Satelite_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SortOrder? firstOrder;
            SortOrder? secondOrder;
            // The column index is cast straight to the Columns enum, so the enum's values must
            // follow the ListView's column order.
            var column = (Classes.SatelliteListValue.Columns)e.Column;

            // ID and PRN sort ascending first; every other column sorts descending first, so the
            // highest C/N0 comes to the top on the first click.
            if ((column == Classes.SatelliteListValue.Columns.ID) || (column == Classes.SatelliteListValue.Columns.PRN))
            {
                // ID or PRN
                firstOrder = SortOrder.Ascending;
                secondOrder = SortOrder.Descending;
            }
            else
            {
                // C/N0
                firstOrder = SortOrder.Descending;
                secondOrder = SortOrder.Ascending;
            }

            // Repeated clicks on one column go None, first order, second order, back to None. For
            // example, three clicks on C/N0 give Descending, then Ascending, then unsorted.
            if (this.sateListSortComp.Colume == column)
            {
                // 同一カラムの場合の処理
                if (this.sateListSortComp.Order == SortOrder.None)
                {
                    // 0→1
                    this.sateListSortComp.Order = firstOrder.Value;
                }
                else if (this.sateListSortComp.Order == firstOrder)
                {
                    // 1→-1
                    this.sateListSortComp.Order = secondOrder.Value;
                }
                else
                {
                    // -1→0
                    this.sateListSortComp.Order = SortOrder.None;
                }
            }
            else
            {
                // 異なるカラムの場合の処理
                if (this.sateListSortComp.Colume != Classes.SatelliteListValue.Columns.NONE)
                {
                    // ソートのマークを消す
                    Classes.Util.ListView_SetSortMark(this.listView_Satelite.Handle, (int)this.sateListSortComp.Colume, SortOrder.None);
                }

                // 一番目のソートキーとして扱う
                this.sateListSortComp.Colume = column;
                // Switching to another column always starts at its first order, whatever the
                // previous column's state was. The previous column's arrow has already been
                // cleared above.
                this.sateListSortComp.Order = firstOrder.Value;
            }

            // ソートのマークを表示する
            Classes.Util.ListView_SetSortMark(listView_Satelite.Handle, e.Column, this.sateListSortComp.Order);

            // 衛星一覧の表示
            displaySatelliteList(listView_Satelite);
        }

        /// <summary>
        /// Runs on the serial port's event thread rather than the UI thread, so UI changes in this
        /// handler go through BeginInvoke.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ポート切断処理で、クローズしたのにイベントが走る場合がある為下記処理を実施する
            if (this.getCloseFlag())
            {
                // Once the close flag is set, the handler detaches itself and ignores the pending
                // bytes.
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                return;
            }

            var port = sender as SerialPort;
            // Marks the form as busy receiving for as long as the handler runs. The finally block
            // clears the flag again, even when an exception occurs.
            this.setSerialReceivedFlag(true);

            // do not leave new data unprocessed
            lock (sender)
            {
                try
                {
                    // The timer is stopped and the NMEA timeout stopwatch is reset while bytes are
                    // handled. The finally block restarts both, so the stopwatch measures only the
                    // gap since the last burst. The timer is switched on the window's thread: one
                    // switched from this thread stops ticking under Mono.
                    BeginInvoke(new Action(() => timer_TTFF.Enabled = false));
                    lock (swtNMEA_TIMEOUT)
                    {
                        swtNMEA_TIMEOUT.Reset();
                    }

                    // The loop keeps reading until BytesToRead reaches zero, so bytes that arrive
                    // while a chunk is being decoded are handled in the same call.
                    while (port.BytesToRead != 0)
                    {
                        if (port.IsOpen == false) { break; }
                        // The buffer is sized to the count available at this moment. Bytes that
                        // arrive later are picked up on the next pass of the loop.
                        byte[] buf = new byte[port.BytesToRead];
                        port.Read(buf, 0, buf.Length);
                        // The raw bytes go to the binary log before any decoding, so the file
                        // keeps binary frames exactly as they were received.
                        if (binFileHandle != null)
                        {
                            binFileHandle.Write(buf, 0, buf.Length);
                        }
                        foreach (byte c in buf)
                        {
                            // Each byte goes one of three ways. Outside binary mode, it is passed
                            // on unless IsStartBinary claims it as the start of a binary frame.
                            // Inside binary mode, it is handed to AddBinary.
                            if (!binaryNmea.IsBinaryMode)
                            {
                                if (!binaryNmea.IsStartBinary(c))
                                {
                                    updateByteData(c, new Action<byte, bool>(dataReceived));
                                }
                            }
                            else if (!binaryNmea.AddBinary(c))
                            {
                                // When AddBinary returns false, the bytes buffered so far are
                                // replayed into updateByteData as ordinary text.
                                foreach (byte b in binaryNmea.GetBufferData())
                                {
                                    updateByteData(b, new Action<byte, bool>(dataReceived));
                                }
                            }
                            else if (binaryNmea.IsComplete)
                            {
                                // When AddBinary accepts the byte and the frame is complete, the
                                // bytes that Convert produces are fed in as if they had arrived as
                                // text. If the frame is accepted but not yet complete, nothing is
                                // passed on for this byte.
                                foreach (byte b in binaryNmea.Convert())
                                {
                                    updateByteData(b, new Action<byte, bool>(dataReceived));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A read or decode error only appears in the error bar. The finally block
                    // still restarts the stopwatch and timer and clears the received flag.
                    this.UpdateErrorBar(ex.Message);
                }
                finally
                {
                    lock (swtNMEA_TIMEOUT)
                    {
                        swtNMEA_TIMEOUT.Start();
                    }
                    BeginInvoke(new Action(() => timer_TTFF.Enabled = true));
                    // Cleared last, after the timer has been queued to restart, so the flag covers
                    // the whole time the handler is working.
                    this.setSerialReceivedFlag(false);
                }
            }
        }

        /// <summary>
        /// [衛星選択]ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SEL_SATELLITE_Click(object sender, EventArgs e)
        {
            //----------------------------------------
            // 座標

            Button btn = (Button)sender;
            // The popup's top-left corner is placed at the button's right edge and converted to
            // screen coordinates, because Show takes a screen point.
            Point pt = btn.ClientRectangle.Location;
            pt.X += btn.Width;
            pt.Y += 0;
            Point pos = btn.PointToScreen(pt);

            //----------------------------------------
            // ContextMenuStripExの作成

            Controls.ContextMenuStripEx menu = new Controls.ContextMenuStripEx();

            //----------------------------------------
            // Allメニュー以外のメニュー情報を保存するリスト
            List<ToolStripMenuItem> OtherMenuList = new List<ToolStripMenuItem>();

            //----------------------------------------
            // Allメニュー以外のメニューを保存するリスト
            List<Controls.SatelliteSelMenu> itemList = new List<Controls.SatelliteSelMenu>();

            //----------------------------------------
            // Allメニューの作成
            Controls.SatelliteAllMenu it_all =
                new Controls.SatelliteAllMenu(menu, itemList);
            // The All item comes first, and it is built with itemList before the list has any
            // entries. The GNSS items below each take it_all, and each is added both to itemList
            // and to the menu.
            menu.Items.Add(it_all);

            //----------------------------------------
            // セパレータ
            menu.Items.Add(new ToolStripSeparator());

            //----------------------------------------
            // 各GNSSのメニュー
            Controls.SatelliteSelMenu it_gps =
                new Controls.SatelliteSelMenu("GPS", satelliteDiagram[0], "DspGps", it_all);
            // Each GNSS item is bound to satelliteDiagram[0] and a display-setting name, and also
            // to it_all so that it can report back to the All item.
            itemList.Add(it_gps);
            menu.Items.Add(it_gps);

            Controls.SatelliteSelMenu it_glonass =
                new Controls.SatelliteSelMenu("GLONASS", satelliteDiagram[0], "DspGlonass", it_all);
            itemList.Add(it_glonass);
            menu.Items.Add(it_glonass);

            Controls.SatelliteSelMenu it_bd =
                new Controls.SatelliteSelMenu("BeiDou", satelliteDiagram[0], "DspBeidou", it_all);
            itemList.Add(it_bd);
            menu.Items.Add(it_bd);

            Controls.SatelliteSelMenu it_galileo =
                new Controls.SatelliteSelMenu("Galileo", satelliteDiagram[0], "DspGalileo", it_all);
            itemList.Add(it_galileo);
            menu.Items.Add(it_galileo);

            Controls.SatelliteSelMenu it_qzss =
                new Controls.SatelliteSelMenu("QZSS", satelliteDiagram[0], "DspQzss", it_all);
            itemList.Add(it_qzss);
            menu.Items.Add(it_qzss);
            //----------------------------------------
            // セパレータ
            menu.Items.Add(new ToolStripSeparator());

            Controls.SatelliteSelMenu it_vbar =
                new Controls.SatelliteSelMenu("Visible Bar", satelliteDiagram[0], "VisibleBar", it_all);
            // Visible Bar is added to the menu but not to itemList, so it is kept apart from the
            // five GNSS items handled through the All item.
            menu.Items.Add(it_vbar);

            // SetCheck runs only after all five GNSS items are in itemList, so it sees the full
            // set.
            it_all.SetCheck();

            menu.Show(pos);
        }

        private void button_CAPTURE_SATELLITE_Click(object sender, EventArgs e)
        {
            // Captures the satellite diagram as a PNG file. The capture happens only after the
            // user has chosen a file name.
            var sfd = new SaveFileDialog();

            sfd.Filter = "PNG File|*.png";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The two overlay buttons are hidden so they do not appear in the screenshot. The
                // finally block in the tick handler shows them again.
                button_SEL_SATELLITE.Visible = false;
                button_CAPTURE_SATELLITE.Visible = false;

                //----------------------------------------
                // 遅延処理（0.5秒）
                var dtimer = new System.Windows.Forms.Timer();
                // The 500 ms delay gives the form time to repaint without the buttons (and the
                // dialog time to close) before the screen is grabbed.
                dtimer.Interval = 500;
                dtimer.Tick +=
                    (s, e2) =>
                    {
                        // Stopping the timer on the first tick makes the capture run only once.
                        dtimer.Stop();

                        try
                        {
                            // In SendKeys syntax, % is Alt, so this sends Alt+PrintScreen, which
                            // copies the active window to the clipboard as a bitmap.
                            SendKeys.SendWait("%{PRTSC}");

                            var clipboard = Clipboard.GetDataObject();
                            // If the clipboard holds no bitmap, no file is written, but the
                            // finally block still restores the buttons.
                            if (clipboard.GetDataPresent(DataFormats.Bitmap))
                            {
                                var data = (Bitmap)clipboard.GetData(DataFormats.Bitmap);

                                //----------------------------------------
                                // 切り出す座標
                                int size_w = 298 + 40;
                                // The cut-out is 338 x 294 pixels, one pixel less in each
                                // direction than the 339 x 295 diagram area used by the mouse
                                // handlers.
                                int size_h = 257 + 37;

                                var bmp = new Bitmap(size_w, size_h);

                                //----------------------------------------
                                // 貼り付け先の座標
                                var tergetArea = new Rectangle(0, 0, size_w, size_h);
                                //----------------------------------------


                                int offsetX = 298 - (comboBox_NAVIGATION_LEFT.Location.X + groupBox_NAVIGATION.Location.X);
                                // The offsets shift the fixed reference coordinates by how far the
                                // navigation combo box sits from its reference point. For example,
                                // if the combo box X plus the group box X equals 298, offsetX is
                                // 0.
                                int offsetY = 433 - (comboBox_NAVIGATION_LEFT.Location.Y + groupBox_NAVIGATION.Location.Y);
                                int x;
                                // The left diagram's region starts at 261 and the right one's at
                                // 600, the same 339-pixel gap the other layout code uses. With
                                // offsetX of 0, the left crop begins at x = 270.
                                if (numLeftDiagram == MONITOR.SAT)
                                {
                                    x = 261 - offsetX + 9;
                                }
                                else
                                {
                                    x = 600 - offsetX + 9;
                                }
                                // The vertical start is derived the same way. With offsetY of 0 it
                                // is 457 + 32 = 489, measured in the captured window bitmap.
                                var areaRect = new Rectangle(x, 457 - offsetY + 32, size_w, size_h);

                                //----------------------------------------
                                // 切り出し＆貼り付け＆保存
                                Graphics g1 = Graphics.FromImage(bmp);
                                // Copies the source rectangle from the captured bitmap into the
                                // whole new bitmap at 1:1, because the source and target sizes
                                // match.
                                g1.DrawImage(data, tergetArea, areaRect, GraphicsUnit.Pixel);
                                g1.Dispose();
                                bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            }
                        }
                        catch (Exception ex)
                        {
                            Classes.Util.ErrMsgBox(ex.Message);	//エラーメッセージを表示する	
                        }
                        finally
                        {
                            // Runs on success, on error and when there is no bitmap, so the
                            // buttons never stay hidden.
                            button_SEL_SATELLITE.Visible = true;
                            button_CAPTURE_SATELLITE.Visible = true;
                        }
                    };
                dtimer.Start();
            }
        }

        /// <summary>
        /// Both flags are read and written under lock(this), because the serial event thread and
        /// the UI thread both use them.
        /// </summary>
        private bool getSerialReceivedFlag()
        {
            lock (this)
            {
                return this.serialReceivedFlag;
            }
        }

        private void setSerialReceivedFlag(bool flag)
        {
            lock (this)
            {
                this.serialReceivedFlag = flag;
            }
        }

        private bool getCloseFlag()
        {
            lock (this)
            {
                return this.cloaseFlag;
            }
        }

        /// <summary>
        /// The close flag can only be set, never cleared here. Once set, every later DataReceived
        /// call unhooks itself and returns.
        /// </summary>
        private void setClsoeFlag()
        {
            lock (this)
            {
                this.cloaseFlag = true;
            }
        }

        /// <summary>
        /// EmBandﾌﾚｰﾑが取れているかﾁｪｯｸする
        /// </summary>
        /// <returns>true：取れている、false：取れていない</returns>
        private bool findL1S()
        {
            // Only the three listed targets are searched; every other target reports false at
            // once.
            if ((this.TargetBD != TARGET.GEN2) && (this.TargetBD != TARGET.GEN3_ES) && (this.TargetBD != TARGET.GEN3_TS))
            {
                return false;
            }
            
            // Scans the 64 channel slots of nmea[0] and returns true at the first satellite whose
            // PRN is between 183 and 191 inclusive.
            for (int i = 0; i < 64; i++)
            {
                int id = nmea[0].ChInfo.GetSatellite(i).Prn;
                if( (183 <= id) && (id <= 191) )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 個人設定ﾌｧｲﾙの読み込み
        /// </summary>
        private void loadSettingFile()
        {
            // Reads settings from a per-user copy in the work folder rather than from the profile
            // file itself.
            settingFile = new SettingFile();
            String sourceFile = SettingFile.GetProfilePath();
            String destFile = Path.Combine(Classes.Folders.WorkFolder, System.Windows.Forms.Application.ProductName + ".ini");

            // 個人設定格納用のフォルダが存在しない場合に作成する
            try
            {
                String destSum = Path.GetDirectoryName(destFile);
                if (!Directory.Exists(destSum))
                {
                    // フォルダが存在しない場合に作成する
                    Directory.CreateDirectory(destSum);
                }

                // The profile is copied only when no working copy exists yet, so later edits to
                // the working copy survive restarts.
                if (File.Exists(sourceFile) && !File.Exists(destFile))
                {
                    File.Copy(sourceFile, destFile);
                }

                // Any failure in creating the folder, copying or opening is swallowed, leaving
                // settingFile constructed but possibly never opened.
                settingFile.Open(destFile);
            }
            catch
            { }
        }

        /// <summary>
        /// NMEAの処理ﾀｲﾑｱｳﾄ時間を設定
        /// </summary>
        private void setNmeaTimeout()
        {
            // The result is 0 in three cases: auto-adjust is checked, neither option is checked,
            // or the manual text is not an integer.
            if (toolStripMenuItem_NMEA_TIMEOUT_AUTO_ADJUST.Checked == true)
            {
                // 自動調整の場合
                NmeaTimeout = 0;
            }
            else if (toolStripMenuItem_NMEA_TIMEOUT.Checked == true)
            {
                // 指定の場合は基本周期未満の値を基本周期に補正して値をｾｯﾄする
                int value;
                if (int.TryParse(toolStripTextBox_NMEA_TIMEOUT.Text, out value))
                {
                    // A manual value below BASE_VEL is raised to BASE_VEL, so entries such as 0 or
                    // a negative number become the base period.
                    NmeaTimeout = Math.Max(BASE_VEL, value);
                }
                else
                {
                    NmeaTimeout = 0;
                }
            }
            else
            {
                NmeaTimeout = 0;
            }
        }

        /// <summary>
        /// Koichiroﾊﾟｰｻの使用ﾌﾗｸﾞの判定
        /// </summary>
        private void setKoichiroFlag()
        {
            // Each of the three targets takes isKoichiro from its own I2C binary menu item, so
            // only the item that matches the current TargetBD matters.
            if (this.TargetBD == TARGET.GEN2)
            {
                this.isKoichiro = this.toolStripMenuItem_GEN2_I2CBINARY.Checked;
            }
            else if (this.TargetBD == TARGET.GEN3_TS)
            {
                this.isKoichiro = this.toolStripMenuItem_GEN3_TS_I2CBINARY.Checked;
            }
            else if (this.TargetBD == TARGET.GEN3_ES)
            {
                this.isKoichiro = this.toolStripMenuItem_GEN3_ES_I2CBINARY.Checked;
            }
            else
            {
                // Targets other than these three never use the Galnetix.
                this.isKoichiro = false;
            }
        }

        /// <summary>
        /// 選択ｺﾏﾝﾄﾞに合ったﾒﾆｭｰの有効/無効を設定する
        /// </summary>
        private void setEnable()
        {
            bool enable = true;

            // The connection menu stays disabled for as long as the playback form exists and is
            // visible.
            if ((this.formPlayback != null) && (this.formPlayback.Visible == true))
            {
                enable = false;
            }
            
            this.toolStripMenuItem_CONNECTION.Enabled = enable;
        }

        /// <summary>
        /// COMﾎﾟｰﾄの設定
        /// </summary>
        private void setupSerialPort()
        {
            // 選択中のﾎﾟｰﾄ番号取得前に、リストを更新する
            String[] usedPort = SerialPort.GetPortNames();
            // Port names are read before the dialog opens, so the dialog is built from the current
            // list. With no ports present, only a warning is shown.
            if (usedPort.Length > 0)
            {
                SettingFile setting = SettingFile.GetInstance();
                formPort.CheckVerVisible = true;
                // The dialog's check box is filled from the saved setting; after OK, the user's
                // choice is written back.
                formPort.CheckVer = setting.GetBool("Main", Classes.Const.Ini.Main_Section.CheckVerAfterConnected.Key, Classes.Const.Ini.Main_Section.CheckVerAfterConnected.Def);
                formPort.Setup(serialPort1);
                formPort.Enabled = true;
                if (formPort.DialogOK())
                {
                    // The check-version choice is saved as soon as OK is pressed, before the port
                    // is reconfigured, so a later error does not lose it.
                    setting.SetValue("Main", Classes.Const.Ini.Main_Section.CheckVerAfterConnected.Key, formPort.CheckVer.ToString());

                    // 接続中の場合は、ｸﾛｰｽﾞしてから設定を行う
                    if (!toolStripMenuItem_ON.Enabled)
                    {
                        // A disabled ON item means a connection is open. It is closed first so the
                        // new settings apply to a closed port.
                        DisconnectPort();
                    }

                    try
                    {
                        //----------------------
                        // ポート設定値を渡す
                        formPort.SetPort(this.serialPort1);

                        //----------------------
                        // COMポートの設定値を
                        // INIファイルに保存する
                        formPort.SaveSetting(settingFile);

                        //----------------------
                        // 再接続
                        if (formPort.IsReconnect)
                        {
                            // Reconnects only when the dialog requests it; otherwise the port
                            // stays closed with the new settings.
                            connectPortAndCheckVer();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Setting Error."+ ex.Message, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Please check the port-connection with your computer.", this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// ﾎﾟｰﾄを接続し、設定に応じてﾊﾞｰｼﾞｮﾝを確認する
        /// </summary>
        private void connectPortAndCheckVer()
        {
            // "@ver" is sent only when the port actually opened and the saved check-version
            // setting is true. The setting is re-read on every call.
            ConnectPort();
            if (serialPort1.IsOpen
                && SettingFile.GetInstance().GetBool("Main", Classes.Const.Ini.Main_Section.CheckVerAfterConnected.Key, Classes.Const.Ini.Main_Section.CheckVerAfterConnected.Def))
            {
                SendTextSerial1("@ver");
            }
        }

        /// <summary>
        /// 設定ﾌｧｲﾙから衛星一覧表示ﾘｽﾄの表示処理
        /// </summary>
        /// <param name="listView"></param>
        private void displaySatelliteList(System.Windows.Forms.ListView listView)
        {
            // 件数なしは終了
            if (listView.Items.Count == 0)
            {
                return;
            }

            // Once any items exist, at least 64 are needed, because both branches index rows 0 to
            // 63.
            if (this.sateListSortComp.Order == SortOrder.None)
            {
                // 未ソートは固定部分を最初に表示
                for (int s = 0; s < 64; s++)
                {
                    // Unsorted, row s always shows channel s.
                    displaySatellite(s, listView.Items[s]);
                }
            }
            else
            {
                // ソートした順序で表示
                List<int> keys = new List<int>();
                for (int i = 0; i < 64; i++)
                {
                    keys.Add(i);
                }

                // The comparer is given the current nmea[0] and the customer flag before sorting,
                // so it compares channels on up-to-date values.
                sateListSortComp.SetNmea(nmea[0], IsCUSTMER);
                // The keys 0 to 63 are channel indexes. After sorting, row s shows channel
                // keys[s]; for example, if channel 12 sorts first, row 0 shows it.
                keys.Sort(sateListSortComp);

                for (int s = 0; s < keys.Count; s++)
                {
                    displaySatellite(keys[s], listView.Items[s]);
                }
            }
            listView.Invalidate();
        }

        private Color getSatelliteListForeColor(NMEA_Parser.Satellite satellite, int fix_stat)
        {
            Color retColor;
            // fix_stat 1 picks a colour by satellite type, 2 gives the lock colour, and any other
            // value gives the no-fix colour.
            if (fix_stat == 1)
            {
                switch (satellite.Type)
                {
                    case NMEA_Parser.Satellite.TYPE.GLONASS:
                        retColor = Color_FIX_GLN;
                        break;
                    case NMEA_Parser.Satellite.TYPE.QZSS_L1S:
                        retColor = Color_FIX_RED;
                        break;
                    case NMEA_Parser.Satellite.TYPE.SBAS:
                        retColor = Color.Purple;
                        break;
                    default:
                        retColor = Color_FIX;
                        break;
                }
            }
            else if (fix_stat == 2)
            {
                retColor = Color_LOCK;
            }
            else
            {
                retColor = Color_NO_FIX;
            }

            // In non-customer mode, a satellite marked 'B' always gets the back-channel colour,
            // whatever its fix state.
            if (!IsCUSTMER && satellite.FrontOrBack == 'B')
            {
                retColor = Color_BACK_CH;
            }

            return retColor;
        }

        /// <summary>
        /// 方位表示にMouse処理を追加する
        /// </summary>
        private void setPositionDiagramMouseEvent()
        {
            //この数字は見た目で調整してる。
            const int width = 339;
            const int height = 295;
            // The rectangles are computed once, when the handlers are registered, and the closures
            // keep them. The left one starts at 261 - offsetX and the right one 339 pixels further
            // along.
            int offsetX = 298 - (this.comboBox_NAVIGATION_LEFT.Location.X + this.groupBox_NAVIGATION.Location.X);
            int offsetY = 433 - (this.comboBox_NAVIGATION_LEFT.Location.Y + this.groupBox_NAVIGATION.Location.Y);
            int x, y;
            x = 261 - offsetX;
            y = 457 - offsetY;
            var leftRect = new Rectangle(x, y, width, height);
            x = 600 - offsetX;
            var rightRect = new Rectangle(x, y, width, height);

            // The drag state lives in locals captured by both lambdas, so MouseDown and MouseUp
            // share it without any form fields.
            bool isMoveStart = false;
            int start_x = 0;
            int start_y = 0;

            groupBox_NAVIGATION.MouseDown += (s, e) =>
            {
                Rectangle rect;
                // The left panel is checked first. Only a panel currently showing the position
                // diagram accepts a drag; otherwise the click is ignored.
                if (this.numLeftDiagram == MONITOR.POS)
                {
                    rect = leftRect;
                }
                else if (this.numRightDiagram == MONITOR.POS)
                {
                    rect = rightRect;
                }
                else
                {
                    return;
                }

                // 方位表示画面上にﾏｳｽがある場合
                Point 位置和 = groupBox_NAVIGATION.PointToScreen(new Point(e.X, e.Y));
                Point client = this.PointToClient(位置和);
                // AutoScrollPosition is zero or negative when scrolled, so subtracting it gives
                // unscrolled layout coordinates. For example, scrolled down 100 pixels with
                // client.Y of 50 gives 150.
                Point pt = new Point(client.X - this.AutoScrollPosition.X, client.Y - this.AutoScrollPosition.Y);
                if (rect.Contains(pt))
                {
                    this.Cursor = Cursors.Hand;
                    // The start point is kept in group box coordinates, the same space as the
                    // MouseUp point, so the drag distance needs no conversion.
                    start_x = e.X;
                    start_y = e.Y;

                    this.positionDiagram[0].DrawCenterPos = true;
                    groupBox_NAVIGATION.Invalidate();

                    isMoveStart = true;
                }
            };

            groupBox_NAVIGATION.MouseUp += (s, e) =>
            {
                if (isMoveStart)
                {
                    isMoveStart = false;

                    this.Cursor = Cursors.Default;

                    // The center moves by the drag distance in pixels times the plot scale, with
                    // the sign reversed. For example, dragging 10 pixels right at scale 2 passes
                    // -20 for X.
                    double scale = double.Parse(this.comboBox_PLOT_SCALE.Text);
                    this.positionDiagram[0].MoveCenter(
                        (start_x - e.X) * scale
                        , (start_y - e.Y) * scale, 15.0);
                    this.positionDiagram[0].UpdatePosition(15.0);

                    if (!IsCUSTMER)
                    {
                        // In non-customer mode, the RAW diagram is given the same center so that
                        // both plots stay aligned.
                        this.positionDiagramRAW[0].CopyCenterPosition(this.positionDiagram[0]);
                        this.positionDiagramRAW[0].UpdatePosition(15.0);
                    }

                    groupBox_NAVIGATION.Invalidate();
                }

                // ﾂｰﾙﾁｯﾌﾟを閉じる
                this.toolTip1.Hide(this);
                // The tooltips are hidden and the center marker cleared on every MouseUp, even
                // when no drag started.
                this.toolTip2.Hide(this);
                this.toolTip3.Hide(this);

                this.positionDiagram[0].DrawCenterPos = false;
            };
        }
        
        /// <summary>
        /// 衛星番号表示にﾂｰﾙﾁｯﾌﾟを追加する
        /// </summary>
        private void setSatelliteDiagramMouseEvent()
        {
            //この数字は見た目で調整してる。
            const int width = 339;
            const int height = 295;
            int offsetX = 298 - (this.comboBox_NAVIGATION_LEFT.Location.X + this.groupBox_NAVIGATION.Location.X);
            int offsetY = 433 - (this.comboBox_NAVIGATION_LEFT.Location.Y + this.groupBox_NAVIGATION.Location.Y);
            int x, y;
            x = 261 - offsetX;
            y = 457 - offsetY;
            var leftRect = new Rectangle(x, y, width, height);
            x = 600 - offsetX;
            var rightRect = new Rectangle(x, y, width, height);

            bool dspToolTip = false;
            // One ToolTip is created per registration and shared by both lambdas through the
            // captured dspToolTip flag.
            var toolTip = new ToolTip();

            groupBox_NAVIGATION.MouseDown += (s, e) =>
            {
                // 非表示の場合は応答しない
                if (this.satelliteDiagram[0].ToolTipDataList.Count == 0) { return; }

                // The panel is chosen the same way as for the position diagram: left first, and
                // only if it shows the satellite diagram.
                Rectangle rect;
                if (this.numLeftDiagram == MONITOR.SAT)
                {
                    rect = leftRect;
                }
                else if (this.numRightDiagram == MONITOR.SAT)
                {
                    rect = rightRect;
                }
                else
                {
                    return;
                }

                // 衛星情報表示画面上にﾏｳｽがある場合
                Point 位置和 = groupBox_NAVIGATION.PointToScreen(new Point(e.X, e.Y));
                Point client = this.PointToClient(位置和);
                Point pt = new Point(client.X - this.AutoScrollPosition.X, client.Y - this.AutoScrollPosition.Y);
                if (rect.Contains(pt))
                {
                    // Walks the list from the end, so where entries overlap, the later entry wins,
                    // and only one tooltip is shown.
                    for (int i = this.satelliteDiagram[0].ToolTipDataList.Count - 1; i >= 0; i--)
                    {
                        var data = this.satelliteDiagram[0].ToolTipDataList[i];
                        if (data.HitTest(client))
                        {
                            // ﾏｳｽの位置をﾛｰｶﾙ座標で
                            Point 位置和i = this.PointToClient(Control.MousePosition);
                            // Offset from the cursor by 20 and 40 pixels so the tooltip does not
                            // sit under the pointer.
                            位置和i.X += 20;
                            位置和i.Y += 40;

                            dspToolTip = true;
                            toolTip.Show(data.ToolTipMsg, this, 位置和i);
                            break;
                        }
                    }
                }
            };

            groupBox_NAVIGATION.MouseUp += (s, e) =>
            {
                if (dspToolTip)
                {
                    dspToolTip = false;
                    // The tooltip is visible only while the mouse button is held down over a
                    // satellite.
                    toolTip.Hide(this);
                }
            };
        }

        /// <summary>
        /// ﾕｰｻﾞﾎﾞﾀﾝの初期化
        /// </summary>
        private void initUserButton()
        {
            // Clickｲﾍﾞﾝﾄの登録
            this.button_USER_BUTTON_00.Click += (s, e) =>
            {
                // Each lambda reads UbName and UbCommand at click time, so values reloaded later
                // by setUserButton take effect without registering the handlers again.
                button_USER_BUTTON_Click_Common(UbName[0], UbCommand[0]);
            };
            this.button_USER_BUTTON_01.Click += (s, e) =>
            {
                button_USER_BUTTON_Click_Common(UbName[1], UbCommand[1]);
            };
            this.button_USER_BUTTON_02.Click += (s, e) =>
            {
                button_USER_BUTTON_Click_Common(UbName[2], UbCommand[2]);
            };
            this.button_USER_BUTTON_03.Click += (s, e) =>
            {
                button_USER_BUTTON_Click_Common(UbName[3], UbCommand[3]);
            };
            this.button_USER_BUTTON_04.Click += (s, e) =>
            {
                button_USER_BUTTON_Click_Common(UbName[4], UbCommand[4]);
            };
            this.button_USER_BUTTON_05.Click += (s, e) =>
            {
                button_USER_BUTTON_Click_Common(UbName[5], UbCommand[5]);
            };
            this.button_USER_BUTTON_06.Click += (s, e) =>
            {
                button_USER_BUTTON_Click_Common(UbName[6], UbCommand[6]);
            };
            this.button_USER_BUTTON_07.Click += (s, e) =>
            {
                button_USER_BUTTON_Click_Common(UbName[7], UbCommand[7]);
            };

            // Called last, so the name and command arrays are filled before any button can be
            // clicked.
            this.setUserButton();
        }

        /// <summary>
        /// ﾕｰｻﾞﾎﾞﾀﾝの設定
        /// </summary>
        private void setUserButton()
        {
            // The array order matches the indexes of UserButton, UbName and UbCommand.
            Button[] buttons ={
                this.button_USER_BUTTON_00
                , this.button_USER_BUTTON_01
                , this.button_USER_BUTTON_02
                , this.button_USER_BUTTON_03
                , this.button_USER_BUTTON_04
                , this.button_USER_BUTTON_05
                , this.button_USER_BUTTON_06
                , this.button_USER_BUTTON_07
            };

            //----------------------------------------
            // 設定情報の読み込み
            Classes.UserButton ubtn = new Classes.UserButton();
            ubtn.AutoLoad();
            // Exactly MAX_USER_BUTTON entries are read, so buttons, UbName, UbCommand and toolTips
            // must each hold at least that many.
            for (int i = 0; i < Classes.UserButton.MAX_USER_BUTTON; i++)
            {
                this.UbName[i] = ubtn[i].Name;
                this.UbCommand[i] = ubtn[i].Command;

                if (ubtn[i].Enable)
                {
                    buttons[i].Text = UbName[i];
                    buttons[i].Visible = true;
                    // Old tooltips are removed first, so repeated calls do not leave stale text on
                    // the button.
                    toolTips[i].RemoveAll();
                    toolTips[i].SetToolTip(buttons[i], UbCommand[i]);
                }
                else
                {
                    buttons[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// ﾅﾋﾞｹｰｼｮﾝﾓﾆﾀ表示切替用ｺﾝﾄﾛｰﾙの登録
        /// </summary>
        private void registNavigationControls()
        {
            // Records two positions for each control, 339 pixels apart, so it can follow its
            // diagram to either panel. The flag says which side the designer placed it on.
            Action<Control, MONITOR, bool> RegisterControl
                =
                    (Control control, MONITOR target, bool left) => 
                    {
                        navigationControl data = new navigationControl();
                        data.Control = control;
                        data.TargetDiagram = target;
                        if (left)
                        {
                            data.LocationLeft = new Point(control.Location.X, control.Location.Y);
                            // A control placed on the left gets its right position 339 pixels
                            // further right.
                            data.LocationRight = new Point(control.Location.X + 339, control.Location.Y);
                        }
                        else
                        {
                            data.LocationLeft = new Point(control.Location.X - 339, control.Location.Y);
                            data.LocationRight = new Point(control.Location.X, control.Location.Y);
                        }
                        this.naviControlList.Add(data);
                    };

            // Both satellite panel buttons are registered with false, which means their designer
            // positions are treated as the right-hand positions.
            RegisterControl(this.button_SEL_SATELLITE, MONITOR.SAT, false);
            RegisterControl(this.button_CAPTURE_SATELLITE, MONITOR.SAT, false);
        }

        /// <summary>
        /// ﾅﾋﾞｹｰｼｮﾝﾓﾆﾀ表示切替用ｺﾝﾄﾛｰﾙの設定
        /// </summary>
        private void settingNavigationControls()
        {
            foreach (var data in this.naviControlList)
            {
                // If both panels show the target diagram, the left position wins. A control whose
                // diagram is not shown is hidden.
                if (this.numLeftDiagram == data.TargetDiagram)
                {
                    // 左
                    data.Control.Visible = true;
                    data.Control.Location = data.LocationLeft;
                }
                else if (this.numRightDiagram == data.TargetDiagram)
                {
                    // 右
                    data.Control.Visible = true;
                    data.Control.Location = data.LocationRight;
                }
                else
                {
                    // 非表示
                    data.Control.Visible = false;
                }
            }
        }

        /// <summary>
        /// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_SEND_LOG_COMMAND_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so the called methods touch the UI only through methods
            // such as UpdateErrorBar.
            BackgroundWorker bw = (BackgroundWorker)sender;

            commandMainLoop(bw);

            //----------------------------------------
            // 中止ﾘｸｴｽﾄの場合
            if (bw.CancellationPending)
            {
                // Setting Cancel lets RunWorkerCompleted see the run as cancelled when the loop
                // ended because of a stop request.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞ処理
        /// </summary>
        /// <param name="worker"></param>
        private void commandMainLoop(BackgroundWorker worker)
        {
            List<string> cmdList;
            List<object> paramList;
            int loop;

            //----------------------------------------
            // 終端に到達するまで
            while (!this.ReadCmdLogFileHandle.EndOfStream)
            {
                cmdList = new List<string>();
                paramList = new List<object>();
                // Each call returns either one command or one Loop block, with a repeat count: 1
                // for a single command, -1 for an infinite loop.
                this.getCmdList(cmdList, paramList, out loop);

                //----------------------------------------
                if (cmdList.Count == 0)
                {
                    continue;
                }

                //----------------------------------------
                Func<int, bool> isLoop =
                    (cnt) =>
                    {
                        // For example, "Loop 3" runs the block three times and "Loop 0" skips it.
                        // A bare "Loop", or any negative count, repeats until cancelled, until the
                        // port closes or until a command fails.
                        if (loop >= 0)
                        {
                            // 決められた回数ループ
                            return (cnt < loop) ? true : false;
                        }
                        else
                        {
                            // 無限ループ
                            return true;
                        }
                    };

                // Cancellation and port state are checked before every command, so a stop request
                // ends even an infinite loop before the next send.
                for (int cnt = 0; isLoop(cnt); cnt++)
                {
                    for (int i = 0; i < cmdList.Count; i++)
                    {
                        //----------------------------------------
                        // 中止ﾘｸｴｽﾄ
                        if (worker.CancellationPending)
                        {
                            return;
                        }

                        //----------------------------------------
                        // ﾎﾟｰﾄが閉じていたら中止
                        if (!this.serialPort1.IsOpen)
                        {
                            this.UpdateErrorBar("Serial port closed.");
                            return;
                        }

                        // ｺﾏﾝﾄﾞ実行
                        if (string.Compare(cmdList[i], "Sleep", true) == 0)
                        {
                            // The Sleep parameter is an int in milliseconds. Sleep is not followed
                            // by the extra BASE_VEL delay that commands get.
                            this.execSleep((int)paramList[i], worker);
                        }
                        else
                        {
                            // A timeout, an Err reply or cancellation in execCommand ends the
                            // whole playback, not just the current block.
                            if (!this.execCommand(cmdList[i], (string)paramList[i], worker))
                            {
                                // 中止
                                return;
                            }

                            //----------------------------------------
                            // 基本周期分のDelayを行う
                            Thread.Sleep(BASE_VEL);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ﾛｸﾞﾌｧｲﾙからｺﾏﾝﾄﾞを取得
        /// </summary>
        /// <param name="cmdList"></param>
        /// <param name="paramList"></param>
        /// <param name="loopCnt"></param>
        private void getCmdList(List<string> cmdList, List<object> paramList, out int loopCnt)
        {
            // Reset to 1 on every call, so a single command outside a loop runs once.
            loopCnt = 1;

            //----------------------------------------
            // ループ中フラグ
            bool loopIn = false;

            //----------------------------------------
            // 終端に到達するまで
            while (!this.ReadCmdLogFileHandle.EndOfStream)
            {
                var line = this.ReadCmdLogFileHandle.ReadLine();

                //----------------------------------------
                // 空行は飛ばして次へ
                if (line.Trim() == string.Empty)
                {
                    continue;
                }

                //----------------------------------------
                // コメントは無視して次へ
                if (line.StartsWith("//"))
                {
                    continue;
                }

                //----------------------------------------
                // 関数を分割して取得する
                var items = new List<string>();
                // Splits only on spaces and drops the empty pieces. Whitespace-only lines were
                // skipped above, so items always has at least one entry here.
                foreach (string col in line.Split(' '))
                {
                    if (col != string.Empty)
                    {
                        items.Add(col);
                    }
                }

                // Only lines that start with "//" in the first column are treated as comments.
                var cmd = items[0];

                //----------------------------------------
                if (!loopIn)
                {
                    //----------------------------------------
                    // ループ発見
                    if (string.Compare(cmd, "Loop", true) == 0)
                    {
                        // The count defaults to -1, which means loop forever, when "Loop" has no
                        // number or its number does not parse.
                        loopIn = true;

                        // Loop回数
                        loopCnt = -1;
                        int work;
                        if ((items.Count >= 2) && (int.TryParse(items[1], out work)))
                        {
                            loopCnt = work;
                        }
                        continue;
                    }
                }
                else
                {
                    //----------------------------------------
                    // ループ終端発見
                    if (string.Compare(cmd, "Next", true) == 0)
                    {
                        // Stops at Next and returns the whole block. Inside a block, Loop is not
                        // treated as a keyword, so a nested Loop line is reported as not a
                        // command.
                        loopIn = false;
                        break;
                    }
                }

                // Sleep is recognised first. Any other token must be 4 or 5 characters long and
                // begin with "@" to count as a command; for example, "@ver" qualifies.
                if (string.Compare(cmd, "Sleep", true) == 0)
                {
                    // 待ちは2番目の値を時間（ms）として処理する
                    int sleepTime = 1000;
                    // Sleep without a valid number waits the default 1000 ms.
                    int work;
                    if ((items.Count >= 2) && (int.TryParse(items[1], out work)))
                    {
                        sleepTime = work;
                    }

                    cmdList.Add(cmd);
                    paramList.Add(sleepTime);

                    // Outside a block, each Sleep or command is returned as soon as it is read, so
                    // it runs before the next line is parsed.
                    if (!loopIn)
                    {
                        // ループ中でなければ、ここまでのｺﾏﾝﾄﾞを実行する
                        break;
                    }
                }
                else if ((cmd.Length < 4 || 5 < cmd.Length) || (cmd.IndexOf("@") != 0))
                {
                    // そもそもｺﾏﾝﾄﾞではない場合
                    this.UpdateErrorBar("Not Command [" + line + "]");
                }
                else
                {
                    //----------------------------------------
                    // ｺﾏﾝﾄﾞの場合
                    cmdList.Add(cmd);
                    // For a command, the whole original line is stored as the parameter, and it is
                    // sent as the full text.
                    paramList.Add(line);

                    if (!loopIn)
                    {
                        // ループ中でなければ、ここまでのｺﾏﾝﾄﾞを実行する
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 待機ﾒｲﾝﾙｰﾌﾟ
        /// </summary>
        /// <param name="sleepTime"></param>
        /// <param name="worker"></param>
        private void execSleep(int sleepTime, BackgroundWorker worker)
        {
            // Waits in slices of at most BASE_VEL, so a stop request is noticed within one slice.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            while (true)
            {
                if (worker.CancellationPending)
                {
                    // 中止ﾘｸｴｽﾄ
                    return;
                }

                // ﾀｲﾑｱｳﾄ判定
                int elapsedTime = (int)stopwatch.ElapsedMilliseconds;
                // Leaves once the elapsed time exceeds the requested time; a request of 0 or less
                // ends after the first check.
                if (elapsedTime > sleepTime)
                {
                    return;
                }

                // The last slice sleeps only for the time that remains. For example, with 30 ms
                // left and BASE_VEL above 30, it sleeps 30 ms.
                int delay = sleepTime - elapsedTime;
                if (delay > BASE_VEL)
                {
                    Thread.Sleep(BASE_VEL);
                }
                else
                {
                    // 残り時間が基本周期未満なので残り時間待機
                    Thread.Sleep(delay);
                }
            }
        }

        /// <summary>
        /// ｺﾏﾝﾄﾞ実行して正常応答を待つ
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="line"></param>
        /// <param name="worker"></param>
        /// <returns></returns>
        private bool execCommand(string cmd, string line, BackgroundWorker worker)
        {
            // The reply keys are built from the command without its "@", in upper case. For
            // example, "@ver" waits for "[VER] Done" or "[VER] Err".
            var doneMsg = string.Format("[{0}] Done", cmd.Substring(1).ToUpper());
            var errMsg = string.Format("[{0}] Err", cmd.Substring(1).ToUpper());
            // Both keys are registered before the command is sent, so a fast reply still has an
            // entry to mark. This loop only reads them. The receive thread enumerates the keys, so
            // they are added and removed under its lock.
            lock (this.waitCmd)
            {
                this.waitCmd.Add(errMsg, false);
                this.waitCmd.Add(doneMsg, false);
            }

            try
            {
                //----------------------------------------
                // ｺﾏﾝﾄﾞ送信
                this.SendTextSerial1(line);

                //----------------------------------------
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                while (true)
                {
                    //----------------------------------------
                    // ﾀｲﾑｱｳﾄ判定
                    if (stopwatch.ElapsedMilliseconds > 5000)
                    {
                        // 5000 ms without either reply counts as a failure and stops the playback.
                        this.UpdateErrorBar("No Response Timeout");
                        return false;
                    }

                    //----------------------------------------
                    // 中止ﾘｸｴｽﾄ
                    if (worker.CancellationPending)
                    {
                        return false;
                    }

                    //----------------------------------------
                    // ｴﾗｰｺﾏﾝﾄﾞ応答あり
                    if (this.waitCmd[errMsg])
                    {
                        // Err is checked before Done, so if both have been set, the command counts
                        // as failed.
                        return false;
                    }

                    //----------------------------------------
                    // 正常ｺﾏﾝﾄﾞ応答あり
                    if (this.waitCmd[doneMsg])
                    {
                        // Done ends the wait. The caller then adds its BASE_VEL pause before
                        // sending the next command.
                        return true;
                    }

                    //----------------------------------------
                    // 応答待ち
                    Thread.Sleep(BASE_VEL);
                }
            }
            finally
            {
                lock (this.waitCmd)
                {
                    // Removing both keys on every exit lets the same command be registered again
                    // the next time it appears in the log.
                    this.waitCmd.Remove(errMsg);
                    this.waitCmd.Remove(doneMsg);
                }
            }
        }

        /// <summary>
        /// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞ処理完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_SEND_LOG_COMMAND_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The PLAY/STOP button is reset only while it still reads STOP, so a run that has
            // already been stopped and reset is not closed twice.
            if (this.button_CMD_PLAY.Text.Equals("STOP"))
            {
                // 再生ﾎﾞﾀﾝ表示を戻す
                this.CloseReadCmdLog();
                this.button_CMD_PLAY.Text = "PLAY";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, not from a
            // finalizer, then lets the base Form release the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
