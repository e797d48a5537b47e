/*
 * Collects one binary frame from a byte stream and turns it into NMEA text through a native
 * converter library. The caller drives it byte by byte. IsStartBinary starts capture on the first
 * preamble byte, AddBinary stores the bytes that follow and rejects a bad second or third byte,
 * and IsComplete reports when the fixed-size buffer is full. After that, Convert hands the frame
 * to the native functions, GetBufferData returns the raw bytes, or ClearBuffer abandons the frame,
 * and each of these puts binaryIndex back to -1, the idle state. When the OutResult setting is
 * "1", each outcome is appended to a daily CSV, and failed frames are also saved as .bin files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace GNSS_Monitor.Classes
{
    public class BinaryNmea
    {
        const byte startPreamble1 = 0xA1;
        const byte startPreamble2 = 0xFF;

        /// <summary>
        /// A frame is complete only when all of these bytes are filled, so every frame handed to
        /// the converter has exactly this length.
        /// </summary>
        byte[] binaryBuffer = new byte[1088];
        /// <summary>
        /// -1 means no frame is being captured. Otherwise it holds the count of bytes stored so
        /// far, which is also the next write position.
        /// </summary>
        int binaryIndex = -1;
        /// <summary>
        /// Set when the first preamble byte arrives. It names the log files and is the start of the
        /// elapsed time that gets logged.
        /// </summary>
        DateTime startTime;
        /// <summary>
        /// Start time of the previously logged frame. It stays MinValue until the first result line
        /// is written, so the first line can never be flagged as delayed.
        /// </summary>
        DateTime beforeTime = DateTime.MinValue;

        /// <summary>
        /// True from the first stored byte onward. In the idle state (-1) it is false.
        /// </summary>
        public bool IsBinaryMode
        {
            get
            {
                if (this.binaryIndex >= 1)
                {
                    return true;
                }
                return false;
            }
        }
        public bool IsComplete
        {
            get
            {
                if (this.binaryIndex >= this.binaryBuffer.Length)
                {
                    return true;
                }
                return false;
            }
        }
        
        #region メソッド

        /// <summary>
        /// Only the first preamble byte starts a frame. Any byte that arrives while idle and is not
        /// that byte is left to the caller.
        /// </summary>
        public bool IsStartBinary(byte data)
        {
            if (data == startPreamble1)
            {
                this.startTime = DateTime.Now;
                this.binaryBuffer[0] = data;
                this.binaryIndex = 1;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false when the frame must be dropped. Once the buffer is full, further bytes are
        /// not stored and the index stays at the buffer length.
        /// </summary>
        public bool AddBinary(byte data)
        {
            if (this.binaryIndex < this.binaryBuffer.Length)
            {
                this.binaryBuffer[this.binaryIndex] = data;
                this.binaryIndex++;
            }
            // binaryIndex is 2 only right after the second byte has been stored, so this checks
            // that byte against the second preamble.
            if (this.binaryIndex == 2 && data != startPreamble2)
            {
                return false;
            }
            // This checks the third byte. For example, a third byte of 2 makes this return false,
            // while 3 or more passes.
            if (this.binaryIndex == 3 && data < 3)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns only the bytes actually received, for example 5 bytes after five were stored,
        /// and ends the capture. When idle it returns an empty array.
        /// </summary>
        public byte[] GetBufferData()
        {
            if (this.binaryIndex > 0)
            {
                byte[] ret = new byte[this.binaryIndex];
                Array.Copy(this.binaryBuffer, ret, this.binaryIndex);
                this.binaryIndex = -1;
                return ret;
            }
            else
            {
                return new byte[0];
            }
        }
        /// <summary>
        /// Returns the concatenated NMEA sentences, or an empty array if the library rejects the
        /// frame. The capture is reset on every path, including exceptions, by the finally block.
        /// </summary>
        public byte[] Convert()
        {
            DateTime endTime = DateTime.Now;
            // The native side gets a copy of the whole buffer in unmanaged memory. That memory is
            // freed in finally, so it cannot leak if a native call throws.
            IntPtr ptr = Marshal.AllocHGlobal(this.binaryBuffer.Length);
            try
            {
                Marshal.Copy(this.binaryBuffer, 0, ptr, this.binaryBuffer.Length);
                // The mask is set before the data is passed, on every call, so the conversion
                // always runs with the same mask.
                setNmeaMask_(1048575);
                // A return of 0 counts as failure. The raw frame is dumped before the result line
                // is logged, and both use the same startTime.
                if (setPosLogData_(ptr) == 0)
                {
                    outPosLog();
                    outPosLogResult(endTime, "-- ★★ 変換失敗！！ ★★ --");
                    return new byte[0];
                }
                outPosLogResult(endTime, "変換成功");

                var strs = new List<byte>();
                // Each getNmeaSentence_ call returns the next sentence as a zero-terminated byte
                // string. The loop calls it exactly as many times as the reported count, and
                // copies bytes up to but not including the zero.
                var cnt = getNmeaSentenceNumb_();
                for (int i = 0; i < cnt; i++)
                {
                    IntPtr p = getNmeaSentence_();
                    for (int j = 0; ; j++)
                    {
                        byte ch = Marshal.ReadByte(p, j);
                        if (ch == 0) break;
                        strs.Add(ch);
                    }
                }
                return strs.ToArray();
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
                this.binaryIndex = -1;
            }
        }
        /// <summary>
        /// A timeout line is logged only if bytes were actually received. When already idle (-1),
        /// this just resets.
        /// </summary>
        public void ClearBuffer()
        {
            if (this.binaryIndex > 0)
            {
                outPosLogResult(DateTime.Now, "タイムアウト発生(受信バイト=" + this.binaryIndex + ")");
            }
            this.binaryIndex = -1;
        }

        /// <summary>
        /// Appends one CSV line per frame result. Any I/O error is swallowed, so logging never
        /// breaks reception.
        /// </summary>
        private void outPosLogResult(DateTime endTime, string msg)
        {
            if (SettingFile.GetInstance().GetValue("PosLogNmeaConverter", "OutResult", "0") != "1")
            {
                // ファイル出力設定は出力しない
                return;
            }

            try
            {
                string folder = Folders.PosLogNmeaConvertResultFolder;
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // Lines go into one file per day, chosen by the frame's start date. A header row
                // is written only when the file is new.
                var filename = Path.Combine(folder, this.startTime.ToString("yyyyMMdd") + ".csv");

                bool isNewFile = !File.Exists(filename);
                using (var sw = new StreamWriter(filename, true, Encoding.GetEncoding("Shift-JIS")))
                {
                    if (isNewFile)
                    {
                        sw.WriteLine("#受信開始時間,#受信完了時間,#経過時間(ms),#結果,#遅延有無");
                    }

                    var ts = endTime - this.startTime;
                    string delayMsg = string.Empty;
                    if (this.beforeTime != DateTime.MinValue)
                    {
                        // A delay is flagged when consecutive frames started 2000 ms or more
                        // apart. For example, a start at 10:00:00.000 after a previous one at
                        // 09:59:57.500 gives a gap of 2500 ms, so it is flagged.
                        if ((this.startTime - this.beforeTime).TotalMilliseconds >= 2000)
                        {
                            // 遅延あり
                            delayMsg = "-- ★★ 遅延あり ★★--";
                        }
                    }

                    sw.WriteLine("'" + this.startTime.ToString("yyyy/MM/dd HH:mm:ss.fff") + ",'" + endTime.ToString("yyyy/MM/dd HH:mm:ss.fff") + "," + ((int)ts.TotalMilliseconds) + "," + msg + "," + delayMsg);

                    // Updated only after a line has been written. Frames that are not logged,
                    // because the setting is off or the write failed, do not move the reference
                    // point.
                    this.beforeTime = this.startTime;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves the raw frame that failed conversion, one file per frame. The name carries the
        /// start time down to milliseconds, and FileMode.Create overwrites a file that has the same
        /// name.
        /// </summary>
        private void outPosLog()
        {
            if (SettingFile.GetInstance().GetValue("PosLogNmeaConverter", "OutResult", "0") != "1")
            {
                // ファイル出力設定は出力しない
                return;
            }

            try
            {
                string folder = Folders.PosLogNmeaConvertResultFolder;
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // All bytes of the buffer are written, not just the received count.
                var filename = Path.Combine(folder, this.startTime.ToString("yyyyMMddHHmmssfff") + ".bin");

                using (var fs = new FileStream(filename, FileMode.Create))
                {
                    fs.Write(this.binaryBuffer, 0, this.binaryBuffer.Length);
                }
            }
            catch
            {
            }
        }

        #endregion
        #region DLL呼出し

        /// <summary>
        /// These native functions are called in a fixed order: the mask, then the data, then the
        /// sentence count, then the sentences one by one.
        /// </summary>
        [DllImport("PosLogNmeaConverter_x86.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int setNmeaMask_(int mask);
        [DllImport("PosLogNmeaConverter_x86.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int setPosLogData_(IntPtr ptr);
        [DllImport("PosLogNmeaConverter_x86.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern short getNmeaSentenceNumb_();
        [DllImport("PosLogNmeaConverter_x86.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getNmeaSentence_();

        #endregion
    }
}
