/*
 * Keeps one list per category of line or satellite error; Clear empties all nine lists.
 */
using System.Collections;
namespace NMEA_Parser
{
    public class Error
    {
        /// <summary>
        /// Field initializers run before this body, so the lists exist when Clear is called.
        /// </summary>
        public Error()
        {
            Clear();
        }
        /// <summary>
        /// An ArrayList stores plain objects, so readers must cast to whatever type the caller
        /// adds.
        /// </summary>
        public ArrayList LineChecksum = new ArrayList();
        public ArrayList LineLength = new ArrayList();
        public ArrayList LineChar = new ArrayList();
        public ArrayList LineDiscont = new ArrayList();
        public ArrayList TimeDiscontinue = new ArrayList();
        public ArrayList LineNgSvId = new ArrayList();
        public ArrayList LineNgSvStat= new ArrayList();
        public ArrayList LineNgSvPos = new ArrayList();
        public ArrayList LineNgCalcTime = new ArrayList();

        public void Clear()
        {
            LineChecksum.Clear();
            LineLength.Clear();
            LineChar.Clear();
            LineDiscont.Clear();
            TimeDiscontinue.Clear();
            LineNgSvId.Clear();
            LineNgSvStat.Clear();
            LineNgSvPos.Clear();
            LineNgCalcTime.Clear();
        }
    }
}
