/*
 * Dispatches each sentence line to a parser chosen by its header, and keeps the latest decoded
 * state in public fields: times, Fix and Raw positions, per-constellation view data, channel, QZS,
 * IMES, PLD and sensor data. ConvertSentence drops everything from '*' onward, splits on commas,
 * and tries exact headers before looking for a three-letter code after the first character. The
 * caller's cntSentenceArray counts decide which sentence writes a shared value. CTime comes from
 * ZDA, else RMC, else GGA, else GNS or GLL. RMC and GLL write the position only when neither GGA
 * nor the other of the two is counted.
 */
using System;
using GNSS = NMEA_Parser.Parser.GNSS;
using SentenceType = NMEA_Parser.Parser.TYPE;

namespace NMEA_Parser
{
    public class NMEA
    {
        public const int NUM_GPS_SAT = 32;
        public const int MAX_NUM_SVID = 12; // num of svid of NMEA (same as GSA onlyPosSvID)

        public UTC CTime = new UTC();
        public UTC GTime = new UTC();
        public FixInfo Fix = new FixInfo();
        public FixInfo Raw = new FixInfo();
        /// <summary>
        /// The constructor fills all five slots, so ConvertGSV and Clear can index them without
        /// null checks.
        /// </summary>
        public ViewSvInfo[] ViewInfo = new ViewSvInfo[5]; // GPS, GLONASS, BD, GALILEO, QZSS
        public ChSvInfo ChInfo = new ChSvInfo();
        public QzsInfo Qzs = new QzsInfo();
        public ImesInfo Imes = new ImesInfo();
        public PLD Pld = new PLD();
        public SensorFusion Sensor = new SensorFusion();
        public CollectSatellite FixSatelliteSNR = new CollectSatellite();
        public CollectSatellite ViewSatelliteSNR = new CollectSatellite();

        private const int MAX_POSSAT = 12; // max num of posSatFlag.

        public NMEA()
        {
            for (int i = 0; i < 5; i++)
            {
                ViewInfo[i] = new ViewSvInfo();
            }
        }

        /// <summary>
        /// Resets times, positions, IMES, view and channel data and the SNR collections; Qzs, Pld
        /// and Sensor keep their values.
        /// </summary>
        public void Clear()
        {
            CTime.Clear();
            GTime.Clear();
            Fix.Clear();
            Raw.Clear();
            Imes.Clear();
            for (int i = 0; i < 5; i++)
            {
                ViewInfo[i].Clear();
            }
            ChInfo.ClearAll();
            FixSatelliteSNR.Clear();
            ViewSatelliteSNR.Clear();
        }

        public void ConvertSentence(string line, int[] cntSentenceArray)
        {
            // The text after '*' is cut before splitting, so the last field carries no checksum.
            // items[0] keeps its '$', and GetGnssType compares against it.
            String[] items = line.Split(new char[] { '*' })[0].Split(new char[] { ',' });
            string header = items[0].Replace("$", "");

            // Exact headers are tested before the substring tests below, so PSGSA reaches
            // Fix.ConvertPSGSA and never the GSA branch.
            if (header.Equals("PSGSA"))
            {
                Fix.ConvertPSGSA(items, cntSentenceArray);
            }
            else if (header.Equals("PSSST"))
            {
                ChInfo.ConvertPSSST(items, cntSentenceArray);
            }
            else if (header.Equals("PSNWS"))
            {
                ChInfo.ConvertPSNWS(items, cntSentenceArray);
            }
            else if (header.Equals("QZQEM") || header.Equals("GQQEM"))
            {
                ConvertQEM(items, cntSentenceArray);
            }
            else if (header.Equals("QZQGH") || header.Equals("GQQGH"))
            {
                ConvertQGH(items, cntSentenceArray);
            }
            else if (header.Equals("QZQCM") || header.Equals("GQQCM"))
            {
                ConvertQCM(items, cntSentenceArray);
            }
            else if (header.Equals("QZQSM") || header.Equals("GQQSM"))
            {
                ConvertQSM(items, cntSentenceArray);
            }
            else if (header.Equals("IMIMM"))
            {
                Imes.ConvertIMM(items, cntSentenceArray);
            }
            else if (header.Equals("IMIMP"))
            {
                Imes.ConvertIMP(items, cntSentenceArray);
            }
            else if (header.Equals("IMRCS"))
            {
                ConvertRCS(items, cntSentenceArray);
            }
            else if (header.Equals("PSPLD"))
            {
                Pld.Convert(items);
            }
            else if (header.Equals("PSIDX"))
            {
                Raw.ConvertPSIDX(items, cntSentenceArray);
            }
            else if (header.Equals("PSRMC"))
            {
                Raw.ConvertPSRMC(items, cntSentenceArray);
            }
            else if (header.Equals("PSSCR"))
            {
                Sensor.ConvertPSSCR(items, cntSentenceArray);
            }
            else if (header.Equals("PSEPU"))
            {
                Fix.ConvertPSEPU(items);
            }
            else if (header.Equals("PSVLF"))
            {
                Fix.ConvertPSVEL(items);
            }
            else if (header.Equals("PSVLR"))
            {
                Raw.ConvertPSVEL(items);
            }
            else if (header.IndexOf("GGA") > 0)
            {
                ConvertGGA(items, cntSentenceArray);
            }
            else if (header.IndexOf("GLL") > 0)
            {
                ConvertGLL(items, cntSentenceArray);
            }
            else if (header.IndexOf("GSA") > 0 || header.IndexOf("QSA") > 0)
            {
                Fix.ConvertGSA(items, cntSentenceArray);
                Raw.ConvertGSA_OnlyPosSvID(items, cntSentenceArray);
            }
            else if (header.IndexOf("GSV") > 0)
            {
                ConvertGSV(items, cntSentenceArray);
            }
            else if (header.IndexOf("RMC") > 0)
            {
                ConvertRMC(items, cntSentenceArray);
            }
            else if (header.IndexOf("VTG") > 0)
            {
                Fix.ConvertVTG(items, cntSentenceArray);
            }
            else if (header.IndexOf("ZDA") > 0)
            {
                // The header is passed along so that a PS-prefixed ZDA goes to GTime instead of
                // CTime.
                ConvertZDA(items, cntSentenceArray, header);
            }
            else if (header.IndexOf("GNS") > 0)
            {
                ConvertGNS(items, cntSentenceArray);
            }
        }
        /// <summary>
        /// Field layout: time (1), latitude and sign (2-3), longitude and sign (4-5), quality
        /// indicator (6), satellite count (7), HDOP (8), altitude (9), geoidal separation (10), two
        /// skipped differential fields (11-12) and navigational status (13). The Fix time is
        /// written only when no GGA is counted. CTime is written only when no ZDA, RMC or GGA is
        /// counted, so those sentences take precedence.
        /// </summary>
        public void ConvertGNS(string[] lines, int[] cntSentenceArray)
        {
            // UTC
            int idx = 1;
            if (cntSentenceArray[(int)SentenceType.GGA] == 0)
            {
                Fix.GetTime().ConvertFixedUTC(lines[idx], true);
            }
            if (cntSentenceArray[(int)SentenceType.ZDA] == 0 &&
                cntSentenceArray[(int)SentenceType.RMC] == 0 &&
                cntSentenceArray[(int)SentenceType.GGA] == 0)
            {
                CTime.ConvertHMS(lines[idx]);
            }
            idx++;
            // Latitude
            Fix.ConvertLatitude(lines[idx++]);
            Fix.ConvertSignLatitude(lines[idx++]);

            // Longitude
            Fix.ConvertLongitude(lines[idx++]);
            Fix.ConvertSignLongitude(lines[idx++]);

            // GPS quality indicator
            Fix.ConvertGpsQIndicatorGns(lines[idx++]);

            // Number of Satellites used
            Fix.ConvertNumPosSat(lines[idx++]);

            // HDOP
            Fix.ConvertPosHDop(lines, idx);
            idx++;

            // MSL Altitude
            Fix.ConvertAltitude(lines[idx++]);

            // Geoidal Separation
            Fix.ConvertGeoidalSeparation(lines[idx++]);

            // Age of differential data
            idx++; idx++;

            // Navigational Status Indicator
            Fix.ConvertNaviStatusIndicator(lines, idx);
            idx++;
        }

        /// <summary>
        /// Fields 1 and 2 are skipped, and field 3 is stored as text. The CTime from time sentences
        /// already processed is stored as CTimeQem through Clone.
        /// </summary>
        public void ConvertQEM(string[] lines, int[] cntSentenceArray)
        {
            // UTC
            int idx = 1;
            // Message ID
            idx++;
            // SvID
            idx++;
            // data
            Qzs.SpecialMessage = lines[idx];

            // lock UTC
            Qzs.CTimeQem = CTime.Clone();
        }

        /// <summary>
        /// msgIndex is parsed only when field 1 is one character long; otherwise it stays 0.
        /// Message 1 first marks all 32 entries healthy and then checks entries 0-15. Any other
        /// value checks entries 16-31. The loop reads lines[3] to lines[18], so at least 19 items
        /// are needed.
        /// </summary>
        public void ConvertQGH(string[] lines, int[] cntSentenceArray)
        {
            int idx = 0;
            byte msgIndex = 0;
            idx++;
            if (lines[idx].Length == 1)
            {
                Byte.TryParse(lines[idx], out msgIndex);
            }
            // Only message 1 resets flags to true, so an entry from 16 to 31 cleared by an earlier
            // message stays false until the next message 1.
            if (msgIndex == 1)
            {
                for (int i = 0; i < NUM_GPS_SAT; ++i)
                {
                    Qzs.GpsHealth[i] = true;
                }
            }
            idx++;
            idx++;
            for (int i = 0; i < 16; ++i)
            {
                // Only a two-character value other than "00" clears a flag; empty or other-length
                // fields leave it unchanged. For example, with message 2, "0A" at lines[5] (i = 2)
                // clears GpsHealth[18].
                if (lines[idx].Length == 2 && !lines[idx].Equals("00"))
                {
                    if (msgIndex == 1)
                    {
                        Qzs.GpsHealth[i] = false;
                    }
                    else
                    {
                        Qzs.GpsHealth[i + 16] = false;
                    }
                }
                idx++;
            }
        }

        /// <summary>
        /// Field 1 is kept as unparsed SvID text, and CTime is snapshotted through Clone as in
        /// ConvertQEM.
        /// </summary>
        public void ConvertQCM(string[] lines, int[] cntSentenceArray)
        {
            // UTC
            int idx = 1;
            // SvID
            Qzs.QcmSvID = lines[idx]; idx++;
            // message ID
            idx++;

            // lock UTC
            Qzs.CTimeQcm = CTime.Clone();
        }

        /// <summary>
        /// Field 1 is kept as unparsed message ID text, and CTime is snapshotted as CTimeQsm.
        /// </summary>
        private void ConvertQSM(string[] lines, int[] cntSentenceArray)
        {
            // UTC
            int idx = 1;
            // Message ID
            Qzs.QsmMessageID = lines[idx]; idx++;
            // Status information
            idx++;

            // lock UTC
            Qzs.CTimeQsm = CTime.Clone();
        }

        public void ConvertRCS(string[] lines, int[] cntSentenceArray)
        {
            // UTC
            int idx = 1;
            idx++; // Message ID
            idx++; // Current Level
            idx++; // Recommended Level
            for (int i = 0; i < 4; ++i)
            {
                idx++; // Country
                idx++; // System
                idx++; // Status
                idx++; // Criticality
                idx++; // Response Info
            }
        }


        /// <summary>
        /// Fields are time (1), position (2-5), quality (6), count (7) and HDOP (8), then altitude
        /// (9) and geoidal separation (11). The extra increments skip the unit fields at 10 and 12.
        /// The Fix time is always taken from GGA; CTime is set only while no ZDA or RMC is counted.
        /// </summary>
        public void ConvertGGA(string[] lines, int[] cntSentenceArray)
        {
            int idx = 1;
            Fix.GetTime().ConvertFixedUTC(lines[idx], true);
            if (cntSentenceArray[(int)SentenceType.ZDA] == 0 &&
                cntSentenceArray[(int)SentenceType.RMC] == 0)
            {
                CTime.ConvertHMS(lines[idx]);
            }
            idx++;

            // Latitude
            Fix.ConvertLatitude(lines[idx++]);
            Fix.ConvertSignLatitude(lines[idx++]);
            // Longitude
            Fix.ConvertLongitude(lines[idx++]);
            Fix.ConvertSignLongitude(lines[idx++]);
            // GPS quality indicator
            Fix.ConvertGpsQIndicator(lines, idx);
            idx++;
            // Number of Satellites used
            Fix.ConvertNumPosSat(lines[idx++]);
            // HDOP
            Fix.ConvertPosHDop(lines, idx);
            idx++;
            // MSL Altitude
            Fix.ConvertAltitude(lines[idx++]); idx++;
            // Geoidal Separation
            Fix.ConvertGeoidalSeparation(lines[idx++]); idx++;
            // Age of diff. corr.
            idx++; idx++;
        }

        /// <summary>
        /// GLL has its time after the position, at field 5. When GGA or RMC is counted, idx += 4
        /// skips the position fields, so the time is still read from field 5.
        /// </summary>
        public void ConvertGLL(string[] lines, int[] cntSentenceArray)
        {
            int idx = 1;
            if (cntSentenceArray[(int)SentenceType.GGA] == 0 &&
                cntSentenceArray[(int)SentenceType.RMC] == 0)
            {
                // Latitude
                Fix.ConvertLatitude(lines[idx++]);
                Fix.ConvertSignLatitude(lines[idx++]);

                // Longitude
                Fix.ConvertLongitude(lines[idx++]);
                Fix.ConvertSignLongitude(lines[idx++]);
            }
            else
            {
                idx += 4;
            }

            Fix.GetTime().ConvertFixedUTC(lines[idx], true);

            if (cntSentenceArray[(int)SentenceType.GGA] == 0 &&
                cntSentenceArray[(int)SentenceType.ZDA] == 0 &&
                cntSentenceArray[(int)SentenceType.RMC] == 0)
            {
                CTime.ConvertHMS(lines[idx]);
            }
            idx++;
            // Data status
            idx++;
            // Mode indicator
            idx++;
        }

        /// <summary>
        /// items[0], still carrying its '$', selects the constellation, and that ViewInfo slot
        /// decodes the sentence.
        /// </summary>
        public void ConvertGSV(string[] lines, int[] cntSentenceArray)
        {
            Parser.GNSS type = GetGnssType(lines[0]);
            ViewInfo[(int)type].ConvertGSV(lines, type);
        }

        /// <summary>
        /// Layout: time (1), status (2), position (3-6), speed (7), course (8), date (9), then
        /// magnetic variation, its direction and the mode (10-12), and navigational status (13).
        /// The position is written only when neither GGA nor GLL is counted.
        /// </summary>
        public void ConvertRMC(string[] lines, int[] cntSentenceArray)
        {
            int idx = 1;

            Fix.GetTime().ConvertFixedUTC(lines[idx], true);
            idx++;

            // Data status
            idx++;
            if (cntSentenceArray[(int)SentenceType.GGA] == 0
                && cntSentenceArray[(int)SentenceType.GLL] == 0)
            {
                // Latitude
                Fix.ConvertLatitude(lines[idx++]);
                Fix.ConvertSignLatitude(lines[idx++]);

                // Longitude
                Fix.ConvertLongitude(lines[idx++]);
                Fix.ConvertSignLongitude(lines[idx++]);
            }
            else
            {
                idx += 4;
            }

            // Speed over ground, knots
            Fix.ConvertSpeedN(lines[idx++]);
            // Track made good, degrees true
            Fix.ConvertDirectionT(lines[idx++]);
            // Date
            Fix.GetTime().ConvertFixedDATE(lines[idx++]);

            if (cntSentenceArray[(int)SentenceType.ZDA] == 0)
            {
                // When no ZDA is counted, CTime is given a new object, a clone of the Fix time
                // just filled with the RMC time and date, instead of being updated in place.
                CTime = Fix.GetTime().Clone();
            }

            // magnetic variation
            idx++;
            // Magnetic variation direction
            idx++;
            // Mode indicator
            idx++;
            Fix.ConvertNaviStatusIndicator(lines, idx);
            idx++;
        }

        /// <summary>
        /// A header starting with "PS", such as PSZDA, fills GTime; any other header fills CTime.
        /// Fields 1-4 are time, day, month and year, and the two zone fields are passed over.
        /// </summary>
        public void ConvertZDA(string[] lines, int[] cntSentenceArray, string header)
        {
            int idx = 1;
            if (header.IndexOf("PS") == 0)
            {
                GTime.ConvertHMS(lines[idx++]);     // UTC time
                GTime.ConvertDay(lines[idx++]);     // day, 01 to 31
                GTime.ConvertMonth(lines[idx++]);   // month, 01 to 12
                GTime.ConvertYear(lines[idx++]);    // year
            }
            else
            {
                CTime.ConvertHMS(lines[idx++]);     // UTC time
                CTime.ConvertDay(lines[idx++]);     // day, 01 to 31
                CTime.ConvertMonth(lines[idx++]);   // month, 01 to 12
                CTime.ConvertYear(lines[idx++]);    // year
            }
            idx++;// local zone hours
            idx++;// local zone minutes
        }

        /// <summary>
        /// The caller's isPssstFormat flag chooses which ChInfo method brings the ViewInfo data in.
        /// </summary>
        public void UpdateSatellite(bool isPssstFormat)
        {
            if (isPssstFormat)
            {
                ChInfo.CompensatesFromViewInfo(ViewInfo);
            }
            else
            {
                ChInfo.CopyFromViewInfo(ViewInfo);
            }
        }

        /// <summary>
        /// Compares the first three characters, including the '$'. "$QZ"/"$GQ" gives QZS, "$GL"
        /// GLONASS, "$BD"/"$GB" BDS, and "$GA" GALILEO. Anything else, such as "$GP" or "$GN",
        /// gives GPS. A string shorter than three characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static GNSS GetGnssType(string sentence)
        {
            if (sentence.Substring(0, 3) == "$QZ" || sentence.Substring(0, 3) == "$GQ")
            {
                return GNSS.QZS;
            }
            else if (sentence.Substring(0, 3) == "$GL")
            {
                return GNSS.GLONASS;
            }
            else if (sentence.Substring(0, 3) == "$BD" || sentence.Substring(0, 3) == "$GB")
            {
                return GNSS.BDS;
            }
            else if (sentence.Substring(0, 3) == "$GA")
            {
                return GNSS.GALILEO;
            }
            return GNSS.GPS;
        }
    }
}
