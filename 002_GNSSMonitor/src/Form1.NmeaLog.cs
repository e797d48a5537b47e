using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        public void CreateNmeaLog(string fileName, bool append) { throw new NotImplementedException("NMEA log recording"); }
        public void WriteNmeaLog(string line) { throw new NotImplementedException("NMEA log recording"); }
        public void CloseNmeaLog() { throw new NotImplementedException("NMEA log recording"); }
        private void button_START_LOG_Click(object sender, EventArgs e) { throw new NotImplementedException("NMEA log recording"); }
        private void button_STOP_Click(object sender, EventArgs e) { throw new NotImplementedException("NMEA log recording"); }
        private void button_STOP_Common() { throw new NotImplementedException("NMEA log recording"); }
    }
}
