// Stand-in for the GPIB control driver GPIBCtlDrvAXLib.GPIBCtlDrv (GPIBCtlDrvAXLib: the interop of
// a COM server; no COM here, so "new GPIBCtlDrv()" cannot create it). The same types as the interop
// (the program's "new GPIBCtlDrv()" is compiled to "new GPIBCtlDrvClass()", its calls go through
// IGPIBCtlDrv), managed, with only the members the program calls (SimulatorMEGURO.cs): Initialize,
// FindAll, Open, Close, SendData, with the COM driver's object-typed arguments and results.
// The GPIB bus is reached through a LAN-GPIB gateway speaking the Prologix protocol on
// 127.0.0.1:<port> (port from the environment variable GPIB_GATEWAY_PORT, default 1234; the signal
// simulator stand-in, stubs/simulator, is such a gateway): "++addr" asks the gateway for the
// instrument's address, "++addr N" addresses it, other lines go to the instrument.
// Resources are named as VISA does: "GPIB0::<address>::INSTR".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace GPIBCtlDrvAXLib;

public interface IGPIBCtlDrv
{
    object Initialize();
    object FindAll(object vInterface);
    object Open(object vInstrID);
    object Close(object vSession);
    object SendData(object vSession, object vSendData);
}

public interface GPIBCtlDrv : IGPIBCtlDrv
{
}

public class GPIBCtlDrvClass : GPIBCtlDrv
{
    readonly Dictionary<uint, TcpClient> sessions = new Dictionary<uint, TcpClient>();
    uint lastSession;

    static int Port => int.TryParse(Environment.GetEnvironmentVariable("GPIB_GATEWAY_PORT"), out int p) ? p : 1234;

    /// <summary>Closes what is open; returns 0 (success).</summary>
    public object Initialize()
    {
        foreach (var s in sessions.Values) s.Close();
        sessions.Clear();
        return 0;
    }

    /// <summary>The instruments on the interface ("G": GPIB) as a comma-separated resource list;
    /// "" when the gateway does not answer.</summary>
    public object FindAll(object vInterface = null)
    {
        if (vInterface != null && !"G".Equals(vInterface)) return "";
        try
        {
            using (var c = new TcpClient("127.0.0.1", Port))
            {
                c.ReceiveTimeout = 2000;
                var s = c.GetStream();
                Write(s, "++addr");
                string addr = new StreamReader(s, Encoding.ASCII).ReadLine();
                return int.TryParse(addr?.Trim(), out int a) ? "GPIB0::" + a + "::INSTR" : "";
            }
        }
        catch (Exception e) when (e is SocketException || e is IOException)
        {
            return "";
        }
    }

    /// <summary>Opens the first resource of the list; returns its session number (uint).</summary>
    public object Open(object vInstrID)
    {
        string[] f = Convert.ToString(vInstrID).Split(',')[0].Split(new[] { "::" }, StringSplitOptions.None);
        if (f.Length < 2 || !f[0].StartsWith("GPIB") || !int.TryParse(f[1], out int addr))
            throw new ArgumentException("no GPIB instrument: '" + vInstrID + "'");
        var c = new TcpClient("127.0.0.1", Port);
        Write(c.GetStream(), "++addr " + addr);
        sessions[++lastSession] = c;
        return lastSession;
    }

    public object Close(object vSession)
    {
        uint id = Convert.ToUInt32(vSession);
        if (!sessions.TryGetValue(id, out var c)) return -1;
        c.Close();
        sessions.Remove(id);
        return 0;
    }

    /// <summary>Sends the text as it is (the caller ends it with CR LF).</summary>
    public object SendData(object vSession, object vSendData)
    {
        if (!sessions.TryGetValue(Convert.ToUInt32(vSession), out var c)) throw new ArgumentException("no GPIB session " + vSession);
        byte[] b = Encoding.ASCII.GetBytes(Convert.ToString(vSendData));
        c.GetStream().Write(b, 0, b.Length);
        return 0;
    }

    static void Write(Stream s, string line)
    {
        byte[] b = Encoding.ASCII.GetBytes(line + "\n");
        s.Write(b, 0, b.Length);
    }
}
