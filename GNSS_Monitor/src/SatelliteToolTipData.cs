/*
 * Pairs tooltip text with the top-left point of a satellite icon; HitTest returns true when a
 * point lies in the 17 by 17 square from that corner, both edges included, e.g. X from 100 to 116
 * for a corner at 100.
 */
using System.Drawing;

namespace GNSS_Monitor
{
    public class SatelliteToolTipData
    {
        private Point point;

        public SatelliteToolTipData(Point p, string msg)
        {
            point = p;
            ToolTipMsg = msg;
        }

        public string ToolTipMsg { get; private set; }

        public bool HitTest(Point p)
        {
            if (this.point.X <= p.X && p.X <= (this.point.X + 16) && this.point.Y <= p.Y && p.Y <= (this.point.Y + 16))
            {
                return true;
            }

            return false;
        }
    }
}
