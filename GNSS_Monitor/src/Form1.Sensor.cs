using System;
using System.Collections;
using System.Windows.Forms;
using GalneTix;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With the target's I2C Binary item (isKoichiro), bytes of GalneTix frames go to the packet
        /// receiver and each packet to its SensorData and to the open sensor forms; every other
        /// byte goes on to the action as text.
        /// </summary>
        private void updateByteData(byte data, Action<byte, bool> action)
        {
            if (!isKoichiro || !galneTix.Parse(data))
            {
                action(data, true);
                return;
            }
            ArrayList packets = galneTix.GetPacketArray();
            if (packets == null)
            {
                return;
            }
            foreach (Packet packet in packets)
            {
                SensorData sensorData;
                if (sensorDataDict.TryGetValue(packet.Type, out sensorData))
                {
                    sensorData.Update(packet);
                }
                foreach (Action<Packet> packetFunc in packetFuncList.Values)
                {
                    packetFunc(packet);
                }
            }
        }
    }
}
