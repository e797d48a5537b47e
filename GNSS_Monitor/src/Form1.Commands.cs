using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The receiver's command for each CMD, columns in CMD order. As in getNaviCmd, only GEN1 to
        /// GEN3_ES have a row; the targets the customer build hides get none. "@NAME" is answered
        /// "[NAME] Done" (the starts' replies are ttffKeywordDict's). The search modes are @GNS with
        /// the systems' bits: GPS 0x1, GLONASS 0x2, BeiDou 0x40.
        /// </summary>
        private static readonly string[,] nmeaCmd = new string[,]
        {
            //              COLD    WARM    HOT     IDLE     SLEEP     GPS         GLONASS     BEIDOU       GPS_GLN     GPS_BDS
            /*GEN1    */ { "@CD",  "@SW",  "@SR",  "@GSTP", "@SLP 0", "@GNS 0x1", "@GNS 0x2", "@GNS 0x40", "@GNS 0x3", "@GNS 0x41" },
            /*GEN2    */ { "@GCD", "@GSW", "@GSR", "@GSTP", "@SLP 0", "@GNS 0x1", "@GNS 0x2", "@GNS 0x40", "@GNS 0x3", "@GNS 0x41" },
            /*GEN3_TS */ { "@GCD", "@GSW", "@GSR", "@GSTP", "@SLP 0", "@GNS 0x1", "@GNS 0x2", "@GNS 0x40", "@GNS 0x3", "@GNS 0x41" },
            /*GEN3_ES */ { "@GCD", "@GSW", "@GSR", "@GSTP", "@SLP 0", "@GNS 0x1", "@GNS 0x2", "@GNS 0x40", "@GNS 0x3", "@GNS 0x41" },
        };

        /// <summary>
        /// The command buttons by Tag (IDLE, COLD, WARM, HOT) or, without one, by text (GPS,
        /// GLONASS, HYBRID).
        /// </summary>
        private static readonly Dictionary<string, CMD> buttonCmd = new Dictionary<string, CMD>
        {
            { "GSTP", CMD.IDLE }, { "COLD", CMD.COLD }, { "WARM", CMD.WARM }, { "HOT", CMD.HOT },
            { "GPS", CMD.GPS }, { "GLONASS", CMD.GLONASS }, { "HYBRID", CMD.GPS_GLN },
        };

        /// <summary>
        /// "[NAME] " of the last command SendNmeaCommand sent; its reply, Done or Err, sets
        /// IsReplyDone (dataReceived).
        /// </summary>
        private string nmeaReply;

        /// <summary>
        /// Sends the command for cmd on the current target. IsReplyDone is false until its reply
        /// arrives. A target without commands is sent nothing.
        /// </summary>
        public void SendNmeaCommand(CMD cmd)
        {
            if ((int)TargetBD >= nmeaCmd.GetLength(0))
            {
                return;
            }
            string command = nmeaCmd[(int)TargetBD, (int)cmd];
            nmeaReply = "[" + command.Substring(1).Split(' ')[0] + "] ";
            IsReplyDone = false;
            SendTextSerial1(command);
        }

        /// <summary>
        /// A Tag (GSTP, COLD, WARM, HOT) also goes to the other running copies through the named
        /// pipe (SendCommand), which obey COLD, WARM and HOT.
        /// </summary>
        private void button_COMMAND_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string tag = button.Tag.ToString();
            SendNmeaCommand(buttonCmd[tag == "" ? button.Text : tag]);
            if (tag != "")
            {
                SendCommand(tag);
            }
        }

        /// <summary>
        /// SET: the combo's items follow CMD.GPS to CMD.GPS_BDS.
        /// </summary>
        private void button_SEARCH_MODE_Click(object sender, EventArgs e)
        {
            SendNmeaCommand(CMD.GPS + comboBox_SEARCH_MODE.SelectedIndex);
        }

        /// <summary>
        /// Enter sends the typed command; SendTextSerial1 puts it in the combo's history.
        /// </summary>
        private void comboBox_COMMANDLINE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && comboBox_COMMANDLINE.Text.Length > 0)
            {
                SendTextSerial1(comboBox_COMMANDLINE.Text);
            }
        }
    }
}
