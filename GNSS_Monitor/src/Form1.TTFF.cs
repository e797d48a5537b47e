using System;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        private void toolStripMenuItem_TTFF_Click(object sender, EventArgs e)
        {
            // FormTTFF disposes itself when closed, so a closed one is made anew.
            if (formTTFF == null || formTTFF.IsDisposed)
            {
                formTTFF = new FormTTFF(this, this.TargetBD);
                formTTFF.FormEnable(!toolStripMenuItem_ON.Enabled);
            }
            Extensions.ShowFront(formTTFF);
        }
    }
}
