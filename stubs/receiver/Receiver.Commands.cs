// Receiver stand-in: the commands behind the main window's command buttons, search mode, user
// buttons and TTFF testing (Form1.Commands.cs SendNmeaCommand).
//   @GCD               cold start: no satellite is tracked (in view, no SNR), so no fix, until
//                      --cold-ttff seconds later; the first epoch after that has the fix again.
//   @GSW               warm start: the same with --warm-ttff seconds.
//   @GSR               hot start: a fix held is kept; after @GSTP or @SLP the next epoch has it.
//   @GSTP              stop positioning: nothing tracked, no fix, until a start.
//   @SLP 0|1|2         sleep: positioning stops and the NMEA output too, until @WUP (or @BSO 1).
//   @WUP               wake up: the output comes back, positioning stays stopped.
//   @GNS <mask>        the systems searched, a bit each (0x.. hex or decimal): 0x1 GPS, 0x2 GLONASS,
//                      0x4 SBAS, 0x8 QZSS, 0x40 BeiDou, 0x80 Galileo; the others vanish from the epoch.
//                      Err: not 1-0xFF.
// Options: --cold-ttff <s> (default 10), --warm-ttff <s> (default 5).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace ReceiverStub;

partial class Receiver
{
    List<Sat> allSats;          // every satellite --sats gave; sats holds what the receiver sees now
    int searched = 0xFF;        // @GNS
    bool positioning = true;
    Timer regain;               // a start's fix to come

    static int Bit(char sys) => sys switch { 'G' => 0x1, 'R' => 0x2, 'S' => 0x4, 'J' => 0x8, 'C' => 0x40, 'E' => 0x80, _ => 0 };

    // the satellites of the searched systems; while not positioning, in view but not tracked
    void See(bool on)
    {
        positioning = on;
        allSats ??= sats;
        sats = allSats.Where(s => (searched & Bit(s.Sys)) != 0)
            .Select(s => on ? s : new Sat { Sys = s.Sys, Id = s.Id, Elev = s.Elev, Azim = s.Azim }).ToList();
    }

    bool Stop()
    {
        regain?.Dispose();
        regain = null;
        See(false);
        return true;
    }

    // a cold or warm start: the fix comes back the option's seconds from now
    bool Restart(string option, double fallback)
    {
        Stop();
        double seconds = options.TryGetValue(option, out string v) ? double.Parse(v, Inv) : fallback;
        Timer timer = null;
        timer = regain = new Timer(_ => { lock (gate) if (regain == timer) { regain = null; See(true); } }, null, (int)(seconds * 1000), Timeout.Infinite);
        Log(F("{0}: fix in {1} s", option, seconds));
        return true;
    }

    bool CmdGcd(string[] args) => Restart("cold-ttff", 10);

    bool CmdGsw(string[] args) => Restart("warm-ttff", 5);

    bool CmdGsr(string[] args)
    {
        if (regain == null) See(true);
        return true;
    }

    bool CmdGstp(string[] args) => Stop();

    bool CmdSlp(string[] args)
    {
        if (args.Length != 1 || !new[] { "0", "1", "2" }.Contains(args[0])) return false;
        outputOn = false;
        return Stop();
    }

    bool CmdWup(string[] args)
    {
        outputOn = true;
        return true;
    }

    bool CmdGns(string[] args)
    {
        int mask = 0;
        if (args.Length != 1 || !(args[0].StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.TryParse(args[0].Substring(2), NumberStyles.HexNumber, Inv, out mask)
                : int.TryParse(args[0], NumberStyles.Integer, Inv, out mask)) || mask < 1 || mask > 0xFF)
            return false;
        searched = mask;
        See(positioning);
        return true;
    }
}
