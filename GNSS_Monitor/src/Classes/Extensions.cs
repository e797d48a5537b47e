/*
 * Adds helpers for WinForms dialogs and windows. ShowDialog remembers the last folder a file
 * dialog used, stored in SettingFile under a section name and key. ShowFront brings a form forward
 * whether it is hidden, minimized or merely behind others.
 */
using System.Windows.Forms;
using System.IO;

namespace GNSS_Monitor.Classes
{
    public static class Extensions
    {
        /// <summary>
        /// The key used when the caller gives only a section name.
        /// </summary>
        private const string DEFAULT_KEY = "CurrentPath";

        public static DialogResult ShowDialog(this FileDialog fd, string name)
        {
            return ShowDialog(fd, name, DEFAULT_KEY);
        }
        public static DialogResult ShowDialog(this FileDialog fd, string name, string key)
        {
            var sf = SettingFile.GetInstance();
            string path = sf.GetValue(name, key, string.Empty);
            // An empty stored value means no folder has been saved yet, and the dialog then keeps
            // its own default.
            if (path != string.Empty)
            {
                fd.InitialDirectory = path;
            }

            DialogResult ret = fd.ShowDialog();
            // The folder is saved only when the user confirms. A cancelled dialog leaves the
            // stored folder unchanged.
            if (ret == DialogResult.OK)
            {
                path = Path.GetDirectoryName(fd.FileName);
                sf.SetValue(name, key, path);
            }

            return ret;
        }

        /// <summary>
        /// A hidden form is only shown. A visible form is restored if minimized and then activated.
        /// </summary>
        public static void ShowFront(this Form fm)
        {
            if (!fm.Visible)
            {
                fm.Show();
                return;
            }
            if (fm.WindowState == FormWindowState.Minimized)
            {
                fm.WindowState = FormWindowState.Normal;
            }
            fm.Activate();
        }
    }
}
