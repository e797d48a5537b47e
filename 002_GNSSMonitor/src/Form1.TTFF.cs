using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        private void toolStripMenuItem_TTFF_Click(object sender, EventArgs e) { throw new NotImplementedException("TTFF testing"); }
    }
}
