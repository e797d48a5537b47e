/*
 * Drives a simulator over TCP. Connect reads host:port from the settings file and opens the
 * stream. Send maps a sub-command word to a text command ending in ';', and sendCmd writes it
 * Shift-JIS encoded to the stream. Send does nothing until Connect has produced a stream, and
 * Disconnect releases both socket and stream.
 */
using System;
using System.Text;
using System.Net.Sockets;

using GalneTix;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    public class SimulatorIfEN : Simulator
    {
        private const int     GPS_QUANTITY    = 30;
        private const int     GLONASS_QUANTITY   = 24;
        private const int     SBAS_QUANTITY      = 3;

        private TcpClient     socket;
        private NetworkStream netStream;

        public SimulatorIfEN()
        {
					socket = null;
					netStream = null;
        }

        ~SimulatorIfEN()
        {
            Disconnect();
        }

        public override bool Connect()
        {
            // The setting is split on ':' with the host first and the port second; a value without
            // ':' makes address[1] throw, and Connect does not catch it.
            string[] address = Form1.GetInstance().settingFile.GetValue(Const.Ini.AutoControl_Section.Name,
                Const.Ini.AutoControl_Section.IfEN_Key, Const.Ini.AutoControl_Section.IfEN_Def).Split(':');
            socket = new TcpClient();
            // TcpClient.Connect throws when it cannot connect, so the false branch is reached only
            // if Connected is false without an exception.
            socket.Connect(address[0], System.Convert.ToInt32(address[1]));

            if (socket.Connected)
            {
                netStream = socket.GetStream();
                return(true);
            }
            else
            {
                return(false);
            }
        }

        public override void Disconnect()
        {
            // Both fields are nulled after closing, so repeated calls, including the one from the
            // finalizer, do nothing more.
            if(null != socket)
            {
                socket.Close();
                socket = null;
            }

            if (null != netStream)
            {
                netStream.Close();
                netStream = null;
            }
        }

        protected override void sendCmd(string command)
        {
            // Empty commands are skipped; Send leaves cmd empty for any sub-command it does not
            // recognise.
            if (0 < command.Length)
            {
							byte[] data = System.Text.Encoding.GetEncoding("SHIFT-JIS").GetBytes(command);
							netStream.Write(data, 0, data.Length);
            }
        }
  
        public override void Send(string[] words)
        {
					// Without a stream the request is dropped silently.
					if(null != netStream)
					{
						string cmd = "";
						

						// words is indexed by the Command values SUB_CMD, DEVICE_PARAM, POW_TP and
						// POW_NO; a shorter array throws here, which OnSendCommand turns into a
						// disconnect and an error message.
						if (words[(int)Command.SUB_CMD].Equals("on"))
						{
							//通調を開始します。
							cmd = "sim run;";
						}

						else if (words[(int)Command.SUB_CMD].Equals("off"))
						{
							//現在条件にて、通調を停止します。
							cmd = "sim stop;";
						}
            
						else if (words[(int)Command.SUB_CMD].Equals("load"))
						{
							//指定ファイルを読込みます。
							cmd = "sc load " + words[(int)Command.DEVICE_PARAM] + ";";
						}

						else if (words[(int)Command.SUB_CMD].Equals("rf_on"))
						{
							//高周波を出力する
							cmd= string.Format("sim param powerlevel set HardwareTransmission 1;");
						}

						else if (words[(int)Command.SUB_CMD].Equals("rf_off"))
						{
							//高周波を切断する
							cmd= string.Format("sim param powerlevel set HardwareTransmission 0;");
						}
            
						else if (words[(int)Command.SUB_CMD].Equals("pow"))
						{
							// A satellite number of 0 sets the whole band, any other number sets
							// one satellite padded to three digits, e.g. gps, 5 and -130 give "sim
							// param powerlevel set RECPWL-GPS-005-L1 -130;".
							double power = Convert.ToDouble(words[(int)Command.DEVICE_PARAM]);
							string service = words[(int)Command.POW_TP];
							int no = Convert.ToInt32(words[(int)Command.POW_NO]);
							{
							if(service.Equals("gps"))
							{
								if (0 != no)
								{
									cmd= string.Format("sim param powerlevel set RECPWL-GPS-{1:D3}-L1 {0};", power, no);
								}
								else
								{
									cmd= string.Format("sim param powerlevel set L1RxPwl {0};", power);
								}
							}
							else if(service.Equals("glonass"))
							{
								if (0 != no)
								{
									cmd= string.Format("sim param powerlevel set RECPWL-GLO-{1:D3}-G1 {0};", power, no);
								}
								else
								{
									cmd= string.Format("sim param powerlevel set G1RxPwl {0};", power);
								}
							}
							else if(service.Equals("sbas"))
							{
								if (0 != no)
								{
									cmd= string.Format("sim param powerlevel set RECPWL-GEO-{1:D3}-L1 {0};", power, no);
								}
								else
								{
									cmd = string.Format("sim param powerlevel set SBASL1RxPwl {0};", power);
								}
							}
							else
							{
								// Any service other than gps, glonass or sbas sets all three bands
								// and ignores the number. G1 and L1 are sent here, each followed
								// by a 250 ms pause, and the SBAS command is sent by the final
								// OnSendData below.
								cmd = string.Format("sim param powerlevel set G1RxPwl {0};", power);

								//GLONASSは信号処理が重いので特別にウェイトを入れてみる
								OnSendData(cmd);
								System.Threading.Thread.Sleep(250);
								
								cmd = string.Format("sim param powerlevel set L1RxPwl {0};", power);
								
								OnSendData(cmd);
								System.Threading.Thread.Sleep(250);

								cmd = string.Format("sim param powerlevel set SBASL1RxPwl {0};", power);
							}
							}
						}
        
						// Sends the last command built; an empty one is skipped by sendCmd.
						OnSendData(cmd);
					}
        }
    }
}
