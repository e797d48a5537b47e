/*
 * Parses NMEA field text into numbers with one shared rule: an empty string means no value, and
 * non-empty text that does not parse throws FormatException carrying that text. The instance
 * Convert* methods report presence through their bool result and set the out value to 0 when the
 * field is empty. The static To* methods leave the ref target untouched when the field is empty.
 * TryInt and GetIntNullable trim the field and also treat an index past the end of the array as
 * missing.
 */
using System;
using System.Globalization;

namespace NMEA_Parser
{
    public class StringConverter
    {
        /// <summary>
        /// On failure, Byte.TryParse has already set data to 0 before the throw, so the caller's
        /// variable is overwritten even though the call fails. "256" and "-1" both fail this way.
        /// </summary>
        public static void ToByte(string line, ref byte data)
        {
            if (line != "")
            {
                if (!Byte.TryParse(line, out data))
                {
                    throw new FormatException(line);
                }
            }
        }

        /// <summary>
        /// Only "" returns false with data 0. A null line is not equal to "", so it reaches
        /// TryParse, fails, and throws.
        /// </summary>
        public bool ConvertByte(string line, out byte data)
        {
            Byte result;
            if (line != "")
            {
                if (Byte.TryParse(line, out result))
                {
                    data = result;
                    return true;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            data = 0;
            return false;
        }

        public bool ConvertShort(string line, out Int16 data)
        {
            Int16 result;
            if (line != "")
            {
                if (Int16.TryParse(line, out result))
                {
                    data = result;
                    return true;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            data = 0;
            return false;
        }

        /// <summary>
        /// Uses the current culture's integer rules, which allow surrounding white space and a
        /// leading sign, so " -5 " gives -5.
        /// </summary>
        public bool ConvertInt(string line, out int data)
        {
            int result;
            if (line != "")
            {
                if (int.TryParse(line, out result))
                {
                    data = result;
                    return true;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            data = 0;
            return false;
        }

        public bool ConvertLong(string line, out long data)
        {
            long result;
            if (line != "")
            {
                if (long.TryParse(line, out result))
                {
                    data = result;
                    return true;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            data = 0;
            return false;
        }
        /// <summary>
        /// InvariantCulture makes "12.5" parse as 12.5 under any machine locale, and
        /// NumberStyles.Float also accepts exponents such as "1e3".
        /// </summary>
        public bool ConvertDouble(string line, out double data)
        {
            double result;
            if (line != "")
            {
                if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                {
                    data = result;
                    return true;
                }
                else
                {
                    throw new FormatException(line);
                }
            }
            data = 0;
            return false;
        }

        /// <summary>
        /// Reads hex digits without a "0x" prefix. "FF" gives 255, and "1FF" overflows a byte and
        /// throws.
        /// </summary>
        public static void ToByteHEX(string line, ref byte data)
        {
            if (line != "")
            {
                if (!Byte.TryParse(line, NumberStyles.HexNumber, null, out data))
                {
                    throw new FormatException(line);
                }
            }
        }

        public static void ToShort(string line, ref short data)
        {
            if (line != "")
            {
                if (!Int16.TryParse(line, out data))
                {
                    throw new FormatException(line);
                }
            }
        }

        /// <summary>
        /// Hex is read as a 16-bit pattern, so "FFFF" gives -1 and "8000" gives -32768.
        /// </summary>
        public static void ToShortHEX(string line, ref short data)
        {
            if (line != "")
            {
                if (!Int16.TryParse(line, NumberStyles.HexNumber, null, out data))
                {
                    throw new FormatException(line);
                }
            }
        }

        public static void ToInt(string line, ref int data)
        {
            if (line != "")
            {
                if (!Int32.TryParse(line, out data))
                {
                    throw new FormatException(line);
                }
            }
        }

        public static void ToIntHEX(string line, ref int data)
        {
            if (line != "")
            {
                if (!Int32.TryParse(line, NumberStyles.HexNumber, null, out data))
                {
                    throw new FormatException(line);
                }
            }
        }

        public static void ToFloat(string line, ref float data)
        {
            if (line != "")
            {
                if (!float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out data))
                {
                    throw new FormatException(line);
                }
            }
        }

        /// <summary>
        /// An index at or past the end returns false with val 0, so trailing optional fields may be
        /// absent. A non-numeric field present in the array still throws.
        /// </summary>
        public static bool TryInt(string[] items, int index, out int val)
        {
            val = 0;
            if (index >= items.Length)
            {
                return false;
            }
            return TryInt(items[index], out val);
        }

        /// <summary>
        /// Trims first, so "  " counts as empty and returns false, while " 7 " gives 7.
        /// </summary>
        public static bool TryInt(string item, out int val)
        {
            val = 0;
            item = item.Trim();
            if (item != String.Empty)
            {
                if (Int32.TryParse(item, out val))
                {
                    return true;
                }
                else
                {
                    throw new FormatException(item);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null both for a missing index and for a blank field, so a caller cannot tell the
        /// two apart.
        /// </summary>
        public static int? GetIntNullable(string[] items, int index)
        {
            if (index >= items.Length)
            {
                return null;
            }
            return GetIntNullable(items[index]);
        }

        public static int? GetIntNullable(string item)
        {
            item = item.Trim();
            if (item != String.Empty)
            {
                int val;
                if (Int32.TryParse(item, out val))
                {
                    return val;
                }
                else
                {
                    throw new FormatException(item);
                }
            }
            return null;
        }

    }

}
