/*
 * Turns a byte stream into sensor packets. PacketReciever.Parse is fed one byte at a time. It
 * waits for MAGIC_CODE, then uses the next byte, a type, to look up the frame length, and buffers
 * bytes until that length is reached. append then verifies the complemented-sum checksum and walks
 * the frame body. For each record it builds the Packet subclass for that type byte, and that
 * object reads its own big-endian fields from the shared MemoryStream. Valid packets collect in an
 * ArrayList that GetPacketArray hands over. Packets export either as CSV text, built by chained
 * getHeaderString/getString overrides, or as raw bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GalneTix
{
    public class Packet
    {
        /// <summary>
        /// Values are the type bytes read from the wire; PacketReciever casts raw bytes to this
        /// enum both for frame-length lookup and for record dispatch.
        /// </summary>
        public enum TYPE
        {
            ACCELEROMETER = 0,
            GYROSCOPE,
            MAGNETIC_FIELD,
            PRESSURE,
            AMBIENT_TEMPERATURE,
            STREAM_DATA = 0x0f,
            
            AMMETER = 0x20,
            /// <summary>
            /// These aliases share the numeric values above, so they are the same enum members and
            /// cannot be extra switch cases or dictionary keys.
            /// </summary>
            ACCELERO_METER = ACCELEROMETER, GYRO = GYROSCOPE, MAG = MAGNETIC_FIELD, READ_CURRENT = AMMETER,
        };

        public String Name { get; protected set; }
        public TYPE Type { get; protected set; }
        /// <summary>
        /// Starts true in the constructor; of the classes here only AMmeter clears it, on a
        /// checksum mismatch, and append then logs ErrorMessage instead of keeping the packet.
        /// </summary>
        public bool IsValid { get; protected set; }
        public string ErrorMessage { get; protected set; }

        public Packet()
        {
            IsValid = true;
        }

        /// <summary>
        /// MemoryStream.Read returns 0 at end of stream and leaves the buffer untouched, so reading
        /// past the end yields 0 here and in the other getters, not an exception.
        /// </summary>
        public byte GetByte(MemoryStream ms)
        {
            byte[] b = new byte[1];
            ms.Read(b, 0, 1);
            return b[0];
        }

        public UInt16 GetUshort(MemoryStream ms)
        {
            byte[] b = new byte[2];
            UInt16 ret = 0;
            ms.Read(b, 0, 2);
            for (int i = 0; i < 2; ++i)
            {
                // Big-endian: the first byte is the high byte, e.g. bytes 0x01,0x02 give 0x0102 =
                // 258.
                ret |= (UInt16)(b[i] << (1 - i) * 8);
            }
            return ret;
        }

        public int GetInt(MemoryStream ms)
        {
            byte[] b = new byte[4];
            int ret = 0;
            ms.Read(b, 0, 4);
            for (int i = 0; i < 4; ++i)
            {
                // Most significant byte first; a first byte of 0x80 or more makes the result
                // negative.
                ret |= (b[i] << (3 - i) * 8);
            }
            return ret;
        }

        public UInt32 GetUint(MemoryStream ms)
        {
            byte[] b = new byte[4];
            UInt32 ret = 0;
            ms.Read(b, 0, 4);
            for (int i = 0; i < 4; ++i)
            {
                ret |= (UInt32)(b[i] << (3 - i) * 8);
            }
            return ret;
        }

        public float GetFloat(MemoryStream ms)
        {
            byte[] b = new byte[4];
            ms.Read(b, 0, 4);
            // Wire floats are big-endian; BitConverter uses host byte order, so reversing gives
            // the right value on a little-endian host.
            Array.Reverse(b);

            return BitConverter.ToSingle(b, 0);
        }

        public void ExportHeader(StreamWriter sw)
        {
            String line = getHeaderString("");
            // StreamData returns null here, so it writes no header line.
            if (line != null)
            {
                sw.WriteLine(line);
            }
        }

        public void Export(Object file)
        {
            if (file is StreamWriter)
            {
                (file as StreamWriter).WriteLine(getString(""));
            }
            else
            {
                // Anything that is not a StreamWriter is cast to FileStream and receives
                // GetByteArray's raw bytes; of the classes here only StreamData overrides that
                // method.
                FileStream fs = file as FileStream;
                byte[] bytes = GetByteArray();
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Subclasses call base first and then append their own columns, so one text line is built
        /// from the root of the hierarchy down.
        /// </summary>
        protected virtual String getHeaderString(String line)
        {
            return line;
        }

        protected virtual String getString(String line)
        {
            return line;
        }

        public virtual byte[] GetByteArray()
        {
            return null;
        }
    }

    /// <summary>
    /// Common prefix of every sensor record: after the type byte come a 2-byte timestamp and a
    /// 1-byte FsIndex, 3 bytes in all.
    /// </summary>
    public class Sensor : Packet
    {
        public UInt16 TimeStump { get; private set; }
        public byte FsIndex { get; private set; }

        public Sensor(MemoryStream ms)
        {
            Name = "Sensor";
            TimeStump = GetUshort(ms);
            FsIndex = GetByte(ms);
        }

        protected override String getHeaderString(String line)
        {
            // With AcceleroMeter on top this gives "TimeStump,FsIndex,3axis0,3axis1,3axis2,".
            return String.Format("{0}TimeStump,FsIndex", base.getHeaderString(line));
        }

        protected override String getString(String line)
        {
            // A row starts like "123,4," so subclass values can follow straight after.
            return String.Format("{0}{1},{2},", base.getString(line), TimeStump, FsIndex);
        }
    }

    public class AcceleroMeter : Sensor
    {
        public float[] Axis { get; private set; }

        /// <summary>
        /// The base constructor runs first, so the three floats are read after the 3-byte Sensor
        /// prefix; the record takes 15 bytes after its type byte.
        /// </summary>
        public AcceleroMeter(MemoryStream ms) : base(ms)
        {
            Name = "AcceleroMeter";
            Type = TYPE.ACCELEROMETER;
            Axis = new float[3];
            Axis[0] = GetFloat(ms);
            Axis[1] = GetFloat(ms);
            Axis[2] = GetFloat(ms);
        }

        protected override String getHeaderString(String line)
        {
            return String.Format("{0},3axis0,3axis1,3axis2,", base.getHeaderString(line));
        }

        protected override String getString(String line)
        {
            return String.Format("{0}{1},{2},{3},", base.getString(line), Axis[0], Axis[1], Axis[2]);
        }
    }

    public class GyroScope : AcceleroMeter
    {
        /// <summary>
        /// Reads exactly the AcceleroMeter layout; only Name and Type differ, and they are set
        /// after the base constructor so they overwrite its values.
        /// </summary>
        public GyroScope(MemoryStream ms)
            : base(ms)
        {
            Name = "GyroScope";
            Type = TYPE.GYROSCOPE;
        }
    }

    public class MagneticField : AcceleroMeter
    {
        public byte Precision { get; private set; }

        public MagneticField(MemoryStream ms)
            : base(ms)
        {
            Name = "MagneticField";
            Type = TYPE.MAGNETIC_FIELD;
            // Read after the three axes, making this record 16 bytes after its type byte.
            Precision = GetByte(ms);
        }

        protected override String getHeaderString(String line)
        {
            return String.Format("{0},Accuracy,", base.getHeaderString(line));
        }

        protected override String getString(String line)
        {
            return String.Format("{0}{1},", base.getString(line), Precision);
        }
    }

    public class Pressure : Sensor
    {
        public float Data { get; private set; }

        /// <summary>
        /// The record is the 3-byte Sensor prefix plus one 4-byte float, 7 bytes after the type
        /// byte.
        /// </summary>
        public Pressure(MemoryStream ms)
            : base(ms)
        {
            Name = "Pressure";
            Type = TYPE.PRESSURE;
            Data = GetFloat(ms);
        }

        protected override String getHeaderString(String line)
        {
            return String.Format("{0},Data,", base.getHeaderString(line));
        }

        protected override String getString(String line)
        {
            return String.Format("{0}{1},", base.getString(line), Data);
        }
    }

    public class AmbientTemperature : Pressure
    {
        /// <summary>
        /// Same 7-byte layout as Pressure, relabelled.
        /// </summary>
        public AmbientTemperature(MemoryStream ms)
            : base(ms)
        {
            Name = "AmbientTemperature";
            Type = TYPE.AMBIENT_TEMPERATURE;
        }
    }

    public class StreamData : Packet
    {
        public static readonly String NAME = "StreamData";
        private byte[] byteArray;
        public StreamData(MemoryStream ms)
        {
            Name = NAME;
            Type = TYPE.STREAM_DATA;

            // A length byte precedes the payload, so the payload is 0 to 255 bytes; a shorter
            // stream leaves the tail of byteArray as zeros.
            byte[] bytes = new byte[1];
            ms.Read(bytes, 0, bytes.Length);
            byteArray = new byte[bytes[0]];
            ms.Read(byteArray, 0, byteArray.Length);
        }

        protected override String getHeaderString(String line)
        {
            return null;
        }

        public override byte[] GetByteArray()
        {
            return byteArray;
        }
    }

    public class AMmeter : Packet
    {
        public UInt32 TimeStump { get; private set; }
        public float AcruxElectricity { get; private set; }
        public float SensorElectricity { get; private set; }
        public float BatteryElectricity { get; private set; }
        public byte CheckSum { get; private set; }

        /// <summary>
        /// Layout after the type byte: 4-byte timestamp, three floats and a checksum byte, 17
        /// bytes, so with the magic and type bytes it fills a 19-byte frame.
        /// </summary>
        public AMmeter(MemoryStream ms)
        {
            Name = "AMmeter";
            Type = TYPE.AMMETER;
            TimeStump = GetUint(ms);
            AcruxElectricity = GetFloat(ms);
            SensorElectricity = GetFloat(ms);
            BatteryElectricity = GetFloat(ms);
            CheckSum = GetByte(ms);

            byte[] bytes = new byte[ms.Length];
            byte sum = 0;
            // Rewinds by one frame length; if this record filled the frame, position 19 becomes 0
            // and the whole frame is summed again, with its last byte excluded.
            ms.Position = ms.Position - PacketReciever.ELECTRICITY_SIZE;
            ms.Read(bytes, 0, bytes.Length);
            for (int i = 0; i < bytes.Length - 1; ++i)
            {
                sum += bytes[i];
            }
            // Same rule as append: the one's complement of the byte sum, e.g. a total whose low
            // byte is 0xA5 needs checksum 0x5A.
            sum = (byte)~sum;
            if (sum != CheckSum)
            {
                IsValid = false;
                ErrorMessage = String.Format("Current : check Sum Error {0} != {1}", CheckSum, sum);
            }
        }

        protected override String getHeaderString(String line)
        {
            return String.Format("{0}TimeStump,AcruxCur,SensorCur,BatteryVoltage", base.getHeaderString(line));
        }

        protected override String getString(String line)
        {
            return String.Format("{0}{1},{2},{3},{4},", base.getString(line), TimeStump, AcruxElectricity, SensorElectricity, BatteryElectricity);
        }
    }

    public class PacketReciever
    {
        /// <summary>
        /// The frame length for every type except AMMETER; a frame may carry several records back
        /// to back.
        /// </summary>
        public static readonly byte PACKET_SIZE = 74;
        public static readonly byte ELECTRICITY_SIZE = 19;
        /// <summary>
        /// Keyed by the second byte of a frame; a byte not found here makes Parse drop the frame.
        /// </summary>
        private static readonly Dictionary<Packet.TYPE, byte> packetSizeDict = new Dictionary<Packet.TYPE, byte>()
        {
            {Packet.TYPE.ACCELEROMETER, PACKET_SIZE},
            {Packet.TYPE.GYROSCOPE, PACKET_SIZE},
            {Packet.TYPE.MAGNETIC_FIELD , PACKET_SIZE},
            {Packet.TYPE.PRESSURE, PACKET_SIZE},
            {Packet.TYPE.AMBIENT_TEMPERATURE, PACKET_SIZE},
            {Packet.TYPE.STREAM_DATA, PACKET_SIZE},
            {Packet.TYPE.AMMETER, ELECTRICITY_SIZE},
        };

        public static readonly byte MAGIC_CODE = 0xa5;
        /// <summary>
        /// Null while waiting for MAGIC_CODE; otherwise holds the partial frame, magic byte
        /// included.
        /// </summary>
        private MemoryStream ms;
        private ArrayList packetArray;
        /// <summary>
        /// 0 means the frame length is not yet known, which is the case until the type byte
        /// arrives.
        /// </summary>
        private byte numSize;

        public PacketReciever()
        {
           
        }

        /// <summary>
        /// Hands the list to the caller and clears the field, so the next valid packet starts a new
        /// list; returns null if nothing valid has arrived since the last call.
        /// </summary>
        public ArrayList GetPacketArray()
        {
            ArrayList returnArray = packetArray;
            packetArray = null;
            return returnArray;
        }

        /// <summary>
        /// Returns false when a byte outside a frame is not MAGIC_CODE or when the type byte is
        /// unknown; that type byte is then not checked as a new magic byte.
        /// </summary>
        public bool Parse(byte data)
        {
            if (ms != null)
            {
                ms.WriteByte(data);
                // At length 2 the byte just written is the type; the else branch below is skipped
                // then, which is fine because every table size exceeds 2.
                if (numSize == 0 && ms.Length == 2)
                {
                    if (packetSizeDict.ContainsKey((Packet.TYPE)data))
                    {
                        numSize = packetSizeDict[(Packet.TYPE)data];
                    }
                    else
                    {
                        ms = null;
                        return false;
                    }
                }
                else if (ms.Length == numSize)
                {
                    // Once the frame reaches the table size it is processed and the state resets
                    // to wait for the next MAGIC_CODE.
                    append(ms);
                    ms = null;
                    numSize = 0;
                }
            }
            else if (data == MAGIC_CODE)
            {
                ms = new MemoryStream();
                ms.WriteByte(data);
            }
            else
            {
                return false;
            }
            return true;
        }

        private void append(MemoryStream ms)
        {
            Packet.TYPE type;
            byte[] bytes = ms.ToArray();
            byte checkSum = bytes[bytes.Length - 1];
            byte sum = 0;

            // The sum covers the magic byte, the type byte and all data, wrapping modulo 256; only
            // the last byte, the checksum itself, is left out.
            for (int i = 0; i < bytes.Length - 1; ++i)
            {
                sum += bytes[i];
            }
            sum = (byte)~sum;

            if (checkSum != sum)
            {
                Console.WriteLine(String.Format("check Sum Error CheckSum[{0}] != {1}", checkSum, sum));
                // A frame with a bad checksum is dropped whole, with no packets added.
                return;
            }
            // Starts at the type byte; bytes serves only as a one-byte buffer from here on, and
            // only element 0 is used.
            ms.Position = 1;
            while (ms.Position < ms.Length - 1 && ms.Read(bytes, 0, 1) != 0)   // the last byte is the sum, not a packet type
            {
                try
                {
                    type = (Packet.TYPE)bytes[0];
                    Packet packet = null;

                    switch (type)
                    {
                        case Packet.TYPE.ACCELEROMETER:
                            packet = new AcceleroMeter(ms);
                            break;
                        case Packet.TYPE.GYROSCOPE:
                            packet = new GyroScope(ms);
                            break;
                        case Packet.TYPE.MAGNETIC_FIELD:
                            packet = new MagneticField(ms);
                            break;
                        case Packet.TYPE.PRESSURE:
                            packet = new Pressure(ms);
                            break;
                        case Packet.TYPE.AMBIENT_TEMPERATURE:
                            packet = new AmbientTemperature(ms);
                            break;
                        case Packet.TYPE.AMMETER:
                            packet = new AMmeter(ms);
                            break;
                        case Packet.TYPE.STREAM_DATA:
                            packet = new StreamData(ms);
                            break;
                        // An unknown type byte yields no packet, and the loop reads the next byte
                        // as another type.
                        default:
                            break;
                    }

                    if (packet != null)
                    {
                        if (packet.IsValid)
                        {
                            if (packetArray == null)
                            {
                                packetArray = new ArrayList();
                            }
                            packetArray.Add(packet);
                        }
                        else
                        {
                            Console.WriteLine(packet.ErrorMessage);
                        }
                    }
                    // A StreamData record ends parsing of the frame, so no records after it are
                    // read.
                    if (type == Packet.TYPE.STREAM_DATA)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Each exception, such as a failed cast in Export-free code paths or a bad
                    // read, is logged and the loop carries on with the next byte.
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
