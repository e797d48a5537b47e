using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Uploads a CEP file as Option > Assist does (FormAssist.SendCEP), without showing the
        /// dialog; erase goes to FormAssist's constructor. The receiver's replies reach it while
        /// it runs.
        /// </summary>
        public bool SendCEP(string fileName, bool erase, Action<string> error)
        {
            string key = FormAssist.NAME + "_AutoControl";
            using (FormAssist f = new FormAssist(this, erase))
            {
                textRecieverList.Add(key, new Action<string>(f.UpdateLine));
                try
                {
                    return f.SendCEP(fileName, error);
                }
                finally
                {
                    textRecieverList.Remove(key);
                }
            }
        }

        /// <summary>
        /// Retrieves the receiver's PVT log into fileName as Option > PVT Log's RETRIEVE does
        /// (FormPVTLogSetting.SaveLogfile, then WaitSaveLogfile), without showing the dialog.
        /// </summary>
        public bool SavePVTLog(string fileName, Action<string> error)
        {
            string key = FormPVTLogSetting.NAME + "_AutoControl";
            using (FormPVTLogSetting f = new FormPVTLogSetting(this, SendTextSerial1, error))
            {
                textRecieverList.Add(key, new Action<string>(f.UpdateLine));
                try
                {
                    f.SaveLogfile(fileName);
                    return f.WaitSaveLogfile();
                }
                catch (Exception ex)
                {
                    error(ex.Message);
                    return false;
                }
                finally
                {
                    textRecieverList.Remove(key);
                    serialDataRecieveHacker = null;
                }
            }
        }

        /// <summary>
        /// The Debug Terminal's debug log (FormTerminalAddPort.CreateLog with debug true, append as
        /// its bAdd). The three debug calls do nothing while the Debug Terminal is closed.
        /// </summary>
        public void CreateDebugLog(string fileName, bool append)
        {
            if (this.formTerminalAddPort != null)
            {
                this.formTerminalAddPort.CreateLog(fileName, append, true);
            }
        }

        public void CloseDebugLog()
        {
            if (this.formTerminalAddPort != null)
            {
                this.formTerminalAddPort.CloseLog(true);
            }
        }

        /// <summary>
        /// Turns the Debug Terminal's text box (its EnableTextBox check box) on or off.
        /// </summary>
        public void UpdateDebugTextBox(bool isUpdate)
        {
            if (this.formTerminalAddPort != null)
            {
                this.formTerminalAddPort.EnableTextBox(isUpdate);
            }
        }
    }
}
