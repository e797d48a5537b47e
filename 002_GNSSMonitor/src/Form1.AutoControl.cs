using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        public bool SendCEP(string fileName, bool erase, Action<string> error) { throw new NotImplementedException("AutoControl"); }
        public bool SavePVTLog(string fileName, Action<string> error) { throw new NotImplementedException("AutoControl"); }
        public void CreateDebugLog(string fileName, bool append) { throw new NotImplementedException("AutoControl"); }
        public void CloseDebugLog() { throw new NotImplementedException("AutoControl"); }
        public void UpdateDebugTextBox(bool isUpdate) { throw new NotImplementedException("AutoControl"); }
    }
}
