/*
 * Holds the times and text of the most recent QZS messages, plus one health flag per satellite
 * slot. The constructor sets every flag to true and creates the three times, and Clear empties the
 * text fields.
 */
namespace NMEA_Parser
{
    public class QzsInfo
    {
        public UTC CTimeQem{ get; set; }
        public string SpecialMessage;
        public UTC CTimeQcm { get; set; }
        public string QcmSvID;
        public UTC CTimeQsm { get; set; }
        public string QsmMessageID;
        public QzsInfo()
        {
            for (int i = 0; i < Parser.MAX_SATELLITE; i++)
            {
                this.GpsHealth[i] = true;
            }
            CTimeQem = new UTC();
            CTimeQcm = new UTC();
            CTimeQsm = new UTC();
        }
        public void Clear()
        {
            CTimeQem.Clear();
            SpecialMessage = "";
            CTimeQcm.Clear();
            QcmSvID = "";
            CTimeQsm.Clear();
            QsmMessageID = "";
            for (int i = 0; i < 32; i++)
            {
                this.GpsHealth[i] = true;
            }
        }
        /// <summary>
        /// Sized by MAX_SATELLITE (68). Field initialisers run before the constructor body, so the
        /// array already exists when the constructor fills it.
        /// </summary>
        public bool[] GpsHealth = new bool[Parser.MAX_SATELLITE];
    }
}
