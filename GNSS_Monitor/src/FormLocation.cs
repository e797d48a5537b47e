/*
 * Keeps a list of named latitude/longitude points in a text file and lets the user edit it in a
 * dialog. The static methods read and write that file, and they work without an open dialog. The
 * dialog fills its list from GetLocations when it loads, and edits happen only in the ListView. OK
 * passes the rows in display order to SaveLocations. TryParseDegree checks both file lines and
 * typed input, so the file and the dialog accept the same ranges.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    /// <summary>
    /// Registered locations (Setup > Location). Each entry is one line "name lat lon", latitude
    /// and longitude in degrees written with the invariant culture, stored in Location.txt in the
    /// work folder beside the setting file. Entry 0 is the reference point of the position
    /// diagram, read once by Form1_Load.
    /// </summary>
    public partial class FormLocation : Form
    {
        /// <summary>
        /// File name of the location list in Folders.WorkFolder.
        /// </summary>
        private const string LocationSettingFile = "Location.txt";

        /// <summary>
        /// The path is rebuilt from Folders.WorkFolder on every read, so a later change to
        /// WorkFolder takes effect on the next call.
        /// </summary>
        private static string LocationFilePath
        {
            get { return Path.Combine(Folders.WorkFolder, LocationSettingFile); }
        }

        /// <summary>
        /// コンストラクタ (the edit dialog)
        /// </summary>
        public FormLocation()
        {
            InitializeComponent();
        }

        #region 保存／読込

        /// <summary>
        /// Makes sure the work folder and an (empty) location file exist. An empty file means no
        /// reference point, so the position diagram keeps centring on the first fix. Never throws.
        /// </summary>
        public static void OnCreateLocation()
        {
            try
            {
                string fn = LocationFilePath;
                string dir = Path.GetDirectoryName(fn);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // An existing file is left untouched, so repeated calls keep the stored entries.
                if (!File.Exists(fn))
                {
                    File.WriteAllText(fn, string.Empty, Encoding.UTF8);
                }
            }
            catch
            {
                // do nothing: GetLocations then returns an empty list
            }
        }

        /// <summary>
        /// Returns the stored entries as "name lat lon" in file order. Blank lines, lines starting
        /// with '#' and lines whose latitude or longitude cannot be read are skipped. With no
        /// file, or when it cannot be read, the list is empty (never null).
        /// </summary>
        public static List<string> GetLocations()
        {
            var list = new List<string>();
            try
            {
                string fn = LocationFilePath;
                if (!File.Exists(fn))
                {
                    return list;
                }
                foreach (string raw in File.ReadAllLines(fn, Encoding.UTF8))
                {
                    // Lines are trimmed before the checks, so an indented '#' line is still
                    // treated as a comment.
                    string line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    string name;
                    double lat, lon;
                    // Each line is re-parsed and re-formatted, so extra fields are dropped and
                    // numbers come back in round-trip form. For example, "Home 35.60 139.50 x"
                    // returns "Home 35.6 139.5".
                    if (TryParseEntry(line, out name, out lat, out lon))
                    {
                        list.Add(FormatEntry(name, lat, lon));
                    }
                }
            }
            catch
            {
                // A failure partway through discards entries already read, so callers get either
                // every valid line or none.
                list.Clear();
            }
            return list;
        }

        /// <summary>
        /// Replaces the whole file with the given lines in order. Exceptions reach the caller;
        /// button_OK_Click reports them.
        /// </summary>
        private static void SaveLocations(IEnumerable<string> entries)
        {
            string fn = LocationFilePath;
            string dir = Path.GetDirectoryName(fn);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // UTF8Encoding(false) writes no byte-order mark, and GetLocations reads the file back
            // with or without one.
            File.WriteAllLines(fn, entries, new UTF8Encoding(false));
        }

        private static string FormatEntry(string name, double lat, double lon)
        {
            // The "R" format gives text that parses back to the same double, so saving and loading
            // does not drift. The invariant culture keeps '.' as the decimal separator, which
            // TryParseDegree requires.
            return string.Format(CultureInfo.InvariantCulture, "{0} {1:R} {2:R}", name, lat, lon);
        }

        private static bool TryParseEntry(string line, out string name, out double lat, out double lon)
        {
            name = null;
            lat = lon = 0.0;
            // Runs of spaces or tabs count as one separator. For example, "Home  35.5\t139.5"
            // gives the fields Home, 35.5 and 139.5.
            string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < 3)
            {
                return false;
            }
            name = fields[0];
            // Latitude must lie within ±90 and longitude within ±180. If latitude fails, && skips
            // the longitude parse, and the method returns false.
            return TryParseDegree(fields[1], 90.0, out lat) && TryParseDegree(fields[2], 180.0, out lon);
        }

        private static bool TryParseDegree(string text, double limit, out double value)
        {
            // NumberStyles.Float accepts a sign, a decimal point and an exponent such as "3.5e1",
            // but no thousands separators. The bounds are inclusive, so 90 passes and 90.0001
            // fails, and infinity fails the limit.
            return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && !double.IsNaN(value) && Math.Abs(value) <= limit;
        }

        #endregion

        #region イベント

        private void FormLocation_Load(object sender, EventArgs e)
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            Icon = (System.Drawing.Icon)rm.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME);

            listView_LOCATION.Items.Clear();
            foreach (string entry in GetLocations())
            {
                string name;
                double lat, lon;
                // Entries from GetLocations are already valid, so this parse only splits each one
                // back into its three columns.
                if (TryParseEntry(entry, out name, out lat, out lon))
                {
                    listView_LOCATION.Items.Add(CreateItem(name, lat, lon));
                }
            }
            if (listView_LOCATION.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which copies that row into
                // the text boxes.
                listView_LOCATION.Items[0].Selected = true;
            }
            UpdateButtons();
        }

        private void listView_LOCATION_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, the boxes keep their text, so it can still be added
            // as a new entry.
            ListViewItem item = SelectedItem;
            if (item != null)
            {
                textBox_NAME.Text = item.SubItems[0].Text;
                textBox_LAT.Text = item.SubItems[1].Text;
                textBox_LON.Text = item.SubItems[2].Text;
            }
            UpdateButtons();
        }

        private void button_ADD_Click(object sender, EventArgs e)
        {
            string name;
            double lat, lon;
            if (ReadInput(out name, out lat, out lon))
            {
                // New rows go to the end, so an added entry becomes the reference point only after
                // it is moved up. Names are not checked for duplicates.
                ListViewItem item = listView_LOCATION.Items.Add(CreateItem(name, lat, lon));
                item.Selected = true;
                item.EnsureVisible();
            }
        }

        private void button_EDIT_Click(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            string name;
            double lat, lon;
            // Because && short-circuits, the input is read and validated only when a row is
            // selected.
            if (item != null && ReadInput(out name, out lat, out lon))
            {
                item.SubItems[0].Text = name;
                // The cells use the same format as CreateItem, so OK writes them the same way.
                item.SubItems[1].Text = lat.ToString("R", CultureInfo.InvariantCulture);
                item.SubItems[2].Text = lon.ToString("R", CultureInfo.InvariantCulture);
            }
        }

        private void button_REMOVE_Click(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            if (item == null)
            {
                return;
            }
            int index = item.Index;
            listView_LOCATION.Items.RemoveAt(index);
            if (listView_LOCATION.Items.Count > 0)
            {
                // Selects the row that moved into the removed row's place, or the new last row.
                // For example, removing index 2 of 3 rows selects Min(2, 1) = 1.
                listView_LOCATION.Items[Math.Min(index, listView_LOCATION.Items.Count - 1)].Selected = true;
            }
            UpdateButtons();
        }

        /// <summary>
        /// Moves the selected entry up; the first entry is the diagram's reference point.
        /// </summary>
        private void button_UP_Click(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            if (item == null || item.Index == 0)
            {
                return;
            }
            int index = item.Index;
            // A ListViewItem can belong to only one list, so the item is removed before it is
            // inserted one place higher. Reaching index 0 makes it the reference point.
            listView_LOCATION.Items.RemoveAt(index);
            listView_LOCATION.Items.Insert(index - 1, item);
            item.Selected = true;
            item.EnsureVisible();
            // This disables Up once the item reaches the top.
            UpdateButtons();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            var entries = new List<string>();
            foreach (ListViewItem item in listView_LOCATION.Items)
            {
                // The rows are written in display order, so the top row becomes entry 0. The cells
                // were made by CreateItem or button_EDIT_Click, so names hold no spaces and
                // numbers use the invariant format.
                entries.Add(string.Join(" ", item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text));
            }
            try
            {
                SaveLocations(entries);
            }
            catch (Exception ex)
            {
                // On a write error the dialog stays open with the edits, so the user can retry.
                MessageBox.Show(this, "Could not save the locations.\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A modal form closes when DialogResult is set.
            DialogResult = DialogResult.OK;
        }

        private void button_CANCEL_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 内部処理

        private ListViewItem SelectedItem
        {
            get
            {
                // MultiSelect is false, so at most one item is selected.
                return (listView_LOCATION.SelectedItems.Count > 0) ? listView_LOCATION.SelectedItems[0] : null;
            }
        }

        private static ListViewItem CreateItem(string name, double lat, double lon)
        {
            return new ListViewItem(new string[] {
                name,
                lat.ToString("R", CultureInfo.InvariantCulture),
                lon.ToString("R", CultureInfo.InvariantCulture) });
        }

        /// <summary>
        /// Reads the three boxes. Spaces in the name become '_' because the entries are
        /// space-separated.
        /// </summary>
        private bool ReadInput(out string name, out double lat, out double lon)
        {
            lat = lon = 0.0;
            // Whitespace runs collapse to one '_'. For example, " Tokyo  Tower " becomes
            // "Tokyo_Tower".
            name = string.Join("_", textBox_NAME.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            if (name.Length == 0 || name.StartsWith("#"))
            {
                // A line starting with '#' is a comment in the file.
                ShowInputError("Enter a name that does not start with '#'.", textBox_NAME);
                return false;
            }
            if (!TryParseDegree(textBox_LAT.Text, 90.0, out lat))
            {
                ShowInputError("Latitude must be a number of degrees from -90 to 90 (e.g. 35.6285).", textBox_LAT);
                return false;
            }
            if (!TryParseDegree(textBox_LON.Text, 180.0, out lon))
            {
                ShowInputError("Longitude must be a number of degrees from -180 to 180 (e.g. 139.7388).", textBox_LON);
                return false;
            }
            return true;
        }

        private void ShowInputError(string message, TextBox textBox)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textBox.Focus();
            textBox.SelectAll();
        }

        private void UpdateButtons()
        {
            ListViewItem item = SelectedItem;
            button_EDIT.Enabled = (item != null);
            button_REMOVE.Enabled = (item != null);
            // Up needs a row below the top, because index 0 cannot move higher.
            button_UP.Enabled = (item != null && item.Index > 0);
        }

        #endregion
    }
}
