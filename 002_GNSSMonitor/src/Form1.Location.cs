using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        private void toolStripMenuItem_LOCATION_Click(object sender, EventArgs e) { throw new NotImplementedException("Map, Location, User Button"); }
    }
}
