using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    /// <summary>
    /// Option > Google earth. While this window is visible, Form1 rewrites two KML files in
    /// Folders.GoogleEarthWorkFolder on every fix (backgroundWorker1_UpdatePositionInfoGE): the
    /// last NumPoint positions, and a LookAt on the newest one. This form chooses how many
    /// points, the scale and icon of the newest point (1) and of the older points (2), and the
    /// bird's view camera.
    /// </summary>
    public partial class FormNumPointGE : Form
    {
        /// <summary>
        /// フォーム名称
        /// </summary>
        public static readonly string NAME = "FormNumPointGE";

        /// <summary>
        /// The last NumPoint positions, one Placemark each.
        /// </summary>
        private const string POSITION_INFO_FILENAME = "PositionInfo.kml";
        /// <summary>
        /// A LookAt on the newest position.
        /// </summary>
        private const string POSITION_INFO_CURRENT_FILENAME = "PositionInfoCurrent.kml";
        /// <summary>
        /// The icons are written as PNG files named after ImageProxy.PointGE, beside the KML files.
        /// </summary>
        private const string ICON_EXTENSION = ".png";

        private const string DEFAULT_COLOR1 = "r5";
        private const string DEFAULT_COLOR2 = "y5";

        //------------------------------
        // 内部メンバ
        //------------------------------
        private Form1 mainForm;
        /// <summary>
        /// Icon images by PointGE name. A name whose resource is missing maps to null.
        /// </summary>
        private Dictionary<string, Image> iconImages = new Dictionary<string, Image>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form1">メインフォーム</param>
        public FormNumPointGE(Form1 form1)
        {
            InitializeComponent();

            mainForm = form1;

            comboBox_POINT_SIZE1.SelectedItem = "1.0";
            comboBox_POINT_SIZE2.SelectedItem = "0.5";

            // The choices are the PointGE icons of ImageProxy, in enum order.
            ResourceManager rm = Properties.Resources.ResourceManager;
            foreach (ImageProxy.PointGE point in Enum.GetValues(typeof(ImageProxy.PointGE)))
            {
                if (point == ImageProxy.PointGE.MAX)
                {
                    continue;
                }
                string name = point.ToString();
                Image image = null;
                try
                {
                    image = rm.GetObject(name) as Image;
                }
                catch (Exception)
                {
                    // A missing resource leaves the name without a picture; its file is not
                    // written, and a KML viewer shows its own default icon for it.
                }
                iconImages[name] = image;
                comboBox_POINT_COLOR1.Items.Add(name);
                comboBox_POINT_COLOR2.Items.Add(name);
            }
            comboBox_POINT_COLOR1.SelectedItem = DEFAULT_COLOR1;
            comboBox_POINT_COLOR2.SelectedItem = DEFAULT_COLOR2;

            textBox_FOLDER.Text = Folders.GoogleEarthWorkFolder;
        }

        //------------------------------
        // Members read by Form1 (Form1.PositionDisplay.cs) when it writes the KML files
        //------------------------------

        /// <summary>
        /// Number of markers in PositionInfo.kml: the newest fix and NumPoint - 1 older ones.
        /// </summary>
        public int NumPoint
        {
            get { return (int)numericUpDown_NUM_POINT.Value; }
        }

        /// <summary>
        /// IconStyle href of the newest point: the icon's file name, relative to the KML files
        /// that sit in the same folder.
        /// </summary>
        public string PointColor1
        {
            get { return getIconHref(comboBox_POINT_COLOR1, DEFAULT_COLOR1); }
        }

        /// <summary>
        /// IconStyle href of the older points.
        /// </summary>
        public string PointColor2
        {
            get { return getIconHref(comboBox_POINT_COLOR2, DEFAULT_COLOR2); }
        }

        /// <summary>
        /// Full path of the KML file with the last NumPoint positions. The folder is created if
        /// missing.
        /// </summary>
        public string GetPositionInfoPath()
        {
            return Path.Combine(prepareWorkFolder(), POSITION_INFO_FILENAME);
        }

        /// <summary>
        /// Full path of the KML file with the LookAt on the newest position. The folder is created
        /// if missing.
        /// </summary>
        public string GetPositionInfoCurrentPath()
        {
            return Path.Combine(prepareWorkFolder(), POSITION_INFO_CURRENT_FILENAME);
        }

        //------------------------------
        // 内部処理
        //------------------------------

        private static string prepareWorkFolder()
        {
            string folder = Folders.GoogleEarthWorkFolder;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        private static string getIconHref(ComboBox comboBox, string defaultName)
        {
            string name = comboBox.SelectedItem as string;
            if (string.IsNullOrEmpty(name))
            {
                name = defaultName;
            }
            return name + ICON_EXTENSION;
        }

        /// <summary>
        /// Writes every PointGE icon as a PNG file into the work folder, so the hrefs of the KML
        /// files find them. A file that cannot be written (held open by a viewer) is left as it is.
        /// </summary>
        private void writeIconFiles()
        {
            string folder;
            try
            {
                folder = prepareWorkFolder();
            }
            catch (Exception err)
            {
                toolStripStatusLabel_STATUS.Text = err.Message;
                return;
            }
            foreach (KeyValuePair<string, Image> icon in iconImages)
            {
                if (icon.Value == null)
                {
                    continue;
                }
                try
                {
                    icon.Value.Save(Path.Combine(folder, icon.Key + ICON_EXTENSION), ImageFormat.Png);
                }
                catch (Exception err)
                {
                    toolStripStatusLabel_STATUS.Text = err.Message;
                }
            }
        }

        //------------------------------
        // イベントハンドラ
        //------------------------------

        /// <summary>
        /// フォームを開いた際に実行されるイベントハンドラ
        /// </summary>
        private void FormNumPointGE_Load(object sender, EventArgs e)
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            // Replaces the designer icon with the resource named by Form1.EXTENSION_NAME.
            try
            {
                Icon = (Icon)rm.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME);
            }
            catch (Exception)
            {
            }

            writeIconFiles();
        }

        /// <summary>
        /// フォーム終了時に実行されるイベントハンドラ
        /// </summary>
        private void FormNumPointGE_FormClosing(object sender, FormClosingEventArgs e)
        {
            mainForm.CloseChildForm(this);
        }

        /// <summary>
        /// 「Close」ボタンクリック時に実行されるイベントハンドラ
        /// </summary>
        private void button_CLOSE_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Draws each icon choice as its picture followed by its name.
        /// </summary>
        private void comboBox_POINT_COLOR_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string name = comboBox.Items[e.Index] as string;
                Rectangle imageRect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 1, e.Bounds.Height - 2, e.Bounds.Height - 2);
                Image image;
                if (iconImages.TryGetValue(name, out image) && image != null)
                {
                    e.Graphics.DrawImage(image, imageRect);
                }
                TextRenderer.DrawText(e.Graphics, name, e.Font,
                    new Point(imageRect.Right + 4, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }
}
