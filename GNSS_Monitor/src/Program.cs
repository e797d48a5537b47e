/*
 * Starts the Windows Forms application with Form1 as main window; an exception escaping
 * Application.Run ends the loop and is shown with its stack trace in a message box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new Form1());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace);
            }
        }
    }
}
