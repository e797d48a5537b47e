/*
 * Extracts per-satellite sort keys for the satellite list from an NMEA_Parser.Parser. A row index
 * selects the channel's satellite. GetSortValue returns either an int or a string depending on the
 * column, and SatelliteListSortComparer relies on both rows giving the same type. Missing nullable
 * readings become 0, so rows lacking a reading sort together with true zeros. The TID and DLL
 * columns give text labels, so they sort as text, not by number. The SNR value depends on the
 * customer flag. Customer builds read the level value directly, while other builds choose between
 * level and carrier-to-noise based on validity and a front/back marker.
 */
using System;
using NMEA_Parser;

namespace GNSS_Monitor.Classes
{
    public class SatelliteListValue
    {
        NMEA_Parser.Parser nmea;
        bool isCustomer;

        public SatelliteListValue(NMEA_Parser.Parser nmea, bool isCustomer)
        {
            this.nmea = nmea;
            this.isCustomer = isCustomer;
        }

        /// <summary>
        /// A row counts as empty when its satellite's Id is the null satellite number.
        /// </summary>
        public bool IsNull(int index)
        {
            return SatelliteNumber.IsNull(this.nmea.ChInfo.GetSatellite(index).Id);
        }
        /// <summary>
        /// Returns an int for most columns and a string for TID and DLL. INDEX, MAX and NONE fall
        /// to the default branch and return the row index itself.
        /// </summary>
        public object GetSortValue(int index, Columns col)
        {
            var sate = this.nmea.ChInfo.GetSatellite(index);
            switch (col)
            {
                case Columns.TID:
                    return this.getTID(sate.Type);
                case Columns.ID:
                    return sate.SvID;
                case Columns.PRN:
                    return sate.Prn;
                case Columns.ELEVATION:
                    return (int)(sate.Elevation ?? 0);
                case Columns.AZIMUTH:
                    return (int)(sate.Azimuth ?? 0);
                case Columns.SNR:
                    return (getSnr(sate) ?? 0);
                case Columns.UIS:
                    return this.getUIS(sate.Id);
                case Columns.BIT:
                    return (int)(sate.BITStatus ?? 0);
                case Columns.DLL:
                    return this.getDllStatus(sate.DllStatus);
                case Columns.COSTAS:
                    return (int)(sate.CostasStatus ?? 0);
                case Columns.HEALTH:
                    return (int)(sate.Health ?? 0);
                case Columns.DOPPLER:
                    return (int)(sate.Doppler ?? 0);
                case Columns.PRANGE:
                    // An invalid pseudo-range sorts as 0. A valid one is truncated to int.
                    return sate.pseudoRange.valid ? (int)(sate.pseudoRange.lValue) : 0;
                default:
                    return index;
            }
        }

        public enum Columns
        {
            INDEX,
            TID,
            ID,
            PRN,
            ELEVATION,
            AZIMUTH,
            SNR,
            UIS,
            BIT,
            DLL,
            COSTAS,
            HEALTH,
            DOPPLER,
            PRANGE,
            MAX,
            NONE,
        }


        /// <summary>
        /// Not read by any of the code here.
        /// </summary>
        public int Index
        {
            get;
            set;
        }
        /// <summary>
        /// Always returns an empty string, whatever column is asked for.
        /// </summary>
        public string GetDisplayValue(Columns col)
        {
            return string.Empty;
        }

        /// <summary>
        /// Two-letter system label used as the TID sort key. QZSS, IMES and SIM share one label and
        /// so sort together.
        /// </summary>
        private string getTID(Satellite.TYPE type)
        {
            switch (type)
            {
                case Satellite.TYPE.UNKNOWN:
                    return "--";
                case Satellite.TYPE.GPS:
                    return "GP";
                case Satellite.TYPE.GLONASS:
                    return "GL";
                case Satellite.TYPE.BEIDOU:
                    return "BD";
                case Satellite.TYPE.SBAS:
                    return "WA";
                case Satellite.TYPE.GALILEO:
                    return "GA";
                case Satellite.TYPE.QZSS:
                case Satellite.TYPE.IMES:
                case Satellite.TYPE.SIM:
                    return "GQ";
                default:
                    return "??";
            }
        }
        /// <summary>
        /// -1 maps to "?". Codes 10 to 12 get labels that start with 4, and other codes give their
        /// decimal text. Because these strings sort as text, for example "2" sorts after "10".
        /// </summary>
        private string getDllStatus(int dllStatus)
        {
            if (dllStatus == -1)
            {
                return "?";
            }
            switch (dllStatus)
            {
                case 10:
                    return "4(s) ";
                case 11:
                    return "4(c) ";
                case 12:
                    return "4(p) ";
                default:
                    return dllStatus.ToString();
            }
        }
        /// <summary>
        /// Encodes how the satellite is used: 10 if its ID is in the fix's position set, plus 1 if
        /// it is in the velocity set. This gives 0, 1, 10 or 11, for example 11 when it is in both
        /// sets.
        /// </summary>
        private int getUIS(SatelliteNumber sn)
        {
            int uis = 0;
            if (this.nmea.Fix.ContainsPosSvid(sn))
            {
                uis += 10;
            }
            if (this.nmea.Fix.ContainsVelSvid(sn))
            {
                uis += 1;
            }

            return uis;
        }

        /// <summary>
        /// Returns the SNR sort value, or null when neither reading is valid. GetSortValue turns
        /// that null into 0.
        /// </summary>
        private int? getSnr(Satellite sate)
        {
            if (this.isCustomer)
            {
                // The customer path reads the level value without checking whether it is valid.
                return (int)sate.Level.bValue;
            }
            else
            {
                if (sate.CarriertoNoise.valid)
                {
                    // For 'F' satellites the level value wins whenever it is valid.
                    if (sate.FrontOrBack == 'F')
                    {
                        if (sate.Level.valid)
                        {
                            return (int)sate.Level.bValue;
                        }
                        else
                        {
                            return sate.CarriertoNoise.iValue;
                        }
                    }
                    else
                    {
                        string fbUse = string.Empty;
                        // For other satellites the channel info is asked for this ID's front/back
                        // marker. Only "B" with a valid level uses the level value, and everything
                        // else falls back to carrier-to-noise.
                        this.nmea.ChInfo.GetAllSatelliteInfoId(sate.Id, ref fbUse);
                        if (fbUse == "B" && sate.Level.valid)
                        {
                            return (int)sate.Level.bValue;
                        }
                        else
                        {
                            return sate.CarriertoNoise.iValue;
                        }
                    }
                }
                else
                {
                    if (sate.Level.valid)
                    {
                        return (int)sate.Level.bValue;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
    }
}
