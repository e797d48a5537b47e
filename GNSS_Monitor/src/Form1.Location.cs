using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Setup > Location. The first stored location becomes the position diagram's reference
        /// point at the next start (Form1_Load).
        /// </summary>
        private void toolStripMenuItem_LOCATION_Click(object sender, EventArgs e)
        {
            FormLocation form = new FormLocation();
            form.ShowDialog();
        }
    }
}
