using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        private void updateByteData(byte data, Action<byte, bool> action) { throw new NotImplementedException("Noise testing, Sensor and Current"); }
    }
}
