using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        public void GetNavigationData(string fileName, NAVI_MSG id) { throw new NotImplementedException("Almanac and ephemeris"); }
        public bool WaitForGetNavigationData() { throw new NotImplementedException("Almanac and ephemeris"); }
        public void SendNavigationData(string fileName, NAVI_MSG id, Action<string> error) { throw new NotImplementedException("Almanac and ephemeris"); }
        public bool WaitForSendNavigationData() { throw new NotImplementedException("Almanac and ephemeris"); }
        private void button_GET_Click(object sender, EventArgs e) { throw new NotImplementedException("Almanac and ephemeris"); }
        private void button_SEND_Click(object sender, EventArgs e) { throw new NotImplementedException("Almanac and ephemeris"); }
        private void backgroundWorker_GET_NAVIGATION_DoWork(object sender, DoWorkEventArgs e) { throw new NotImplementedException("Almanac and ephemeris"); }
        private void backgroundWorker_GET_NAVIGATION_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) { throw new NotImplementedException("Almanac and ephemeris"); }
        private void backgroundWorker_SEND_NAVIGATION_DoWork(object sender, DoWorkEventArgs e) { throw new NotImplementedException("Almanac and ephemeris"); }
        private void backgroundWorker_SEND_NAVIGATION_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) { throw new NotImplementedException("Almanac and ephemeris"); }
    }
}
