/*
 * Pairs a double with a flag that starts false until a caller sets it.
 */
namespace NMEA_Parser
{
    public class info_double
    {
        public double dValue;
        public bool valid;
        public info_double()
        {
            this.valid = false;
        }
    }
}
