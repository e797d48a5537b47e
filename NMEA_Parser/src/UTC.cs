/*
 * Holds a calendar date and a time of day parsed from fixed-width strings of digits, using Year
 * 2100 or 0 and zero Month or Day to mark an unset date, and HasValueHMS to mark a set time. The
 * date and time can be filled in one call by ConvertHHMMSSDDMMYY, or piece by piece through
 * ConvertHMS or ConvertFixedUTC and ConvertYear/Month/Day or ConvertFixedDATE. A piece that fails
 * to parse keeps its previous value. Results come out as formatted strings, as a DateTime, or as
 * hundredths of a second since 1980 from GetNumberUTC or GetUTC.
 */
using System;
namespace NMEA_Parser
{
    public class UTC
    {
        public short Year { get; private set; }

        public byte Month { get; private set; }

        public byte Day { get; private set; }

        public bool HasValueHMS { get; private set; }

        public byte Hour { get; private set; }

        public byte Minute { get; private set; }

        public byte Second { get; private set; }

        /// <summary>
        /// Hundredths of a second, taken from two digits. ToDateTime scales it by ten into
        /// milliseconds, and GetUTC adds it after the other fields are multiplied by 100.
        /// </summary>
        public short Fraction { get; private set; }

        public bool HasValue
        {
            get
            {
                // 2100 is the value Clear and Unfixed set. 0 comes from a two-digit year of 00 in
                // ConvertHHMMSSDDMMYY.
                if (Year == 2100 || Year == 0) return false;
                if (Month == 0) return false;
                if (Day == 0) return false;
                if (!HasValueHMS) return false;
                return true;
            }
        }

        public static readonly int UTC_START = 1980;

        public UTC()
        {
            Clear();
        }

        public void Clear()
        {
            Year = 2100;
            Month = 0;
            Day = 0;
            HasValueHMS = false;
            Hour = 0;
            Minute = 0;
            Second = 0;
            Fraction = 0;
        }

        public void ClearHMS()
        {
            HasValueHMS = false;
            Hour = 0;
            Minute = 0;
            Second = 0;
            Fraction = 0;
        }

        /// <summary>
        /// The object initializer runs after the constructor's Clear, so the copied values replace
        /// the cleared ones.
        /// </summary>
        public UTC Clone()
        {
            return new UTC()
            {
                Year = Year,
                Month = Month,
                Day = Day,
                HasValueHMS = HasValueHMS,
                Hour = Hour,
                Minute = Minute,
                Second = Second,
                Fraction = Fraction,
            };
        }

        public bool Equals(UTC time)
        {
            if (time.Year == Year && time.Month == Month && time.Day == Day
                && time.HasValueHMS == HasValueHMS && time.Hour == Hour && time.Minute == Minute &&
                time.Second == Second && time.Fraction == Fraction) return true;
            return false;
        }

        public string GetStringUTC()
        {
            return String.Format("{0:D4}/{1:D2}/{2:D2}/{3:D2}/{4:D2}/{5:D2}",
                Year, Month, Day, Hour, Minute, Second);
        }

        public string GetString()
        {
            // Prints the day first, then the month and year. D2 does not truncate, so the year
            // still shows all four digits.
            return String.Format("{0:D2}:{1:D2}:{2:D2}.{6:D2}, {5:D2}/{4:D2}/{3:D2}", 
                Hour, Minute, Second, Day, Month, Year, Fraction);
        }

        public string GetFixedString()
        {
            return String.Format("{0:D2}:{1:D2}:{2:D2}.{3:D2}, --/--/--",
                Hour, Minute, Second, Fraction);
        }

        /// <summary>
        /// Only the year is reset, so HasValue turns false while the time, month and day are kept.
        /// GetFixedString prints that time without a date.
        /// </summary>
        public void Unfixed()
        {
            Year = 2100;
        }

        public void ConvertHHMMSSDDMMYY(string line)
        {
            HasValueHMS = true;
            // Unlike the TryParse-based parsers, Convert.ToByte throws on text that is not a
            // number. Substring throws if the line is shorter than 12 characters.
            Hour = Convert.ToByte(line.Substring(0, 2));
            Minute = Convert.ToByte(line.Substring(2, 2));
            Second = Convert.ToByte(line.Substring(4, 2));
            Day = Convert.ToByte(line.Substring(6, 2));
            Month = Convert.ToByte(line.Substring(8, 2));
            Year = Convert.ToByte(line.Substring(10, 2));
            // Pivot for two-digit years: 80–99 become 1980–1999 and 01–79 become 2001–2079. For
            // example, "123456010524" gives 12:34:56 on 1 May 2024. A year of 00 stays 0, which
            // HasValue treats as unset.
            if (Year != 0)
            {
                if (Year >= 80) Year += 1900;
                else Year += 2000;
            }
        }

        public void ConvertYear(string line)
        {
            short value;
            if (line.Length == 4 && Int16.TryParse(line, out value)) Year = value;
        }

        public void ConvertMonth(string line)
        {
            byte value;
            if (line.Length == 2 && Byte.TryParse(line, out value)) Month = value;
        }

        public void ConvertDay(string line)
        {
            byte value;
            if (line.Length == 2 && Byte.TryParse(line, out value)) Day = value;
        }

        public void ConvertHMS(string line)
        {
            if (line.Length >= 6)
            {
                HasValueHMS = true;
                convertHour(line.Substring(0, 2));
                convertMinute(line.Substring(2, 2));
                convertSecond(line.Substring(4, 2));
                // Expects "hhmmss.ff" and skips the dot at index 6. For example, "123519.25" gives
                // Fraction 25, and only two fraction digits are read.
                if (line.Length >= 9) convertFraction(line.Substring(7, 2));
            }
        }

        public void ConvertFixedDATE(string line)
        {
            if (line.Length == 6)
            {
                short wval;
                // The input is laid out DDMMYY, so "010524" gives Day 1, Month 5, Year 2024.
                // Unlike ConvertHHMMSSDDMMYY, a year of 00 becomes 2000.
                if (Int16.TryParse(line.Substring(4, 2), out wval))
                {
                    Year = wval;
                    if (80 <= Year) Year += (short)1900;
                    else Year += (short)2000;
                }
                ConvertMonth(line.Substring(2, 2));
                ConvertDay(line.Substring(0, 2));
            }
        }

        public void ConvertFixedUTC(string line, bool mode)
        {
            if (line.Length >= 6)
            {
                HasValueHMS = true;
                convertHour(line.Substring(0, 2));
                convertMinute(line.Substring(2, 2));
                convertSecond(line.Substring(4, 2));
                // When true, the input has a dot, as in "hhmmss.ff". When false, the input must be
                // exactly eight characters, "hhmmssff", with the fraction at index 6.
                if (mode)
                {
                    if (line.Length >= 9) convertFraction(line.Substring(7, 2));
                }
                else
                {
                    if (line.Length == 8) convertFraction(line.Substring(6, 2));
                }
            }
        }

        public Int64 GetNumberUTC()
        {
            // Any invalid field, such as Month 0, makes the DateTime constructor throw; the catch
            // turns that into 0. Fraction is ignored, so a nonzero result is always a multiple of
            // 100.
            if (Year == 0 || Year == 2100) return 0;

            try
            {
                DateTime ttime = new DateTime(Year, Month, Day, Hour, Minute, Second);
                DateTime xtime = new DateTime(1980, 1, 1, 0, 0, 0);
                TimeSpan tspan = ttime - xtime;
                return (long)tspan.TotalSeconds * 100;
            }
            catch { }
            return 0;
        }

        public Int64 GetUTC()
        {
            // Days before each month in a common year and in a leap year. From March onward the
            // leap table is one higher, so index 2 is 59 against 60.
            short[] days_before_month = new short[] { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };
            short[] days_before_month_leap = new short[] { 0, 31, 60, 91, 121, 152, 182, 213, 244, 274, 305, 335, 366 };

            long y_tmp = (long)Year;
            long hours_before_month = 0;

            // A year of 0 stays 0 rather than going negative.
            if (y_tmp != 0) y_tmp -= UTC_START;
            if (Month != 0)
            {
                // The divisible-by-four test matches the Gregorian rule for every year from 1901
                // to 2099, because 2000 is a leap year.
                if (Year % 4 == 0)
                {
                    hours_before_month = (long)days_before_month_leap[Month - 1] * 24;
                }
                else
                {
                    hours_before_month = (long)days_before_month[Month - 1] * 24;
                }
            }
            // (y_tmp + 3) / 4 counts the leap days in the years from 1980 up to Year. For
            // 1981-01-01 00:00:00, y_tmp is 1, giving 365 + 4/4 = 366 days, which is 366 × 86400 ×
            // 100 hundredths. A Day of 0 is counted as the first of the month.
            return ((((y_tmp * 365 + (y_tmp + 3) / 4 + (Day > 0 ? Day - 1 : 0)) * 24 + hours_before_month + Hour) * 3600) + Minute * 60 + Second) * 100 + Fraction;

        }

        public DateTime ToDateTime()
        {
            // HasValue does not range-check the hour, minute or second, so out-of-range values
            // make the constructor throw. A two-digit Fraction gives at most 990 ms.
            if (HasValue) return new DateTime(Year, Month, Day, Hour, Minute, Second, (int)(Fraction * 10));
            return DateTime.MinValue;
        }

        private void convertHour(string line)
        {
            byte value;
            // Input that is not exactly two characters, or that does not parse, leaves the field
            // unchanged. The other private helpers follow the same rule.
            if (line.Length == 2 && Byte.TryParse(line, out value)) Hour = value;
        }

        private void convertMinute(string line)
        {
            byte value;
            if (line.Length == 2 && Byte.TryParse(line, out value)) Minute = value;
        }

        private void convertSecond(string line)
        {
            byte value;
            if (line.Length == 2 && Byte.TryParse(line, out value)) Second = value;
        }

        private void convertFraction(string line)
        {
            short value;
            if (line.Length == 2 && Int16.TryParse(line, out value)) Fraction = value;
        }
    }
}
