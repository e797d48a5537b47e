/*
 * Picture box that paints through an off-screen buffer, reducing repaint flicker.
 */
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public class DoubleBufferedPictureBox : PictureBox
    {
        public DoubleBufferedPictureBox()
        {
            DoubleBuffered = true;
        }
    }
}
