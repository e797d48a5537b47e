/*
 * Drives a generator over a serial port supplied by the caller, with the same command words as the
 * GPIB driver. Each command goes out through WriteLine with the port's line terminator. Connect
 * opens the port only if it is closed and returns false on any exception. sendCmd drops commands
 * while the port is closed, and pow sends the level select and the level as one line.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using GalneTix;

namespace GNSS_Monitor
{
    public class SimulatorMEGURO_MSG6020 : Simulator
    {
        private SerialPort serialPort;

        public SimulatorMEGURO_MSG6020(String portName,SerialPort serialPort)
        {
            // Sets the name on the caller's port object itself, so the caller and this driver
            // share the same port.
            serialPort.PortName = portName;
            this.serialPort = serialPort;
        }

        ~SimulatorMEGURO_MSG6020()
        {
            Disconnect();
        }

        public override bool Connect()
        {
            try
            {
                if (!serialPort.IsOpen)
                {                     
                    serialPort.Open();
                }
                return true;
            }catch(Exception e)
            {
                return false;
            }
        }

        public override void Disconnect()
        {
            if (serialPort.IsOpen)
                serialPort.Close();
        }

        protected override void sendCmd(string command)
        {
            if (serialPort.IsOpen)
                serialPort.WriteLine(command);
        }

        public override void Send(string[] words)
        {
            if (words[(int)Command.SUB_CMD].Equals("on"))
            {
                OnSendData("MD1");
                return;
            }
            else if (words[(int)Command.SUB_CMD].Equals("off"))
            {
                OnSendData("MD0");
                return;
            }

            else if (words[(int)Command.SUB_CMD].Equals("pow"))
            {
                // The check is a string comparison, so "00" is not treated as 0 and sends ST00.
                if ("0" != words[(int)Command.POW_NO])
                {
                    OnSendData(string.Format("ST{0:D2}", System.Convert.ToInt32(words[(int)Command.POW_NO])));
                }
                // Level select and level go in one line: -130 or 130 gives "LV1 LV-130DB", and -5
                // gives "LV1 LV-005DB".
                OnSendData(string.Format("LV1 LV-{0:D3}DB", Math.Abs(System.Convert.ToInt32(words[(int)Command.DEVICE_PARAM]))));
                return;
            }

            else if (words[(int)Command.SUB_CMD].Equals("dop"))
            {
                if (words[(int)Command.DEVICE_PARAM].Equals("on"))
                {
                    OnSendData("DP1");
                }
                else
                {
                    OnSendData("DP0");
                }
                // The Doppler frequency from POW_TP is sent with one decimal, e.g. "2.5" gives
                // DP2.5HZ.
                OnSendData(string.Format("DP{0:F1}HZ", System.Convert.ToDouble(words[(int)Command.POW_TP])));
                return;
            }

            else if (words[(int)Command.SUB_CMD].Equals("svid"))
            {
                // Selects one satellite, padded to two digits, e.g. 3 gives ST03.
                OnSendData(string.Format("ST{0:D2}", System.Convert.ToInt32(words[(int)Command.DEVICE_PARAM])));
                return;
            }
        }
    }
}
