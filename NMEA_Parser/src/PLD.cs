/*
 * Reads four numbers from a split sentence, skipping its first element, and offers copying, a size
 * reset and a validity test.
 */
using System;

namespace NMEA_Parser
{
    public class PLD : StringConverter
    {
        private byte numPID;
        private short numControl;
        private byte numSequence;
        private int numSize;

        public PLD Clone()
        {
            PLD pld = new PLD();
            pld.numPID = numPID;
            pld.numControl = numControl;
            pld.numSequence = numSequence;
            pld.numSize = numSize;
            return pld;
        }
        public bool IsValid()
        {
            return (this.numPID != 1);
        }
        public int GetSize()
        {
            return this.numSize;
        }
        /// <summary>
        /// The other fields keep their values.
        /// </summary>
        public void Clear()
        {
            this.numSize = 0;
        }
        public void Convert( string[] lines )
        {
            int j = 1;/** < Command segment + 1ç•ªç›®éƒ¨ (Formatã‚¹ã‚­ãƒƒãƒ—)  **/
            // A two-element array sets only this field; the others keep whatever they held.
            StringConverter.ToByte(   lines[j++], ref this.numPID );
            if (lines.Length > 2)
            {
                StringConverter.ToShortHEX( lines[j++], ref this.numControl );
                // Later fields are read only while the index exists, so three elements set just
                // the control value.
                if (j < lines.Length) StringConverter.ToByteHEX(  lines[j++], ref this.numSequence );
                if (j < lines.Length) StringConverter.ToIntHEX(   lines[j++], ref this.numSize );
            }
        }
    }
}
