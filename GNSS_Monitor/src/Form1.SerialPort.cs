/*
 * Opens and closes serialPort1 for the main window and keeps the menus, status label and receiver
 * controls in step with whether the port is open. ConnectPort opens the port first; only when that
 * succeeds does it pass the port and serialPort_DataReceived to MonoSerial.RaiseDataReceived and
 * switch the controls on. DisconnectPort closes the port and switches them off. Both make their UI
 * changes on the window's thread, so other threads can call them.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens serialPort1. A port that can't be opened gives a message and stays closed.
        /// </summary>
        public void ConnectPort()
        {
            try
            {
                serialPort1.Open();
            }
            catch (Exception)
            {
                MessageBox.Show(formPort.GetPortName() + " is not available. Please choose other ports.", this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                serialPort1.Close();
                return;
            }
            MonoSerial.RaiseDataReceived(serialPort1, serialPort_DataReceived);
            MethodInvoker update = () =>
            {
                toolStripStatusLabel_SERIAL1.Text = formPort.GetTitle();
                toolStripMenuItem_ON.Enabled = false;
                toolStripMenuItem_OFF.Enabled = true;
                enablePortControls(true);
            };
            // Invoke waits for the update, so the caller continues only after the controls have
            // been switched.
            if (this.InvokeRequired) { this.Invoke(update); } else { update(); }
        }

        public void DisconnectPort()
        {
            MethodInvoker update = () =>
            {
                // The port is closed inside the delegate, so the close also runs on the window's
                // thread.
                serialPort1.Close();
                toolStripStatusLabel_SERIAL1.Text = "";
                toolStripMenuItem_ON.Enabled = true;
                toolStripMenuItem_OFF.Enabled = false;
                enablePortControls(false);
            };
            if (this.InvokeRequired) { this.Invoke(update); } else { update(); }
        }

        /// <summary>
        /// The controls that talk to the receiver work only while the port is open.
        /// </summary>
        private void enablePortControls(bool connected)
        {
            button_GET.Enabled = button_SEND.Enabled = connected;
            button_CMD_PLAY.Enabled = button_CMD_REC.Enabled = comboBox_COMMANDLINE.Enabled = connected;
            // Log start stays disabled while an NMEA log file is open, even when connected.
            button_LOG_START.Enabled = connected && nmeaFileHandle == null;
            // The TTFF form is only updated while it exists and has not been disposed.
            if (formTTFF != null && !formTTFF.IsDisposed)
            {
                formTTFF.FormEnable(connected);
            }
        }

        public int GetSerialPortBaudRate() { return serialPort1.BaudRate; }
        public void SetSerialPortBaudRate(int baudRate) { serialPort1.BaudRate = baudRate; }
        public Handshake GetSerialPortHandshake() { return serialPort1.Handshake; }
        public void SetSerialPortHandshake(Handshake handshake) { serialPort1.Handshake = handshake; }
        /// <summary>
        /// The int is cast straight to StopBits: 1 gives StopBits.One and 2 gives StopBits.Two.
        /// </summary>
        public void SetSerialPortStopBits(int stopBits) { serialPort1.StopBits = (StopBits)stopBits; }

        private void toolStripMenuItem_SERIAL_PORT1_Click(object sender, EventArgs e)
        {
            setupSerialPort();
        }

        private void toolStripMenuItem_OFF_Click(object sender, EventArgs e)
        {
            DisconnectPort();
        }
    }
}
