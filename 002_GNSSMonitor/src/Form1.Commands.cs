using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        public void SendNmeaCommand(CMD cmd) { throw new NotImplementedException("Receiver commands"); }
        private void button_COMMAND_Click(object sender, EventArgs e) { throw new NotImplementedException("Receiver commands"); }
        private void button_SEARCH_MODE_Click(object sender, EventArgs e) { throw new NotImplementedException("Receiver commands"); }
        private void comboBox_COMMANDLINE_KeyPress(object sender, KeyPressEventArgs e) { throw new NotImplementedException("Receiver commands"); }
    }
}
