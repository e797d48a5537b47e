// Stand-in for the GNSS signal simulators that GNSS Monitor's AutoControl drives (Simulator*.cs there):
// one simulator that keeps the state the commands set (running, RF output, scenario, power and
// Doppler per service and satellite) and takes the commands of each kind through its own front end:
//   IfEN      TCP 127.0.0.1:<--ifen-port> (default 10101), commands ending in ';', no replies:
//             sim run | sim stop | sc load <file> | sim param powerlevel set HardwareTransmission 1|0
//             | sim param powerlevel set L1RxPwl|G1RxPwl|SBASL1RxPwl <dBm>  (GPS, GLONASS, SBAS)
//             | sim param powerlevel set RECPWL-GPS|GLO|GEO-<nnn>-<signal> <dBm>  (one satellite)
//   MEGURO    GPIB through a LAN-GPIB gateway (Prologix protocol) on TCP 127.0.0.1:<--gpib-port>
//             (default 1234): "++addr" answers the instrument's address (--gpib-address, default 3),
//             "++addr N" addresses N; other lines go to the instrument when N is its address.
//             Commands (also on the serial line, several on a line split by spaces, as MSG2060 sends):
//             MD1|MD0 run/stop, STnn select satellite nn (00: all), LV1|LV0 RF on/off,
//             LV<dB>DB power of the selected satellite, DP1|DP0 Doppler on/off, DP<Hz>HZ its value.
//   SPIRENT   the serial line (--serial <device>, the device end of a pty pair), lines ending in LF;
//             every line gets one reply line "<command> OK <state>" or "<command> ERR <reason>":
//             RU run | -,EN,1 stop | SC,<file> load | <time>,POW_LEV,V1_A1,<level>,... power, the level
//             in dB above -130 dBm: SimGEN "...,<level>,<service>,<sat>,..." (service empty: all, sat 0:
//             the whole service), SimPLEX "...,<level>,<sat>,1,1,1".
// Every command is logged on stdout, followed by the whole state ("state: ...").
// usage: mono Simulator.exe [--serial <device>] [--ifen-port N] [--gpib-port N] [--gpib-address N]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SimulatorStub;

class Simulator
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly object gate = new object();
    bool running, rf;
    string scenario = "";
    int selected;                                                    // MEGURO's selected satellite
    readonly SortedDictionary<string, double> power = new SortedDictionary<string, double>();    // "GPS/5" -> dBm
    readonly SortedDictionary<string, double> doppler = new SortedDictionary<string, double>();  // Hz
    readonly HashSet<string> dopplerOn = new HashSet<string>();
    int gpibAddress = 3;

    static int Main(string[] argv)
    {
        var sim = new Simulator();
        string serial = null;
        int ifenPort = 10101, gpibPort = 1234;
        try
        {
            for (int i = 0; i < argv.Length; i += 2)
            {
                string v = i + 1 < argv.Length ? argv[i + 1] : throw new ArgumentException("no value for " + argv[i]);
                switch (argv[i])
                {
                    case "--serial": serial = v; break;
                    case "--ifen-port": ifenPort = int.Parse(v, Inv); break;
                    case "--gpib-port": gpibPort = int.Parse(v, Inv); break;
                    case "--gpib-address": sim.gpibAddress = int.Parse(v, Inv); break;
                    default: throw new ArgumentException("unknown option " + argv[i]);
                }
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException)
        {
            Console.Error.WriteLine("Simulator: " + e.Message);
            Console.Error.WriteLine("usage: mono Simulator.exe [--serial <device>] [--ifen-port N] [--gpib-port N] [--gpib-address N]");
            return 2;
        }
        var ifen = new TcpListener(IPAddress.Loopback, ifenPort);
        var gpib = new TcpListener(IPAddress.Loopback, gpibPort);
        ifen.Start();
        gpib.Start();
        Serve(ifen, sim.IfenClient);
        Serve(gpib, sim.GpibClient);
        if (serial != null) new Thread(() => sim.SerialLoop(serial)) { IsBackground = true }.Start();
        sim.Log(string.Format(Inv, "started: IfEN on 127.0.0.1:{0}, GPIB gateway on 127.0.0.1:{1} (address {2}), serial {3}", ifenPort, gpibPort, sim.gpibAddress, serial ?? "none"));
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    static void Serve(TcpListener listener, Action<TcpClient> client)
    {
        new Thread(() => { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => client(c)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
    }

    void Log(string text) { lock (gate) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ", Inv) + text); }

    string State()
    {
        var sb = new StringBuilder(string.Format("state: running={0} rf={1} scenario={2} power", running ? 1 : 0, rf ? 1 : 0, scenario));
        foreach (var p in power) sb.Append(string.Format(Inv, " {0}={1:F1}", p.Key, p.Value));
        sb.Append(" doppler");
        foreach (var d in doppler) sb.Append(string.Format(Inv, " {0}={1}{2:F1}Hz", d.Key, dopplerOn.Contains(d.Key) ? "on " : "off ", d.Value));
        return sb.ToString();
    }

    // runs a command under the lock, logs it and the state; returns the handler's reply
    string Run(string front, string cmd, Func<string> handler)
    {
        lock (gate)
        {
            string reply;
            try { reply = handler(); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException) { reply = "ERR " + e.Message; }
            Log(front + " << " + cmd + (reply == null ? "" : "  -> " + reply));
            Log(State());
            return reply;
        }
    }

    // ---- IfEN ----

    void IfenClient(TcpClient c)
    {
        var text = new StringBuilder();
        var s = c.GetStream();
        var buf = new byte[1024];
        int n;
        try
        {
            while ((n = s.Read(buf, 0, buf.Length)) > 0)
                foreach (char ch in Encoding.ASCII.GetString(buf, 0, n))
                {
                    if (ch != ';') { text.Append(ch); continue; }
                    string cmd = text.ToString().Trim();
                    text.Clear();
                    if (cmd.Length > 0) Run("IfEN", cmd, () => Ifen(cmd));
                }
        }
        catch (IOException) { }
        c.Close();
    }

    string Ifen(string cmd)
    {
        string[] w = cmd.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (cmd == "sim run") running = true;
        else if (cmd == "sim stop") running = false;
        else if (w.Length == 3 && w[0] == "sc" && w[1] == "load") scenario = w[2];
        else if (w.Length == 6 && cmd.StartsWith("sim param powerlevel set "))
        {
            string name = w[4];
            var sat = Regex.Match(name, "^RECPWL-(GPS|GLO|GEO)-([0-9]{3})-[A-Z0-9]+$");
            if (name == "HardwareTransmission") rf = w[5] == "1";
            else if (name == "L1RxPwl") power["GPS/0"] = Dbm(w[5]);
            else if (name == "G1RxPwl") power["GLONASS/0"] = Dbm(w[5]);
            else if (name == "SBASL1RxPwl") power["SBAS/0"] = Dbm(w[5]);
            else if (sat.Success)
                power[new Dictionary<string, string> { { "GPS", "GPS" }, { "GLO", "GLONASS" }, { "GEO", "SBAS" } }[sat.Groups[1].Value]
                      + "/" + int.Parse(sat.Groups[2].Value, Inv)] = Dbm(w[5]);
            else return "ERR unknown parameter " + name;
        }
        else return "ERR unknown command";
        return null;
    }

    static double Dbm(string v) => double.Parse(v, NumberStyles.Float, Inv);

    // ---- MEGURO (GPIB gateway and serial) ----

    void GpibClient(TcpClient c)
    {
        int addressed = -1;
        var s = c.GetStream();
        var reader = new StreamReader(s, Encoding.ASCII);
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "++addr") { byte[] b = Encoding.ASCII.GetBytes(gpibAddress + "\n"); s.Write(b, 0, b.Length); }
                else if (line.StartsWith("++addr ")) addressed = int.Parse(line.Substring(7), Inv);
                else if (line.Length > 0 && !line.StartsWith("++") && addressed == gpibAddress)
                    Run("GPIB" + addressed, line, () => Meguro(line));
            }
        }
        catch (Exception e) when (e is IOException || e is FormatException) { }
        c.Close();
    }

    string Meguro(string line)
    {
        foreach (string cmd in line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
        {
            Match m;
            string key = "GPS/" + selected;
            if (cmd == "MD1" || cmd == "MD0") running = cmd == "MD1";
            else if (cmd == "LV1" || cmd == "LV0") rf = cmd == "LV1";
            else if (cmd == "DP1") dopplerOn.Add(key);
            else if (cmd == "DP0") dopplerOn.Remove(key);
            else if ((m = Regex.Match(cmd, "^ST([0-9]{2})$")).Success) selected = int.Parse(m.Groups[1].Value, Inv);
            else if ((m = Regex.Match(cmd, "^LV(-?[0-9]+(\\.[0-9]+)?)DB$")).Success) power[key] = Dbm(m.Groups[1].Value);
            else if ((m = Regex.Match(cmd, "^DP(-?[0-9]+(\\.[0-9]+)?)HZ$")).Success) doppler[key] = Dbm(m.Groups[1].Value);
            else return "ERR unknown command " + cmd;
        }
        return null;
    }

    // ---- serial line: SPIRENT (replies) and MEGURO MSG2060 ----

    void SerialLoop(string device)
    {
        var input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        var output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        var line = new StringBuilder();
        var buf = new byte[256];
        int n;
        while ((n = input.Read(buf, 0, buf.Length)) > 0)
            for (int i = 0; i < n; i++)
            {
                char ch = (char)buf[i];
                if (ch != '\n' && ch != '\r') { line.Append(ch); continue; }
                string cmd = line.ToString().Trim();
                line.Clear();
                if (cmd.Length == 0) continue;
                if (Regex.IsMatch(cmd, "^(MD|ST|LV|DP)[0-9-]")) { Run("serial", cmd, () => Meguro(cmd)); continue; }
                string reply = Run("serial", cmd, () => Spirent(cmd));
                byte[] b = Encoding.ASCII.GetBytes(reply + "\r\n");
                output.Write(b, 0, b.Length);
                output.Flush();
            }
        Log("end of input on " + device);
        Environment.Exit(1);
    }

    string Spirent(string cmd)
    {
        string[] f = cmd.Split(',');
        string name = f.Length > 1 ? f[1] : f[0];
        if (cmd == "RU") { running = true; return "RU OK running"; }
        if (name == "EN") { running = false; return "EN OK stopped"; }
        if (f[0] == "SC" && f.Length == 2) { scenario = f[1]; return "SC OK " + scenario; }
        if (name == "POW_LEV" && f.Length >= 6)
        {
            double level = Dbm(f[3]) - 130;
            bool simplex = int.TryParse(f[4], NumberStyles.Integer, Inv, out int sat);
            string service = simplex || f[4] == "" ? "ALL" : f[4];
            if (!simplex) sat = int.Parse(f[5], Inv);
            string key = service + "/" + sat;
            power[key] = level;
            return string.Format(Inv, "POW_LEV OK {0} {1:F1}", key, level);
        }
        return name + " ERR unknown command";
    }
}
