using System;
using System.IO.Ports;
using System.Threading;

namespace GNSS_Monitor.Classes
{
    /// <summary>
    /// Mono never raises SerialPort.DataReceived. Under Mono a reader thread raises the port's
    /// handler while bytes wait and the port is open; on .NET the port raises it itself.
    /// </summary>
    public static class MonoSerial
    {
        public static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        public static void RaiseDataReceived(SerialPort port, SerialDataReceivedEventHandler handler)
        {
            if (!IsMono)
            {
                return;
            }
            var thread = new Thread(() =>
            {
                while (port.IsOpen)
                {
                    try
                    {
                        if (port.BytesToRead > 0)
                        {
                            handler(port, null);
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    Thread.Sleep(10);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
