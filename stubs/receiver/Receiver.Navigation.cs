// Receiver stand-in: the navigation messages behind the program's "Navigation message I/O" (GET, SEND).
// Eleven messages, in the program's order: almanac GPS, GLONASS, QZSS, BeiDou, Galileo; ephemeris GPS,
// GLONASS, QZSS, BeiDou D1 (non-GEO), BeiDou D2 (GEO, PRN 1-5 and 59-63), Galileo. A message is a record
// per satellite of its system in the set (ephemeris: only the tracked ones, SNR > 0). Until a SEND replaces
// it, it is computed from the satellite set: the circular orbit of the system's radius and inclination
// through the point where the line of sight (elevation, azimuth from the position) meets that radius,
// with the Earth-fixed frame taken as inertial at the reference time. Records, big-endian:
//   almanac   16 bytes: id, health 0, sqrtA u32 (2^-11 m^1/2), i0 i16 (2^-14 semicircles),
//                       Omega0 i32, M0 i32 (2^-31 semicircles)
//   ephemeris 17 bytes: id, sqrtA u32 (2^-19 m^1/2), i0, Omega0, M0 i32 (2^-31 semicircles)
//   (id: PRN; GLONASS slot 1-24; QZSS 1-10)
//   @GALG @LALG @QALG @BALG @AALG @GEMG @LEMG @QEMG @B1EG @B2EG @AEMG   (GET, in that order)
//              the message in one frame: A0 00 lenH lenL <data> sumH sumL 00 B0 (sum: 16 bits of the
//              bytes before it), then [NAME] Done.
//   @GALS @LALS @QALS @BALS @AALS @GEMS @LEMS @QEMS @B1ES @B2ES @AEMS   (SEND)
//              the message comes raw in one frame after the command's line: A0 80 lenH lenL <data>
//              sumH sumL 00 B0. It is held from then on and answered [NAME] Done; [NAME] Err on a bad
//              frame or data that is not whole records.
//   Both log the message's size and MD5 ("<< GALS: 48 bytes, MD5 ...", always for SEND).
// Options: --navi-noise <NAME>  the frame of GET <NAME> goes out with its sum off by one (a line error).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace ReceiverStub;

partial class Receiver
{
    static readonly string[] NaviNames = { "GAL", "LAL", "QAL", "BAL", "AAL", "GEM", "LEM", "QEM", "B1E", "B2E", "AEM" };
    static readonly char[] NaviSys = { 'G', 'R', 'J', 'C', 'E', 'G', 'R', 'J', 'C', 'C', 'E' };
    readonly byte[][] navi = new byte[11][];

    bool CmdGalg(string[] args) => NaviGet(0);
    bool CmdLalg(string[] args) => NaviGet(1);
    bool CmdQalg(string[] args) => NaviGet(2);
    bool CmdBalg(string[] args) => NaviGet(3);
    bool CmdAalg(string[] args) => NaviGet(4);
    bool CmdGemg(string[] args) => NaviGet(5);
    bool CmdLemg(string[] args) => NaviGet(6);
    bool CmdQemg(string[] args) => NaviGet(7);
    bool CmdB1eg(string[] args) => NaviGet(8);
    bool CmdB2eg(string[] args) => NaviGet(9);
    bool CmdAemg(string[] args) => NaviGet(10);
    bool CmdGals(string[] args) => NaviSend(0);
    bool CmdLals(string[] args) => NaviSend(1);
    bool CmdQals(string[] args) => NaviSend(2);
    bool CmdBals(string[] args) => NaviSend(3);
    bool CmdAals(string[] args) => NaviSend(4);
    bool CmdGems(string[] args) => NaviSend(5);
    bool CmdLems(string[] args) => NaviSend(6);
    bool CmdQems(string[] args) => NaviSend(7);
    bool CmdB1es(string[] args) => NaviSend(8);
    bool CmdB2es(string[] args) => NaviSend(9);
    bool CmdAems(string[] args) => NaviSend(10);

    static int RecordSize(int k) => k < 5 ? 16 : 17;

    bool NaviGet(int k)
    {
        byte[] data = navi[k] ??= NaviData(k);
        byte[] frame = NaviFrame(0x00, data);
        if (options.TryGetValue("navi-noise", out string noisy) && noisy.Equals(NaviNames[k] + "G", StringComparison.OrdinalIgnoreCase))
            frame[frame.Length - 3]++;
        SendRaw(frame);
        Log(F(">> {0}G: {1} bytes, MD5 {2}", NaviNames[k], data.Length, Md5(data)));
        return true;
    }

    bool NaviSend(int k)
    {
        string name = NaviNames[k] + "S";
        var frame = new List<byte>();
        rawInput = b =>
        {
            if (frame.Count == 0 && b != 0xA0)
            {
                if (b == '\r' || b == '\n') return false;   // the end of the command's line
                rawInput = null;                            // no frame: the byte is a line's again
                Reply("[" + name + "] Err");
                return false;
            }
            frame.Add(b);
            int len = frame.Count < 4 ? 0 : frame[2] << 8 | frame[3];
            if (frame.Count < 4 || frame.Count < len + 8) return true;
            rawInput = null;
            byte[] data = frame.GetRange(4, len).ToArray();
            bool ok = NaviFrame(0x80, data).SequenceEqual(frame) && len % RecordSize(k) == 0;
            if (ok) lock (gate) navi[k] = data;
            Log(F("<< {0}: {1} bytes, MD5 {2}{3}", name, len, Md5(data), ok ? "" : ", rejected"), true);
            Reply("[" + name + "] " + (ok ? "Done" : "Err"));
            return true;
        };
        return true;
    }

    static byte[] NaviFrame(byte kind, byte[] data)
    {
        var frame = new List<byte> { 0xA0, kind, (byte)(data.Length >> 8), (byte)data.Length };
        frame.AddRange(data);
        int sum = frame.Sum(b => b);
        frame.AddRange(new byte[] { (byte)(sum >> 8), (byte)sum, 0x00, 0xB0 });
        return frame.ToArray();
    }

    static string Md5(byte[] data)
    {
        using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
    }

    static bool Geo(Sat s) => s.Sys == 'C' && (s.Id <= 5 || s.Id >= 59);

    byte[] NaviData(int k)
    {
        var data = new List<byte>();
        foreach (var s in sats.Where(s => s.Sys == NaviSys[k] && (k < 5 || s.Snr > 0) && (k < 8 || k > 9 || Geo(s) == (k == 9))))
        {
            // radius (m) and inclination (deg) of the system's orbits
            (double a, double inc) = s.Sys switch
            {
                'R' => (25508200.0, 64.8), 'J' => (42164200.0, 41.0), 'E' => (29600318.0, 56.0),
                'C' => Geo(s) ? (42164200.0, 0.0) : (27906100.0, 55.0), _ => (26559710.0, 55.0),
            };
            (double node, double u) = Orbit(s, a, inc * Math.PI / 180);
            data.Add((byte)(s.Sys == 'R' ? s.Id - 64 : s.Id));
            if (k < 5)
            {
                data.Add(0);
                Put(data, Math.Sqrt(a) * (1 << 11), 4);
                Put(data, inc / 180 * (1 << 14), 2);
            }
            else
            {
                Put(data, Math.Sqrt(a) * (1 << 19), 4);
                Put(data, inc / 180 * 2147483648.0, 4);
            }
            Put(data, Math.IEEERemainder(node, 2 * Math.PI) / Math.PI * 2147483648.0, 4);
            Put(data, u / Math.PI * 2147483648.0, 4);
        }
        return data.ToArray();
    }

    // the satellite where the line of sight from the position meets the sphere of radius a: the right
    // ascension of the ascending node and the argument of latitude (mean anomaly, the orbit being circular)
    (double node, double u) Orbit(Sat s, double a, double inc)
    {
        const double D = Math.PI / 180;
        double f = lat * D, l = lon * D, el = s.Elev * D, az = s.Azim * D, r = 6378137.0 + alt;
        double[] up = { Math.Cos(f) * Math.Cos(l), Math.Cos(f) * Math.Sin(l), Math.Sin(f) };
        double[] east = { -Math.Sin(l), Math.Cos(l), 0 }, north = { -Math.Sin(f) * Math.Cos(l), -Math.Sin(f) * Math.Sin(l), Math.Cos(f) };
        double[] d = Enumerable.Range(0, 3).Select(j => Math.Cos(el) * (Math.Sin(az) * east[j] + Math.Cos(az) * north[j]) + Math.Sin(el) * up[j]).ToArray();
        double pd = r * (d[0] * up[0] + d[1] * up[1] + d[2] * up[2]);
        double range = -pd + Math.Sqrt(pd * pd - r * r + a * a);
        double[] p = Enumerable.Range(0, 3).Select(j => r * up[j] + range * d[j]).ToArray();
        double slat = Math.Asin(p[2] / a), slon = Math.Atan2(p[1], p[0]);
        if (inc == 0) return (0, slon);   // equatorial: u counts from the x axis
        double u = Math.Asin(Math.Max(-1, Math.Min(1, Math.Sin(slat) / Math.Sin(inc))));
        return (slon - Math.Atan2(Math.Cos(inc) * Math.Sin(u), Math.Cos(u)), u);
    }

    static void Put(List<byte> data, double value, int bytes)
    {
        long n = (long)Math.Round(value);
        for (int i = bytes - 1; i >= 0; i--) data.Add((byte)(n >> 8 * i));
    }
}
