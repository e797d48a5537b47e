/*
 * Collects incoming NMEA lines and, each time a sentence of the Target type arrives, parses the
 * waiting batch and publishes its time, fix, channel, view and sensor data as this object's
 * properties. ConvertNMEA checks each line with CheckSentence, classifies it by header, counts it
 * per type and queues it. Flush converts the queue into one of two NMEA objects used in turn, then
 * copies clones of that object's results into the properties. Flush also runs checks that record
 * the current sentence count in Err lists, and builds SNR collections for the satellites used in
 * the fix and for every visible satellite. The per-type counts of a finished batch become the
 * IsActive flags used during the next Flush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Globalization;

namespace NMEA_Parser
{
    public class Parser
    {
        /// <summary>
        /// Order gives each system's index into ViewInfo, and QUANTITY (5) is the number of
        /// systems, used to size and loop over ViewInfo.
        /// </summary>
        public enum GNSS
        {
             GPS = 0
            ,GLONASS
            ,QZS
            ,BDS
            ,GALILEO
            ,QUANTITY
        }

        /// <summary>
        /// Each value indexes activeSentence, cntSentence and the per-line arrayType flags, and
        /// QUANTITY sizes them. The alias after QUANTITY reuses PSSCR's value, so it adds no slot.
        /// </summary>
        public enum TYPE
        {
            GGA = 0,
            GLL,
            GSA,
            GSV,
            QZGSV,
            RMC,
            VTG,
            ZDA,
            PSGSA,
            PSSST,
            PSNWS,
            PSRMC,
            GNS,
            QSA,
            QZGSA,
            QZQSA,
            QEM,
            QGH,
            QCM,
            QSM,
            IMM,
            IMP,
            RCS,
            PSPLD,
            PSSCR,
            PSZDA,
            QUANTITY,
            PRACTICAL_ACTIVITY_MONITOR = PSSCR,

        };
        /// <summary>
        /// Indexes fixedArray. The aliases come after QUANTITY and reuse existing values, so the
        /// array keeps three slots.
        /// </summary>
        public enum TTFF
        {
            GGA = 0,
            IMM,
            IMP,
            QUANTITY,
            GPS = GGA, TTFF_GPS = GGA, TTFF_IMM = IMM, TTFF_IMP = IMP,
        };
        /****** SvId Constant (1 ~ 202, 255) ******/
        public const int QZS_CA_SVID_MIN        = 1;
        public const int QZS_CA_SVID_MAX        = 10;
        public const int QZS_SAIF_SVID_MIN      = 55;
        public const int QZS_SAIF_SVID_MAX      = 63;
        public const int QZS_CA_PRN             = 192;
        public const int QZS_SAIF_PRN           = 128;
        public const int QZS_CA_PRN_MIN         = 193;
        public const int QZS_CA_PRN_MAX         = 202;
        public const int QZS_SAIF_PRN_MIN       = 183;
        public const int QZS_SAIF_PRN_MAX       = 191;
        public const int IMES_PRN_MIN           = 173;
        public const int IMES_PRN_MAX           = 182;
        public const int IMES_PRN               = 128;
        public const int WAAS_SVID_MIN          =  33;
        public const int WAAS_SVID_MAX          =  51;
        public const int WAAS_PRN               =  87;
        public const int GLONASS_SVID_MIN       = 65;
        public const int GLONASS_SVID_MAX       = 96;
        public const int GLONASS_PRN_OFFSET     = -64;
        public const int BEIDOU_SVID = 300;
        public const int BEIDOU_SVID_MIN = BEIDOU_SVID + 1;
        public const int BEIDOU_SVID_MAX = BEIDOU_SVID + 37;

        /// <summary>
        /// One ViewSvInfo per GNSS value, indexed by that value. Each Flush replaces every entry
        /// with a clone from the batch just parsed.
        /// </summary>
        public ViewSvInfo[] ViewInfo;

        public const int START_HEADER       = 1;                /**< ãƒ˜ãƒƒãƒ€å¤‰æ›é–‹å§‹ä½ç½® */
        public const int LENGTH_HEADER       = 5;                /**< ãƒ˜ãƒƒãƒ€æ¡æ•° */
        public const int LENGTH_TTFF        = 10;               /**< PSPDVãƒ¡ã‚¤ãƒ³æ¡æ•° */
        /// <summary>
        /// CheckSentence rejects a line longer than this unless its header is one of the exempt
        /// ones listed there.
        /// </summary>
        public const int LENGTH_NMEA        = 82;               /**< NMEAæ¡æ•° */
        /// <summary>
        /// Bounds the channel slots that Flush scans through ChInfo.GetSatellite, and the size of
        /// QzsInfo.GpsHealth.
        /// </summary>
        public const int MAX_SATELLITE = 68;
        public const int NUM_CH = 64;

        /// <summary>
        /// Measures the time between successive Target sentences. It is stopped, read, reset and
        /// restarted in ConvertNMEA.
        /// </summary>
        public Stopwatch sw = new Stopwatch();
        public const int INTERVAL_COUNT_MAX = 3;
        /// <summary>
        /// Static, so every Parser instance shares it. It holds the integer mean of
        /// ArrayRecInterval in milliseconds.
        /// </summary>
        public static long NmeaRecInterval = 500;
        /// <summary>
        /// Three-slot ring of the latest Target-to-Target intervals, starting at 500 each. After a
        /// first measured 1000 ms interval the mean is (1000+500+500)/3 = 666.
        /// </summary>
        public long[] ArrayRecInterval = {500, 500, 500 };
        /// <summary>
        /// Next ring slot to overwrite. It cycles 0, 1, 2, 0.
        /// </summary>
        public int RecIntervalCount { get; private set; }

        #region public method
        /// <summary>
        /// Reflects the batch completed by the last Flush, not the lines queued since then, because
        /// InitCountSentenceInfo sets these flags only at the end of Flush.
        /// </summary>
        public bool IsActive(Parser.TYPE type)
        {
           return this.activeSentence[(int)type];
        }
        #endregion
        #region private method
        private bool[] activeSentence = new bool[(int)TYPE.QUANTITY];
        /// <summary>
        /// Reset at the start of every ConvertNMEA call, so a flag is true only for the line just
        /// converted.
        /// </summary>
        private bool[] fixedArray = new bool[(int)TTFF.QUANTITY];
        #endregion
        #region public property
        /// <summary>
        /// These properties are replaced with new objects from Clone in Flush. A reference taken
        /// before a Flush keeps pointing at the earlier object.
        /// </summary>
        public UTC Time { get; private set; }
        public UTC GpsTime { get; private set; }
        public FixInfo Fix { get; private set; }
        public FixInfo Raw { get; private set; }
        public ChSvInfo ChInfo { get; private set; }
        public Error Err { get; private set; }
        /// <summary>
        /// Incremented once for each Flush that had queued lines.
        /// </summary>
        public long UpdateCount { get; private set; }

        #region QZS
        public QzsInfo Qzs { get; private set; }
        #endregion

        #region IMES
        public ImesInfo Imes { get; private set; }
        #endregion

        #region PLD
        public PLD Pld { get; private set; }
        #endregion

        #region SensorFusion
        public SensorFusion Sensor { get; private set; }
        #endregion

        public CollectSatellite FixSatellite { get; private set; }
        public CollectSatellite ViewSatellite { get; private set; }

        /// <summary>
        /// ConvertNMEA overwrites this with its own result, so it is false after any line that did
        /// not end in a successful Flush.
        /// </summary>
        public bool MonitorOk { get; private set; }

        #region sentence
        /// <summary>
        /// Raw lines waiting for Flush. This includes lines whose header matched none of the known
        /// types.
        /// </summary>
        private List<string> nmeaList = new List<string>();
        /// <summary>
        /// Per-type counts for the batch being collected. They are passed into the NMEA conversions
        /// and turned into activeSentence flags by InitCountSentenceInfo.
        /// </summary>
        protected int[] cntSentence = new int[(int)TYPE.QUANTITY];
        #endregion

        /// <summary>
        /// Conversion failures from Flush are appended here, separated by newlines. Only Clear
        /// empties it.
        /// </summary>
        public string ErrorMessage { get; protected set; }

        /// <summary>
        /// The arrival of this sentence type closes a batch. It defaults to GGA, because GGA is
        /// enum value 0.
        /// </summary>
        public Parser.TYPE Target;
        public bool IsCheckSum = true;
        public bool IsCheckIllegalLength = true;

        /// <summary>
        /// Two batch parsers. numNmea selects which one the next Flush fills, and they are used in
        /// turn.
        /// </summary>
        protected NMEA[] nmeaArray = new NMEA[2];
        /// <summary>
        /// Used only by ConvertNMEA to parse each GGA line as it arrives, so the GGA fixed flag is
        /// known per line. It is separate from the batch parsers.
        /// </summary>
        public NMEA nmeaCurrent = new NMEA();//!< ReadMode:Parseç”¨ã®NMEA
        private int numNmea;
        /// <summary>
        /// When true, Flush tells UpdateSatellite to take satellite data from PSSST regardless of
        /// whether PSSST was received in the batch.
        /// </summary>
        public bool IsAllPssstFormat { get; set; }

        //!< ä»¥ä¸‹ãƒªãƒ³ã‚¯ãƒ‡ãƒ¼ãƒˆãƒç„¡ã—ç‰ˆã®TTFFãƒç„¡ã—æ™‚ã«PSSSTã®125msã‚µã‚¤ã‚¯ãƒ«ã‚«ã‚¦ãƒ³ãƒˆã«ã‚ˆã‚Šç®—å‡ºã™ã‚‹TTFFç”¨
        public bool IsFixed(Parser.TTFF ttff)
        {
            // GGA is true only if the last converted line was a GGA reporting a fix. IMM and IMP
            // are true if the last line had that header.
            return this.fixedArray[(int)ttff];
        }
        #endregion

        #region constructor
        public Parser()
        {
            this.sw = new Stopwatch();
            // Every member object must exist before Clear runs, because Clear calls Clear on each
            // of them.
            ViewInfo = new ViewSvInfo[(int)GNSS.QUANTITY];
            for(int i = 0; i < (int)GNSS.QUANTITY; i++)
            {
                ViewInfo[i] = new ViewSvInfo();
            }
            Time    = new UTC();
            GpsTime = new UTC();
            TimePre = new UTC();
            Fix     = new FixInfo();
            Raw     = new FixInfo();
            ChInfo  = new ChSvInfo();
            Err     = new Error();
            Qzs     = new QzsInfo();
            Imes    = new ImesInfo();
            Pld     = new PLD();
            Sensor  = new SensorFusion();
            FixSatellite  = new CollectSatellite();
            ViewSatellite = new CollectSatellite();
            for (int i = 0; i < nmeaArray.Length; i++)
            {
                nmeaArray[i] = new NMEA();
            }
            this.Clear();
        } 
        #endregion
        #region public method
        /// <summary>
        /// Resets the published results, counters and flags. It leaves Target, the check switches,
        /// queued lines, per-type counts and the previous-time state used by CheckTime unchanged.
        /// </summary>
        public void Clear()
        {
            Time.Clear();
            GpsTime.Clear();
            Imes.Clear();
            Fix.Clear();
            Raw.Clear();
            Imes.Clear();
            ChInfo.ClearAll();
            Err.Clear();
            Qzs.Clear();
            Imes.Clear();
            Pld.Clear();
            Sensor.Clear();
            FixSatellite.Clear();
            ViewSatellite.Clear();
            for (int i = 0; i < (int)GNSS.QUANTITY; i++)
            {
                ViewInfo[i].Clear();
            }
            this.ErrorMessage = "";
            this.MonitorOk = false;
            this.UpdateCount = 0;
            this.RecIntervalCount = 0;
            for (int i = 0; i < (int)TTFF.QUANTITY; i++)
            {
                this.fixedArray[i] = false;
            }
            this.IsAllPssstFormat = false;
            this.cntTotalSentence = 0;
        }
        //!< é€šçŸ¥æƒ…å ±ã®åˆæœŸå
        public void InitCountSentenceInfo()
        {
            for (int i = 0; i < (int)TYPE.QUANTITY; i++)
            {
                this.activeSentence[i] = (cntSentence[i] != 0 );
                cntSentence[i] = 0;
            }
        }
        #region converter
        /// <summary>
        /// Returns true only when the line is of the Target type and Flush had queued lines to
        /// process. A line that is empty or does not start with '$' is dropped without being
        /// queued. Any FormatException from CheckSentence propagates out before MonitorOk is
        /// updated.
        /// </summary>
        public bool ConvertNMEA(string line)
        {
            bool result = false;
            for (int i = 0; i < (int)TTFF.QUANTITY; i++)
            {
                this.fixedArray[i] = false;
            }
            if (CheckSentence(line))
            {
                // Drops the checksum and splits the fields, removing every '$' from the header, so
                // "$GPGGA,..." gives the header "GPGGA".
                string[] lines = line.Split('*')[0].Split(',');
                string header = lines[0].Replace("$", "");
                bool[] arrayType = new bool[(int)TYPE.QUANTITY];
                for (int i = 0; i < (int)TYPE.QUANTITY; i++)
                {
                    arrayType[i] = false;
                }
                // Exact proprietary headers are tested before the substring tests below. Otherwise
                // "PSRMC" would match "RMC", "QZGSA" would match "GSA" and "PSZDA" would match
                // "ZDA".
                if (header.Equals("PSGSA"))
                {
                    arrayType[(int)TYPE.PSGSA] = true;
                }
                else if (header.Equals("PSSST"))
                {
                    // The type is marked only on the part whose third field is "1", so a group
                    // split over several sentences is counted once and can close a batch only
                    // once.
                    if (lines[2] == "1")
                    {
                        arrayType[(int)TYPE.PSSST] = true;
                    }
                }
                else if (header.Equals("PSNWS"))
                {
                    arrayType[(int)TYPE.PSNWS] = true;
                }
                else if (header.Equals("QZQSA") || header.Equals("GQQSA"))
                {
                    arrayType[(int)TYPE.QZQSA] = true;
                }
                else if (header.Equals("QZGSA") || header.Equals("GQGSA"))
                {
                    arrayType[(int)TYPE.QZGSA] = true;
                }
                else if (header.Equals("IMIMP"))
                {
                    arrayType[(int)TYPE.IMP] = true;
                    fixedArray[ (int)TTFF.IMP] = true;
                }
                else if (header.Equals("IMIMM"))
                {
                    arrayType[(int)TYPE.IMM] = true;
                    fixedArray[(int)TTFF.IMM] = true;
                }
                else if (header.Equals("IMRCS"))
                {
                    arrayType[(int)TYPE.RCS] = true;
                }
                else if (header.Equals("PSPLD"))
                {
                    arrayType[(int)TYPE.PSPLD] = true;
                    // PLD data is converted immediately from this line instead of waiting for
                    // Flush.
                    Pld.Convert(line.Split('*')[0].Split(','));
                }
                else if (header.Equals("QZGSV") || header.Equals("GQGSV"))
                {
                    if (lines[2] == "1")
                    {
                        arrayType[(int)TYPE.QZGSV] = true;
                    }
                } 
                else if (header.Equals("PSRMC"))
                {
                    arrayType[(int)TYPE.PSRMC] = true;
                }
                else if (header.Equals("PSSCR"))
                {
                    arrayType[(int)TYPE.PSSCR] = true;
                }
                else if (header.Equals("PSZDA"))
                {
                    arrayType[(int)TYPE.PSZDA] = true;
                }
                else if( header.IndexOf("GGA") > 0 )
                {
                    arrayType[(int)TYPE.GGA] = true;
                    this.nmeaCurrent.ConvertGGA( lines, this.cntSentence );
                    fixedArray[ (int)TTFF.GGA] = this.nmeaCurrent.Fix.IsFixed();
                }
                else if( header.IndexOf("GSA") > 0 ) {
                    arrayType[(int)TYPE.GSA] = true;
                }
                else if( header.IndexOf("GSV") > 0 )
                {
                    if (lines[2] == "1")
                    {
                        arrayType[(int)TYPE.GSV] = true;
                    }
                }
                else if( header.IndexOf("RMC") > 0 ) {
                    arrayType[(int)TYPE.RMC] = true;
                }
                else if (header.IndexOf("QSA") > 0)
                {
                    arrayType[(int)TYPE.QSA] = true;
                }
                else if( header.IndexOf("ZDA") > 0 ) {
                    arrayType[(int)TYPE.ZDA] = true;
                }
                else if( header.IndexOf("GNS") > 0 ) {
                    arrayType[(int)TYPE.GNS] = true;
                }
                else if( header.IndexOf("GLL") > 0 ) {
                    arrayType[(int)TYPE.GLL] = true;
                }
                else if( header.IndexOf("VTG") > 0 ) {
                    arrayType[(int)TYPE.VTG] = true;
                }
                // Interval measurement: with the ring at [500,500,500] and 1000 ms elapsed, slot 0
                // becomes 1000 and NmeaRecInterval becomes 666.
                if (arrayType[(int)this.Target])
                {
                    sw.Stop();

                    ArrayRecInterval[RecIntervalCount] = sw.ElapsedMilliseconds;
                    if (++RecIntervalCount >= INTERVAL_COUNT_MAX)
                    {
                        RecIntervalCount = 0;
                    }
                    NmeaRecInterval = 0;
                    for(int i = 0; i < INTERVAL_COUNT_MAX; i++)
                    {
                        NmeaRecInterval += ArrayRecInterval[i];
                    }
                    NmeaRecInterval /= 3;

                    // The stopwatch restarts before Flush runs, so Flush's own run time counts
                    // toward the next interval.
                    sw.Reset();
                    sw.Start();
                    // Flush runs before this line is counted and queued. The Target sentence
                    // therefore opens the next batch, and its count survives the reset that Flush
                    // performs.
                    result = Flush();
                }
                
                for (int i = 0; i < (int)TYPE.QUANTITY; i++)
                {
                    if (arrayType[i])
                        cntSentence[i]++;
                }
                this.nmeaList.Add( line );
            }
            this.MonitorOk = result;
            return result; 
        }

        /// <summary>
        /// Running number of lines passed to ConvertSentence. The Err lists store this value to
        /// mark where a check failed.
        /// </summary>
        private long cntTotalSentence = 0;

        public bool Flush() 
        {
            if (this.nmeaList.Count != 0)
            {
                // Parses into the parser not filled last time. Its previous contents are cleared
                // first.
                NMEA nmeaCurrentQsa = this.nmeaArray[this.numNmea];
                nmeaCurrentQsa.Clear();
                foreach (string line in this.nmeaList)
                {
                    try
                    {
                        // A line that throws is logged to ErrorMessage and skipped, and the rest
                        // of the batch is still converted.
                        nmeaCurrentQsa.ConvertSentence(line, this.cntSentence);
                    }
                    catch (Exception e)
                    {
                        if (this.ErrorMessage != string.Empty)
                        {
                            this.ErrorMessage += Environment.NewLine;
                        }
                        this.ErrorMessage += "ConvertError [" + e.Message + "] " + line;                    
                    }
                    cntTotalSentence++;
                }
                if (this.IsAllPssstFormat)
                {
                    nmeaCurrentQsa.UpdateSatellite(true);
                }
                else
                {
                    //!< PSSSTãŒå­˜åœ¨ã™ã‚‹å ´åˆã¯ä»–ã®ã‚»ãƒ³ãƒ†ãƒ³ã‚¹ã‹ã‚‰ã®æƒ…å ±ã¯æŽ¡ç”¨ã—ãªã„
                    nmeaCurrentQsa.UpdateSatellite(nmeaCurrentQsa.ChInfo.HasReceivePSSST);
                }

                // Publishes clones, so later parsing into the batch parser does not change these
                // properties.
                this.Time    = nmeaCurrentQsa.CTime.Clone();
                this.GpsTime = nmeaCurrentQsa.GTime.Clone();
                Imes = nmeaCurrentQsa.Imes.Clone();
                this.Fix     = nmeaCurrentQsa.Fix.Clone();
                this.Raw     = nmeaCurrentQsa.Raw.Clone();
                this.Sensor  = nmeaCurrentQsa.Sensor.Clone();
                for (int i = 0; i < (int)GNSS.QUANTITY; i++)
                {
                    ViewInfo[i] = nmeaCurrentQsa.ViewInfo[i].Clone();
                }
                this.ChInfo  = nmeaCurrentQsa.ChInfo.Clone();

                // IsActive here still holds the flags from the previous batch, because
                // InitCountSentenceInfo runs only at the end of this method.
                if (this.Fix.IsFixed())
                {
                    if (this.IsActive(Parser.TYPE.PSSST))
                    {
                        CheckCalcSvStat(); 
                    }
                    CheckCalcSvPos();
                }
                // The time check runs only with a fix and a velocity mode of at least 2.
                if (this.Fix.IsFixed() && this.Fix.GetVelMode() >= 2)
                {
                    CheckCalcTime();
                }
                CheckTime();

                List<Satellite> tmp_sat_array = new List<Satellite>();
                // For each satellite used in the fix, this takes the first channel slot with the
                // same Id. A used satellite missing from all MAX_SATELLITE slots is left out.
                for (int i = 0; i < this.Fix.GetNumUsePosSat(); ++i)
                {
                    SatelliteNumber svid = this.Fix.GetPosSvid(i);
                    for (int j = 0; j < MAX_SATELLITE; ++j)
                    {
                        Satellite sat = this.ChInfo.GetSatellite(j);
                        if (sat.Id == svid)
                        {
                            tmp_sat_array.Add(sat);
                            break;
                        }
                    }
                }
                this.FixSatellite.CollectSNR(tmp_sat_array.ToArray());

                tmp_sat_array.Clear();
                // Every slot whose Type is not NONE counts as visible.
                for (int i = 0; i < MAX_SATELLITE; ++i)
                {
                    Satellite sat = this.ChInfo.GetSatellite(i);
                    if (sat.Type != Satellite.TYPE.NONE)
                    {
                        tmp_sat_array.Add(sat);
                    }
                }
                this.ViewSatellite.CollectSNR(tmp_sat_array.ToArray());

                this.numNmea ^= 1;  //ç”¨æ„ã—ã¦ã„ã‚‹NMEAã‚¯ãƒ©ã‚¹ã¯2ã¤ãªã®ã§åˆ‡ã‚Šæ›¿ãˆ

                // è¿½åŠ ã—ãŸç®‡æ‰€
                this.nmeaList.Clear();  //æ¬¡ã®ãŸã‚ã«æµã—è¾¼ã¿ãƒªã‚¹ãƒˆã‚’ã‚¯ãƒªã‚¢
                // Must follow the conversions, which read cntSentence, and turns this batch's
                // counts into the IsActive flags.
                this.InitCountSentenceInfo();
                this.MonitorOk = true;
                this.UpdateCount++;
                return true;
            }
            else 
            {
                // With nothing queued, no state changes. ConvertNMEA will then set MonitorOk to
                // false.
                return false;
            }

        }
        #endregion
        #endregion
        
        #region static function
        /// <summary>
        /// Same as the two-argument form, but the removed prefix is discarded.
        /// </summary>
        public static void RemovePcTime(ref String line)
        {
            String str;
            RemovePcTime(ref line, out str);
        }

        /// <summary>
        /// Recognises three bracketed prefixes: 23 characters followed by "] $", 28 characters
        /// followed by "] $", or 23 characters followed by "]: $". The bracket contents go to
        /// pcTime and the line is cut to start at '$'. If none match, the line is left unchanged
        /// and pcTime is empty.
        /// </summary>
        public static void RemovePcTime(ref String line, out String pcTime)
        {
            pcTime = string.Empty;
            if (line.Length > 26 && line[0] == '[' && line[24] == ']' && line[25] == ' ' && line[26] == '$')
            {
                pcTime = line.Substring(1, 23);
                line = line.Substring(26);
            }
            else if (line.Length > 31 && line[0] == '[' && line[29] == ']' && line[30] == ' ' && line[31] == '$')
            {
                pcTime = line.Substring(1, 28);
                line = line.Substring(31);
            }
            else if (line.Length > 27 && line[0] == '[' && line[24] == ']' && line[25] == ':' && line[26] == ' ' && line[27] == '$')
            {
                pcTime = line.Substring(1, 23);
                line = line.Substring(27);
            }
        }
        #endregion
        #region converter
        /// <summary>
        /// Returns false for an empty line or one not starting with '$'. It throws FormatException
        /// for an over-long line, a missing or unparsable checksum, a non-ASCII character, a second
        /// '$', or a checksum mismatch. CR, LF and surrounding spaces are removed only from the
        /// local copy.
        /// </summary>
        public bool CheckSentence(string sentence)
        {
            sentence = sentence.Replace("\r", "").Replace("\n", "").Trim();
            //!< ç©ºæ–‡å­—ã¯ãƒˆæµã—é£›ã°ã—
            if (sentence.Length == 0 || (sentence.Length > 0 && sentence[0] != '$'))
            {
                return false;
            }
            else
            {
                //!<ã‚»ãƒ³ãƒ†ãƒ³ã‚¹é•·ãƒã‚§ãƒƒã‚¯ã€‚ PSAIR,ãªã©ã„ãã¤ã‹ä¾‹å¤–ã‚ã‚Š
                if (this.IsCheckIllegalLength)
                {
                    // Lines shorter than "$GPGGA" skip the length check entirely.
                    if (sentence.Length >= "$GPGGA".Length)
                    {
                        string pre = sentence.Split(',')[0];
                        if (pre.Equals("$PSSST")
                            || pre.Equals("$PSGSA")
                            || pre.Equals("$GPGGA")
                            || pre.Equals("$GPGNS")
                            || pre.Equals("$GNGNS")
                            || pre.Equals("$GLGNS")
                            || pre.Equals("$PSRMC"))
                        {
                            //!< ä¸æ­£ãƒ‘ã‚¿ãƒ¼ãƒ³ã®ãƒã‚§ãƒƒã‚¯ã‚¹ãƒ«ãƒ¼
                        }
                        else if (sentence.Length > LENGTH_NMEA)
                        {
                            throw new FormatException(string.Format("Illegal sentence length [{0}]", sentence.Length));
                        }
                    }
                }
                //!< ãƒã‚§ãƒƒã‚¯ã‚µãƒ
                if (this.IsCheckSum)
                {
                    byte sentenceSumCheck = 0;
                    byte reciveSumCheck = 0;

                    //!< ãƒã‚§ãƒƒã‚¯ã‚µãƒåŽé›†
                    string[] tmp = sentence.Split('*');
                    // Exactly one '*' is required; none, or more than one, is treated as having no
                    // checksum.
                    if (tmp.Length != 2)
                    {
                        throw new FormatException( string.Format( "No Checksum" ) );
                    }
                    if (!Byte.TryParse(tmp[1], System.Globalization.NumberStyles.HexNumber, null, out reciveSumCheck))
                    {
                        throw new FormatException( string.Format( "No Checksum" ) );

                    }

                    //!< è¨ˆç®—å€¤ç®—å‡º
                    for (int i = 1; i < tmp[0].Length; ++i)
                    {
                        if (sentence[i] > 127)
                        {
                            throw new FormatException( string.Format( "Detected illegal character [{0}]", sentence[i] ) );
                        }
                        // A '$' after the first character means two sentences ran together.
                        if (i > 0 && sentence[i] == '$')
                        {
                            throw new FormatException( string.Format( "Sentence overlapped" ) );
                        }

                        sentenceSumCheck ^= (byte)sentence[i];
                    }

                    reciveSumCheck = Convert.ToByte(tmp[1], 16);


                    if (sentenceSumCheck != reciveSumCheck)
                    {
                        throw new FormatException( string.Format( "Checksum error [{0}] != [{1}]", sentenceSumCheck, reciveSumCheck ) );
                    }
                }
            }
            return true;
        }
        #endregion
        #region function for evaluate
        /// <summary>
        /// For each non-null satellite used in the position, this scans the channel list. The first
        /// slot with the same Id and a DllStatus other than 4 records the current sentence count
        /// and ends that scan. A satellite that never received a DLL status keeps -1 from
        /// Satellite.Clear and therefore counts as not 4.
        /// </summary>
        public void CheckCalcSvStat()
        {
            for (int i = 0 ; i < this.Fix.GetNumPosSat(); i++)
            {
                if(!SatelliteNumber.IsNull(this.Fix.GetPosSvid(i)))
                {
                    for (int j = 0; j < this.ChInfo.GetSatNum(); ++j)
                    {
                        Satellite sat = this.ChInfo.GetSatellite(j);
                        if (this.Fix.GetPosSvid(i) == sat.Id && sat.DllStatus != 4)
                        {
                            this.Err.LineNgSvStat.Add(this.cntTotalSentence);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Records the current sentence count when a satellite used in the position appears in any
        /// GNSS view list with an elevation below 1. A null elevation counts as 0. The break leaves
        /// only the loop over that one GNSS list.
        /// </summary>
        public void CheckCalcSvPos() 
        {
            for (int i = 0; i < this.Fix.GetNumPosSat(); ++i)
            {
                if (!SatelliteNumber.IsNull(this.Fix.GetPosSvid(i)))
                {
                    for (int j = 0; j < (int)GNSS.QUANTITY; j++)
                    {
                        for (int k = 0; k < ViewInfo[j].GetNumSat(); ++k)
                        {
                            Satellite sat = ViewInfo[j].GetSatellie(k);
                            if (this.Fix.GetPosSvid(i) == sat.Id)
                            {
                                if (sat.Elevation.GetValueOrDefault() < 1)
                                {
                                    this.Err.LineNgSvPos.Add(this.cntTotalSentence);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Both times are reduced to seconds × 100 plus Fraction. For example, 12:34:56 with
        /// Fraction 78 gives 4320000 + 204000 + 5600 + 78 = 4529678. A published time earlier than
        /// the fix time is recorded.
        /// </summary>
        public void CheckCalcTime()
        {
            long time = Time.Hour * 3600 * 100 + (long)Time.Minute * 60 * 100 + (long)Time.Second * 100 + (long)Time.Fraction;
            long time2 = this.Fix.GetTime().Hour * 3600 * 100 + (long)this.Fix.GetTime().Minute * 60 * 100 + (long)this.Fix.GetTime().Second * 100 + (long)this.Fix.GetTime().Fraction;
            // When the published time has rolled past midnight but the fix time has not, one day
            // (24 × 3600 × 100 = 8640000) is added so the comparison still holds.
            if (Time.Hour == 0 && this.Fix.GetTime().Hour == 23)    // æ™‚åˆ»è·¨ãå¯¾ç­–
            {
                time += 8640000;
            }
            if(time < time2)
            {
                this.Err.LineNgCalcTime.Add(this.cntTotalSentence);
            }
        }
        /// <summary>
        /// Kept across Flush calls so each fixed epoch can be compared with the one before it.
        /// </summary>
        private UTC TimePre = new UTC();
        private bool IsFixedPre;

        /// <summary>
        /// Between two consecutive fixed epochs, this records the GetUTC difference when it is at
        /// least 200 or not positive. The check is skipped when the previous time's year is 2100 or
        /// 1980. The previous time and fix state are updated on every call.
        /// </summary>
        public void CheckTime()
        {
            if (Fix.IsFixed())
            {
                if (IsFixedPre)
                {
                    if (this.TimePre.Year != 2100 && this.TimePre.Year != 1980)
                    {
                        long time = this.Time.GetUTC();
                        long timePre = this.TimePre.GetUTC();
                        if (time - timePre >= 200)
                        {
                            Err.TimeDiscontinue.Add(time - timePre);
                        }
                        else if (time <= timePre)
                        {
                            Err.TimeDiscontinue.Add(time - timePre);
                        }
                    }
                }
            }
            IsFixedPre = Fix.IsFixed();
            this.TimePre = this.Time.Clone();
        }
        #endregion
    }
}
