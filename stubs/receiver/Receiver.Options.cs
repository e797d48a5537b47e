// Receiver stand-in: the commands behind the program's Option menu (NMEA Setting, Operating Mode
// Setting, PVT Log, Assist).
//   @BSSL <mask>       the sentences an epoch carries, a bit each (decimal, bits as the dialog's Tags):
//                      0 GGA, 1 GLL, 2 GSA, 3 GSV, 4 GNS, 5 RMC, 6 VTG, 7 ZDA, 10 PSNWS (word status of
//                      the tracked satellites); bits 8 PSSST, 9 PSGSA, 11 PSINF, 12 PSRMD are taken, this
//                      stand-in has no such sentences. At start 173: GGA GSA GSV RMC ZDA. Err: not 0-8191.
//   @GSOP <mode> <interval ms> <sleep ms>
//                      operating mode 1-4; epochs come every <interval> ms of UTC from then on.
//                      Err: mode not 1-4, interval below 100, sleep negative.
//   @PLS <ms>          PVT log: at least <ms> between logged epochs (at start 1000). Err: below 1.
//   @PLC 1|0           PVT log on / off. While on, each logged epoch's GGA and RMC (with CR LF) go
//                      into the log buffer as a record, while it has room.
//   @PLE               erase the log. Err while logging.
//   @PLG               the buffer's use in bytes (hex), a line before [PLG] Done.
//   @PLD               the log: each record as $PSPLD,0,<records hex4>,<seq hex2>,<size hex>*cs, CR LF,
//                      <size> bytes and their XOR; then $PSPLD,1,<records>,<seq>,0 ends. Err while logging.
//   @CEPE              erase the CEP (assist) data.
//   @CEPW <n>          block n of a CEP file: [CEPW] Ready, then the block comes raw in the frame
//                      A0 80 lenH lenL <len bytes> sumH sumL 00 B0 (sum: 16 bits of the bytes before
//                      it) and is answered [CEPW] Done, or [CEPW] Err on a bad frame. Err at once: n
//                      not below the room (--cep-blocks).
//   @CEPA              the CEP data's validity, "<start MJD> <days>", from the data held: a CEP file
//                      starts with its start (big-endian 32-bit GPS seconds) and its span (16-bit hours).
//                      Err: no data, or blocks missing.
// Options: --pvt-buffer <bytes> the log buffer's size (default 65536); --pld-noise <n> record n of
//   @PLD goes out with a bit of its data flipped after its XOR was taken (a line error);
//   --cep-blocks <n> the room for CEP blocks (default 64).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ReceiverStub;

partial class Receiver
{
    static readonly string[] Kinds = { "GGA", "GLL", "GSA", "GSV", "GNS", "RMC", "VTG", "ZDA", "PSSST", "PSGSA", "PSNWS", "PSINF", "PSRMD" };
    int sentenceMask = 173;
    volatile int interval = 1000;   // ms between epochs (the epoch loop in Receiver.cs)
    int mode = 1, sleep;

    bool pvtLogging;
    int pvtInterval = 1000, pvtSince;
    readonly List<byte[]> pvtLog = new List<byte[]>();

    readonly Dictionary<int, byte[]> cep = new Dictionary<int, byte[]>();

    int Option(string name, int fallback) => options.TryGetValue(name, out string v) ? int.Parse(v, Inv) : fallback;
    static bool Int(string[] args, int i, out int value) { value = 0; return args.Length > i && int.TryParse(args[i], NumberStyles.Integer, Inv, out value); }

    // an epoch as it goes out (null: output off), the sentences @BSSL selects; logs it while the PVT log is on
    List<string> Sentences(List<string> epoch, bool on)
    {
        string gga = epoch[0], rmc = epoch.First(l => l.StartsWith("$GNRMC"));
        if (pvtLogging && (pvtSince += interval) >= pvtInterval)
        {
            pvtSince = 0;
            byte[] record = Encoding.ASCII.GetBytes(gga + "\r\n" + rmc + "\r\n");
            if (pvtLog.Sum(r => r.Length) + record.Length <= Option("pvt-buffer", 65536)) pvtLog.Add(record);
        }
        if (!on) return null;

        string[] g = gga.Substring(1, gga.IndexOf('*') - 1).Split(','), r = rmc.Substring(1, rmc.IndexOf('*') - 1).Split(',');
        bool fix = g[6] != "0";
        var all = new List<string>();
        foreach (string line in epoch)
        {
            if (line.StartsWith("$GNRMC"))
                all.Add(Nmea(F("GNGNS,{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},,", g[1], g[2], g[3], g[4], g[5],
                    string.Concat(Talkers.Select(t => fix && sats.Any(s => s.Used && s.Talker == t) ? 'A' : 'N')), g[7], g[8], g[9], g[11])));
            all.Add(line);
            if (line == gga) all.Add(Nmea(F("GNGLL,{0},{1},{2},{3},{4},{5},{6}", g[2], g[3], g[4], g[5], g[1], fix ? "A" : "V", fix ? "A" : "N")));
            if (line == rmc) all.Add(Nmea(F("GNVTG,{0},T,,M,{1},N,{2},K,{3}", r[8], r[7],
                r[7] == "" ? "" : F("{0:F2}", double.Parse(r[7], Inv) * 1.852), r[12])));
        }
        var tracked = sats.Where(s => s.Snr > 0).ToList();   // PSNWS: words of the tracked satellites, all decoded
        for (int k = 0; k * 4 < tracked.Count; k++)
            all.Add(Nmea(F("PSNWS,{0},{1},{2}", (tracked.Count + 3) / 4, k + 1, string.Join(",", tracked.Skip(4 * k).Take(4)
                .Select(s => F("{0},FFFFFFFF", s.Nmea)).Concat(Enumerable.Repeat(",", 4)).Take(4)))));
        return all.Where(l => (sentenceMask >> Array.IndexOf(Kinds, l.StartsWith("$PS") ? l.Substring(1, 5) : l.Substring(3, 3)) & 1) != 0).ToList();
    }

    bool CmdBssl(string[] args)
    {
        if (!Int(args, 0, out int mask) || mask < 0 || mask > 8191) return false;
        sentenceMask = mask;
        return true;
    }

    bool CmdGsop(string[] args)
    {
        if (!Int(args, 0, out int m) || !Int(args, 1, out int ms) || !Int(args, 2, out int sl) || m < 1 || m > 4 || ms < 100 || sl < 0)
            return false;
        mode = m; interval = ms; sleep = sl;
        Log(F("operating mode {0}, an epoch every {1} ms, sleep {2} ms", mode, interval, sleep), true);
        return true;
    }

    bool CmdPls(string[] args)
    {
        if (!Int(args, 0, out int ms) || ms < 1) return false;
        pvtInterval = ms;
        return true;
    }

    bool CmdPlc(string[] args)
    {
        if (args.Length != 1 || (args[0] != "0" && args[0] != "1")) return false;
        if (!pvtLogging && args[0] == "1") pvtSince = pvtInterval;   // the next epoch is logged
        pvtLogging = args[0] == "1";
        return true;
    }

    bool CmdPle(string[] args)
    {
        if (pvtLogging) return false;
        pvtLog.Clear();
        return true;
    }

    bool CmdPlg(string[] args)
    {
        Reply(pvtLog.Sum(r => r.Length).ToString("X", Inv));
        return true;
    }

    bool CmdPld(string[] args)
    {
        if (pvtLogging) return false;
        for (int i = 0; i <= pvtLog.Count; i++)
        {
            bool end = i == pvtLog.Count;
            byte[] data = end ? new byte[0] : (byte[])pvtLog[i].Clone();
            byte sum = 0;
            foreach (byte b in data) sum ^= b;
            if (i == Option("pld-noise", -1)) data[0] ^= 0x04;
            var bytes = new List<byte>(Encoding.ASCII.GetBytes(Nmea(F("PSPLD,{0},{1:X4},{2:X2},{3:X}", end ? 1 : 0, pvtLog.Count, i % 256, data.Length)) + "\r\n"));
            if (!end) { bytes.AddRange(data); bytes.Add(sum); }
            SendRaw(bytes.ToArray());
        }
        Log(F(">> {0} PVT log records", pvtLog.Count));
        return true;
    }

    void SendRaw(byte[] bytes)
    {
        lock (writeLock) { output.Write(bytes, 0, bytes.Length); output.Flush(); }
    }

    bool CmdCepe(string[] args)
    {
        cep.Clear();
        return true;
    }

    bool CmdCepw(string[] args)
    {
        if (!Int(args, 0, out int n) || n < 0 || n >= Option("cep-blocks", 64)) return false;
        var frame = new List<byte>();
        rawInput = b =>
        {
            if (frame.Count == 0 && b != 0xA0)
            {
                if (b == '\r' || b == '\n') return false;   // the end of the command's line
                rawInput = null;                            // no frame: the byte is a line's again
                Reply("[CEPW] Err");
                return false;
            }
            frame.Add(b);
            int len = frame.Count < 4 ? 0 : frame[2] << 8 | frame[3];
            if (frame.Count < 4 || frame.Count < len + 8) return true;
            rawInput = null;
            int sum = frame.Take(len + 4).Sum(x => x) & 0xFFFF;
            bool ok = frame[1] == 0x80 && len <= 2048 && (frame[len + 4] << 8 | frame[len + 5]) == sum && frame[len + 6] == 0 && frame[len + 7] == 0xB0;
            if (ok) lock (gate) cep[n] = frame.GetRange(4, len).ToArray();
            Log(F("<< CEP block {0}: {1} bytes{2}", n, len, ok ? "" : ", bad frame"), !ok);
            Reply("[CEPW] " + (ok ? "Done" : "Err"));
            return true;
        };
        Reply("[CEPW] Ready");
        return true;
    }

    bool CmdCepa(string[] args)
    {
        if (!cep.TryGetValue(0, out byte[] head) || head.Length < 6 || cep.Keys.Max() + 1 != cep.Count) return false;
        long gps = (long)head[0] << 24 | (long)head[1] << 16 | (long)head[2] << 8 | head[3];
        int hours = head[4] << 8 | head[5];
        Reply(F("{0:R} {1:R}", 44244 + gps / 86400.0, hours / 24.0));   // GPS time starts at MJD 44244
        return true;
    }
}
