// Receiver stand-in: the noise test behind the program's Option > Noise Testing (FormSpectrumGEN2).
//   @GNFS 3 1 <signal> <step>            (Gen2) start: step code 1, 2, 0, 3 = sampling step 1, 2, 4, 8
//   @GNFS 3 1 <mp0> <scale0> <mp1> <scale1>  (Gen3) start: monitor points; a point from code 7 on runs
//                                        at a quarter of the clock, each scale halves it
//   @GNFS 3 0 ...                        stop
//   @GNFP <upper> <lower>                IF gain limits (Gen3-ES)
// While on, once a second: two blocks, status 00 (before noise cancelling / monitor 0) and 01 (after /
// monitor 1), each "$PSNF,START", a summary line, 64 lines of sixteen 4-digit bins (1024, bin 512 at
// 0 Hz), "$PSNF,END"; lowercase hex. Summary, eight 8-digit words: status<<24 | IF gain, bins, FFTs
// summed, tone bin, tone level, mean noise level, Hz per bin, cycle. A level is 511 at 0 dB.
// The spectrum: a noise floor (Rayleigh around --noise dB) and one tone (--tone MHz:dB from 0 Hz),
// --cancel dB lower after cancelling; the IF gain follows the tone over the floor (6 dB a step,
// 15 with no tone), within the limits.
// Options: --tone <MHz:dB> (default 1.023:-6)  --noise <dB> (-35)  --cancel <dB> (30)
//          --bbclock <MHz> Gen2 clock (16.368)  --bbclock3 <MHz> Gen3 clock (65.472)
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace ReceiverStub;

partial class Receiver
{
    double[] noiseRate;          // sample rate in Hz of block 0 and 1; null while the test is off
    int noiseCycle, gainUpper = 15, gainLower;
    Thread noiseThread;

    bool CmdGnfs(string[] args)
    {
        var a = new int[args.Length];
        for (int i = 0; i < args.Length; i++)
            if (!int.TryParse(args[i], out a[i])) return false;
        if (a.Length < 2 || a[0] != 3) return false;
        if (a[1] == 0) { noiseRate = null; return true; }
        if (a[1] != 1) return false;
        if (a.Length == 4)
        {
            int step = a[3] switch { 1 => 1, 2 => 2, 0 => 4, 3 => 8, _ => 0 };
            if (step == 0) return false;
            double rate = NoiseOption("bbclock", 16.368) * 1e6 / step;
            noiseRate = new[] { rate, rate };
        }
        else if (a.Length == 6)
        {
            double clock = NoiseOption("bbclock3", 65.472) * 1e6;
            noiseRate = new[] { clock / (a[2] >= 7 ? 4 : 1) / (1 << a[3]), clock / (a[4] >= 7 ? 4 : 1) / (1 << a[5]) };
        }
        else return false;
        if (noiseThread == null)
        {
            noiseThread = new Thread(NoiseLoop) { IsBackground = true, Name = "noise" };
            noiseThread.Start();
        }
        return true;
    }

    bool CmdGnfp(string[] args)
    {
        if (args.Length != 2 || !int.TryParse(args[0], out int upper) || !int.TryParse(args[1], out int lower) || lower > upper) return false;
        gainUpper = upper;
        gainLower = lower;
        return true;
    }

    double NoiseOption(string name, double value) => options.TryGetValue(name, out string v) ? double.Parse(v, Inv) : value;

    void NoiseLoop()
    {
        while (true)
        {
            Thread.Sleep(1000);
            var lines = new List<string>();
            lock (gate)
            {
                if (noiseRate == null) { noiseThread = null; return; }
                noiseCycle++;
                for (int status = 0; status < 2; status++) lines.AddRange(NoiseBlock(status, noiseRate[status]));
            }
            lock (writeLock)   // a block is not split by an epoch
                foreach (string line in lines) Send(line);
        }
    }

    List<string> NoiseBlock(int status, double rate)
    {
        string[] tone = (options.TryGetValue("tone", out string t) ? t : "1.023:-6").Split(':');
        double toneHz = double.Parse(tone[0], Inv) * 1e6, toneDb = double.Parse(tone[1], Inv) - (status == 1 ? NoiseOption("cancel", 30) : 0);
        double noiseDb = NoiseOption("noise", -35), binHz = rate / 1024;
        int toneBin = 512 + (int)Math.Round(toneHz / binHz);
        bool toneIn = toneBin >= 0 && toneBin < 1024;
        int gain = Math.Max(gainLower, Math.Min(gainUpper, toneIn ? 15 - (int)Math.Round(Math.Max(0, toneDb - noiseDb) / 6) : 15));

        var random = new Random(noiseCycle * 2 + status);
        var bins = new int[1024];
        double floor = 511 * Math.Pow(10, noiseDb / 20), sum = 0;
        for (int i = 0; i < 1024; i++)
        {
            bins[i] = Level(floor * Math.Sqrt(-Math.Log(1 - random.NextDouble()) / 0.6931));   // median at the floor
            sum += bins[i];
        }
        if (toneIn)
        {
            double level = 511 * Math.Pow(10, toneDb / 20);
            bins[toneBin] = Math.Max(bins[toneBin], Level(level));
            if (toneBin > 0) bins[toneBin - 1] = Math.Max(bins[toneBin - 1], Level(level / 4));
            if (toneBin < 1023) bins[toneBin + 1] = Math.Max(bins[toneBin + 1], Level(level / 4));
        }

        var lines = new List<string> { "$PSNF,START" };
        lines.Add(F("{0:x8}{1:x8}{2:x8}{3:x8}{4:x8}{5:x8}{6:x8}{7:x8}", (status << 24) | gain, 1024, 1,
            toneIn ? toneBin : 0, toneIn ? bins[toneBin] : 0, (int)Math.Round(sum / 1024), (int)Math.Round(binHz), noiseCycle));
        for (int row = 0; row < 64; row++)
        {
            var line = new StringBuilder();
            for (int k = 0; k < 16; k++) line.Append(bins[row * 16 + k].ToString("x4", Inv));
            lines.Add(line.ToString());
        }
        lines.Add("$PSNF,END");
        return lines;
    }

    static int Level(double value) => (int)Math.Max(1, Math.Min(0xffff, Math.Round(value)));
}
