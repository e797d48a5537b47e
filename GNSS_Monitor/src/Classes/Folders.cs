/*
 * Computes the application's folder paths. They are built again on every access and never created
 * here, so callers create them before writing, as BinaryNmea does. The install folder is the
 * executing assembly's directory. Work folders sit under the user's local application data, in a
 * per-product subfolder that has a separate variant for customer builds.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System;

namespace GNSS_Monitor.Classes
{
    public class Folders
    {
        public static string InstallFolder
        {
            get
            {
                var fn = Assembly.GetExecutingAssembly().Location;
                return Path.GetDirectoryName(fn);
            }
        }

        public static string WorkFolder
        {
            get
            {
                var appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                var dir = Path.Combine(appData, "Sony_GNSS");
                // Customer and internal builds get separate work folders, so their settings and
                // logs never mix.
                if (Form1.IsCUSTMER)
                {
                    return Path.Combine(dir, Application.ProductName + "ForCustomer");
                }
                else
                {
                    return Path.Combine(dir, Application.ProductName);
                }
            }
        }
        public static string GoogleEarthWorkFolder
        {
            get
            {
                return Path.Combine(WorkFolder, "GoogleEarth");
            }
        }
        public static string PosLogNmeaConvertResultFolder
        {
            get
            {
                return Path.Combine(WorkFolder, "PosLogNmeaConvertResult");
            }
        }
    }
}
