/*
 * Downloads two loader images and four firmware images to a device over the main form's serial
 * port, with the transfer running on a BackgroundWorker off the UI thread. The Run button checks
 * that all six paths are filled in and starts the worker. DoWork reads each file whole and passes
 * them in a fixed order to fwDTCheck, which brings up the boot prompt with carriage returns, sends
 * LOADH or LOADC and then streams the bytes through IoProxy. Between the loaders and the firmware,
 * the device's reply to EXEC supplies a new baud rate and stop-bit count, and the port is reopened
 * with them. The old rate and handshake are kept in fields that RestorationBR puts back when the
 * worker completes, and the six paths persist in the main form's settings from Load to FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using GNSS_Monitor.Classes;
using System.IO.Ports;

namespace GNSS_Monitor
{
    public partial class FirmwareFlashLessBootGen3 : Form
    {
        // 定数の宣言
        public static readonly string NAME = "FirmwareFlashLessBootGen3";

        /// <summary>
        /// Keys under the NAME section of the main form's settings file. Load reads each path from
        /// these keys with an empty default, and FormClosed writes the text boxes back to them.
        /// </summary>
        private static readonly string LOADER1_FILENAME = "LOADER1 name";
        private static readonly string LOADER2_FILENAME = "LOADER2 name";
        private static readonly string FIRMWARE1_FILENAME = "FIRMWARE1 name";
        private static readonly string FIRMWARE2_FILENAME = "FIRMWARE2 name";
        private static readonly string FIRMWARE3_FILENAME = "FIRMWARE3 name";
        private static readonly string FIRMWARE4_FILENAME = "FIRMWARE4 name";

        /// <summary>
        /// Block size in bytes for loader transfers and block counts. A 20000-byte image gives
        /// 20000 / 8192 = 2 with remainder 3616, so it is sent as three blocks of 8192, 8192 and
        /// 3616 bytes at offsets 0, 8192 and 16384.
        /// </summary>
        private int TRANSFER_PACKET_SIZE = 8192;
        /// <summary>
        /// Send-mode values compared with the iSendMode argument of fwDTCheck. DIVISIOB_SEND cuts
        /// the image into TRANSFER_PACKET_SIZE blocks, and BATCH_SEND sends it in one piece.
        /// </summary>
        private int DIVISIOB_SEND = 1;
        private int BATCH_SEND = 2;
        /// <summary>
        /// Stop-bit count taken from the device's baud-rate reply by getBaudRate.
        /// ChengeSerialPortSetting applies it, and DoWork sets it back to 1 after a successful run.
        /// </summary>
        private int StopBit = 1;

        /// <summary>
        /// The values index the ptCmd table in fwDTCheck, so LOADH must stay 0 and LOADC 1 to match
        /// the order of the command strings there.
        /// </summary>
        private enum LoadCmd
        {
            LOADH = 0,
            LOADC = 1,
        }

        // オブジェクトの宣言
        private Form1 mainForm;
        /// <summary>
        /// Every exchange with the device in this form goes through this object, sending data and
        /// waiting for replies on the main form's serial port.
        /// </summary>
        private IoProxy ioProxy;
        /// <summary>
        /// Progress numerator, incremented before each ReportProgress. maxIndicator is the total
        /// DoWork expects: one step per loader block, one per firmware image and one for EXEC.
        /// </summary>
        private int numIndicator;
        private int maxIndicator;
        /// <summary>
        /// True while the port runs at the rate taken from the device. It stops
        /// ChengeSerialPortSetting from backing up an already changed setting, and it tells
        /// RestorationBR there is something to undo.
        /// </summary>
        private bool bChangBR_State;
        /// <summary>
        /// Baud rate and handshake saved just before the switch, and put back by RestorationBR.
        /// Stop bits are not saved here.
        /// </summary>
        private int bakBaudRate;
        private System.IO.Ports.Handshake bakHandshake = System.IO.Ports.Handshake.None;

        public bool PopupEnable { get; set; }

        public FirmwareFlashLessBootGen3(Form1 mainForm)
        {
            this.InitializeComponent();
            this.mainForm = mainForm;
            // IoProxy gets the main form's text and binary serial senders, this form's updateLog
            // as its log sink and the background worker; the last argument is null.
            ioProxy = new IoProxy(mainForm.SendTextSerial1,
                                    mainForm.SendBinarySerial1,
                                    updateLog,
                                    backgroundWorker,
                                    null);
            // While this is true, RunWorkerCompleted shows a result message box; FormClosed clears
            // it.
            this.PopupEnable = true;
        }

        #region イベント処理

        /// <summary>
        /// Load event of the FirmwareLessBoot control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirmwareFlashLessBoot_Load(object sender, EventArgs e)
        {
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;

            // The icon resource name is "GNSS_Monitor" followed by Form1.EXTENSION_NAME.
            this.Icon = ((Icon)(rm.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME))));

            // コントロールを初期化
            textBox_LOADER1.Text = mainForm.settingFile.GetValue(NAME, LOADER1_FILENAME, "");
            textBox_LOADER2.Text = mainForm.settingFile.GetValue(NAME, LOADER2_FILENAME, "");
            textBox_FRIMWARE1.Text = mainForm.settingFile.GetValue(NAME, FIRMWARE1_FILENAME, "");
            textBox_FRIMWARE2.Text = mainForm.settingFile.GetValue(NAME, FIRMWARE2_FILENAME, "");
            textBox_FRIMWARE3.Text = mainForm.settingFile.GetValue(NAME, FIRMWARE3_FILENAME, "");
            textBox_FRIMWARE4.Text = mainForm.settingFile.GetValue(NAME, FIRMWARE4_FILENAME, "");
        }

        /// <summary>
        /// FormClosed event of the FirmwareLessBoot control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirmwareLessBoot_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared first so that a worker finishing after the close shows no message box.
            this.PopupEnable = false;
            if (this.backgroundWorker.IsBusy)
            {
                // Cancellation is only a request. fwDTCheck checks CancellationPending before each
                // block, so the block in flight still completes or times out.
                this.backgroundWorker.CancelAsync();
            }

            // 入力値を保存しておく
            mainForm.settingFile.SetValue(NAME, LOADER1_FILENAME, textBox_LOADER1.Text);
            mainForm.settingFile.SetValue(NAME, LOADER2_FILENAME, textBox_LOADER2.Text);
            mainForm.settingFile.SetValue(NAME, FIRMWARE1_FILENAME, textBox_FRIMWARE1.Text);
            mainForm.settingFile.SetValue(NAME, FIRMWARE2_FILENAME, textBox_FRIMWARE2.Text);
            mainForm.settingFile.SetValue(NAME, FIRMWARE3_FILENAME, textBox_FRIMWARE3.Text);
            mainForm.settingFile.SetValue(NAME, FIRMWARE4_FILENAME, textBox_FRIMWARE4.Text);
        }

        /// <summary>
        /// Public entry that hands a line to ioProxy.UpdateLine; nothing else in this form calls
        /// it.
        /// </summary>
        public void UpdateLine(string line)
        {
            ioProxy.UpdateLine(line);
        }

        /// <summary>
        /// メインスレッド以外から EditBox へ書き込む
        /// (参考）
        /// http://msdn.microsoft.com/ja-jp/library/86wt6yzt(v=vs.80).aspx
        /// </summary>
        /// <param name="line"></param>
        private void updateLog(string line)
        {
            // A worker-thread caller queues this same method onto the UI thread and waits at most
            // Form1.PORT_TIMEOUT for it. If that wait runs out, the worker carries on before the
            // line has been written.
            if (this.InvokeRequired)
            {
                System.IAsyncResult asyncResult = this.BeginInvoke(
                        new Action<string>(updateLog), new Object[] { line });
                asyncResult.AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
                return;
            }
            // On the UI thread each call appends the line followed by a newline, so callers pass
            // text without a trailing line break.
            this.textBox_Log.AppendText(line);
            this.textBox_Log.AppendText(System.Environment.NewLine);
        }

        /// <summary>
        /// Tries up to 20 times to bring up the boot prompt. Each attempt sends a bare carriage
        /// return that waits on no pattern, then another with the "H&gt;" pattern and a 100 ms
        /// timeout, and the first match ends the loop. An exception from the pattern send counts as
        /// no prompt, so 20 misses return false.
        /// </summary>
        private bool crReplyCheck()
        {
            int i = 0;
            bool promptSeen = false;
            int sendRetryMax = 20;
            int BOOTCR_TIMEOUT = 100;
            byte[] bt = Encoding.ASCII.GetBytes("\r");
            string[] rxptn = new string[] { null, null, null, "H>" };

            // \rを送信してH>応答すればブートプログラムへ移行したと判断する
            for (i = 0; i < sendRetryMax; i++)
            {
                ioProxy.SendData(null, null, bt, BOOTCR_TIMEOUT);
                try
                {
                    promptSeen = ioProxy.SendData(rxptn, null, bt, BOOTCR_TIMEOUT);
                }
                catch
                {
                    promptSeen = false;
                }
                if (promptSeen)
                    break;
            }
            return promptSeen;
        }

        /// <summary>
        /// Undoes ChengeSerialPortSetting by reconnecting at the saved baud rate and handshake. It
        /// clears the flag, so a second call does nothing. Stop bits are left as they are.
        /// RunWorkerCompleted calls it after both success and failure.
        /// </summary>
        private void RestorationBR()
        {
            if (bChangBR_State)
            {
                mainForm.DisconnectPort();

                mainForm.SetSerialPortBaudRate(bakBaudRate);
                mainForm.SetSerialPortHandshake(bakHandshake);
                mainForm.ConnectPort();

                bChangBR_State = false;
            }
        }

        /// <summary>
        /// Sends EXEC without waiting for any reply pattern. On success it takes the last progress
        /// step, which is the EXEC unit counted in maxIndicator. Otherwise it logs the error and
        /// returns false.
        /// </summary>
        private bool TransferComplete()
        {
            byte[] bt = Encoding.ASCII.GetBytes("EXEC\r");
            bool isWriteDone = ioProxy.SendData(null, null, bt, 0);

            if (isWriteDone == true)
            {
                this.backgroundWorker.ReportProgress(++numIndicator, maxIndicator);
                return isWriteDone;
            }

            updateLog("EXEC Error. ");
            return isWriteDone;
        }

        /// <summary>
        /// Sends EXEC with "Change baud rate" as the pattern. The rate is read only from the
        /// message of an exception thrown by SendData. A send that returns normally leaves the
        /// result at 0, and ChengeSerialPortSetting then returns false.
        /// </summary>
        private int ReplyGetBaudRate()
        {
            byte[] bt = Encoding.ASCII.GetBytes("EXEC\r");
            string[] rxptn = new string[] { null, null, null, "Change baud rate" };
            int baudRate = 0;

            try
            {
                ioProxy.SendData(rxptn, null, bt, 0);
            }
            catch (Exception e)
            {
                // Parse errors inside getBaudRate are raised from within this catch block, so they
                // leave the method and end up in the catch of DoWork.
                baudRate = getBaudRate(e.Message);
            }

            return baudRate;
        }
        
        /// <summary>
        /// Reads the rate, and optional stop bits, from the text in parentheses. A message ending
        /// "(115200,2)" gives 115200 and sets StopBit to 2; one ending "(9600)" gives 9600 and sets
        /// StopBit to 1. A null rate substring yields 0, but non-numeric text makes int.Parse
        /// throw.
        /// </summary>
        private int getBaudRate(String exMessage)
        {
            int baudRate = 0;
            string sbaud;
            string stopBitsText = null;

            //ボーレートの取得判定
            if (exMessage.IndexOf(",") >= 0)
            {
                sbaud = GetBetweenStrings("(", ",", exMessage);
                stopBitsText = GetBetweenStrings(",", ")", exMessage);
                StopBit = int.Parse(stopBitsText);
            }
            else
            {
                sbaud = GetBetweenStrings("(", ")", exMessage);
                StopBit = 1;
            }

            if (sbaud != null)
            {
                baudRate = int.Parse(sbaud);
            }
            return baudRate;
        }

        /// <summary>
        /// Returns the text after the first str1, up to the next str2. For "rate(9600,1)" with "("
        /// and "," it drops "rate(" and cuts at ",", giving "9600". A missing str2 makes Remove(-1)
        /// throw, and the catch returns the text after str1. A null orgStr returns null.
        /// </summary>
        private string GetBetweenStrings(string str1, string str2, string orgStr)
        {
            string retString = null;

            try
            {
                int ix = orgStr.Length;
                int iy = str1.Length;

                int sx = orgStr.IndexOf(str1);
                retString = orgStr.Remove(0, (sx + iy));

                int sy = retString.IndexOf(str2);
                retString = retString.Remove(sy);

            }
            catch (Exception)
            {
                return retString;
            }

            return retString;
        }

        /// <summary>
        /// Turns the two exception messages it knows into log lines and logs nothing for any other
        /// message; DoWork still marks the run cancelled either way.
        /// </summary>
        private void checkExceptionError(String exMessage)
        {
            if (string.Compare(exMessage, "Failed to obtain valid data.") == 0)
            {
                updateLog("Timeout Error. ");
                updateLog("Device no response. ");
            }
            else if (string.Compare(exMessage, "detect error") == 0)
            {
                updateLog("Data Error. ");
            }
        }

        /// <summary>
        /// Asks the device for its new rate. Only if a nonzero rate comes back and no switch is
        /// already in effect does it save the current baud rate and handshake. It then reopens the
        /// port at the new rate and StopBit with RTS handshake and returns true. In any other case
        /// it returns false, and DoWork stops.
        /// </summary>
        private bool ChengeSerialPortSetting()
        {
            bool retStatus = false;
            int newBaudRate = 0;

            newBaudRate = ReplyGetBaudRate();
            if ((newBaudRate != 0) && (bChangBR_State == false))
            {
                bakBaudRate = mainForm.GetSerialPortBaudRate();
                bakHandshake = mainForm.GetSerialPortHandshake();

                mainForm.DisconnectPort();

                mainForm.SetSerialPortBaudRate(newBaudRate);
                mainForm.SetSerialPortStopBits(StopBit);
                mainForm.SetSerialPortHandshake(Handshake.RequestToSend);
                
                mainForm.ConnectPort();

                bChangBR_State = true;
                retStatus = true;
            }
            return retStatus;
        }

        /// <summary>
        /// Sends one image once crReplyCheck has seen the prompt. The command from ptCmd goes
        /// first, and after a 10 ms pause the image follows in blocks, each taking one progress
        /// step. Returns false when there is no prompt, a block fails or cancellation is requested,
        /// and logs the reason.
        /// </summary>
        private bool fwDTCheck(byte[] bFileImg, int iLoadCmd, int iSendMode)
        {
            bool retStatus = false;
            int dataLength = 0;
            int AFTERLOADH_WAIT_TIMEOUT = 10;
            int AFTERCYCLELOADC_WAIT_TIMEOUT = 10;
            int LOAD_TIMEOUT = 30 * 1000;
            int ix = 0;
            byte[] bt1;
            byte[][] ptCmd = {
                Encoding.ASCII.GetBytes("LOADH\r"),
                Encoding.ASCII.GetBytes("LOADC\r"),
            };

            // Reply pattern handed to SendData for each block that waits for an answer. It has the
            // same four-slot shape as the one in crReplyCheck.
            string[] rxptn =  {null,"No","Error","OK"};

            retStatus = crReplyCheck();
            
            if (retStatus)
            {
                ioProxy.SendData(null, null, ptCmd[iLoadCmd], LOAD_TIMEOUT);
                Thread.Sleep(AFTERLOADH_WAIT_TIMEOUT);

                dataLength = bFileImg.GetLength(0);
                // Block count rounded up, used only for the log text. The TRANSFER_PACKET_SIZE
                // field has a worked example.
                int iFileLenData = dataLength / TRANSFER_PACKET_SIZE;
                if((dataLength % TRANSFER_PACKET_SIZE) > 0)
                {
                    iFileLenData++;
                }

                ix = 0;
                while (dataLength > 0)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        retStatus = false;
                        break;
                    }

                    int sendItemLen = 0;
                    // In DIVISIOB_SEND each pass takes at most TRANSFER_PACKET_SIZE bytes. In
                    // BATCH_SEND the first pass takes the whole image, so the loop runs once and
                    // the log shows block 1/1.
                    if( iSendMode == DIVISIOB_SEND )
                    {
                        sendItemLen = (dataLength > TRANSFER_PACKET_SIZE) ? TRANSFER_PACKET_SIZE : dataLength;
                        updateLog( String.Format("### Send LOADER Block {0}/{1}",(ix+1), iFileLenData ) );
                    }
                    else if( iSendMode == BATCH_SEND )
                    {
                        sendItemLen = dataLength;
                        updateLog( String.Format("### Send FIRMWARE Block {0}/{1}",(ix+1), (dataLength / dataLength) ) );
                    }

                    this.backgroundWorker.ReportProgress(++numIndicator, maxIndicator);
                    bt1 = new byte[sendItemLen];
                    // The offset ix * TRANSFER_PACKET_SIZE hits the start of block ix only because
                    // every block before the last is exactly that size. In batch mode ix is 0, so
                    // the copy starts at the beginning of the image.
                    Array.Copy(bFileImg, (ix * TRANSFER_PACKET_SIZE), bt1, 0, sendItemLen);

                    dataLength -= sendItemLen;
                    // With LOADH, every block waits for the reply pattern and the first failure
                    // ends the loop. With LOADC, only the block that brings dataLength to 0 waits,
                    // and the earlier blocks go out unchecked with a 10 ms pause after each. For
                    // three blocks, only the third result decides retStatus.
                    if( iLoadCmd == (int)LoadCmd.LOADH )
                    {
                        retStatus = ioProxy.SendData(rxptn, null, bt1, LOAD_TIMEOUT);
                        if (retStatus == false)
                        {
                            break;
                        }
                    }
                    else if( (int)LoadCmd.LOADC == iLoadCmd )
                    {
                        retStatus = ioProxy.SendData(((dataLength > 0) ? null : rxptn), null, bt1, LOAD_TIMEOUT);
                        Thread.Sleep(AFTERCYCLELOADC_WAIT_TIMEOUT);
                    }

                    ix++;
                }

                // Reached after a failed block or a cancellation; both are logged as a data error.
                if (retStatus == false)
                {
                    updateLog("Data Error. ");
                }
            }
            else
            {
                updateLog("Timeout Error. ");
                updateLog("Device no response. ");
                retStatus = false;
            }
            return retStatus;

        }

        /// <summary>
        /// DoWork event of the backgroundWorker control.
        /// Load Loader file, Firmware file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // All six files are read whole before anything is sent, so a missing or unreadable
            // file stops the run before the device is contacted. The FileStream exceptions fall to
            // the catch at the end.
            byte[] bt1, bt2, bt3, bt4, bt5, bt6;
            int fLength1,fLength2, fLength3, fLength4, fLength5, fLength6;

            try
            {
                // ファイルを開いて、その内容をすべて読み込む
                using (FileStream fs = new FileStream(textBox_LOADER1.Text,
                    System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    bt1 = new byte[fs.Length];
                    using (BinaryReader sr = new BinaryReader(fs))
                    {
                        fLength1 = sr.Read(bt1, 0, (int)fs.Length);
                    }
                }
                updateLog("### load LOADER completed [" + textBox_LOADER1.Text + "]");
                
                // ファイルを開いて、その内容をすべて読み込む
                using (FileStream fs = new FileStream(textBox_LOADER2.Text,
                    System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    bt2 = new byte[fs.Length];
                    using (BinaryReader sr = new BinaryReader(fs))
                    {
                        fLength2 = sr.Read(bt2, 0, (int)fs.Length);
                    }
                }
                updateLog("### load LOADER2 completed [" + textBox_LOADER2.Text + "]");
                
                // ファイルを開いて、その内容をすべて読み込む
                using (FileStream fs = new FileStream(textBox_FRIMWARE1.Text,
                    System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    bt3 = new byte[fs.Length];
                    using (BinaryReader sr = new BinaryReader(fs))
                    {
                        fLength3 = sr.Read(bt3, 0, (int)fs.Length);
                    }
                }
                updateLog("### load FIRMWARE1 completed [" + textBox_FRIMWARE1.Text + "]");
                
                // ファイルを開いて、その内容をすべて読み込む
                using (FileStream fs = new FileStream(textBox_FRIMWARE2.Text,
                    System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    bt4 = new byte[fs.Length];
                    using (BinaryReader sr = new BinaryReader(fs))
                    {
                        fLength4 = sr.Read(bt4, 0, (int)fs.Length);
                    }
                }
                updateLog("### load FIRMWARE2 completed [" + textBox_FRIMWARE2.Text + "]");
                
                // ファイルを開いて、その内容をすべて読み込む
                using (FileStream fs = new FileStream(textBox_FRIMWARE3.Text,
                    System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    bt5 = new byte[fs.Length];
                    using (BinaryReader sr = new BinaryReader(fs))
                    {
                        fLength5 = sr.Read(bt5, 0, (int)fs.Length);
                    }
                }
                updateLog("### load FIRMWARE3 completed [" + textBox_FRIMWARE3.Text + "]");


                // ファイルを開いて、その内容をすべて読み込む
                using (FileStream fs = new FileStream(textBox_FRIMWARE4.Text,
                    System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    bt6 = new byte[fs.Length];
                    using (BinaryReader sr = new BinaryReader(fs))
                    {
                        fLength6 = sr.Read(bt6, 0, (int)fs.Length);
                    }
                }
                updateLog("### load FIRMWARE4 completed [" + textBox_FRIMWARE4.Text + "]");

                // Progress total: one step per loader block (rounded up), one step per firmware
                // image because each goes in a single batch, and one for EXEC. With loaders of
                // 20000 and 8192 bytes that is 3 + 1 + 4 + 1 = 9.
                int FW1LEN = bt1.GetLength(0) / TRANSFER_PACKET_SIZE;
                if( (bt1.GetLength(0) % TRANSFER_PACKET_SIZE) > 0 )
                {
                    FW1LEN++;
                }

                int FW2LEN = bt2.GetLength(0) / TRANSFER_PACKET_SIZE;
                if( (bt2.GetLength(0) % TRANSFER_PACKET_SIZE) > 0 )
                {
                    FW2LEN++;
                }

                int FW3LEN = bt3.GetLength(0) / bt3.GetLength(0);
                int FW4LEN = bt4.GetLength(0) / bt4.GetLength(0);
                int FW5LEN = bt5.GetLength(0) / bt5.GetLength(0);
                int FW6LEN = bt6.GetLength(0) / bt6.GetLength(0);
                int EXEC = 1;
                maxIndicator = FW1LEN + FW2LEN + FW3LEN + FW4LEN + FW5LEN + FW6LEN + EXEC;

                updateLog("### Start LOADER Block1");
                // Loaders and firmware alternate LOADH and LOADC. Loaders go in 8192-byte blocks at
                // the current rate. The rate is switched only after the second loader, and the
                // firmware images follow at the new rate.
                if (false == fwDTCheck(bt1, (int)LoadCmd.LOADH, DIVISIOB_SEND))
                {
                    // Setting e.Cancel makes RunWorkerCompleted see Cancelled, which is how every
                    // failure in this method reaches the failure message.
                    e.Cancel = true;
                    return;
                }


                updateLog("### Start LOADER Block2");
                if (false == fwDTCheck(bt2, (int)LoadCmd.LOADC, DIVISIOB_SEND))
                {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Change baud rate");
                
                // A false return means no new rate was obtained. The port is then still at its old
                // rate, and RestorationBR has nothing to undo.
                if(false == ChengeSerialPortSetting())
                {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Start FIRMWARE Block1");
                if (false == fwDTCheck(bt3, (int)LoadCmd.LOADH, BATCH_SEND))
                {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Start FIRMWARE Block2");
                if (false == fwDTCheck(bt4, (int)LoadCmd.LOADC, BATCH_SEND))
                {
                    e.Cancel = true;
                    return;
                }

                updateLog("### Start FIRMWARE Block3");
                if (false == fwDTCheck(bt5, (int)LoadCmd.LOADH, BATCH_SEND))
                {
                    e.Cancel = true;
                    return;
                }
                
                updateLog("### Start FIRMWARE Block4");
                if (false == fwDTCheck(bt6, (int)LoadCmd.LOADC, BATCH_SEND))
                {
                    e.Cancel = true;
                    return;
                }

                updateLog("### End EXEC");
                if (false == TransferComplete())
                {
                    e.Cancel = true;
                    return;
                }

                // Pauses half a second after EXEC, then sets the port back to one stop bit. The
                // baud rate and handshake are restored afterwards by RestorationBR in
                // RunWorkerCompleted.
                Thread.Sleep(500);
                StopBit = 1;
                mainForm.SetSerialPortStopBits(StopBit);

                updateLog("### Finish Firmware flash less boot Download");
            }
            catch (Exception ex)
            {
                // Any exception ends the run as cancelled, whether it is a file error, an
                // exception from SendData or a parse failure. Only the two messages
                // checkExceptionError knows produce a log line.
                checkExceptionError(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ProgressChanged event of the backgroundWorker control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each report carries the step count as the percentage argument and maxIndicator as
            // user state, so the bar's Maximum follows the computed total rather than 100.
            this.toolStrip_ProgressBar.Value = e.ProgressPercentage ;
            if( e.UserState != null )
            {
                this.toolStrip_ProgressBar.Maximum = (int)e.UserState;
            }
        }

        /// <summary>
        /// RunWorkerCompleted event of the backgroundWorker control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns, whether the run finished or was
            // cancelled.
            this.button_Run.Enabled = true;
            this.button_CLOSE.Enabled = true;

            if (this.PopupEnable)
            {
                if (e.Cancelled)
                {
                    this.toolStrip_ProgressBar.ForeColor = Color.Red;
                    MessageBox.Show("Firmware flash less boot download is failed");
                }
                else
                {
                    // On success the handler waits one second before the bar turns blue and the
                    // message appears.
                    Thread.Sleep(1 * 1000);
                    this.toolStrip_ProgressBar.ForeColor = Color.DeepSkyBlue;
                    MessageBox.Show("Firmware flash less boot download is finished successfully.");
                }
            }
            // The port settings are restored and the form closes after every run, successful or
            // not.
            RestorationBR();//BR戻し設定

            this.Close();

        }

        /// <summary>
        /// Click event of the button_Run control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void button_Run_Click(object sender, EventArgs e)
        {
            try
            {
                // 実行中でない場合、
                if (!this.backgroundWorker.IsBusy)
                {
                    // Each empty path throws an ApplicationException whose message names the
                    // missing block. The catch below shows it, and the worker is not started. Only
                    // emptiness is checked here; a path to a missing file fails later in DoWork.
                    if (this.textBox_LOADER1.Text == "")
                    {
                        throw new ApplicationException("Select LOADER Block1");
                    }

                    if (this.textBox_LOADER2.Text == "")
                    {
                        throw new ApplicationException("Select LOADER Block2");
                    }

                    if (this.textBox_FRIMWARE1.Text == "")
                    {
                        throw new ApplicationException("Select FIRMWARE Block1");
                    }

                    if (this.textBox_FRIMWARE2.Text == "")
                    {
                        throw new ApplicationException("Select FIRMWARE Block2");
                    }

                    if (this.textBox_FRIMWARE3.Text == "")
                    {
                        throw new ApplicationException("Select FIRMWARE Block3");
                    }

                    if (this.textBox_FRIMWARE4.Text == "")
                    {
                        throw new ApplicationException("Select FIRMWARE Block4");
                    }

                    // スレッドで実行する
                    this.button_Run.Enabled = false;
                    this.button_CLOSE.Enabled = false;
                    this.toolStrip_ProgressBar.ForeColor = Color.Green;
                    this.backgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, NAME);
            }
        }

        /// <summary>
        /// Click event of the button_CLOSE control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        private void button_CLOSE_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// Each browse button copies the chosen path into its text box only when the dialog returns
        /// OK. DoWork reads the files from these text boxes, and FormClosed saves them.
        /// </summary>
        private void button_LOADER1_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog_LOADER1_FILE.ShowDialog(this.Name))
            {
                textBox_LOADER1.Text = openFileDialog_LOADER1_FILE.FileName;
            }
        }

        private void button_LOADER2_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog_LOADER2_FILE.ShowDialog(this.Name))
            {
                textBox_LOADER2.Text = openFileDialog_LOADER2_FILE.FileName;
            }
        }

        private void button_FRIMWARE1_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog_FIRMWARE1_FILE.ShowDialog(this.Name))
            {
                textBox_FRIMWARE1.Text = openFileDialog_FIRMWARE1_FILE.FileName;
            }
        }

        private void button_FRIMWARE2_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog_FIRMWARE2_FILE.ShowDialog(this.Name))
            {
                textBox_FRIMWARE2.Text = openFileDialog_FIRMWARE2_FILE.FileName;
            }
        }

        private void button_FRIMWARE3_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog_FIRMWARE3_FILE.ShowDialog(this.Name))
            {
                textBox_FRIMWARE3.Text = openFileDialog_FIRMWARE3_FILE.FileName;
            }
        }

        private void button_FRIMWARE4_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog_FIRMWARE4_FILE.ShowDialog(this.Name))
            {
                textBox_FRIMWARE4.Text = openFileDialog_FIRMWARE4_FILE.FileName;
            }
        }

        #endregion
    }
}
