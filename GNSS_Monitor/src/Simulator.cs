/*
 * Base class for signal-generator drivers: subclasses override Connect, Disconnect, Send, which
 * turns a command word array into device commands, and sendCmd, which writes one command.
 * OnSendCommand and OnSendData wrap these calls. They pass each raw command to logger when one is
 * set, and on any exception they disconnect and show the message through Form1.ErrorMessage
 * instead of rethrowing.
 */
using System.Windows;
using System.Windows.Forms;
using System;

namespace GNSS_Monitor
{
    //シミュレーター基底クラスインターフェース
    public class Simulator
    {
        public Action<string> logger;

        public virtual bool Connect()
        {
            return true;
        }

        public virtual void Disconnect()
        {
        }

        public virtual void Send(String[] cmd)
        {
        }

        protected virtual void sendCmd(string cmd)
        {
        }

        public void OnSendCommand(string[] words)
        {
            try
            {
                Send(words);
            }
            catch (Exception e)
            {
                Disconnect();
                Form1.ErrorMessage(e.Message);
            }
        }

        public void OnSendData(string cmd)
        {
            try
            {
                if(logger != null) logger(cmd);
                sendCmd(cmd);
            }
            catch (Exception e)
            {
                Disconnect();
                Form1.ErrorMessage(e.Message);
            }
        }
    }
}
