/*
 * Turns a send-and-wait exchange with a device into one call. UpdateLine queues each trimmed
 * incoming line under a lock. SendData sends a text command, binary data or both through the
 * callbacks, then polls that queue every 100 ms, taking lines oldest first and sorting them
 * against the expected replies. Lines that match nothing go to an optional handler while the wait
 * goes on. Lines queued before a send are still checked unless ClearRecvData runs first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace GNSS_Monitor
{
    public class IoProxy
    {
        private Action<String> sendCmdCallback;
        private Action<byte[]> sendBinCallBack;
        private Action<String> logCallBack;

        BackgroundWorker bgworker;
        private List<string> lineArray = new List<string>();
        /// <summary>
        /// Extra text logged after a resend reply; a null value logs nothing extra.
        /// </summary>
        string nctResponse = "### resend";

        /// <summary>
        /// Only the two send callbacks are called without a null check; bgworker lets a pending
        /// cancellation end a wait.
        /// </summary>
        public IoProxy(Action<String> sendCmdCallback, Action<byte[]> sendBinCallBack, Action<String> logCallBack, BackgroundWorker bgworker, String res)
        {
            this.sendCmdCallback = sendCmdCallback;
            this.sendBinCallBack = sendBinCallBack;
            this.logCallBack = logCallBack;
            this.bgworker = bgworker;
            this.nctResponse = res;
        }
        public void setNctResponse(String res)
        {
            nctResponse = res;
        }

        public void UpdateLine(string line)
        {
            // Only an empty string is dropped; a line of spaces alone is queued as an empty string
            // after Trim.
            if (line != string.Empty)
            {
                lock(lineArray)
                {
                    this.lineArray.Add(line.Trim());
                }
            }
        }
        public void ClearRecvData()
        {
            lock (lineArray) {
                this.lineArray.Clear();
            }
        }

        /// <summary>
        /// Same as the full overload, with no handler for unmatched lines.
        /// </summary>
        public bool SendData(String[] expectedReplies, string sendCmd, byte[] dataImage, long timeoutValue)
        {
            return SendData(expectedReplies, sendCmd, dataImage, timeoutValue, null);
        }
        /// <summary>
        /// expectedReplies needs at least four entries: success, resend, error and special text,
        /// and any of them may be null. A null expectedReplies returns true right after sending.
        /// The checks run in that order, so a line matching several texts takes the first branch.
        /// A positive timeout throws after that many milliseconds, zero waits with no limit, and a
        /// negative value polls once and returns false.
        /// </summary>
        public bool SendData(String[] expectedReplies, string sendCmd, byte[] dataImage, long timeoutValue, Action<String>recvData)
        {

            // The command is logged in brackets and quotes before it is sent, and text goes out
            // before any binary data.
            if ( sendCmd != null)
            {
                if (logCallBack != null)
                {
                    logCallBack("[ \"" + sendCmd + "\" ]");
                }
                this.sendCmdCallback(sendCmd);
            }
            if (dataImage != null)
            {
                this.sendBinCallBack(dataImage);
                dataImage = null;
            }
            if (expectedReplies == null)
            {
                return true;
            }
            String successStr = expectedReplies[0];
            String resendStr = expectedReplies[1];
            String errorStr = expectedReplies[2];
            String specialStr = expectedReplies[3];

            Stopwatch time = new Stopwatch();
            time.Start();

            // The timeout is checked before each sleep, so a wait can run about 100 ms past
            // timeoutValue before it throws.
            do
            {
                // Cancellation leaves the loop and returns false without throwing.
                if (bgworker != null && bgworker.CancellationPending)
                {
                    break;
                }
                if ( (timeoutValue >0) && (time.ElapsedMilliseconds > timeoutValue))
                {
                    throw new TimeoutException("Failed to obtain valid data.");
                }
                Thread.Sleep(100);

                // In a do-while, continue jumps to the loop condition, so an empty queue with a
                // negative timeout ends the call.
                if (this.lineArray.Count == 0)
                {
                    continue;
                }
                String line = "";
                lock (lineArray) {
                    line = this.lineArray.First();
                    this.lineArray.RemoveAt(0);
                }

                if (successStr != null && line.IndexOf(successStr) >= 0)
                {
                    if (logCallBack != null)
                    {
                        logCallBack(line);
                    }
                    return true;
                }
                else if (specialStr != null && line.IndexOf(specialStr) >= 0)
                {
                    if (logCallBack != null)
                    {
                        logCallBack(line);
                    }
                    // Exact comparison: only a special text equal to this raises an exception, and
                    // it carries the received line.
                    if (specialStr == "Change baud rate")
                    {
                        throw new ApplicationException(line);
                    }
                    return true;
                }
                else if (errorStr != null && line.IndexOf(errorStr) >= 0)
                {
                    if (logCallBack != null)
                    {
                        logCallBack(line);
                    }
                    // An error match always throws with a fixed message; the line itself goes only
                    // to the log.
                    throw new ApplicationException("detect error");
                }
                else if (resendStr != null && line.IndexOf(resendStr) >= 0)
                {
                    if (logCallBack != null)
                    {
                        logCallBack(line);
                    }
                    // A resend match ends the wait with false, after logging the line and
                    // nctResponse.
                    if (this.nctResponse != null && logCallBack != null)
                    {
                        logCallBack(this.nctResponse);
                    }
                    break;
                }
                // Reached only by a line that matched none of the texts; the loop then keeps
                // waiting.
                if (recvData != null) {
                    recvData(line);
                }
            } while (timeoutValue >= 0 );
            return false;
        }

    }
}
