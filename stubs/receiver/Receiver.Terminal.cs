// Receiver stand-in: the state lines a receiver's debug port prints, which the program's Debug Terminal
// (FormTerminalAddPort, "DetectState|Err") reads into its state boxes.
//   @dbg   "[yyyy/MM/dd HH:mm:ss.fff]" (UTC now), "profile = 0", "FixInterval = <epoch interval>ms",
//          "GpsOpMode = <n> (<name>)": 0 TRACK_POS with a fix (4 or more satellites used), 24 ACQ without
using System;
using System.Linq;

namespace ReceiverStub;

partial class Receiver
{
    bool CmdDbg(string[] args)
    {
        Reply(DateTime.UtcNow.ToString("[yyyy/MM/dd HH:mm:ss.fff]", Inv));
        Reply("profile = 0");
        Reply(F("FixInterval = {0}ms", interval));
        Reply(sats.Count(s => s.Used) >= 4 ? "GpsOpMode = 0 (TRACK_POS)" : "GpsOpMode = 24 (ACQ)");
        return true;
    }
}
