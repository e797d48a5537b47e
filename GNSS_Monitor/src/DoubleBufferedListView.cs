/*
 * List view that paints through an off-screen buffer, reducing repaint flicker.
 */
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public class DoubleBufferedListView : ListView
    {
        public DoubleBufferedListView()
        {
            DoubleBuffered = true;
        }
    }
}
