using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using NMEA_Parser;

namespace GNSS_Monitor
{
    /// <summary>
    /// Map window (Option > Map). Form1 owns the work: its timer loads the course image into
    /// pictureBox when Change is set and turns the position diagram's fixes into pixel offsets
    /// (X, Y) from the map centre; this form holds those buffers, lets the user pick the course,
    /// type and scale, and draws the plots over the image.
    /// Courses: 0 to 8 are the built-in maps of ImageProxy.GetBitmapMap, 9 keeps the current
    /// image and 10 is the user map UserMap[CurrentUserMap].
    /// </summary>
    public partial class FormMap : Form
    {
        //------------------------------
        // 定数
        //------------------------------
        private const int MAX_FILE = 4;
        private const int MAX_PLOT = PositionDiagram.MAX_PLOT;  // 1000
        private const int NUM_COURSE = 9;
        private const int COURSE_KEEP = 9;
        private const int COURSE_USER_MAP = 10;
        private const double MAS_PER_DEGREE = 3600.0 * 1000.0;

        /// <summary>
        /// User maps: one entry a line, "name lat lon mpp0 mpp1 bitmap" (degrees, metres per pixel
        /// for scale 0 and 1, a file in the Bitmap folder), read from the same folder Form1 loads
        /// the bitmaps from.
        /// </summary>
        private const string BITMAP_FOLDER = "Bitmap";
        private const string USER_MAP_FILE = "UserMap.txt";

        /// <summary>
        /// Built-in courses in ImageProxy.GetBitmapMap order: name, centre latitude and longitude
        /// in degrees and metres per pixel of the scale 0 and scale 1 images. The centres are the
        /// places the image names point at; the original images and their calibration are not in
        /// the repository, so the values are approximate.
        /// </summary>
        private static readonly string[] COURSE_NAME = {
            "Shinjuku", "Seaside", "Gotenyama", "Osaki", "Shinagawa",
            "Ginza", "Musashi-Koyama", "Kawasaki Station", "Rainbow Bridge" };
        private static readonly double[,] COURSE_VALUE = new double[NUM_COURSE, 4]
        {
            // lat [deg], lon [deg], m/pixel scale 0, m/pixel scale 1
            { 35.6896, 139.7006, 1.0, 2.0 },    // map_shinjyuku_1/_2
            { 35.6300, 139.7750, 1.0, 2.0 },    // map_picture_seaside_1/_2
            { 35.6205, 139.7376, 1.0, 2.0 },    // map_gotenyama_1/_2
            { 35.6197, 139.7286, 1.0, 2.0 },    // map_picture_osaki_1/_2
            { 35.6285, 139.7388, 1.0, 2.0 },    // map_shinagawa_1/_2
            { 35.6717, 139.7650, 1.0, 1.0 },    // map_ginza_100 (one image for both scales)
            { 35.6205, 139.7045, 1.0, 1.0 },    // map_musashi_koyama_100
            { 35.5313, 139.6968, 1.0, 1.0 },    // map_kawasaki_station
            { 35.6365, 139.7634, 1.0, 1.0 },    // map_rainbow_1
        };

        private static readonly Color[] FILE_COLOR = { Color.Red, Color.Blue, Color.Green, Color.Magenta };

        //------------------------------
        // 公開メンバ (used by Form1)
        //------------------------------
        /// <summary>Number of files (receivers) shown, 1 to 4.</summary>
        public int NumFile = 1;
        public int NumUserMap = 0;
        /// <summary>User map entries, "name lat lon mpp0 mpp1 bitmap" separated by single spaces.</summary>
        public string[] UserMap = new string[0];
        public int CurrentUserMap = 0;
        /// <summary>0 to 8 built-in course, 9 keep the image, 10 user map.</summary>
        public int Course = 0;
        /// <summary>Image type 0 to 2 of the built-in course.</summary>
        public int Type = 0;
        /// <summary>Index into MpP and the image scale, 0 or 1.</summary>
        public int ScaleValue = 1;
        /// <summary>Metres per pixel of scale 0 and 1.</summary>
        public double[] MpP = new double[2];
        /// <summary>Map centre in milliarcseconds.</summary>
        public double CenterLat;
        public double CenterLon;
        /// <summary>Centres (milliarcseconds) and metres per pixel of the built-in courses.</summary>
        public double[] RegisteredLat = new double[NUM_COURSE];
        public double[] RegisteredLon = new double[NUM_COURSE];
        public double[,] RegisteredMpP = new double[NUM_COURSE, 2];
        /// <summary>Form1 switches to the nearest built-in course while this is set.</summary>
        public bool Auto = false;
        /// <summary>Set to ask Form1's timer to reload the image and recompute the plots.</summary>
        public bool Change = false;
        /// <summary>Set to ask Form1's timer to clear all plots.</summary>
        public bool Clear = false;
        /// <summary>
        /// Plot buffers per file, MAX_PLOT points each: pixel offsets from the map centre (X grows
        /// west, Y grows south), heading in degrees and position mode (2 = 2D, 3 = 3D).
        /// </summary>
        public int[,] X = new int[MAX_FILE, MAX_PLOT];
        public int[,] Y = new int[MAX_FILE, MAX_PLOT];
        public int[,] Azm = new int[MAX_FILE, MAX_PLOT];
        public byte[,] PosMode = new byte[MAX_FILE, MAX_PLOT];
        /// <summary>
        /// Slots filled per file, the newest at NumPlot - 1. Form1 wraps it to 0 at MAX_PLOT and
        /// sets PlotAllOk, after which all slots hold points.
        /// </summary>
        public int[] NumPlot = new int[MAX_FILE];
        public bool[] PlotAllOk = new bool[MAX_FILE];
        /// <summary>Updates, fixes and 2D fixes counted per file.</summary>
        public int[] TotalCount = new int[MAX_FILE];
        public int[] FixedCount = new int[MAX_FILE];
        public int[] Fixed2DCount = new int[MAX_FILE];

        //------------------------------
        // 内部メンバ
        //------------------------------
        private Form1 mainForm;
        private Parser[] nmeaData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMap(Form1 form1)
        {
            InitializeComponent();
            mainForm = form1;

            for (int i = 0; i < NUM_COURSE; i++)
            {
                RegisteredLat[i] = COURSE_VALUE[i, 0] * MAS_PER_DEGREE;
                RegisteredLon[i] = COURSE_VALUE[i, 1] * MAS_PER_DEGREE;
                RegisteredMpP[i, 0] = COURSE_VALUE[i, 2];
                RegisteredMpP[i, 1] = COURSE_VALUE[i, 3];
            }
            LoadUserMaps();

            // Course list: the built-in courses, "keep", then the user maps, so the index of an
            // item is the value given to comboBox_PortNumber_SelectionChangeCommitted_Common.
            for (int i = 0; i < NUM_COURSE; i++)
            {
                comboBox_PortNumber.Items.Add(COURSE_NAME[i]);
            }
            comboBox_PortNumber.Items.Add("(Keep)");
            foreach (string entry in UserMap)
            {
                comboBox_PortNumber.Items.Add(entry.Split(' ')[0]);
            }
            comboBox_TYPE.SelectedIndex = Type;
            comboBox_SCALE.SelectedIndex = ScaleValue;
            comboBox_NUM_FILE.SelectedIndex = NumFile - 1;

            // Course 0 is shown until the user, Auto or a user map picks another.
            comboBox_PortNumber_SelectionChangeCommitted_Common(0);
        }

        /// <summary>
        /// Empties the plot buffers and counters of every file.
        /// </summary>
        public void InitMapData()
        {
            for (int i = 0; i < MAX_FILE; i++)
            {
                NumPlot[i] = 0;
                PlotAllOk[i] = false;
                TotalCount[i] = 0;
                FixedCount[i] = 0;
                Fixed2DCount[i] = 0;
            }
            Array.Clear(X, 0, X.Length);
            Array.Clear(Y, 0, Y.Length);
            Array.Clear(Azm, 0, Azm.Length);
            Array.Clear(PosMode, 0, PosMode.Length);
        }

        /// <summary>
        /// Keeps the receivers' parsers for the position line and repaints.
        /// </summary>
        public void UpdateNMEA(Parser[] nmea)
        {
            nmeaData = nmea;
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Selects a course by course-list index: 0 to 8 a built-in course (its centre and scales),
        /// 9 keeps the current image and centre, 10 and above the user map index - 10. Form1's
        /// timer then reloads the image and the plots.
        /// </summary>
        public void comboBox_PortNumber_SelectionChangeCommitted_Common(int index)
        {
            if (index < 0)
            {
                return;
            }
            if (index < NUM_COURSE)
            {
                Course = index;
                CenterLat = RegisteredLat[index];
                CenterLon = RegisteredLon[index];
                MpP[0] = RegisteredMpP[index, 0];
                MpP[1] = RegisteredMpP[index, 1];
            }
            else if (index == COURSE_KEEP)
            {
                Course = COURSE_KEEP;
            }
            else
            {
                int userMap = index - COURSE_USER_MAP;
                string[] fields;
                double lat, lon, mpp0, mpp1;
                if (userMap >= NumUserMap || !TryParseUserMap(UserMap[userMap], out fields, out lat, out lon, out mpp0, out mpp1))
                {
                    return;
                }
                CurrentUserMap = userMap;
                Course = COURSE_USER_MAP;
                CenterLat = lat * MAS_PER_DEGREE;
                CenterLon = lon * MAS_PER_DEGREE;
                MpP[0] = mpp0;
                MpP[1] = mpp1;
            }
            if (index < comboBox_PortNumber.Items.Count && comboBox_PortNumber.SelectedIndex != index)
            {
                comboBox_PortNumber.SelectedIndex = index;
            }
            Change = true;
        }

        #region ユーザーマップ

        private void LoadUserMaps()
        {
            var list = new List<string>();
            try
            {
                string fn = Path.Combine(BITMAP_FOLDER, USER_MAP_FILE);
                if (File.Exists(fn))
                {
                    foreach (string raw in File.ReadAllLines(fn))
                    {
                        string line = raw.Trim();
                        if (line.Length == 0 || line.StartsWith("#"))
                        {
                            continue;
                        }
                        string[] fields;
                        double lat, lon, mpp0, mpp1;
                        // Only entries whose bitmap exists are kept, because Form1 loads it
                        // without a check.
                        if (TryParseUserMap(line, out fields, out lat, out lon, out mpp0, out mpp1)
                            && File.Exists(Path.Combine(BITMAP_FOLDER, fields[5])))
                        {
                            list.Add(string.Join(" ", fields));
                        }
                    }
                }
            }
            catch
            {
                // no user map
            }
            UserMap = list.ToArray();
            NumUserMap = UserMap.Length;
        }

        private static bool TryParseUserMap(string entry, out string[] fields, out double lat, out double lon, out double mpp0, out double mpp1)
        {
            lat = lon = mpp0 = mpp1 = 0.0;
            fields = entry.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            return fields.Length >= 6
                && double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                && double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out lon)
                && double.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out mpp0) && mpp0 > 0.0
                && double.TryParse(fields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out mpp1) && mpp1 > 0.0;
        }

        #endregion

        #region イベント

        private void FormMap_Load(object sender, EventArgs e)
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            Icon = (Icon)rm.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME);
        }

        private void FormMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (mainForm != null)
            {
                mainForm.CloseChildForm(this);
            }
        }

        private void comboBox_PortNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A course picked by hand stops the automatic choice.
            checkBox_AUTO.Checked = false;
            comboBox_PortNumber_SelectionChangeCommitted_Common(comboBox_PortNumber.SelectedIndex);
        }

        private void comboBox_TYPE_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Type = Math.Max(0, comboBox_TYPE.SelectedIndex);
            Change = true;
        }

        private void comboBox_SCALE_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ScaleValue = Math.Max(0, comboBox_SCALE.SelectedIndex);
            Change = true;
        }

        private void comboBox_NUM_FILE_SelectionChangeCommitted(object sender, EventArgs e)
        {
            NumFile = Math.Max(0, comboBox_NUM_FILE.SelectedIndex) + 1;
            Change = true;
        }

        private void checkBox_AUTO_CheckedChanged(object sender, EventArgs e)
        {
            Auto = checkBox_AUTO.Checked;
        }

        private void button_CLEAR_Click(object sender, EventArgs e)
        {
            Clear = true;
        }

        private void pictureBox_SizeChanged(object sender, EventArgs e)
        {
            pictureBox.Invalidate();
        }

        /// <summary>
        /// The image is centred in the box (CenterImage), so the box centre is the map centre
        /// and a plot lies at (centre - X, centre + Y): north up, east right.
        /// </summary>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            SyncControls();

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int width = pictureBox.ClientSize.Width;
            int height = pictureBox.ClientSize.Height;
            int cx = width / 2;
            int cy = height / 2;

            g.DrawLine(Pens.Gray, cx - 6, cy, cx + 6, cy);
            g.DrawLine(Pens.Gray, cx, cy - 6, cx, cy + 6);

            int numFile = Math.Max(1, Math.Min(NumFile, MAX_FILE));
            for (int f = 0; f < numFile; f++)
            {
                int count = PlotAllOk[f] ? MAX_PLOT : Math.Max(0, Math.Min(NumPlot[f], MAX_PLOT));
                Color color = FILE_COLOR[f];
                using (var brush = new SolidBrush(color))
                using (var pen = new Pen(color, 1.0f))
                {
                    for (int i = 0; i < count; i++)
                    {
                        long px = cx - (long)X[f, i];
                        long py = cy + (long)Y[f, i];
                        if (px < -4 || py < -4 || px > width + 4 || py > height + 4)
                        {
                            continue;
                        }
                        var rect = new Rectangle((int)px - 2, (int)py - 2, 5, 5);
                        if (PosMode[f, i] >= 3)
                        {
                            g.FillEllipse(brush, rect);         // 3D
                        }
                        else if (PosMode[f, i] == 2)
                        {
                            g.DrawEllipse(pen, rect);           // 2D
                        }
                        else
                        {
                            g.DrawEllipse(Pens.Gray, rect);
                        }
                    }

                    // The newest point gets a ring and a heading line (0 = north, clockwise).
                    int last = Math.Min(NumPlot[f], MAX_PLOT) - 1;
                    if (last < 0)
                    {
                        last = PlotAllOk[f] ? MAX_PLOT - 1 : -1;
                    }
                    if (last >= 0)
                    {
                        long px = cx - (long)X[f, last];
                        long py = cy + (long)Y[f, last];
                        if (px >= -20 && py >= -20 && px <= width + 20 && py <= height + 20)
                        {
                            using (var thick = new Pen(color, 2.0f))
                            {
                                g.DrawEllipse(thick, (int)px - 6, (int)py - 6, 12, 12);
                                double rad = Azm[f, last] * Math.PI / 180.0;
                                g.DrawLine(thick, (int)px, (int)py, (int)(px + 18 * Math.Sin(rad)), (int)(py - 18 * Math.Cos(rad)));
                            }
                        }
                    }
                }
            }

            UpdateLabels(numFile);
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// Form1 changes Course, Type and ScaleValue itself (Auto); the controls follow.
        /// </summary>
        private void SyncControls()
        {
            int courseIndex = (Course == COURSE_USER_MAP) ? COURSE_USER_MAP + CurrentUserMap : Course;
            if (!comboBox_PortNumber.DroppedDown && courseIndex >= 0 && courseIndex < comboBox_PortNumber.Items.Count
                && comboBox_PortNumber.SelectedIndex != courseIndex)
            {
                comboBox_PortNumber.SelectedIndex = courseIndex;
            }
            if (!comboBox_TYPE.DroppedDown && Type >= 0 && Type < comboBox_TYPE.Items.Count && comboBox_TYPE.SelectedIndex != Type)
            {
                comboBox_TYPE.SelectedIndex = Type;
            }
            if (!comboBox_SCALE.DroppedDown && ScaleValue >= 0 && ScaleValue < comboBox_SCALE.Items.Count && comboBox_SCALE.SelectedIndex != ScaleValue)
            {
                comboBox_SCALE.SelectedIndex = ScaleValue;
            }
            int fileIndex = NumFile - 1;
            if (!comboBox_NUM_FILE.DroppedDown && fileIndex >= 0 && fileIndex < comboBox_NUM_FILE.Items.Count && comboBox_NUM_FILE.SelectedIndex != fileIndex)
            {
                comboBox_NUM_FILE.SelectedIndex = fileIndex;
            }
            if (checkBox_AUTO.Checked != Auto)
            {
                checkBox_AUTO.Checked = Auto;
            }
        }

        private void UpdateLabels(int numFile)
        {
            var sb = new StringBuilder();
            for (int f = 0; f < numFile; f++)
            {
                double ratio = (TotalCount[f] > 0) ? 100.0 * FixedCount[f] / TotalCount[f] : 0.0;
                sb.AppendFormat(CultureInfo.InvariantCulture, "[{0}] Fix {1}/{2} ({3:F1}%) 2D {4}   ",
                    f + 1, FixedCount[f], TotalCount[f], ratio, Fixed2DCount[f]);
            }
            SetText(label_STATUS, sb.ToString().TrimEnd());

            double mpp = (ScaleValue >= 0 && ScaleValue < MpP.Length) ? MpP[ScaleValue] : 0.0;
            string position = string.Format(CultureInfo.InvariantCulture, "Centre {0:F6}, {1:F6}   {2:0.###} m/pixel",
                CenterLat / MAS_PER_DEGREE, CenterLon / MAS_PER_DEGREE, mpp);
            if (nmeaData != null && nmeaData.Length > 0 && nmeaData[0] != null && nmeaData[0].Fix.IsFixed())
            {
                position += string.Format(CultureInfo.InvariantCulture, "   Now {0:F6}, {1:F6}",
                    nmeaData[0].Fix.GetLatitude() / MAS_PER_DEGREE, nmeaData[0].Fix.GetLongitude() / MAS_PER_DEGREE);
            }
            SetText(label_POSITION, position);
        }

        private static void SetText(Label label, string text)
        {
            if (label.Text != text)
            {
                label.Text = text;
            }
        }

        #endregion
    }
}
