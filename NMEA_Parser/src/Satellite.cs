/*
 * Holds one satellite's tracking record and fills each field from a single NMEA text field through
 * the Convert methods. Most of these methods leave a field unchanged when the text does not parse,
 * while ConvertDllStatus, ConvertSignOfDoppler and ConvertFrontOrBack throw FormatException on
 * some bad input. Identity comes from ConvertViewSvID or one of the two ConvertChSVID forms, which
 * all map numbers through SatelliteNumber and reject zero or negative values. Clear restores the
 * unset markers, Clone copies every field into a new object, and Update copies only type, position
 * and level.
 */
using System;
using System.Globalization;

namespace NMEA_Parser
{
    #region Satellite
    public class Satellite : StringConverter
    {
        public SatelliteNumber Id {get;private set;}
        public int SvID { get; private set; }
        /// <summary>
        /// NONE (0) marks an empty slot. Parser.Flush uses it to decide which channel slots count
        /// as visible.
        /// </summary>
        public enum TYPE
        {
            NONE = 0,
            GPS,
            GLONASS,
            IMES,
            QZS,
            QZS_CA,
            QZS_SAIF,
            WAAS,
            BDS,
            GALILEO,
            MAX,
            SIM,
            // the program's spellings of the types above
            UNKNOWN = NONE, NON = NONE, GP = GPS, GL = GLONASS, BEIDOU = BDS, BD = BDS, SBAS = WAAS, WAS = WAAS, GAL = GALILEO,
            QZSS = QZS_CA, QZSS_L1CA = QZS_CA, MICHIBIKI = QZS, QZSS_L1S_MADOCA = QZS, QZSS_LEX = QZS_SAIF, QZSS_L1S = QZS_SAIF,
        };
        public TYPE Type { get; private set; }
        public int Prn { get; private set; }
        public short? Elevation { get; private set; }
        public short? Azimuth { get; private set; }
        /// <summary>
        /// The three holder objects pair a value with a valid flag, so a real 0 can be told apart
        /// from a value never received.
        /// </summary>
        public info_byte Level {get;set;}
        public short LevelDbm { get; private set; }
        /// <summary>
        /// Clear sets this to -1 until a DLL status is parsed.
        /// </summary>
        public int DllStatus { get; private set; }
        public byte? CostasStatus { get; private set; }
        public byte? Health { get; private set; }
        public long? Doppler { get; private set; }
        public long WordStatus { get; private set; }
        public info_int CarriertoNoise { get; set; }
        public char FrontOrBack { get; private set; }
        public info_long pseudoRange { get; set; }
        public byte? BITStatus { get; private set; }
        public int? SignalID { get; private set; }

        /// <summary>
        /// The holders must exist before Clear, because Clear writes into them.
        /// </summary>
        public Satellite()
        {
            Level = new info_byte();
            CarriertoNoise = new info_int();
            pseudoRange = new info_long();
            this.Clear();
        }

        public void Clear()
        {
            Id = SatelliteNumber.GetNull();
            SvID = 0;
            Type = TYPE.NONE;
            Prn  = 0;
            Elevation = null;
            Azimuth = null;
            this.Level.bValue = 0;
            this.Level.valid = false;
            this.LevelDbm     = 0;
            this.DllStatus    = -1;
            this.CostasStatus = null;
            this.Health       = null;
            this.Doppler      = null;
            this.WordStatus   = 0;
            this.CarriertoNoise.iValue = 0;
            this.CarriertoNoise.valid = false;
            this.FrontOrBack = '?';
            this.pseudoRange.lValue = 0;
            this.pseudoRange.valid = false;
            this.BITStatus = null;
            this.SignalID = null;
        }
        /// <summary>
        /// The new object has its own holder instances, so changing the clone's Level,
        /// CarriertoNoise or pseudoRange leaves the original unchanged.
        /// </summary>
        public Satellite Clone()
        {
            Satellite newClass = new Satellite();
            newClass.Id          = this.Id;
            newClass.SvID          = this.SvID;
            newClass.Type          = this.Type;
            newClass.Prn           = this.Prn;
            newClass.Elevation     = this.Elevation;
            newClass.Azimuth       = this.Azimuth;
            newClass.Level.bValue      = this.Level.bValue;
            newClass.Level.valid       = this.Level.valid;
            newClass.LevelDbm      = this.LevelDbm;
            newClass.DllStatus     = this.DllStatus;
            newClass.CostasStatus  = this.CostasStatus;
            newClass.Health        = this.Health;
            newClass.Doppler       = this.Doppler;
            newClass.WordStatus    = this.WordStatus;
            newClass.CarriertoNoise.iValue = this.CarriertoNoise.iValue;
            newClass.CarriertoNoise.valid = this.CarriertoNoise.valid;
            newClass.FrontOrBack   = this.FrontOrBack;
            newClass.pseudoRange.lValue = this.pseudoRange.lValue;
            newClass.pseudoRange.valid = this.pseudoRange.valid;
            newClass.BITStatus     = this.BITStatus;
            newClass.SignalID = this.SignalID;
            return newClass;
        }
        /// <summary>
        /// Copies only type, azimuth, elevation and level. Identity, statuses, Doppler and the
        /// other fields keep this object's values.
        /// </summary>
        public void Update(Satellite src)
        {
            {
                this.Type = src.Type;
                this.Azimuth = src.Azimuth;
                this.Elevation = src.Elevation;
                this.Level.bValue = src.Level.bValue;
                this.Level.valid = src.Level.valid;
                this.LevelDbm = src.LevelDbm;
            }
        }

        /// <summary>
        /// Non-numeric text or a value of 0 or below returns false and leaves every field
        /// unchanged, including SignalID.
        /// </summary>
        public bool ConvertViewSvID( Parser.GNSS gnss, string svid_str, string signalid_str )
        {
            int value;
            if ( StringConverter.TryInt( svid_str, out value ) )
            {
                if (value <= 0)
                {
                    return false;
                }

                SatelliteNumber number = SatelliteNumber.GetFromGsv(gnss, value);
                this.Id = number;
                this.Type = number.GetSatelliteType();
                this.SvID = number.SvID;
                this.Prn = number.PRN;
                this.SignalID = StringConverter.GetIntNullable(signalid_str);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses a single number read through SatelliteNumber.GetFromOldPsSentens. It returns false
        /// without changes on non-numeric text or a value of 0 or below.
        /// </summary>
        public bool ConvertChSVID(string item)
        {
            int value;
            if (StringConverter.TryInt(item, out value))
            {
                if (value <= 0)
                {
                    return false;
                }
                SatelliteNumber number = SatelliteNumber.GetFromOldPsSentens(value);
                this.Id = number;
                this.Type = number.GetSatelliteType();
                this.SvID = number.SvID;
                this.Prn = number.PRN;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Both the system id and the SvID must parse and be positive. Otherwise it returns false
        /// and nothing changes.
        /// </summary>
        public bool ConvertChSVID(string systemid_str, string svid_str)
        {
            int valueSid;
            int valueSvid;
            if (StringConverter.TryInt(systemid_str, out valueSid)
             && StringConverter.TryInt(svid_str, out valueSvid))
             {
                 if (valueSid <= 0
                  || valueSvid <= 0)
                 {
                     return false;
                 }
                 SatelliteNumber number = new SatelliteNumber(valueSid, valueSvid);
                 this.Id = number;
                 this.Type = number.GetSatelliteType();
                 this.SvID = number.SvID;
                 this.Prn = number.PRN;
                 return true;
             }
             return false;
        }
        public void ConvertElevation(string line)
        {
            short value;
            if (ConvertShort(line, out value))
            {
                this.Elevation = value;
            }
        }
        public void ConvertAzimuth(string line)
        {
            short value;
            if (ConvertShort(line, out value))
            {
                this.Azimuth = value;
            }
        }
        /// <summary>
        /// LevelDbm is the byte value minus 174, for example 40 gives -134. A value of 0 is kept as
        /// 0.
        /// </summary>
        public void ConvertLevel(string line)
        {
            byte value;
            if (ConvertByte(line, out value))
            {
                this.Level.bValue = value;
                this.Level.valid = true;
                if (value != 0)
                {
                    this.LevelDbm = (short)((short)value - 174);
                }
                else
                {
                    this.LevelDbm = value;
                }
            }
        }
        /// <summary>
        /// Empty text leaves the status unchanged, and non-integer text throws.
        /// </summary>
        public void ConvertDllStatus(string line)
        {
            if (line != "")
            {
                int value;
                if (int.TryParse(line, out value))
                {
                    this.DllStatus = value;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
        }
        public void ConvertCostasStatus(string line)
        {
            byte value;
            if (ConvertByte(line, out value))
            {
                this.CostasStatus = value;
            }
        }
        public void ConvertHealth(string line)
        {
            byte value;
            if (ConvertByte(line, out value))
            {
                this.Health = value;
            }
        }
        public void ConvertDoppler(string line)
        {
            long value;
            if (ConvertLong(line, out value))
            {
                this.Doppler = value;
            }
        }
        /// <summary>
        /// Works on the Doppler already stored, so it must run after ConvertDoppler. "N" negates
        /// the value, which a second call would undo. Other non-empty text leaves it unchanged, and
        /// empty text throws.
        /// </summary>
        public void ConvertSignOfDoppler(string line)
        {
            if (line != "")
            {
                if (line.Equals("N"))
                {
                    if (this.Doppler != null)
                    {
                        this.Doppler = (-1) * this.Doppler;
                    }
                }
            }
            else
            {
                throw new FormatException(line);
            }
        }
        public void ConvertCarriertoNoise(string line)
        {
            int value;
            if (ConvertInt(line, out value))
            {
                this.CarriertoNoise.iValue = value;
                this.CarriertoNoise.valid = true;
            }
        }
        /// <summary>
        /// Only 'F' or 'B' are kept, and any other single character becomes '?'. Empty text leaves
        /// the value unchanged, and text longer than one character throws.
        /// </summary>
        public void ConvertFrontOrBack(string line)
        {
            if (line != "")
            {
                char value;
                if (char.TryParse(line, out value))
                {
                    this.FrontOrBack = value;

                    if (value == 'F' || value == 'B')
                    {
                        this.FrontOrBack = value;
                    }
                    else
                    {
                        this.FrontOrBack = '?';
                    }

                }
                else
                {
                    throw new FormatException(line);
                }
            }
        }
        /// <summary>
        /// Text that fails to parse leaves both the value and its valid flag as they were.
        /// </summary>
        public void ConvertPseudoRange(string line)
        {
            if (line != "")
            {
                long value;
                if (long.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    this.pseudoRange.lValue = value;
                    this.pseudoRange.valid = true;
                }
            }
        }
        public void ConvertBITStatus(string line)
        {
            byte value;
            if (ConvertByte(line, out value))
            {
                this.BITStatus = value;
            }
        }
        /// <summary>
        /// Reads exactly eight uppercase hex digits and adds them to the current value rather than
        /// replacing it; other lengths are ignored. For example, "0000001F" adds 1 &lt;&lt; 4 plus
        /// 15 = 31.
        /// </summary>
        public void ConvertWordStatus(string line)
        {
            if (line.Length == 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    long num = 0;
                    byte[] shift = { 28, 24, 20, 16, 12, 8, 4, 0 };
                    if (line[i] >= 'A' && line[i] <= 'F')
                    {
                        num = (long)(line[i] - 'A' + 10) << shift[i];
                    }
                    else
                    {
                        num = (long)(line[i] - '0') << shift[i];
                    }
                    this.WordStatus += num;
                }
            }
        }
        public class info_long
        {
            public long lValue;
            public bool valid;
        }
        public class info_int
        {
            public int iValue;
            public bool valid;
        }
        public class info_byte
        {
            public byte bValue;
            public bool valid;
        }
    }
    #endregion
}
