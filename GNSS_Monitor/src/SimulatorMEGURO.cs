/*
 * Drives a generator over GPIB through GPIBCtlDrv. The constructor initializes the driver, Connect
 * opens a session on the address list that FindAll("G") returns, and sendCmd sends each command
 * with CR LF. Send maps on and off to MD1 and MD0 and handles pow, dop and svid; any other
 * sub-command is ignored.
 */
using GPIBCtlDrvAXLib;
using System.Windows;

using GalneTix;

namespace GNSS_Monitor
{
    public class SimulatorMEGURO : Simulator
    {
        GPIBCtlDrvAXLib.GPIBCtlDrv m_GpibDrv;
		private uint session;

        public SimulatorMEGURO()
        {
        	m_GpibDrv = new GPIBCtlDrvAXLib.GPIBCtlDrv();
            m_GpibDrv.Initialize();
        }

        ~SimulatorMEGURO()
        {
            Disconnect();
        }

        public override bool Connect()
        {
            string addrlist = (string)m_GpibDrv.FindAll("G");
            this.session = (uint)m_GpibDrv.Open(addrlist);
            return true;
        }

        public override void Disconnect()
        {
            m_GpibDrv.Close(session);
        }

        protected override void sendCmd(string command)
        {
			m_GpibDrv.SendData(this.session, command + "\r\n");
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
				// POW_NO "0" skips the satellite selection; any other number is selected first,
				// e.g. 7 gives ST07. The level in dBm goes as a whole number, so -130 gives LV-130DB.
				if("0" != words[(int)Command.POW_NO])
				{
					OnSendData(string.Format("ST{0:D2}", System.Convert.ToInt32(words[(int)Command.POW_NO])));
				}
				OnSendData("LV1");
				// Math.Abs drops the sign, so 130 also gives LV-130DB, and D3 pads small values,
				// so -5 gives LV-005DB.
				OnSendData(string.Format("LV-{0:D3}DB", System.Math.Abs(System.Convert.ToInt32(words[(int)Command.DEVICE_PARAM]))));
				return;
			}
			
			else if (words[(int)Command.SUB_CMD].Equals("dop"))
			{
				// Doppler is switched on or off first, then the frequency from POW_TP is sent with
				// one decimal, e.g. "2.5" gives DP2.5HZ.
				if(words[(int)Command.DEVICE_PARAM].Equals("on"))
				{
					OnSendData("DP1");
				}
				else
				{
					OnSendData("DP0");
				}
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
