/*
 * Group box that paints through an off-screen buffer, reducing repaint flicker.
 */
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public class DoubleBufferedGroupBox : GroupBox
    {
        public DoubleBufferedGroupBox()
        {
            DoubleBuffered = true;
        }
    }
}
