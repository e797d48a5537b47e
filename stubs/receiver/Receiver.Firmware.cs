// Receiver stand-in: the receiver's boot loader, behind the program's Option menu (Firmware Erase,
// Firmware Download, ForceBoot, Firmware Flash Less Boot). Each image it is sent is kept as a file
// in the folder of the device link, so a run can be checked byte for byte.
//   @fer            erase the flash: [FER] Done, and the chip is in boot mode. [FER] Err with --flash locked.
//   @fud            [fud] Done-, and the chip is in boot mode.
// Boot mode: no NMEA; the input goes to the loader (rawInput), which takes:
//   @udl            [cmd] Ready; the updater follows raw (an LF ending the command's line is not part of
//                   it) in packets of 32782 bytes at most, each answered [cmd] Ready, then its last 14
//                   bytes alone, answered [udl] Done-. Kept as udl.bin.
//   @fdl            [cmd] Ready; the config file follows raw as one packet (kept as fdl-config.bin),
//                   answered [cmd] Ready, then the firmware as with @udl ([fdl] Done-, kept as fdl.bin);
//                   then the new firmware runs (NMEA again). @udl and @fdl begin boot mode themselves.
//   CR alone        the boot ROM's prompt H>
//   LOADH, LOADC    an image follows raw: LOADH in packets of 8192 bytes, each answered OK, up to a
//                   shorter one (an image of whole packets is not told from what follows it); LOADC in
//                   one go, answered OK at its end. The flash-less loader takes either in one go.
//                   Kept as load<n>.bin, n counting the images since boot mode began.
//   EXEC            after two images: they are the flash-less loader, which starts and asks
//                   "Change baud rate (<--loader-baud>)"; else: success, and the new firmware runs.
//   other @ lines   as outside boot mode
// A packet ends at its size or when the input pauses 300 ms (the program waits for every answer).
// Options: --flash locked       @fer is refused
//          --bad-packet <n>     the n-th packet received arrives damaged and is asked for again:
//                               [udl] Resnd / [fdl] Resnd, or No (LOADH, LOADC)
//          --loader-baud <baud>[,<stop bits>]   what the flash-less loader asks for (default 115200)
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace ReceiverStub;

partial class Receiver
{
    const int PauseMs = 300;
    string load;           // what the raw bytes are: udl, fdl-config, fdl, LOADH, LOADC; null: lines
    int packetSize;        // a packet ends at this size (0: only at a pause)
    readonly MemoryStream packet = new MemoryStream(), image = new MemoryStream();
    readonly StringBuilder prompt = new StringBuilder();
    DateTime lastByte;
    Timer pause;
    int packets, images;
    bool loaderRuns, lineEnd;

    bool CmdFer(string[] args)
    {
        if (options.TryGetValue("flash", out string flash) && flash == "locked") return false;
        Boot(true);
        Reply("[FER] Done");   // rawInput is set: HandleLine leaves the reply to the handler
        return true;
    }

    bool CmdFud(string[] args)
    {
        Boot(true);
        Reply("[fud] Done-");
        return true;
    }

    bool CmdUdl(string[] args) => lineEnd = Load("udl", 32782, "[cmd] Ready");

    bool CmdFdl(string[] args) => lineEnd = Load("fdl-config", 0, "[cmd] Ready");

    bool Load(string what, int size, string ready)
    {
        if (rawInput == null) Boot(true);
        load = what;
        packetSize = size;
        image.SetLength(0);
        if (ready != null) Reply(ready);
        return true;
    }

    // boot mode on (NMEA stops, the input goes to BootInput) or off (the firmware runs)
    void Boot(bool on)
    {
        rawInput = on ? BootInput : null;
        outputOn = !on;
        load = null;
        images = 0;
        loaderRuns = false;
        prompt.Clear();
    }

    bool BootInput(byte b)
    {
        lock (gate)
        {
            if (load != null)
            {
                bool first = lineEnd;
                lineEnd = false;
                if (first && b == '\n') return true;   // the end of the command's line
                packet.WriteByte(b);
                lastByte = DateTime.UtcNow;
                if (packet.Length == packetSize) EndPacket();
                else (pause ??= new Timer(Paused)).Change(PauseMs, Timeout.Infinite);
                return true;
            }
            if (b != '\r' && b != '\n')
            {
                prompt.Append((char)b);
                return true;
            }
            string text = prompt.ToString().Trim();
            prompt.Clear();
            if (text.StartsWith("@"))
            {
                rawInput = null;   // HandleLine replies as outside boot mode
                HandleLine(text);
                rawInput ??= BootInput;
            }
            else if (text == "" && b == '\r') Reply("H>");
            else if (text == "LOADH" || text == "LOADC")
            {
                Log("<< " + text);
                Load(text, text == "LOADH" && !loaderRuns ? 8192 : 0, null);
            }
            else if (text == "EXEC")
            {
                Log("<< " + text);
                if (images == 2 && !loaderRuns)
                {
                    loaderRuns = true;
                    Reply("Change baud rate (" + (options.TryGetValue("loader-baud", out string baud) ? baud : "115200") + ")");
                }
                else
                {
                    Reply("success");
                    Boot(false);
                }
            }
            else if (text != "") Log("<< " + text + " (not a loader command)");
            return true;
        }
    }

    void Paused(object state)
    {
        lock (gate)
            if (packet.Length > 0 && DateTime.UtcNow - lastByte >= TimeSpan.FromMilliseconds(PauseMs - 20)) EndPacket();
    }

    void EndPacket()
    {
        byte[] data = packet.ToArray();
        packet.SetLength(0);
        bool rom = load.StartsWith("LOAD");
        Log(F("<< {0}: a packet of {1} bytes", load, data.Length));
        if (++packets == (options.TryGetValue("bad-packet", out string bad) ? int.Parse(bad, Inv) : 0))
        {
            Reply(rom ? "No" : "[" + load.Substring(0, 3) + "] Resnd");   // damaged: asked for again
            return;
        }
        if (load == "fdl-config")
        {
            Keep("fdl-config.bin", data);
            Load("fdl", 32782, "[cmd] Ready");
            return;
        }
        image.Write(data, 0, data.Length);
        // the image's end: LOADH's short packet (LOADC, the loader's: the one packet); @udl/@fdl's 14 bytes
        if (rom ? data.Length == packetSize : data.Length != 14)
        {
            Reply(rom ? "OK" : "[cmd] Ready");
            return;
        }
        Keep(rom ? F("load{0}.bin", ++images) : load + ".bin", image.ToArray());
        if (rom) Reply("OK");
        else Reply("[" + load + "] Done-");
        if (load == "fdl") Boot(false);   // the new firmware runs
        else load = null;
    }

    void Keep(string name, byte[] data)
    {
        File.WriteAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(device)), name), data);
        Log(F("kept {0}: {1} bytes", name, data.Length), true);
    }
}
