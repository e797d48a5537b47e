/*
 * Builds one GNSS fix from NMEA sentences that have already been split into field arrays, with
 * element 0 holding the sentence tag. The per-sentence methods (ConvertGSA, ConvertVTG,
 * ConvertPSRMC, ConvertPSGSA, ConvertPSIDX, ConvertPSEPU, ConvertPSVEL) walk fixed field positions
 * and pass each field to a single-field Convert method or to a nullable parse helper. A missing
 * value is stored as null, -1, a false valid flag or an empty string; the getters turn these into
 * 0 or ' ', while the IsValid* properties and the nullable properties show whether a value
 * arrived. Each sentence overwrites only the fields it reads, so one instance collects data from
 * several sentences until Clear resets it. Clone copies the field groups into a fresh instance,
 * and clearImple and cloneImple handle the public auto-properties for Clear and Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NMEA_Parser
{
    /// <summary>
    /// One instance is meant to be fed several sentences in turn. Fields a sentence does not carry
    /// keep their earlier values, so call Clear between fixes when stale values must not survive.
    /// </summary>
    public class FixInfo
    {
        # region util
        /// <summary>
        /// Replaced with the result of Time.Clone() when the object is cloned; GetTime returns this
        /// member directly.
        /// </summary>
        private UTC Time { get; set; }
        # endregion

        # region private properties
        /// <summary>
        /// Status letter from the PSRMC status field. Clear sets "V", and only an exact "A" makes
        /// IsFixedByRawStatus return true.
        /// </summary>
        private string RawStatus;
        /// <summary>
        /// Unsigned latitude in milliseconds of arc, computed by ConvertLatitude; the hemisphere is
        /// kept separately in LatDir and applied only by the getters. It stays null until a field
        /// of at least six characters parses.
        /// </summary>
        private double? Latitude;
        /// <summary>
        /// Signed decimal degrees stored by ConvertSignLatitude from the split parts;
        /// GetLatitudeDegree recomputes the value from the parts instead of reading this field.
        /// </summary>
        private double LatitudeDegree;
        /// <summary>
        /// LatDeg, LatMin and LatSec are the degree, whole-minute and second parts split out of
        /// Latitude by ConvertLatitude. They stay 0 until the first successful parse and are always
        /// unsigned.
        /// </summary>
        private int LatDeg;
        private int LatMin;
        private double LatSec;
        /// <summary>
        /// Hemisphere text as received. Clear sets "N " with a trailing space, and only the exact
        /// string "S" makes the latitude getters negative.
        /// </summary>
        private string LatDir;
        /// <summary>
        /// Unsigned longitude in milliseconds of arc from ConvertLongitude; null until a field of
        /// at least seven characters parses.
        /// </summary>
        private double? Longitude;
        private double LongitudeDegree;
        /// <summary>
        /// Degree, whole-minute and second parts of Longitude, filled by ConvertLongitude and
        /// unsigned like the latitude parts.
        /// </summary>
        private int LonDeg;
        private int LonMin;
        private double LonSec;
        /// <summary>
        /// Clear sets "E " with a trailing space; only the exact string "W" makes the longitude
        /// getters negative.
        /// </summary>
        private string LonDir;
        /// <summary>
        /// Altitude and GeoidalSeparation come from PSRMC sentences with at least 15 fields; null
        /// means no value was received.
        /// </summary>
        private double? Altitude;
        private double? GeoidalSeparation;
        /// <summary>
        /// SpeedK holds ground speed from a kilometres-per-hour field and SpeedN from a knots
        /// field. GetSpeed prefers SpeedK and converts SpeedN only when SpeedK is null.
        /// </summary>
        private double? SpeedK;
        private double? SpeedN;
        private double? DirectionT;
        /// <summary>
        /// Unlike DirectionT this is not nullable, so 0 stands both for no value and for a real 0.
        /// </summary>
        private double DirectionM;

        /// <summary>
        /// Confidence values read from PSIDX sentences of exactly nine fields. valid is false after
        /// Clear and after a non-empty field fails to parse; dValue keeps its last value either
        /// way.
        /// </summary>
        private info_double PCnf;
        private info_double VCnf;

        /// <summary>
        /// Count parsed from a satellites-used field by ConvertNumPosSat. It is separate from
        /// posSvidList, whose Count is what GetNumPosSat reports.
        /// </summary>
        private byte NumUsePosSat;
        /// <summary>
        /// Satellite ids used for position, filled by the ConvertPosSvID overloads. An id already
        /// present by SatelliteNumber equality is not added again, so the list holds distinct ids
        /// in first-seen order.
        /// </summary>
        private List<SatelliteNumber> posSvidList = new List<SatelliteNumber>();

        /// <summary>
        /// Count parsed by ConvertNumVelSat; the velocity getters report velSvidList.Count instead
        /// of this value.
        /// </summary>
        private byte NumUseVelSat;
        /// <summary>
        /// Satellite ids used for velocity, filled by the ConvertVelSvID overloads with the same
        /// duplicate rule as posSvidList.
        /// </summary>
        private List<SatelliteNumber> velSvidList = new List<SatelliteNumber>();

        /// <summary>
        /// Null until a PSGSA sentence carries a non-empty value; a non-numeric value throws
        /// instead of being stored.
        /// </summary>
        private long? TcxoOffset;


        private int NoFixFact;

        /// <summary>
        /// Each of these counts is -1 when absent. ConvertPSGSA fills them from seven consecutive
        /// fields only when the sentence has at least 36 fields.
        /// </summary>
        private int NumOfSat_DllStatus_0_3;
        private int NumOfSat_DllStatus_4;
        private int NumOfSat_DllStatus_8;
        private int NumOfSat_DllStatus_9;
        private int NumOfSat_DllStatus_10;
        private int NumOfSat_DllStatus_11;
        private int NumOfSat_DllStatus_12;

        /// <summary>
        /// Set from field 36 of a PSGSA sentence with at least 37 fields; valid tells whether
        /// dValue holds a parsed value.
        /// </summary>
        private info_double tauGPS;

        /// <summary>
        /// Set from field 37 of a PSGSA sentence with at least 38 fields; -1 means absent.
        /// </summary>
        private int Context;

        /// <summary>
        /// PSGSA_NEW becomes true when a PSGSA sentence has a field count other than 20, 25 or 27.
        /// PSRMC_NEW becomes true when a PSRMC sentence has at least 15 fields.
        /// </summary>
        private bool PSGSA_NEW;
        private bool PSRMC_NEW;

        /// <summary>
        /// Stays 0 or 1: a GNS mode field starting with 'A' sets it to 1, other input leaves it
        /// unchanged, and only Clear resets it. IsFixed counts any non-zero value as a fix.
        /// </summary>
        private byte GpsQIndicatorGns;





        # endregion


        /// <summary>
        /// Creates the helper objects before calling Clear, because Clear writes into Time, tauGPS,
        /// PCnf and VCnf instead of replacing them.
        /// </summary>
        public FixInfo()
        {
            Time = new UTC();
            tauGPS = new info_double();
            PCnf = new info_double();
            VCnf = new info_double();
            Clear();
        }

        # region public methods

        # region Clear, Clone

        /// <summary>
        /// Sets each value to its empty marker: null for nullable values, -1 for the satellite
        /// counts, NoFixFact and Context, false for the valid flags and 0 for the plain numbers.
        /// The status and direction strings go back to "V", "N " and "E ".
        /// </summary>
        public void Clear()
        {
            Time.Clear();
            RawStatus = "V";
            Latitude = null;
            LatitudeDegree = 0;
            LatDir = "N ";
            LatDeg = 0;
            LatMin = 0;
            LatSec = 0;
            Longitude = null;
            LongitudeDegree = 0;
            LonDir = "E ";
            LonDeg = 0;
            LonMin = 0;
            LonSec = 0;
            Altitude = null;
            GeoidalSeparation = null;
            SpeedK = null;
            SpeedN = null;
            DirectionT = null;
            DirectionM = 0;

            PCnf.dValue = 0;
            PCnf.valid = false;
            VCnf.dValue = 0;
            VCnf.valid = false;

            TcxoOffset = null;

            NoFixFact = -1;  // none value is -1

            NumOfSat_DllStatus_0_3 = -1;
            NumOfSat_DllStatus_4 = -1;
            NumOfSat_DllStatus_8 = -1;
            NumOfSat_DllStatus_9 = -1;
            NumOfSat_DllStatus_10 = -1;
            NumOfSat_DllStatus_11 = -1;
            NumOfSat_DllStatus_12 = -1;

            tauGPS.dValue = 0;
            tauGPS.valid = false;

            Context = -1;

            PSGSA_NEW = false;
            PSRMC_NEW = false;

            GpsQIndicatorGns = 0;

            // The lists are emptied in place, so this object keeps owning the same List instances.
            posSvidList.Clear();
            velSvidList.Clear();

            // The public auto-properties further down are reset by clearImple. A new auto-property
            // must be added there as well as to cloneImple.
            clearImple();
        }

        /// <summary>
        /// Starts from a new instance whose constructor has already run Clear, then copies each
        /// field group onto it. Strings and nullable values are assigned directly, and list entries
        /// and Time go through their own Clone methods.
        /// </summary>
        public FixInfo Clone()
        {
            FixInfo dest = new FixInfo();

            dest.RawStatus = (string)this.RawStatus.Clone();
            dest.Latitude = this.Latitude;
            dest.LatitudeDegree = this.LatitudeDegree;
            dest.LatDeg = this.LatDeg;
            dest.LatMin = this.LatMin;
            dest.LatSec = this.LatSec;
            dest.LatDir = (string)this.LatDir.Clone();

            dest.Longitude = this.Longitude;
            dest.LongitudeDegree = this.LongitudeDegree;
            dest.LonDeg = this.LonDeg;
            dest.LonMin = this.LonMin;
            dest.LonSec = this.LonSec;
            dest.LonDir = (string)this.LonDir.Clone();
            dest.Altitude = this.Altitude;
            dest.GeoidalSeparation = this.GeoidalSeparation;
            dest.SpeedK = this.SpeedK;
            dest.SpeedN = this.SpeedN;
            dest.DirectionT = this.DirectionT;
            dest.DirectionM = this.DirectionM;

            // The info_double values are copied member by member into the destination's own
            // instances, which its constructor created.
            dest.PCnf.dValue = this.PCnf.dValue;
            dest.PCnf.valid = this.PCnf.valid;
            dest.VCnf.dValue = this.VCnf.dValue;
            dest.VCnf.valid = this.VCnf.valid;

            dest.NumUsePosSat = this.NumUsePosSat;
            dest.NumUseVelSat = this.NumUseVelSat;
            // Each satellite entry passes through SatelliteNumber.Clone before it is added, so the
            // destination list gets its own entries in the same order.
            dest.posSvidList.Clear();
            foreach (SatelliteNumber svid in this.posSvidList)
            {
                dest.posSvidList.Add(svid.Clone());
            }
            dest.velSvidList.Clear();
            foreach (SatelliteNumber svid in this.velSvidList)
            {
                dest.velSvidList.Add(svid.Clone());
            }

            dest.Time = this.Time.Clone();

            dest.TcxoOffset = this.TcxoOffset;

            dest.NoFixFact = this.NoFixFact;

            dest.NumOfSat_DllStatus_0_3 = this.NumOfSat_DllStatus_0_3;
            dest.NumOfSat_DllStatus_4 = this.NumOfSat_DllStatus_4;
            dest.NumOfSat_DllStatus_8 = this.NumOfSat_DllStatus_8;
            dest.NumOfSat_DllStatus_9 = this.NumOfSat_DllStatus_9;
            dest.NumOfSat_DllStatus_10 = this.NumOfSat_DllStatus_10;
            dest.NumOfSat_DllStatus_11 = this.NumOfSat_DllStatus_11;
            dest.NumOfSat_DllStatus_12 = this.NumOfSat_DllStatus_12;

            dest.tauGPS.dValue = this.tauGPS.dValue;
            dest.tauGPS.valid = this.tauGPS.valid;

            dest.Context = this.Context;

            dest.PSGSA_NEW = this.PSGSA_NEW;
            dest.PSRMC_NEW = this.PSRMC_NEW;

            dest.GpsQIndicatorGns = this.GpsQIndicatorGns;

            // Without this call the clone would keep the nulls that its constructor's Clear gave
            // the auto-properties.
            this.cloneImple(dest);

            return dest;
        }
        # endregion

        /// <summary>
        /// True only when the last non-empty PSRMC status field was exactly "A". The default "V"
        /// and any other letter give false.
        /// </summary>
        public bool IsFixedByRawStatus()
        {
            return RawStatus == "A";
        }
        /// <summary>
        /// True once ConvertLatitude has parsed a value. GetLatitude returns 0 when this is false,
        /// so check it to tell a missing latitude from the equator.
        /// </summary>
        public bool IsValidLatitude
        {
            get
            {
                return (Latitude != null) ? true : false;
            }
        }
        /// <summary>
        /// Returns milliseconds of arc with the sign taken from LatDir: 128370000 with LatDir "S"
        /// gives -128370000. A null latitude becomes 0 in either hemisphere.
        /// </summary>
        public Double GetLatitude()
        {
            if (this.LatDir != "S")
                return Latitude ?? default(double);
            else
                return -(Latitude ?? default(double));

        }
        /// <summary>
        /// Rebuilds decimal degrees from the split parts. 35 degrees, 39 minutes and 30.0 seconds
        /// give 35 + 0.65 + 0.008333 = 35.658333, which is negated for "S". Before any parse the
        /// parts are 0 and the result is 0.
        /// </summary>
        public Double GetLatitudeDegree()
        {
            double degree = this.LatDeg + this.LatMin / 60.0 + this.LatSec / 3600.0;

            if (this.LatDir != "S")
                return degree;
            else
                return -degree;
        }
        /// <summary>
        /// The part getters return unsigned values; the hemisphere is available only from
        /// GetLatitudeDirection or from the signed getters.
        /// </summary>
        public int GetLatDeg()
        {
            return LatDeg;
        }
        public int GetLatMin()
        {
            return LatMin;
        }
        public double GetLatSec()
        {
            return LatSec;
        }
        /// <summary>
        /// Returns the stored text unchanged, including the trailing space of the default "N ".
        /// </summary>
        public String GetLatitudeDirection()
        {
            return LatDir;
        }
        /// <summary>
        /// True once ConvertLongitude has parsed a value; GetLongitude returns 0 otherwise.
        /// </summary>
        public bool IsValidLongitude
        {
            get
            {
                return (Longitude != null) ? true : false;
            }
        }
        /// <summary>
        /// Milliseconds of arc, negated only when LonDir is exactly "W"; null becomes 0.
        /// </summary>
        public double GetLongitude()
        {
            if (this.LonDir != "W")
                return Longitude ?? default(double);
            else
                return -(Longitude ?? default(double));
        }
        /// <summary>
        /// Same rebuild as for latitude: 139 degrees, 45 minutes and 7.404 seconds give 139 + 0.75
        /// + 0.002057 = 139.752057, which is negated for "W".
        /// </summary>
        public double GetLongitudeDegree()
        {
            double degree = this.LonDeg + this.LonMin / 60.0 + this.LonSec / 3600.0;

            if (this.LonDir != "W")
                return degree;
            else
                return -degree;
        }
        public int GetLonDeg()
        {
            return LonDeg;
        }
        public int GetLonMin()
        {
            return LonMin;
        }
        public double GetLonSec()
        {
            return LonSec;
        }
        public String GetLongitudeDirection()
        {
            return LonDir;
        }
        public bool IsValidAltitude
        {
            get
            {
                return (Altitude != null) ? true : false;
            }
        }
        /// <summary>
        /// Returns 0 when no altitude arrived; use IsValidAltitude to tell this apart from a real
        /// 0.
        /// </summary>
        public double GetAltitude()
        {
            return Altitude ?? default(double);
        }
        public bool IsValidGeoidalSeparation
        {
            get
            {
                return (GeoidalSeparation != null) ? true : false;
            }
        }
        public double GetGeoidalSeparation()
        {
            return GeoidalSeparation ?? default(double);
        }
        /// <summary>
        /// True when either speed field has been parsed, which matches the two sources GetSpeed can
        /// use.
        /// </summary>
        public bool IsValidSpeed
        {
            get
            {
                if (this.SpeedK != null || this.SpeedN != null)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returns kilometres per hour. A non-null SpeedK wins even when it is 0. Otherwise the
        /// knots value is multiplied by 1.852, so 10 knots gives 18.52. With neither present the
        /// result is 0.
        /// </summary>
        public double GetSpeed()
        {
            if (this.SpeedK != null)
                return this.SpeedK ?? default(double);
            else
                return (this.SpeedN ?? default(double) )* 1.852;
        }
        public double GetSpeedK()
        {
            return this.SpeedK ?? default(double);
        }
        /// <summary>
        /// Raw knots value from SpeedN with no conversion; 0 when absent.
        /// </summary>
        public double GetSpeedKnot()
        {
            return this.SpeedN ?? default(double);
        }
        public bool IsValidDirectionT
        {
            get
            {
                return (DirectionT != null) ? true : false;
            }
        }
        /// <summary>
        /// Returns 0 when absent; IsValidDirectionT tells whether a value arrived.
        /// </summary>
        public double GetDirectionT()
        {
            return DirectionT ?? default(double);
        }
        public double GetDirectionM()
        {
            return DirectionM;
        }
        /// <summary>
        /// PosMode and VelMode come from GSA and PSGSA fields; null maps to 0 here, so read the
        /// nullable properties to tell them apart.
        /// </summary>
        public byte GetPosMode()
        {
            return PosMode ?? default(byte);
        }
        public byte GetVelMode()
        {
            return VelMode ?? default(byte);
        }
        /// <summary>
        /// Returns the held info_double; read valid before dValue, because dValue keeps its old
        /// content when valid is false.
        /// </summary>
        public info_double GetPCnf()
        {
            return PCnf;
        }
        public info_double GetVCnf()
        {
            return VCnf;
        }
        public byte GetNumUsePosSat()
        {
            return NumUsePosSat;
        }
        /// <summary>
        /// Number of distinct position satellite ids collected so far, not the parsed NumUsePosSat
        /// count.
        /// </summary>
        public int GetNumPosSatAll()
        {
            return posSvidList.Count;
        }
        public int GetNumPosSat()
        {
            return posSvidList.Count;	// GNS sentence does not have NumUsePosSat property.
        }
        /// <summary>
        /// An index at or beyond the list size returns SatelliteNumber.GetNull() instead of
        /// throwing, so callers can read a fixed number of slots however many were filled.
        /// </summary>
        public SatelliteNumber GetPosSvid(int index)
        {
            if (index < posSvidList.Count)
                return posSvidList[index];
            else
                return SatelliteNumber.GetNull();
        }
        /// <summary>
        /// Both velocity counts come from velSvidList.Count.
        /// </summary>
        public int GetNumUseVelSat()
        {
            return velSvidList.Count;
        }
        public int GetNumVelSat()
        {
            return velSvidList.Count;
        }
        /// <summary>
        /// Same out-of-range rule as GetPosSvid: indexes past the end return
        /// SatelliteNumber.GetNull().
        /// </summary>
        public SatelliteNumber GetVelSvid(int index)
        {
            if (index < velSvidList.Count)
                return velSvidList[index];
            else
                return SatelliteNumber.GetNull();
        }

        public UTC GetTime()
        {
            return Time;
        }
        public bool IsValidTcxoOffset
        {
            get
            {
                return (TcxoOffset != null) ? true : false;
            }
        }
        /// <summary>
        /// Returns 0 when absent; IsValidTcxoOffset tells whether a value arrived.
        /// </summary>
        public long GetTcxoOffset()
        {
            return TcxoOffset ?? default(long);
        }
        /// <summary>
        /// AveSN is set only by PSGSA sentences of 25 or 27 fields, or of any other count with at
        /// least 29 fields.
        /// </summary>
        public int GetAveSN()
        {
            return AveSN ?? default(int);	// default value is 0
        }
        /// <summary>
        /// -1 means the field was empty or absent, or that the PSGSA sentence could not be parsed.
        /// </summary>
        public int GetNoFixFact()
        {
            return NoFixFact;
        }
        /// <summary>
        /// PPS_State and POS_State map null to 0; the nullable properties keep the difference.
        /// </summary>
        public int GetPPS_State()
        {
            return PPS_State ?? default(int);
        }
        public int GetPOS_State()
        {
            return POS_State ?? default(int);
        }
        /// <summary>
        /// A space stands for absent in both mode getters, since the nullable char has no other
        /// marker here.
        /// </summary>
        public char GetEphemeris_Mode()
        {
            return Ephemeris_Mode ?? ' ';
        }
        public char GetPositionig_Mode()
        {
            return Positioning_Mode ?? ' ';
        }
        /// <summary>
        /// The CEP getters return 0 when the PSGSA sentence had fewer than 29 fields.
        /// </summary>
        public int GetPositionig_CEP()
        {
            return Positioning_CEP ?? default(int);
        }
        public int GetSpeed_CEP()
        {
            return Speed_CEP ?? default(int);
        }
        /// <summary>
        /// Each DllStatus getter returns -1 when the count was empty, not sent, or reset after a
        /// parse failure.
        /// </summary>
        public int GetNumOfSat_DllStatus_0_3()
        {
            return NumOfSat_DllStatus_0_3;
        }
        public int GetNumOfSat_DllStatus_4()
        {
            return NumOfSat_DllStatus_4;
        }
        public int GetNumOfSat_DllStatus_8()
        {
            return NumOfSat_DllStatus_8;
        }
        public int GetNumOfSat_DllStatus_9()
        {
            return NumOfSat_DllStatus_9;
        }
        public int GetNumOfSat_DllStatus_10()
        {
            return NumOfSat_DllStatus_10;
        }
        public int GetNumOfSat_DllStatus_11()
        {
            return NumOfSat_DllStatus_11;
        }
        public int GetNumOfSat_DllStatus_12()
        {
            return NumOfSat_DllStatus_12;
        }
        /// <summary>
        /// Returns the held info_double; valid is false after Clear, after an empty field and after
        /// a failed PSGSA parse.
        /// </summary>
        public info_double GetTauGPS()
        {
            return tauGPS;
        }
        /// <summary>
        /// -1 when no context was received.
        /// </summary>
        public int GetContext()
        {
            return Context;
        }
        /// <summary>
        /// These flags record which field layout the last PSGSA or PSRMC sentence used.
        /// </summary>
        public bool GetPSGSA_NEW()
        {
            return PSGSA_NEW;
        }
        public bool GetPSRMC_NEW()
        {
            return PSRMC_NEW;
        }
        /// <summary>
        /// Null maps to 0, which IsFixed also treats as no fix.
        /// </summary>
        public byte GetGpsQIndicator()
        {
            return GpsQIndicator ?? default(byte);
        }
        public byte GetGpsQIndicatorGns()
        {
            return GpsQIndicatorGns;
        }

        /// <summary>
        /// A fix is reported when GpsQIndicator or GpsQIndicatorGns is non-zero. Otherwise the
        /// answer depends on PosMode: null, 0 or 1 give false and 2 or higher gives true. For
        /// example, GpsQIndicator null, GpsQIndicatorGns 0 and PosMode 3 gives true.
        /// </summary>
        public bool IsFixed()
        {
            if (GpsQIndicator.GetValueOrDefault() == 0 && GpsQIndicatorGns == 0)
            {
                byte? posMode = this.PosMode;
                // Comparisons on a null int? are false, so with posMode null the test below fails
                // and the else branch runs; that branch then returns false because posMode is
                // null.
                int? posMode_int = (posMode == null) ? null : (int?)posMode;
                int ALMANAC_FIX_Mode = 1;

                if (posMode_int <= ALMANAC_FIX_Mode)
                {
                    return false;
                }
                else
                {
                    return posMode != null;
                }
            }
            else
            {
                return true;
            }
        }

        # endregion

        #region conversion

        /// <summary>
        /// An empty field keeps the previous status, so a sentence without a status does not clear
        /// an earlier "A".
        /// </summary>
        public void ConvertRawStatus(string line)
        {	// RMC(Recommended Minimum Navigation...)
            if (line != "")
                this.RawStatus = line;
        }
        /// <summary>
        /// Expects ddmm.mmmm: the first two characters are degrees and the rest are decimal
        /// minutes. For "3539.5000", deg 35 and minutes 39.5 give (126000 + 2370) * 1000 =
        /// 128370000. Shorter or unparsable fields are ignored silently and keep the previous
        /// values.
        /// </summary>
        public void ConvertLatitude(String line)
        {	// RMC(Recommended Minimum Navigation...)
            double deg;
            double minite;

            if (line.Length >= 6)
            {
                if ((Double.TryParse(line.Substring(0, 2), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out deg)
                        && Double.TryParse(line.Substring(2, line.Length - 2), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out minite)))
                {

                    this.Latitude = (deg * 3600 + minite * 60) * 1000;	// milliSec;
                    // Splitting the total back: 128370000 / 3600000 = 35.658333, so LatDeg is 35.
                    // The fraction times 60 is 39.5, so LatMin is 39, and the remaining half
                    // minute times 60 gives LatSec 30.
                    this.LatDeg = (int)Math.Floor(this.Latitude.GetValueOrDefault() / (3600 * 1000));
                    this.LatMin = (int)Math.Floor(((this.Latitude.GetValueOrDefault() / (3600 * 1000)) - this.LatDeg) * 60);
                    this.LatSec = (((this.Latitude.GetValueOrDefault() / (3600 * 1000)) - this.LatDeg) * 60 - this.LatMin) * 60;
                }
            }
        }
        /// <summary>
        /// Stores LatitudeDegree from the parts as they stand, so this must run after
        /// ConvertLatitude for the same sentence, as ConvertPSRMC does.
        /// </summary>
        public void ConvertSignLatitude(String line)
        {	// RMC(Recommended Minimum Navigation...)
            if (line != "")
                this.LatDir = line;
            LatitudeDegree = GetLatitudeDegree();
        }
        /// <summary>
        /// Expects dddmm.mmmm with three degree digits. For "13945.1234", 139 degrees and 45.1234
        /// minutes give (500400 + 2707.404) * 1000 = 503107404 milliseconds of arc.
        /// </summary>
        public void ConvertLongitude(String line)
        {	// RMC(Recommended Minimum Navigation...)
            double deg;
            double minite;

            if (line.Length >= 7)
            {
                if ((Double.TryParse(line.Substring(0, 3), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out deg)
                        && Double.TryParse(line.Substring(3, line.Length - 3), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out minite)))
                {

                    this.Longitude = (deg * 3600 + minite * 60) * 1000;	// [mSec]
                    // 503107404 / 3600000 = 139.7520567, so LonDeg is 139. The fraction times 60
                    // is 45.1234, so LonMin is 45, and 0.1234 minutes times 60 gives LonSec of
                    // about 7.404.
                    this.LonDeg = (int)Math.Floor(this.Longitude.GetValueOrDefault() / (3600 * 1000));
                    this.LonMin = (int)Math.Floor(((this.Longitude.GetValueOrDefault() / (3600 * 1000)) - this.LonDeg) * 60);
                    this.LonSec = (((this.Longitude.GetValueOrDefault() / (3600 * 1000)) - this.LonDeg) * 60 - this.LonMin) * 60;
                }
            }
        }
        /// <summary>
        /// Must follow ConvertLongitude, because LongitudeDegree is computed from the current
        /// parts.
        /// </summary>
        public void ConvertSignLongitude(String line)
        {	// RMC(Recommended Minimum Navigation...)
            if (line != "")
                this.LonDir = line;
            LongitudeDegree = GetLongitudeDegree();
        }
        /// <summary>
        /// An empty or unparsable field keeps the previous altitude and throws nothing. Invariant
        /// culture means '.' is the decimal separator whatever the machine locale.
        /// </summary>
        public void ConvertAltitude(String line)
        {	// GGA(GPS Fix Data..)
            double d;
            if (line != "")
            {
                if ((Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)))
                {
                    this.Altitude = d;
                }
            }
        }
        /// <summary>
        /// A missing index or a blank field sets the indicator to null and so clears an earlier
        /// value; text that is not a number from 0 to 255 throws FormatException.
        /// </summary>
        public void ConvertGpsQIndicator(String[] items, int index)
        {
            // GGA(GPS Fix Data..) or RMC(Recommended Minimum Navigation...)
            this.GpsQIndicator = getByteNullable(items, index);
        }
        /// <summary>
        /// Only a first character 'A' changes the flag. Empty input and other letters leave it as
        /// it was.
        /// </summary>
        public void ConvertGpsQIndicatorGns(String line)
        {
            // GNS(GPS fix data and fixed raw status factor)
            if (line != "" && line[0] == 'A')
            {
                this.GpsQIndicatorGns = 0x01;	// use like a flag for confirmed fix 
            }
        }
        /// <summary>
        /// Same pattern as ConvertAltitude: empty or unparsable input keeps the previous value.
        /// </summary>
        public void ConvertGeoidalSeparation(String line)
        {	// GGA(GPS Fix Data..)
            double d;

            if (line != "")
            {
                if ((Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)))
                {
                    this.GeoidalSeparation = d;
                }
            }
        }
        /// <summary>
        /// Kilometres-per-hour field; empty or unparsable input keeps the previous value.
        /// </summary>
        public void ConvertSpeedK(String line)
        {	// VTG(Course Over Ground and Ground Speed..)
            double d;

            if (line != "")
            {
                if ((Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)))
                {
                    this.SpeedK = d;
                }
            }
        }
        /// <summary>
        /// Knots field; empty or unparsable input keeps the previous value.
        /// </summary>
        public void ConvertSpeedN(String line)
        {	// VTG(Course Over Ground and Ground Speed..)
            double d;

            if (line != "")
            {
                if ((Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)))
                {
                    this.SpeedN = d;
                }
            }
        }
        /// <summary>
        /// True course field; empty or unparsable input keeps the previous value, so
        /// IsValidDirectionT stays true once set until Clear.
        /// </summary>
        public void ConvertDirectionT(String line)
        {	// VTG(Course Over Ground and Ground Speed..)
            double d;

            if (line != "")
            {
                if ((Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)))
                {
                    this.DirectionT = d;
                }
            }
        }
        /// <summary>
        /// Magnetic course field; the same keep-on-failure rule applies, but there is no validity
        /// flag.
        /// </summary>
        public void ConvertDirectionM(String line)
        {	// VTG(Course Over Ground and Ground Speed..)
            double d;

            if (line != "")
            {
                if ((Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)))
                {
                    this.DirectionM = d;
                }
            }
        }
        /// <summary>
        /// Unlike the single-field converters, a missing or blank field sets PosMode to null; a
        /// value above 255 or non-numeric throws FormatException.
        /// </summary>
        public void ConvertFixPosMode(string[] items, int index)
        {	// GSA(GPS DOP and active satellites..)
            this.PosMode = getByteNullable(items, index);
        }
        public void ConvertFixVelNumSat(String line)
        {	// PSGSA(GPS DOP and active satellites..)
        }
        /// <summary>
        /// The DOP converters set null for a missing index or a blank field, so a short sentence
        /// clears older DOP values instead of keeping them.
        /// </summary>
        public void ConvertPosHDop(string[] items, int index)
        {	// GSA(GPS DOP and active satellites..)
            this.PosHDop = getDoubleNullable(items, index);
        }
        public void ConvertPosVDop(string[] items, int index)
        {	// GSA(GPS DOP and active satellites..)
            this.PosVDop = getDoubleNullable(items, index);
        }
        public void ConvertPosPDop(string[] items, int index)
        {	// GSA(GPS DOP and active satellites..)
            this.PosPDop = getDoubleNullable(items, index);
        }
        /// <summary>
        /// An empty field changes nothing. A non-empty field that fails to parse clears valid but
        /// leaves the old dValue in place.
        /// </summary>
        public void ConvertPositionConfidence(String line)
        {	// PSIDX(Fix quality indicators - XYZ)
            if (line != "")
            {
                double tmp;

                if (Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tmp))
                {
                    PCnf.dValue = tmp;
                    PCnf.valid = true;
                }
                else
                {
                    PCnf.valid = false;
                }
            }
        }
        /// <summary>
        /// Same rules as ConvertPositionConfidence, applied to VCnf.
        /// </summary>
        public void ConvertVerticalConfidence(String line)
        {	// PSIDX(Fix quality indicators - XYZ)
            if (line != "")
            {
                double tmp;

                if (Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tmp))
                {
                    VCnf.dValue = tmp;
                    VCnf.valid = true;
                }
                else
                {
                    VCnf.valid = false;
                }
            }
        }
        /// <summary>
        /// Empty, non-numeric or out-of-range input (above 255) is ignored silently and keeps the
        /// previous count.
        /// </summary>
        public void ConvertNumPosSat(String line)
        {
            // GGA(GPS Fix Data..) or GSA(GPS DOP and active satellites)
            byte tmp;
            if (line != "" && Byte.TryParse(line, out tmp))
            {
                NumUsePosSat = tmp;
            }
        }
        /// <summary>
        /// Convert PosSvID information for GSA sentence. For PSGSA, use another method,ConvertPosSvID(svIDtype, line).
        /// </summary>
        /// <param name="line"></param>
        /// <param name="index"></param>
        /// <param name="gnss"></param>
        public void ConvertPosSvID(String line, int index, Parser.GNSS gnss)
        {	// GSA(GPS DOP and active satellites..)
            // An empty slot is skipped, and a non-numeric id throws FormatException carrying the
            // text. The id is mapped through SatelliteNumber.GetFromOldGsa with the system taken
            // from the sentence tag, then added only when it is not already in the list.
            if (line != string.Empty)
            {
                int svid;
                if (int.TryParse(line, out svid))
                {
                    SatelliteNumber sn = SatelliteNumber.GetFromOldGsa(gnss, svid);
                    if (!posSvidList.Contains(sn))
                    {
                        posSvidList.Add(sn);
                    }
                }
                else
                {
                    throw new FormatException(line);
                }
            }
        }

        /// <summary>
        /// Form used when the sentence carries an explicit system id next to the satellite ids; one
        /// SatelliteNumber is built from both numbers.
        /// </summary>
        public void ConvertPosSvID(String systemid_str, string svid_str)
        {	// GSA(GPS DOP and active satellites..)
            if (svid_str != string.Empty)
            {
                int systemid;
                // The empty branches only let a successful parse go on; a failure throws
                // FormatException with the bad text. The system id is checked only when svid_str
                // is non-empty, so an empty slot never fails on the system id.
                if (StringConverter.TryInt(systemid_str, out systemid))
                {
                    ;
                }
                else
                {
                    throw new FormatException(systemid_str);
                }
                int svid;
                if (StringConverter.TryInt(svid_str, out svid))
                {
                    ;
                }
                else
                {
                    throw new FormatException(svid_str);
                }
                SatelliteNumber sn = new SatelliteNumber(systemid, svid);
                if (!posSvidList.Contains(sn))
                {
                    posSvidList.Add(sn);
                }
            }
        }
        /// <summary>
        /// Empty, non-numeric or out-of-range input is ignored silently and keeps the previous
        /// count.
        /// </summary>
        public void ConvertNumVelSat(String line)
        {
            // GSA(GPS DOP and active satellites..)
            byte tmp;
            if (line != "" && Byte.TryParse(line, out tmp))
            {
                NumUseVelSat = tmp;
            }
        }
        /// <summary>
        /// Old-style velocity id with no system field: mapped through
        /// SatelliteNumber.GetFromOldPsSentens. Empty slots are skipped and non-numeric text throws
        /// FormatException.
        /// </summary>
        public void ConvertVelSvID(String line, int index)
        {
            if (line != string.Empty)
            {
                int svid;
                if (int.TryParse(line, out svid))
                {
                    SatelliteNumber sn = SatelliteNumber.GetFromOldPsSentens(svid);
                    if (!velSvidList.Contains(sn))
                    {
                        velSvidList.Add(sn);
                    }
                }
                else
                {
                    throw new FormatException(line);
                }
            }
        }
        /// <summary>
        /// Same parsing and duplicate rules as the two-string ConvertPosSvID, applied to
        /// velSvidList.
        /// </summary>
        public void ConvertVelSvID(String systemid_str, string svid_str)
        {	// GSA(GPS DOP and active satellites..)
            if (svid_str != string.Empty)
            {
                int systemid;
                if (StringConverter.TryInt(systemid_str, out systemid))
                {
                    ;
                }
                else
                {
                    throw new FormatException(systemid_str);
                }
                int svid;
                if (StringConverter.TryInt(svid_str, out svid))
                {
                    ;
                }
                else
                {
                    throw new FormatException(svid_str);
                }
                SatelliteNumber sn = new SatelliteNumber(systemid, svid);
                if (!velSvidList.Contains(sn))
                {
                    velSvidList.Add(sn);
                }
            }
        }
        /// <summary>
        /// An empty field keeps the previous offset; non-numeric text throws FormatException
        /// instead of clearing it.
        /// </summary>
        public void ConvertTcxoOffset(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                long tmp;

                if (long.TryParse(line, out tmp))
                {
                    this.TcxoOffset = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
        }

        /// <summary>
        /// A one-character value is stored as it is; longer values get a hex prefix, so "1F"
        /// becomes "0x1F". An empty field keeps the previous indicator.
        /// </summary>
        public void ConvertAccIndicator(string line)
        {
            if (line != string.Empty)
            {
                if (line.Length == 1)
                {
                    this.AccIndicator = line;
                }
                else
                {
                    this.AccIndicator = "0x" + line;
                }
            }
        }
        /// <summary>
        /// An empty field resets to the -1 none value, and non-numeric text throws. ConvertPSGSA
        /// catches that exception and also resets to -1.
        /// </summary>
        public void ConvertNoFixFact(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if (int.TryParse(line, out tmp))
                {
                    this.NoFixFact = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }

            }
            else
            {
                this.NoFixFact = -1;
            }
        }

        /// <summary>
        /// Each DllStatus converter works the same way: empty input gives -1, an integer is stored,
        /// and anything else throws FormatException, which ConvertPSGSA turns into a reset of the
        /// whole group.
        /// </summary>
        public void ConvertNumOfSat_DllStatus_0_3(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if ((int.TryParse(line, out tmp)))
                {
                    this.NumOfSat_DllStatus_0_3 = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.NumOfSat_DllStatus_0_3 = -1;
            }
        }
        public void ConvertNumOfSat_DllStatus_4(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if ((int.TryParse(line, out tmp)))
                {
                    this.NumOfSat_DllStatus_4 = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.NumOfSat_DllStatus_4 = -1;
            }
        }
        public void ConvertNumOfSat_DllStatus_8(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if ((int.TryParse(line, out tmp)))
                {
                    this.NumOfSat_DllStatus_8 = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.NumOfSat_DllStatus_8 = -1;
            }
        }
        public void ConvertNumOfSat_DllStatus_9(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if ((int.TryParse(line, out tmp)))
                {
                    this.NumOfSat_DllStatus_9 = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.NumOfSat_DllStatus_9 = -1;
            }
        }
        public void ConvertNumOfSat_DllStatus_10(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if ((int.TryParse(line, out tmp)))
                {
                    this.NumOfSat_DllStatus_10 = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.NumOfSat_DllStatus_10 = -1;
            }
        }
        public void ConvertNumOfSat_DllStatus_11(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if ((int.TryParse(line, out tmp)))
                {
                    this.NumOfSat_DllStatus_11 = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.NumOfSat_DllStatus_11 = -1;
            }
        }
        public void ConvertNumOfSat_DllStatus_12(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if ((int.TryParse(line, out tmp)))
                {
                    this.NumOfSat_DllStatus_12 = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.NumOfSat_DllStatus_12 = -1;
            }
        }
        /// <summary>
        /// An empty field only clears valid. Unparsable text changes nothing and throws nothing,
        /// which differs from the integer converters beside it.
        /// </summary>
        public void ConvertTauGPS(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                double tmp;

                if (Double.TryParse(line, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tmp))
                {
                    this.tauGPS.dValue = tmp;
                    this.tauGPS.valid = true;
                }
            }
            else
            {
                this.tauGPS.valid = false;
            }
        }
        /// <summary>
        /// An empty field gives -1 and non-numeric text throws FormatException.
        /// </summary>
        public void ConvertContext(String line)
        {	// PSGSA(GPS DOP and active satellites..)
            if (line != "")
            {
                int tmp;

                if (int.TryParse(line, out tmp))
                {
                    this.Context = tmp;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            else
            {
                this.Context = -1;
            }
        }
        /// <summary>
        /// Reads a PSGSA field array and picks the layout from its length. Fields 1 to 19 are
        /// shared by every layout, so at least 20 elements are required; fewer make the indexed
        /// reads throw. Errors in that shared part are not caught here and leave the fields parsed
        /// up to that point in place.
        /// </summary>
        public void ConvertPSGSA(String[] lines, int[] cntSentenceArray)
        {
            // Field 1 is the velocity mode, and the satellite slots start at field 2.
            int index = 1;
            this.VelMode = this.getByteNullable(lines, index++);
            // From 39 fields on, field 38 holds a system id that applies to all twelve slots in
            // fields 2 to 13.
            if (39 <= lines.Length)
            {	// NMEA version 40.0017J.-QZS + SBAS + Glonass
                for (int i = 0; i < 12; ++i)
                {
                    ConvertVelSvID(lines[38], lines[index++]);//start index = 2
                }
            }
            else
            {	// NMEA retail version
                // Shorter layouts have no system id, so each slot goes through the old-style id
                // mapping.
                for (int i = 0; i < 12; ++i)
                {
                    ConvertVelSvID(lines[index++], i);//start index = 2
                }
            }
            // After the twelve slots the index is 14, so fields 14, 15 and 16 are PDOP, HDOP and
            // VDOP.
            this.VelPDop = this.getDoubleNullable(lines, index++);   // start index = 14
            this.VelHDop = this.getDoubleNullable(lines, index++);//15
            this.VelVDop = this.getDoubleNullable(lines, index++);//16
            // Field 17 is the oscillator offset, and field 18 is skipped by the bare increment
            // below.
            this.ConvertTcxoOffset(lines[index++]);
            ++index;
            // Field 19 is the accuracy indicator. The index is now 20, where the optional fields
            // start.
            this.ConvertAccIndicator(lines[index++]);

            // With exactly 20 fields the optional values are set back to their absent markers, so
            // values from an earlier longer sentence do not carry over.
            if (20 == lines.Length)
            {	// NMEA retail version (refer to NS-7.0A/M01-3779)
                PSGSA_NEW = false;
                this.AveSN = null;
                this.NoFixFact = -1;
                this.POS_State = null;
                this.Ephemeris_Mode = null;
            }
            else if (25 == lines.Length)
            {	// NMEA version 36.0400-GSA-MBANK
                // 25-field layout: fields 20 and 21 are skipped, AveSN is field 22 and NoFixFact
                // is field 23.
                PSGSA_NEW = false;
                try
                {
                    ++index;
                    ++index;
                    this.AveSN = this.getIntNullable(lines, index++);
                    this.ConvertNoFixFact(lines[index++]);
                }
                catch (Exception)
                {
                    this.AveSN = null;
                    this.NoFixFact = -1;
                    this.POS_State = null;
                    this.Ephemeris_Mode = null;
                }
            }
            else if (27 == lines.Length)
            {	// NMEA version 39.0028A-GSA-MBANK
                // 27-field layout: field 20 is skipped, followed by PPS_State, AveSN, NoFixFact,
                // POS_State and Ephemeris_Mode in fields 21 to 25.
                PSGSA_NEW = false;
                try
                {
                    ++index;
                    this.PPS_State = this.getIntNullable(lines, index++);
                    this.AveSN = this.getIntNullable(lines, index++);
                    this.ConvertNoFixFact(lines[index++]);
                    this.POS_State = this.getIntNullable(lines, index++);
                    this.Ephemeris_Mode = this.getCharNullable(lines, index++);
                }
                catch (Exception)
                {
                    this.AveSN = null;
                    this.NoFixFact = -1;
                    this.POS_State = null;
                    this.Ephemeris_Mode = null;
                }
            }
            else
            {
                // Any other length counts as the new layout. Lengths from 21 to 28, other than 25
                // and 27, set the flag but read no optional fields.
                PSGSA_NEW = true;
                try
                {
                    // Fields 20 to 28 run from ITP_Status to Speed_CEP, which leaves the index at
                    // 29 for the groups below.
                    if (29 <= lines.Length)
                    {
                        this.ITP_Status = lines[index++];
                        this.PPS_State = this.getIntNullable(lines, index++);
                        this.AveSN = this.getIntNullable(lines, index++);
                        this.ConvertNoFixFact(lines[index++]);
                        this.POS_State = this.getIntNullable(lines, index++);
                        this.Ephemeris_Mode = this.getCharNullable(lines, index++);
                        this.Positioning_Mode = this.getCharNullable(lines, index++);
                        this.Positioning_CEP = this.getIntNullable(lines, index++);
                        this.Speed_CEP = this.getIntNullable(lines, index++);
                    }


                    // Fields 29 to 35 hold the seven DllStatus counts, read in the order of the
                    // getters.
                    if (36 <= lines.Length)
                    {	// NMEA version 40.0017J.-QZS + SBAS + Glonass
                        ConvertNumOfSat_DllStatus_0_3(lines[index++]);
                        ConvertNumOfSat_DllStatus_4(lines[index++]);
                        ConvertNumOfSat_DllStatus_8(lines[index++]);
                        ConvertNumOfSat_DllStatus_9(lines[index++]);
                        ConvertNumOfSat_DllStatus_10(lines[index++]);
                        ConvertNumOfSat_DllStatus_11(lines[index++]);
                        ConvertNumOfSat_DllStatus_12(lines[index++]);
                    }
                    // Field 36 is tauGPS and field 37 is Context; each is read only when the array
                    // reaches it, so no index past the end is touched.
                    if (37 <= lines.Length)
                    {	// NMEA version 40.0017J.-QZS + SBAS + Glonass
                        ConvertTauGPS(lines[index++]);
                    }
                    if (38 <= lines.Length)
                    {	// NMEA version 40.0017J.-QZS + SBAS + Glonass
                        ConvertContext(lines[index++]);
                    }
                }
                catch (Exception)
                {
                    // Any parse failure in the new-layout block resets the whole optional group to
                    // its absent markers, so the fix never keeps a half-read mix from one
                    // sentence.
                    this.AveSN = null;
                    this.NoFixFact = -1;
                    this.POS_State = null;
                    this.Ephemeris_Mode = null;
                    this.Positioning_Mode = null;
                    this.Positioning_CEP = null;
                    this.Speed_CEP = null;
                    this.NumOfSat_DllStatus_0_3 = -1;
                    this.NumOfSat_DllStatus_4 = -1;
                    this.NumOfSat_DllStatus_8 = -1;
                    this.NumOfSat_DllStatus_9 = -1;
                    this.NumOfSat_DllStatus_10 = -1;
                    this.NumOfSat_DllStatus_11 = -1;
                    this.NumOfSat_DllStatus_12 = -1;
                    this.tauGPS.dValue = 0;
                    this.tauGPS.valid = false;
                    this.Context = -1;
                }
            }
        }
        /// <summary>
        /// Reads a GSA field array: the GNSS type comes from the tag in field 0, field 2 is the fix
        /// mode, fields 3 to 14 are satellite slots and fields 15 to 17 are PDOP, HDOP and VDOP. At
        /// least 15 elements are needed for the slot reads; the DOP helpers give null when the
        /// array is shorter.
        /// </summary>
        public void ConvertGSA(String[] lines, int[] cntSentenceArray)
        {	// GSA(GPS DOP and active satellites..)
            int index = 1;
            // The tag decides which system the old-style ids are mapped into when the sentence
            // carries no system id field.
            Parser.GNSS gnssType = NMEA.GetGnssType(lines[0]);
            ++index;
            ConvertFixPosMode(lines, index);              // start index = 2
            ++index;
            // With more than 18 fields, field 18, the one after VDOP, is the system id, and it is
            // paired with each slot value.
            if (18 < lines.Length)
            {
                for (int i = 0; i < 12; ++i)
                {
                    ConvertPosSvID(lines[18], lines[index]);
                    ++index;
                }
            }
            else
            {
                for (int i = 0; i < 12; ++i)
                {
                    ConvertPosSvID(lines[index++], i, gnssType);//start index = 3
                }
            }
            // The slot loops leave the index at 15 on both paths, so the DOP positions are the
            // same for either layout.
            ConvertPosPDop(lines, index);           // start index = 15
            ++index;
            ConvertPosHDop(lines, index);           // start index = 16
            ++index;
            ConvertPosVDop(lines, index);           // start index = 17
            ++index;
        }
        /// <summary>
        /// Collects only the satellite slots of a GSA array, always by the old-style mapping, and
        /// leaves the fix mode and DOP values untouched.
        /// </summary>
        public void ConvertGSA_OnlyPosSvID(String[] lines, int[] cntSentenceArray)
        {	// GSA(GPS DOP and active satellites..)
            int index = 1;
            Parser.GNSS gnssType = NMEA.GetGnssType(lines[0]);
            ++index;
            ++index;
            for (int i = 0; i < 12; ++i)
            {
                ConvertPosSvID(lines[index++], i, gnssType);	//start index = 3
            }
            return;
        }
        /// <summary>
        /// Reads a VTG array: true course in field 1, magnetic course in field 3, knots in field 5
        /// and kilometres per hour in field 7. The skipped fields are the unit letters that follow
        /// each value, and at least 8 elements are required.
        /// </summary>
        public void ConvertVTG(String[] lines, int[] cntSentenceArray)
        {	// VTG(Course Over Ground and Ground Speed)
            int index = 1;
            ConvertDirectionT(lines[index++]);
            ++index;
            ConvertDirectionM(lines[index++]);
            ++index;
            ConvertSpeedN(lines[index++]);
            ++index;
            ConvertSpeedK(lines[index++]);
            ++index;
            ++index;
            return;
        }

        /// <summary>
        /// Reads a PSRMC array. Field 1 is skipped, field 2 is the status, fields 3 to 6 are
        /// latitude and longitude each followed by its hemisphere, field 7 is knots and field 8 is
        /// the true course. At least 9 elements are required.
        /// </summary>
        public void ConvertPSRMC(String[] lines, int[] cntSentenceArray)
        {	// PSRMC(Position, Date and Velocity)
            int index = 1;
            ++index;
            ConvertRawStatus(lines[index++]);
            // Latitude is parsed before its hemisphere letter, so ConvertSignLatitude caches
            // degrees built from the new parts and not the old ones.
            ConvertLatitude(lines[index++]);
            ConvertSignLatitude(lines[index++]);

            ConvertLongitude(lines[index++]);
            ConvertSignLongitude(lines[index++]);

            ConvertSpeedN(lines[index++]);
            ConvertDirectionT(lines[index++]);
            // Fields 9 to 12 are skipped, which puts the optional fields at 13 and beyond.
            ++index;
            ++index;
            ++index;
            ++index;

            // With 15 or more fields, altitude and geoidal separation sit in fields 13 and 14;
            // shorter sentences keep any earlier values of both.
            if (15 <= lines.Length)
            {
                PSRMC_NEW = true;

                ConvertAltitude(lines[index++]);
                ConvertGeoidalSeparation(lines[index++]);
                // Field 15, when present, is parsed as OffsetSec; a blank field sets it to null
                // and non-numeric text throws.
                if (16 <= lines.Length)
                {
                    this.OffsetSec = this.getDoubleNullable(lines, index++);
                }
            }
            else
            {
                PSRMC_NEW = false;
            }



            return;
        }


        /// <summary>
        /// Reads a PSIDX array: position DOPs in fields 1 to 3 and velocity DOPs in fields 4 to 6,
        /// each null when missing or blank. The confidence fields are read only when the array has
        /// exactly nine elements.
        /// </summary>
        public void ConvertPSIDX(String[] lines, int[] cntSentenceArray)
        {	// PSIDX(Fix quality indicators - DOP)
            int index = 1;
            ConvertPosPDop(lines, index);			// start index = 1
            index++;
            ConvertPosHDop(lines, index);			// start index = 2
            index++;
            ConvertPosVDop(lines, index);			// start index = 3
            index++;

            // Velocity DOPs use the nullable helper directly, so a short sentence clears them
            // instead of keeping earlier values.
            VelPDop = this.getDoubleNullable(lines, index++);
            VelHDop = this.getDoubleNullable(lines, index++);
            VelVDop = this.getDoubleNullable(lines, index++);

            // Any other length leaves PCnf and VCnf as they were.
            if (9 == lines.Length)
            {	// NMEA version 40.0017J.-QZS + SBAS + Glonass
                ConvertPositionConfidence(lines[index++]);		// start index = 7
                ConvertVerticalConfidence(lines[index++]);		// start index = 8
            }
            return;
        }

        # endregion
        /// <summary>
        /// Membership uses the default equality of SatelliteNumber, the same test the converters
        /// use to skip duplicates.
        /// </summary>
        public bool ContainsPosSvid(SatelliteNumber sn)
        {
            return posSvidList.Contains(sn);
        }

        public bool ContainsVelSvid(SatelliteNumber sn)
        {
            return velSvidList.Contains(sn);
        }

        #region clear, clone for private properties
        /// <summary>
        /// These auto-properties are set only inside this class by the Convert methods, reset by
        /// clearImple and copied by cloneImple; null or an empty string means no value arrived.
        /// </summary>
        public float? Velocity3D { get; private set; }
        public float? VelocityEast { get; private set; }
        public float? VelocityNorth { get; private set; }
        public float? VelocityUp { get; private set; }
        public double? PosHDop { get; private set; }
        public double? PosVDop { get; private set; }
        public double? PosPDop { get; private set; }
        public byte? PosMode { get; private set; }
        public string AccIndicator { get; private set; }
        public string ITP_Status { get; private set; }
        public int? AveSN { get; private set; }
        public int? PPS_State { get; private set; }
        public int? POS_State { get; private set; }
        public char? Ephemeris_Mode { get; private set; }
        public char? Positioning_Mode { get; private set; }
        public int? Positioning_CEP { get; private set; }
        public int? Speed_CEP { get; private set; }
        public byte? GpsQIndicator { get; private set; }
        public double? VelHDop { get; private set; }
        public double? VelVDop { get; private set; }
        public double? VelPDop { get; private set; }
        public byte? VelMode { get; private set; }
        public double? OffsetSec { get; private set; }
        public float? Pos3DUncert { get; private set; }
        public float? Pos2DUncert { get; private set; }
        public float? PosLatUncert { get; private set; }
        public float? PosLonUncert { get; private set; }
        public float? PosAltUncert { get; private set; }
        public float? Vel3DUncert { get; private set; }
        public float? Vel2DUncert { get; private set; }
        public float? VelEastUncert { get; private set; }
        public float? VelNorthUncert { get; private set; }
        public float? VelUpUncert { get; private set; }
        public float? VelHeadingUncert { get; private set; }
        public string NaviStatusIndicator { get; private set; }

        /// <summary>
        /// Called at the end of Clear; each property is set to null, or to string.Empty for the
        /// string ones.
        /// </summary>
        private void clearImple()
        {
            this.Velocity3D = null;
            this.VelocityEast = null;
            this.VelocityNorth = null;
            this.VelocityUp = null;
            this.PosHDop = null;
            this.PosVDop = null;
            this.PosPDop = null;
            this.PosMode = null;
            this.AccIndicator = string.Empty;
            this.ITP_Status = string.Empty;
            this.AveSN = null;
            this.PPS_State = null;
            this.POS_State = null;
            this.Ephemeris_Mode = null;
            this.Positioning_Mode = null;
            this.Positioning_CEP = null;
            this.Speed_CEP = null;
            this.GpsQIndicator = null;
            this.VelHDop = null;
            this.VelVDop = null;
            this.VelPDop = null;
            this.VelMode = null;
            this.OffsetSec = null;
            this.Pos3DUncert = null;
            this.Pos2DUncert = null;
            this.PosLatUncert = null;
            this.PosLonUncert = null;
            this.PosAltUncert = null;
            this.Vel3DUncert = null;
            this.Vel2DUncert = null;
            this.VelEastUncert = null;
            this.VelNorthUncert = null;
            this.VelUpUncert = null;
            this.VelHeadingUncert = null;
            this.NaviStatusIndicator = string.Empty;
        }

        /// <summary>
        /// Called by Clone after the private fields are copied; it assigns each property straight
        /// onto the destination.
        /// </summary>
        private void cloneImple(FixInfo dst)
        {
            dst.Velocity3D = this.Velocity3D;
            dst.VelocityEast = this.VelocityEast;
            dst.VelocityNorth = this.VelocityNorth;
            dst.VelocityUp = this.VelocityUp;
            dst.PosHDop = this.PosHDop;
            dst.PosVDop = this.PosVDop;
            dst.PosPDop = this.PosPDop;
            dst.PosMode = this.PosMode;
            dst.AccIndicator = this.AccIndicator;
            dst.ITP_Status = this.ITP_Status;
            dst.AveSN = this.AveSN;
            dst.PPS_State = this.PPS_State;
            dst.POS_State = this.POS_State;
            dst.Ephemeris_Mode = this.Ephemeris_Mode;
            dst.Positioning_Mode = this.Positioning_Mode;
            dst.Positioning_CEP = this.Positioning_CEP;
            dst.Speed_CEP = this.Speed_CEP;
            dst.GpsQIndicator = this.GpsQIndicator;
            dst.VelHDop = this.VelHDop;
            dst.VelVDop = this.VelVDop;
            dst.VelPDop = this.VelPDop;
            dst.VelMode = this.VelMode;
            dst.OffsetSec = this.OffsetSec;
            dst.Pos3DUncert = this.Pos3DUncert;
            dst.Pos2DUncert = this.Pos2DUncert;
            dst.PosLatUncert = this.PosLatUncert;
            dst.PosLonUncert = this.PosLonUncert;
            dst.PosAltUncert = this.PosAltUncert;
            dst.Vel3DUncert = this.Vel3DUncert;
            dst.Vel2DUncert = this.Vel2DUncert;
            dst.VelEastUncert = this.VelEastUncert;
            dst.VelNorthUncert = this.VelNorthUncert;
            dst.VelUpUncert = this.VelUpUncert;
            dst.VelHeadingUncert = this.VelHeadingUncert;
            dst.NaviStatusIndicator = this.NaviStatusIndicator;
        }
        #endregion

        #region ConvertPSEPU

        /// <summary>
        /// Reads eleven consecutive uncertainty values from fields 1 to 11. A missing index or a
        /// blank field gives null, and non-numeric text throws FormatException, which leaves the
        /// values read before it in place.
        /// </summary>
        public void ConvertPSEPU(string[] items)
        {	// PSEPU(Uncertainty report - 3D values)
            int index = 1;
            this.Pos3DUncert = getFloatNullable(items, index++);
            this.Pos2DUncert = getFloatNullable(items, index++);
            this.PosLatUncert = getFloatNullable(items, index++);
            this.PosLonUncert = getFloatNullable(items, index++);
            this.PosAltUncert = getFloatNullable(items, index++);
            this.Vel3DUncert = getFloatNullable(items, index++);
            this.Vel2DUncert = getFloatNullable(items, index++);
            // Field 8 is the heading uncertainty, and only then come the east, north and up values
            // in fields 9 to 11.
            this.VelHeadingUncert = getFloatNullable(items, index++);
            this.VelEastUncert = getFloatNullable(items, index++);
            this.VelNorthUncert = getFloatNullable(items, index++);
            this.VelUpUncert = getFloatNullable(items, index++);
        }

        #endregion

        #region ConvertPSVEL

        /// <summary>
        /// Field 1 is the 3D velocity; fields 2 and 3 are skipped, and fields 4 to 6 hold the east,
        /// north and up components, each null when missing or blank.
        /// </summary>
        public void ConvertPSVEL(string[] items)
        {	// PSVEL(Calibrated speed report - 3D Values)
            int index = 1;
            Velocity3D = getFloatNullable(items, index++);
            index++;
            index++;
            this.VelocityEast = getFloatNullable(items, index++);       // velocity of East  
            this.VelocityNorth = getFloatNullable(items, index++);      // velocity of North
            this.VelocityUp = getFloatNullable(items, index++);         // velocity of Up    
        }

        #endregion

        #region ConvertPSVAL

        /// <summary>
        /// An index past the end of the array keeps the previous indicator; otherwise the field is
        /// stored with surrounding whitespace removed, so a blank field gives an empty string.
        /// </summary>
        public void ConvertNaviStatusIndicator(string[] items, int index)
        {
            if (index < items.Length)
            {
                this.NaviStatusIndicator = items[index].Trim();
            }
        }

        #endregion

        #region getIntegerNullable
        /// <summary>
        /// Shared rule for the nullable helpers: an index past the end or a field that is blank
        /// after trimming gives null, a valid value is returned, and anything else throws
        /// FormatException carrying the trimmed text.
        /// </summary>
        private int? getIntNullable(string[] items, int index)
        {
            if (items.Length <= index)
            {
                return null;
            }
            else
            {
                // Trimming first means a field of only spaces counts as empty instead of failing
                // to parse.
                string item = items[index].Trim();
                if (item == string.Empty)
                {
                    return null;
                }
                else
                {
                    int i;
                    // No culture is passed, so the integer parse follows the current culture's
                    // integer rules, whereas the float and double helpers use the invariant
                    // culture.
                    if (int.TryParse(item, out i))
                    {
                        return i;
                    }
                    else
                    {
                        throw new FormatException(item);
                    }
                }
            }
        }
        #endregion

        #region getCharNullable
        /// <summary>
        /// Same null rules as getIntNullable. A value counts as valid only when it is exactly one
        /// character after trimming, so "AB" throws.
        /// </summary>
        private char? getCharNullable(string[] items, int index)
        {
            if (items.Length <= index)
            {
                return null;
            }
            else
            {
                string item = items[index].Trim();
                if (item == string.Empty)
                {
                    return null;
                }
                else
                {
                    char i;
                    // char.TryParse succeeds only for a single-character string.
                    if (char.TryParse(item, out i))
                    {
                        return i;
                    }
                    else
                    {
                        throw new FormatException(item);
                    }
                }
            }
        }
        #endregion

        #region getByteNullable
        /// <summary>
        /// Same null rules. Values outside 0 to 255, such as "256" or "-1", fail to parse and
        /// throw.
        /// </summary>
        private byte? getByteNullable(string[] items, int index)
        {
            if (items.Length <= index)
            {
                return null;
            }
            else
            {
                string item = items[index].Trim();
                if (item == string.Empty)
                {
                    return null;
                }
                else
                {
                    byte val;
                    if (byte.TryParse(item, out val))
                    {
                        return val;
                    }
                    else
                    {
                        throw new FormatException(item);
                    }
                }
            }
        }
        #endregion

        #region getFloatNullable
        /// <summary>
        /// Same null rules, parsed with the invariant culture so '.' is always the decimal
        /// separator.
        /// </summary>
        private float? getFloatNullable(string[] items, int index)
        {
            if (items.Length <= index)
            {
                return null;
            }
            else
            {
                string item = items[index].Trim();
                if (item == string.Empty)
                {
                    return null;
                }
                else
                {
                    float i;
                    if (float.TryParse(item, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out i))
                    {
                        return i;
                    }
                    else
                    {
                        throw new FormatException(item);
                    }
                }
            }
        }
        #endregion

        #region getDoubleNullable
        /// <summary>
        /// Same null rules as the float helper, parsed into a double with the invariant culture.
        /// </summary>
        private double? getDoubleNullable(string[] items, int index)
        {
            if (items.Length <= index)
            {
                return null;
            }
            else
            {
                string item = items[index].Trim();
                if (item == string.Empty)
                {
                    return null;
                }
                else
                {
                    double i;
                    if (double.TryParse(item, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out i))
                    {
                        return i;
                    }
                    else
                    {
                        throw new FormatException(item);
                    }
                }
            }
        }
        #endregion

    }
}
