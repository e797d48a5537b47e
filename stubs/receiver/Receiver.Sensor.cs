// Receiver stand-in: the sensors and the ammeter behind the program's Option > Sensor and Current
// (GalneTix frames; GalneTix/src/Sensor.cs reads them).
//   @ssop 2 | 0            sensor output on / off
//   @scg <sensor> <rate>   sensor 0 accelerometer, 1 gyroscope, 2 magnetic field, 3 pressure;
//                          rate code 0 stop, 1-8 = 1, 2, 4 ... 128 Hz
//   @evk cur_ on | off     ammeter output on / off (10 frames a second)
// Sensor frame, 74 bytes: A5, the packets due (type, time u16 = ms within the second, rate code, then
// accelerometer/gyroscope 3 floats, magnetic field 3 floats + accuracy byte, pressure 1 float), FF up to
// byte 73, then the bitwise-not of the sum of the bytes before it. Ammeter frame, 19 bytes: A5 20,
// time u32 (ms), Acrux, sensor, battery current floats (uA, uA, mV), sum byte. Big-endian.
// The values follow the receiver's state: gravity with a slight sway, the turn rate of that sway, the
// Earth's field turned by the heading, the pressure at the altitude (standard atmosphere); Acrux current
// grows with the satellites tracked, the sensor current with the sensors' rates.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ReceiverStub;

partial class Receiver
{
    bool sensorsOn, ammeterOn;
    readonly int[] sensorRate = new int[4];        // rate code per sensor
    readonly long[] sensorDue = new long[4];       // ms of the next packet
    long ammeterDue;
    Thread sensorThread;
    readonly Stopwatch sensorClock = Stopwatch.StartNew();

    bool CmdSsop(string[] args)
    {
        if (args.Length != 1 || (args[0] != "0" && args[0] != "2")) return false;
        sensorsOn = args[0] == "2";
        StartSensorThread();
        return true;
    }

    bool CmdScg(string[] args)
    {
        if (args.Length != 2 || !int.TryParse(args[0], out int sensor) || !int.TryParse(args[1], out int rate)
            || sensor < 0 || sensor > 3 || rate < 0 || rate > 8) return false;
        sensorRate[sensor] = rate;
        sensorDue[sensor] = sensorClock.ElapsedMilliseconds;
        return true;
    }

    bool CmdEvk(string[] args)
    {
        if (args.Length != 2 || !args[0].Equals("cur_", StringComparison.OrdinalIgnoreCase)) return false;
        if (args[1].Equals("on", StringComparison.OrdinalIgnoreCase)) ammeterOn = true;
        else if (args[1].Equals("off", StringComparison.OrdinalIgnoreCase)) ammeterOn = false;
        else return false;
        ammeterDue = sensorClock.ElapsedMilliseconds;
        StartSensorThread();
        return true;
    }

    void StartSensorThread()
    {
        if (sensorThread != null || !(sensorsOn || ammeterOn)) return;
        sensorThread = new Thread(SensorLoop) { IsBackground = true, Name = "sensors" };
        sensorThread.Start();
    }

    void SensorLoop()
    {
        while (true)
        {
            var frames = new List<byte[]>();
            lock (gate)
            {
                if (!sensorsOn && !ammeterOn) { sensorThread = null; return; }
                long now = sensorClock.ElapsedMilliseconds;
                double t = now / 1000.0, g = 9.80665, sway = 0.05 * Math.Sin(2 * Math.PI * 0.2 * t), h = heading * Math.PI / 180;
                var body = new List<byte>();
                for (int s = 0; s < 4 && sensorsOn; s++)
                {
                    if (sensorRate[s] == 0 || now < sensorDue[s]) continue;
                    sensorDue[s] = Math.Max(sensorDue[s] + (1000 >> (sensorRate[s] - 1)), now - 1000);
                    body.Add((byte)s);
                    body.AddRange(BigEndian((ushort)(now % 1000), 2));
                    body.Add((byte)sensorRate[s]);
                    float[] v = s switch
                    {
                        0 => new[] { (float)(g * Math.Sin(sway)), 0f, (float)(g * Math.Cos(sway)) },
                        1 => new[] { (float)(0.05 * 2 * Math.PI * 0.2 * Math.Cos(2 * Math.PI * 0.2 * t)), 0f, 0f },
                        2 => new[] { (float)(30 * Math.Cos(h)), (float)(-30 * Math.Sin(h)), 35f },
                        _ => new[] { (float)(1013.25 * Math.Pow(1 - 2.25577e-5 * alt, 5.25588)) },
                    };
                    foreach (float f in v) body.AddRange(BigEndian(f));
                    if (s == 2) body.Add(3);   // accuracy: high
                }
                if (body.Count > 0) frames.Add(GalneTixFrame(body, 74));
                if (ammeterOn && now >= ammeterDue)
                {
                    ammeterDue = Math.Max(ammeterDue + 100, now - 1000);
                    body = new List<byte> { 0x20 };
                    body.AddRange(BigEndian((uint)now, 4));
                    body.AddRange(BigEndian((float)(9000 + 150 * sats.Count(x => x.Used) + 50 * Math.Sin(2 * Math.PI * t))));
                    body.AddRange(BigEndian((float)(sensorsOn ? 500 + sensorRate.Sum(r => r == 0 ? 0 : 100 << (r - 1) >> 3) : 0)));
                    body.AddRange(BigEndian(3700f));
                    frames.Add(GalneTixFrame(body, 19));
                }
            }
            foreach (byte[] frame in frames) SendBytes(frame);
            Thread.Sleep(5);
        }
    }

    static byte[] GalneTixFrame(List<byte> body, int size)
    {
        var f = new List<byte> { 0xA5 };
        f.AddRange(body);
        while (f.Count < size - 1) f.Add(0xFF);
        f.Add((byte)~f.Aggregate(0, (sum, b) => sum + b));
        return f.ToArray();
    }

    static byte[] BigEndian(ulong value, int count) => Enumerable.Range(0, count).Select(i => (byte)(value >> (8 * (count - 1 - i)))).ToArray();

    static byte[] BigEndian(float value) => BigEndian(BitConverter.ToUInt32(BitConverter.GetBytes(value), 0), 4);

    // Bytes as they are, on the output the text lines use.
    void SendBytes(byte[] bytes)
    {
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
}
