// Stand-in for the GNSS receiver on GNSS Monitor's serial port: an NMEA receiver that writes one
// epoch a second and answers "@" commands with "[NAME] Done" / "[NAME] Err", as the program expects
// (Form1.Setup.cs execCommand, FirmwareDownload.cs sendVer). It runs on the device end of a socat pty
// pair whose other end is the program's port (start.sh sets both up).
//
// usage: mono Receiver.exe <device> [options]
//   <device>         the device end of the pty pair, e.g. ./gnss-device
//   --peer <path>    the program's end, e.g. ./COM9. While no program has it open and nothing reads
//                    there for 3 s, what piled up is dropped, as on a serial line nobody listens to;
//                    without it, output waits in the pty until the program opens the port (and blocks
//                    when ~32 KB wait).
//   --lat <deg>      latitude, + north                 (default 35.681236)
//   --lon <deg>      longitude, + east                 (default 139.767125)
//   --alt <m>        altitude above mean sea level     (default 40.0)
//   --geoid <m>      geoid separation                  (default 36.7)
//   --speed <m/s>    speed over ground                 (default 0)
//   --heading <deg>  course over ground, degrees true  (default 0)
//   --sats <list>    satellites, comma-separated SYS ID:ELEV:AZIM:SNR, e.g. G1:45:120:42,R65:50:80:40
//                    SYS: G GPS 1-32, S SBAS 33-64, J QZSS 1-10 (or PRN 193-202)  -> $GP talker
//                         R GLONASS 65-96 (or slot 1-24) -> $GL, E Galileo 1-36 -> $GA, C BeiDou 1-63 -> $GB
//                    SNR 0 or left out: in view, not tracked. Satellites with SNR > 0 and elevation > 0
//                    are used; with fewer than 4 used there is no fix (quality 0, empty position).
//   --quiet          don't log commands and replies on stdout
//
// Epoch (GGA first: the parser closes an epoch when the next GGA arrives):
//   $GNGGA, $GPGSA/$GLGSA/$GAGSA/$GBGSA (used satellites per system), $GPGSV/$GLGSV/$GAGSV/$GBGSV,
//   $GNRMC, $GNZDA; UTC of the PC clock, on the whole second; DOPs from the used satellites' geometry.
// Commands: lines starting with "@", ending in CR and/or LF; the name is what follows "@" up to a
// space or comma, in any case. A name in the table runs its handler, which may reply lines, and gets
// "[NAME] Done" (handler returns true) or "[NAME] Err" (false); any other name gets "[NAME] Err".
//   @ver      a few version lines, then [VER] Done
//   @BSO 0|1  stop / restart the NMEA output
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ReceiverStub;

class Sat
{
    public char Sys;      // G S J R E C
    public int Id;        // number within its system (QZSS 1-10, GLONASS 65-96)
    public int Elev, Azim, Snr;
    public bool Used => Snr > 0 && Elev > 0;
    public string Talker => Sys switch { 'R' => "GL", 'E' => "GA", 'C' => "GB", _ => "GP" };
    public int Nmea => Sys == 'J' ? 192 + Id : Id;   // QZSS goes as PRN 193-202 under $GP
}

// partial: each job's commands live in a file of their own (Receiver.<job>.cs); every method
// "bool Cmd<NAME>(string[] args)" there is a command of that name.
partial class Receiver
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly string[] Talkers = { "GP", "GL", "GA", "GB" };

    // state: guarded by gate (command handlers run on the reader thread, epochs on the main thread)
    readonly object gate = new object(), writeLock = new object();
    double lat = 35.681236, lon = 139.767125, alt = 40.0, geoid = 36.7, speed, heading;
    List<Sat> sats = ParseSats("G1:62:40:45,G3:35:110:42,G8:18:300:36,G11:50:250:44,G14:27:175:40,"
        + "G17:10:60:33,G22:40:320:43,G28:5:200:0,R65:55:140:41,R66:30:30:38,R72:20:230:35,R80:44:290:40");
    volatile bool outputOn = true;
    bool quiet;

    string device, peer;
    Stream input, output;
    readonly Dictionary<string, Func<string[], bool>> commands;

    Receiver()
    {
        // The command table: name (any case) -> handler(args), from the Cmd<NAME> methods.
        commands = new Dictionary<string, Func<string[], bool>>(StringComparer.OrdinalIgnoreCase);
        foreach (var m in typeof(Receiver).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            if (m.Name.StartsWith("Cmd") && m.ReturnType == typeof(bool))
                commands[m.Name.Substring(3)] = (Func<string[], bool>)Delegate.CreateDelegate(typeof(Func<string[], bool>), this, m);
    }

    // options no case below knows, for the jobs' files: "--name value" -> options["name"]
    readonly Dictionary<string, string> options = new Dictionary<string, string>();

    bool CmdVer(string[] args)
    {
        Reply("[VER] GNSS receiver stand-in (GNSS Monitor stubs/receiver)");
        Reply("[VER] FW 1.00.000 2024/01/01 NMEA 0183 4.00");
        return true;
    }

    bool CmdBso(string[] args)
    {
        if (args.Length != 1 || (args[0] != "0" && args[0] != "1"))
            return false;
        outputOn = args[0] == "1";
        return true;
    }

    static int Main(string[] argv)
    {
        var r = new Receiver();
        try
        {
            if (argv.Length < 1 || argv[0].StartsWith("--"))
                throw new ArgumentException("no device given");
            r.device = argv[0];
            for (int i = 1; i < argv.Length; i++)
            {
                string opt = argv[i];
                if (opt == "--quiet") { r.quiet = true; continue; }
                if (i + 1 >= argv.Length) throw new ArgumentException("no value for " + opt);
                string v = argv[++i];
                switch (opt)
                {
                    case "--peer": r.peer = v; break;
                    case "--lat": r.lat = double.Parse(v, Inv); break;
                    case "--lon": r.lon = double.Parse(v, Inv); break;
                    case "--alt": r.alt = double.Parse(v, Inv); break;
                    case "--geoid": r.geoid = double.Parse(v, Inv); break;
                    case "--speed": r.speed = double.Parse(v, Inv); break;
                    case "--heading": r.heading = double.Parse(v, Inv); break;
                    case "--sats": r.sats = ParseSats(v); break;
                    default:
                        if (!opt.StartsWith("--")) throw new ArgumentException("unknown option " + opt);
                        r.options[opt.Substring(2)] = v;
                        break;
                }
            }
            if (Math.Abs(r.lat) > 90 || Math.Abs(r.lon) > 180) throw new ArgumentException("position out of range");
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException)
        {
            Console.Error.WriteLine("Receiver: " + e.Message);
            Console.Error.WriteLine("usage: mono Receiver.exe <device> [--peer <path>] [--lat deg] [--lon deg] [--alt m] [--geoid m]"
                + " [--speed m/s] [--heading deg] [--sats G1:45:120:42,R65:50:80:40,...] [--quiet]");
            return 2;
        }
        return r.Run();
    }

    static List<Sat> ParseSats(string list)
    {
        var result = new List<Sat>();
        foreach (string item in list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] f = item.Trim().Split(':');
            if (f.Length < 3 || f[0].Length < 2) throw new FormatException("satellite '" + item + "': want SYS ID:ELEV:AZIM:SNR");
            var s = new Sat
            {
                Sys = char.ToUpperInvariant(f[0][0]),
                Id = int.Parse(f[0].Substring(1), Inv),
                Elev = int.Parse(f[1], Inv),
                Azim = int.Parse(f[2], Inv),
                Snr = f.Length > 3 && f[3] != "" ? int.Parse(f[3], Inv) : 0,
            };
            if (s.Sys == 'R' && s.Id >= 1 && s.Id <= 24) s.Id += 64;
            if (s.Sys == 'J' && s.Id >= 193 && s.Id <= 202) s.Id -= 192;
            bool ok = s.Sys switch
            {
                'G' => s.Id >= 1 && s.Id <= 32, 'S' => s.Id >= 33 && s.Id <= 64, 'J' => s.Id >= 1 && s.Id <= 10,
                'R' => s.Id >= 65 && s.Id <= 96, 'E' => s.Id >= 1 && s.Id <= 36, 'C' => s.Id >= 1 && s.Id <= 63,
                _ => false,
            };
            if (!ok || s.Elev < 0 || s.Elev > 90 || s.Azim < 0 || s.Azim > 359 || s.Snr < 0 || s.Snr > 99)
                throw new FormatException("satellite '" + item + "' out of range");
            if (result.Any(o => o.Sys == s.Sys && o.Id == s.Id)) throw new FormatException("satellite '" + item + "' given twice");
            result.Add(s);
        }
        return result;
    }

    int Run()
    {
        try
        {
            // Two streams on the pty, one per direction: reads block on the reader thread while
            // the main thread writes. Buffer size 1: every write goes out at once.
            input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("Receiver: cannot open " + device + ": " + e.Message);
            return 1;
        }
        var peerQueue = peer != null ? new PeerQueue(peer) : null;
        Log(string.Format(Inv, "started on {0}{1}: {2:F6} {3:F6} {4:F1} m, {5} m/s {6} deg, {7} satellites ({8} used)",
            device, peer != null ? " (peer " + peer + ")" : "", lat, lon, alt, speed, heading, sats.Count, sats.Count(s => s.Used)), true);
        new Thread(ReadLoop) { IsBackground = true, Name = "commands" }.Start();

        DateTime last = DateTime.MinValue;
        while (true)
        {
            // wait for the next whole interval of UTC (interval: a second, or what @GSOP set, Receiver.Options.cs)
            DateTime now = DateTime.UtcNow;
            long step = interval * TimeSpan.TicksPerMillisecond;
            DateTime tick = new DateTime(now.Ticks - now.Ticks % step + step, DateTimeKind.Utc);
            while ((now = DateTime.UtcNow) < tick)
                Thread.Sleep(Math.Max(1, (int)((tick - now).TotalMilliseconds)));

            List<string> epoch;
            lock (gate)
            {
                if (last != DateTime.MinValue) Move(Math.Min((tick - last).TotalSeconds, 10));
                last = tick;
                epoch = Sentences(Epoch(tick), outputOn);   // Receiver.Options.cs: what @BSSL selects; the PVT log
            }
            peerQueue?.DropIfUnread();
            if (epoch != null)
                foreach (string line in epoch) Send(line);
        }
    }

    void ReadLoop()
    {
        var line = new StringBuilder();
        var buf = new byte[256];
        try
        {
            int n;
            while ((n = input.Read(buf, 0, buf.Length)) > 0)
                for (int i = 0; i < n; i++)
                {
                    if (rawInput != null && rawInput(buf[i])) continue;
                    char c = (char)buf[i];
                    if (c != '\r' && c != '\n') { line.Append(c); continue; }
                    string text = line.ToString().Trim();
                    line.Clear();
                    if (text.Length > 0) HandleLine(text);
                }
            Log("end of input on " + device, true);
        }
        catch (Exception e)
        {
            Log("read error on " + device + ": " + e.Message, true);
        }
        Environment.Exit(1);
    }

    // binary uploads: a handler expecting raw bytes sets this; while set, each byte read goes to it
    // first and, when it returns true, not to the line splitter. A handler that sets it and returns
    // true gets no "[NAME] Done": the upload replies when it ends and clears rawInput.
    Func<byte, bool> rawInput;

    void HandleLine(string text)
    {
        Log("<< " + text);
        if (text[0] != '@') return;   // not a command: a receiver has nothing to say
        string[] parts = text.Substring(1).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return;
        string name = parts[0].ToUpperInvariant();
        bool done = false;
        lock (gate)
            if (commands.TryGetValue(name, out var handler))
                try { done = handler(parts.Skip(1).ToArray()); }
                catch (Exception e) { Log(name + " failed: " + e.Message, true); }
        if (done && rawInput != null) return;
        Reply("[" + name + "] " + (done ? "Done" : "Err"));
    }

    void Reply(string line)
    {
        Log(">> " + line);
        Send(line);
    }

    void Send(string line)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
        try
        {
            lock (writeLock) { output.Write(bytes, 0, bytes.Length); output.Flush(); }
        }
        catch (IOException e)
        {
            Log("write error on " + device + ": " + e.Message, true);
            Environment.Exit(1);
        }
    }

    void Log(string text, bool always = false)
    {
        if (!quiet || always) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ", Inv) + text);
    }

    // ---- the epoch ----

    void Move(double seconds)
    {
        const double R = 6378137.0;
        double d = speed * seconds, h = heading * Math.PI / 180, r = R + alt;
        lat += d * Math.Cos(h) / r * 180 / Math.PI;
        lat = Math.Max(-89.999999, Math.Min(89.999999, lat));
        lon += d * Math.Sin(h) / (r * Math.Cos(lat * Math.PI / 180)) * 180 / Math.PI;
        lon = (lon + 540) % 360 - 180;
    }

    List<string> Epoch(DateTime t)
    {
        var used = sats.Where(s => s.Used).ToList();
        bool fix = used.Count >= 4;
        if (!fix) used.Clear();   // no solution: no satellites used in it
        double[] dop = fix ? Dop(used) : null;
        string time = t.ToString("HHmmss.ff", Inv), dops = dop == null ? ",," : F("{0:F1},{1:F1},{2:F1}", dop[0], dop[1], dop[2]);
        string pos = fix ? F("{0},{1},{2},{3}", Deg(Math.Abs(lat), 2), lat < 0 ? "S" : "N", Deg(Math.Abs(lon), 3), lon < 0 ? "W" : "E") : ",,,";
        var lines = new List<string>();

        lines.Add(Nmea(F("GNGGA,{0},{1},{2},{3:00},{4},{5},M,{6},M,,", time, pos, fix ? 1 : 0, used.Count,
            dop == null ? "" : F("{0:F1}", dop[1]), fix ? F("{0:F1}", alt) : "", fix ? F("{0:F1}", geoid) : "")));

        // GSA: per system, up to 12 used satellites a sentence; one empty $GPGSA without a fix
        bool anyGsa = false;
        foreach (string talker in Talkers)
        {
            var ids = used.Where(s => s.Talker == talker).Select(s => s.Nmea).ToList();
            for (int i = 0; i < ids.Count; i += 12)
            {
                anyGsa = true;
                var f = ids.Skip(i).Take(12).Select(id => id.ToString("00", Inv)).Concat(Enumerable.Repeat("", 12)).Take(12);
                lines.Add(Nmea(F("{0}GSA,A,{1},{2},{3}", talker, fix ? 3 : 1, string.Join(",", f), dops)));
            }
        }
        if (!anyGsa) lines.Add(Nmea("GPGSA,A,1,,,,,,,,,,,,," + dops));

        // GSV: per system, 4 satellites a sentence
        bool anyGsv = false;
        foreach (string talker in Talkers)
        {
            var inView = sats.Where(s => s.Talker == talker).ToList();
            int count = (inView.Count + 3) / 4;
            for (int k = 0; k < count; k++)
            {
                anyGsv = true;
                var f = inView.Skip(4 * k).Take(4).Select(s => F("{0:00},{1:00},{2:000},{3}", s.Nmea, s.Elev, s.Azim, s.Snr > 0 ? s.Snr.ToString("00", Inv) : ""));
                lines.Add(Nmea(F("{0}GSV,{1},{2},{3:00},{4}", talker, count, k + 1, inView.Count, string.Join(",", f))));
            }
        }
        if (!anyGsv) lines.Add(Nmea("GPGSV,1,1,00"));

        lines.Add(Nmea(F("GNRMC,{0},{1},{2},{3},{4},{5},,,{6}", time, fix ? "A" : "V", pos,
            fix ? F("{0:F2}", speed * 3600 / 1852) : "", fix ? F("{0:F1}", heading) : "", t.ToString("ddMMyy", Inv), fix ? "A" : "N")));
        lines.Add(Nmea(F("GNZDA,{0},{1:dd},{1:MM},{1:yyyy},00,00", time, t)));
        return lines;
    }

    static string F(string format, params object[] args) => string.Format(Inv, format, args);

    // ddmm.mmmmm / dddmm.mmmmm
    static string Deg(double deg, int width)
    {
        double minutes = Math.Round(deg * 60, 5);
        int d = (int)(minutes / 60);
        return d.ToString(new string('0', width), Inv) + (minutes - d * 60).ToString("00.00000", Inv);
    }

    static string Nmea(string body)
    {
        byte sum = 0;
        foreach (char c in body) sum ^= (byte)c;
        return "$" + body + "*" + sum.ToString("X2", Inv);
    }

    // PDOP, HDOP, VDOP from the used satellites' directions (east, north, up, clock); null if singular
    static double[] Dop(List<Sat> used)
    {
        var a = new double[4, 8];
        foreach (var s in used)
        {
            double e = s.Elev * Math.PI / 180, z = s.Azim * Math.PI / 180;
            double[] g = { Math.Cos(e) * Math.Sin(z), Math.Cos(e) * Math.Cos(z), Math.Sin(e), 1 };
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) a[i, j] += g[i] * g[j];
        }
        for (int i = 0; i < 4; i++) a[i, 4 + i] = 1;
        for (int c = 0; c < 4; c++)   // Gauss-Jordan: [GtG | I] -> [I | inverse]
        {
            int p = c;
            for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
            if (Math.Abs(a[p, c]) < 1e-9) return null;
            for (int k = 0; k < 8; k++) { double tmp = a[c, k]; a[c, k] = a[p, k]; a[p, k] = tmp; }
            double piv = a[c, c];
            for (int k = 0; k < 8; k++) a[c, k] /= piv;
            for (int r = 0; r < 4; r++)
                if (r != c)
                {
                    double m = a[r, c];
                    for (int k = 0; k < 8; k++) a[r, k] -= m * a[c, k];
                }
        }
        double qe = a[0, 4], qn = a[1, 5], qu = a[2, 6];
        return new[] { Math.Sqrt(qe + qn + qu), Math.Sqrt(qe + qn), Math.Sqrt(qu) };
    }
}

// The program's end of the pair, watched so that output nobody reads does not pile up there:
// when no program has it open and its input queue has not shrunk for 3 epochs, it is flushed. The
// queue alone can't tell: a program that reads slower than the noise test writes keeps it full too.
class PeerQueue
{
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc", SetLastError = true)] static extern int ioctl(int fd, ulong request, ref int value);
    [DllImport("libc", SetLastError = true)] static extern int tcflush(int fd, int queue);
    [DllImport("libc", SetLastError = true)] static extern long readlink(string path, byte[] buf, long size);
    const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, TCIFLUSH = 0;
    const ulong FIONREAD = 0x541B;

    readonly int fd;
    readonly string pty;   // the pty behind the path, as /proc names it
    int previous, idle;

    public PeerQueue(string path)
    {
        fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
        if (fd < 0) Console.Error.WriteLine("Receiver: cannot watch " + path + " (errno " + Marshal.GetLastWin32Error() + "); output to it may pile up");
        else pty = Link("/proc/self/fd/" + fd);
    }

    static string Link(string path)
    {
        var buf = new byte[256];
        long n = readlink(path, buf, buf.Length);
        return n > 0 ? Encoding.ASCII.GetString(buf, 0, (int)n) : null;
    }

    // a process other than this one and socat (which holds both ends) has the pty open
    bool Opened()
    {
        int self = System.Diagnostics.Process.GetCurrentProcess().Id;
        foreach (string dir in Directory.GetDirectories("/proc"))
        {
            if (!int.TryParse(Path.GetFileName(dir), out int pid) || pid == self) continue;
            try
            {
                if (File.ReadAllText(dir + "/comm").Trim() != "socat" && Directory.GetFiles(dir + "/fd").Any(f => Link(f) == pty))
                    return true;
            }
            catch (Exception) { }   // gone, or not ours to see
        }
        return false;
    }

    public void DropIfUnread()
    {
        int queued = 0;
        if (fd < 0 || ioctl(fd, FIONREAD, ref queued) != 0) return;
        idle = queued > 0 && queued >= previous ? idle + 1 : 0;
        if (idle >= 3 && !Opened())
        {
            tcflush(fd, TCIFLUSH);
            queued = 0;
        }
        previous = queued;
    }
}
