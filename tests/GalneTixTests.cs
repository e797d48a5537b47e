/*
 * Checks the GalneTix PacketReciever on hand-built frames. Frame assembles a start byte, payload
 * parts, 0xFF padding and a one-byte sum. Receive feeds it byte by byte, requires Parse to accept
 * each byte, and returns the decoded packets or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalneTix;
using Xunit;

namespace Tests
{
    public class GalneTixTests
    {
        /// <summary>
        /// BitConverter uses host byte order, little-endian on common hosts, so reversing gives the
        /// big-endian float the frames carry.
        /// </summary>
        static byte[] BE(float f) { var b = BitConverter.GetBytes(f); Array.Reverse(b); return b; }

        // 0xA5, parts, 0xFF padding up to size-1, then the bitwise-not of the sum of all bytes before it.
        // With forceSum the last padding byte is chosen so that this trailing byte equals forceSum.
        static byte[] Frame(int size, byte? forceSum, params byte[][] parts)
        {
            var f = new List<byte> { 0xA5 };
            foreach (var p in parts) f.AddRange(p);
            while (f.Count < size - 1) f.Add(0xFF);
            // Setting this byte to ~forceSum minus the earlier bytes' sum makes the first size-1
            // bytes sum to ~forceSum modulo 256, so the next line's bitwise-not yields forceSum.
            if (forceSum.HasValue) f[size - 2] = (byte)(~forceSum.Value - f.Take(size - 2).Sum(b => b));
            f.Add((byte)~f.Sum(b => b));
            return f.ToArray();
        }

        static List<Packet> Receive(byte[] frame)
        {
            var r = new PacketReciever();
            foreach (var b in frame) Assert.True(r.Parse(b));
            return r.GetPacketArray()?.Cast<Packet>().ToList();
        }

        /// <summary>
        /// 1 + 5 + 12 = 18 bytes already fill size - 1, so there is no padding; bytes 0x80 0 0 1
        /// read as the big-endian time 0x80000001.
        /// </summary>
        static byte[] Ammeter() => Frame(19, null, new byte[] { 0x20, 0x80, 0, 0, 1 }, BE(1.5f), BE(-2.25f), BE(3.75f));

        [Fact]
        public void AmmeterFrame_IsDecoded()
        {
            var a = Assert.IsType<AMmeter>(Assert.Single(Receive(Ammeter())));
            Assert.Equal((0x80000001u, 1.5f, -2.25f, 3.75f), (a.TimeStump, a.AcruxElectricity, a.SensorElectricity, a.BatteryElectricity));
        }

        [Fact]
        public void SensorFrame_IsSplitIntoItsPackets()
        {
            var ps = Receive(Frame(74, null,
                new byte[] { 0x00, 0x12, 0x34, 7 }, BE(1f), BE(-2f), BE(9.5f),                    // accelerometer
                new byte[] { 0x02, 0x00, 0x05, 1 }, BE(10f), BE(20f), BE(-30f), new byte[] { 3 }, // magnetic field + precision
                new byte[] { 0x03, 0xAB, 0xCD, 2 }, BE(1013.25f)));                              // pressure
            Assert.Equal(new[] { "AcceleroMeter", "MagneticField", "Pressure" }, ps.Select(x => x.Name));
            var acc = (AcceleroMeter)ps[0]; var mag = (MagneticField)ps[1]; var pr = (Pressure)ps[2];
            Assert.Equal((0x1234, 7, Packet.TYPE.ACCELEROMETER), (acc.TimeStump, acc.FsIndex, acc.Type));
            Assert.Equal(new[] { 1f, -2f, 9.5f }, acc.Axis);
            Assert.Equal(new[] { 10f, 20f, -30f }, mag.Axis);
            Assert.Equal((3, Packet.TYPE.MAGNETIC_FIELD), (mag.Precision, mag.Type));
            Assert.Equal((0xABCD, 2, 1013.25f), (pr.TimeStump, pr.FsIndex, pr.Data));
        }

        [Fact]
        public void TrailingSumByte_IsNotReadAsAPacket_EvenWhenItEqualsATypeCode()
        {
            // 17 payload bytes are padded to 73, the last padding byte set so the sum byte is
            // 0x00.
            var frame = Frame(74, 0x00, new byte[] { 0x00, 0x12, 0x34, 7 }, BE(1f), BE(-2f), BE(9.5f));
            Assert.Equal(0x00, frame[73]);   // 0x00 = ACCELEROMETER
            Assert.Single(Receive(frame));
        }

        [Fact]
        public void WrongSum_GivesNoPacket()
        {
            var frame = Ammeter();
            // Flipping one bit of the sum byte fails the check, and GetPacketArray then yields
            // null.
            frame[18] ^= 0x01;
            Assert.Null(Receive(frame));
        }
    }
}
