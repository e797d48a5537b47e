/*
 * Drives a simulator over a serial port supplied by the caller, with isSimGEN choosing between two
 * POW_LEV layouts. Send builds one command: on gives RU, off gives "-,EN,1", load gives "SC," plus
 * the file, and pow gives a POW_LEV line. rf_on, rf_off and unrecognised sub-commands leave cmd
 * empty, and the empty string is still passed to OnSendData. WriteLine then sends just the line
 * terminator while the port is open.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using GalneTix;

namespace GNSS_Monitor
{
    public class SimulatorSPIRENT : Simulator
    {
        private SerialPort serialPort;
        private bool isSimGEN;

        public SimulatorSPIRENT(String portName,Boolean isSimGEN,SerialPort serialPort)
        {
            // Sets the name on the caller's port object itself, so the caller and this driver
            // share the same port.
            serialPort.PortName = portName;
            this.isSimGEN = isSimGEN;
            this.serialPort = serialPort;
        }

        ~SimulatorSPIRENT()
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
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public override void Disconnect()
        {
            // A null port is tolerated here, unlike in sendCmd and Connect.
            if(serialPort != null)
                 if(serialPort.IsOpen)
                    serialPort.Close();
        }

        protected override void sendCmd(string command)
        {
            if (serialPort.IsOpen )
                serialPort.WriteLine(command);
        }

         public override void Send(string[] words)
        {
            string cmd = "";
					
            if (words[(int)Command.SUB_CMD].Equals("on"))
            {
                cmd = "RU";
            }
            else if (words[(int)Command.SUB_CMD].Equals("off"))
            {
                 cmd = "-,EN,1";
            }
            else if (words[(int)Command.SUB_CMD].Equals("load"))
            {
                cmd = "SC," + words[(int)Command.DEVICE_PARAM];
						}
						else if (words[(int)Command.SUB_CMD].Equals("rf_on"))
						{
						}
						else if (words[(int)Command.SUB_CMD].Equals("rf_off"))
						{
						}
						else if (words[(int)Command.SUB_CMD].Equals("pow"))
						{
							// The level is shifted by +130, so -130 is sent as 0 and -125 as 5,
							// and the service name is upper-cased, so "gps" becomes "GPS".
							double power = Convert.ToDouble(words[(int)Command.DEVICE_PARAM]) + 130;
							string service = words[(int)Command.POW_TP].ToUpper();
							int no = Convert.ToInt32(words[(int)Command.POW_NO]);
							if(isSimGEN)
							{
							//通常の通調の場合
								if (0 != no)
								{
									// Per-satellite form with a time field, e.g. -125, gps and 3
									// give "00:00:00,POW_LEV,V1_A1,5,GPS,3,1,1,".
									cmd= string.Format("00:00:00,POW_LEV,V1_A1,{0},{1},{2},1,1,", power,service, no);
								}
								else
								{
									// An empty service leaves that field blank but keeps its
									// comma.
									if (service == "")
									{
										cmd = string.Format("-,POW_LEV,V1_A1,{0},,0,0,1,1,1,1" , power);
									}
									else
									{
										cmd = string.Format("-,POW_LEV,V1_A1,{0},{1},0,0,1,1,1,1" , power, service);
									}
								}
							}
							else
							{
							//mini simulatorの場合
								if (0 != no)
								{
									// This layout has no service field; with a number 0 both
									// branches below build the same string, so the service is
									// ignored there too.
									cmd = string.Format("-,POW_LEV,V1_A1,{0},{1},1,1,1", power, no);
								}
								else
								{
									if (service == "")
									{
										cmd = string.Format("-,POW_LEV,V1_A1,{0},0,1,1,1" , power);
									}
									else
									{
										//macroはサービス毎に出来ないので指定方法が怪しい
										cmd = string.Format("-,POW_LEV,V1_A1,{0},0,1,1,1" , power);
									}
								}
							}
						}

            OnSendData(cmd);
        }
    }
}
