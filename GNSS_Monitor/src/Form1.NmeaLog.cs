/*
 * Keeps one NMEA log writer open for WriteNmeaLog. CreateNmeaLog closes any open writer before it
 * opens the new file, and CloseNmeaLog sets the field to null before closing. The start button
 * opens a log only after the user picks a file and allows an overwrite. The buttons are switched
 * only when a writer was actually opened.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the NMEA log that saveLog writes every received line to. bAdd true appends.
        /// </summary>
        public void CreateNmeaLog(string fileName, bool bAdd)
        {
            try
            {
                // An open writer is closed first, so starting a new log never leaves the previous
                // file open.
                if (nmeaFileHandle != null)
                {
                    nmeaFileHandle.Flush();
                    nmeaFileHandle.Close();
                }

                nmeaFileHandle = new StreamWriter(fileName, bAdd);
                UpdateFilenameBar(fileName);
            }
            catch (Exception e)
            {
                // After a failure the field stays null, so WriteNmeaLog writes nothing and the
                // start button leaves the buttons unchanged.
                nmeaFileHandle = null;
                UpdateErrorBar(e.Message);
            }
        }

        public void WriteNmeaLog(string line)
        {
            if (nmeaFileHandle != null)
            {
                nmeaFileHandle.WriteLine(line);
                // Flushing after each line keeps the file on disk current without waiting for the
                // writer to close.
                nmeaFileHandle.Flush();
            }
        }

        public void CloseNmeaLog()
        {
            try
            {
                if (nmeaFileHandle != null)
                {
                    var handle = nmeaFileHandle;
                    // The field is cleared before Flush and Close, so no writer is left in use
                    // even if either call throws.
                    nmeaFileHandle = null;
                    handle.Flush();
                    handle.Close();
                }
                UpdateFilenameBar("");
            }
            catch (Exception e)
            {
                UpdateErrorBar(e.Message);
            }
        }

        private void button_START_LOG_Click(object sender, EventArgs e)
        {
            openFileDialog_LOG.DefaultExt = "txt";
            openFileDialog_LOG.Filter = "NMEA Log file(*.txt)|*.txt";
            // The default name carries the current date and time; DefaultExt supplies the .txt
            // extension.
            openFileDialog_LOG.FileName = "nmealog_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            if (openFileDialog_LOG.ShowDialog(this.Name, CURRENT_PATH_START) != DialogResult.OK)
            {
                return;
            }
            if (File.Exists(openFileDialog_LOG.FileName)
                && MessageBox.Show("File already exists. Overwrite?", this.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            CreateNmeaLog(openFileDialog_LOG.FileName, false);
            // CreateNmeaLog reports errors instead of throwing, so success is judged by whether a
            // writer now exists.
            if (nmeaFileHandle != null)
            {
                button_LOG_START.Enabled = false;
                button_STOP.Enabled = true;
            }
        }

        private void button_STOP_Click(object sender, EventArgs e)
        {
            button_STOP_Common();
        }

        private void button_STOP_Common()
        {
            CloseNmeaLog();
            button_STOP.Enabled = false;
            // Start is offered again only while connected.
            button_LOG_START.Enabled = !toolStripMenuItem_ON.Enabled;
        }
    }
}
