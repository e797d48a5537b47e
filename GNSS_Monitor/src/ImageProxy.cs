/*
 * Loads satellite number icons, east/west marks, map pictures, pedestrian signal images and map
 * marker images from the application resources on a background worker that the constructor starts.
 * Getters then hand them out by slot. Most getters return the "unkhown" image when a slot is still
 * empty, either because loading has not reached it yet or because no resource of that name exists.
 * Purple icons are not stored as resources: they are made on request by recoloring the blue icon
 * at the same slot, and each result is cached in a dictionary.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Resources;
using System.Collections.Generic;

using System.Drawing.Text;
using GNSS_Monitor.Properties;


namespace GNSS_Monitor
{
    /// <summary>
    /// ImageProxy
    /// </summary>
    public class ImageProxy
    {
        /// <summary>
        /// Slot count for every per-satellite color array. Slot index holds the resource numbered
        /// index + 1, so slots 0 to 254 cover numbers 1 to 255.
        /// </summary>
        const int MAX_SVID_RESERVED = 255;
        const int MAX_SVID = 96;

        /// <summary>
        /// Fallback image that the getters return for empty slots. It is loaded before the worker
        /// starts, so it is set by the time any getter can run.
        /// </summary>
        Image BitmapUnkhown;
        Image[] imageGray = new Image[MAX_SVID_RESERVED];	// index + 1
        Image[] imagePink = new Image[MAX_SVID_RESERVED];	// index + 1
        Image[] imageYellow = new Image[MAX_SVID_RESERVED];
        Image[] imageBlue = new Image[MAX_SVID_RESERVED];
        Image[] imageGreen = new Image[MAX_SVID_RESERVED];
        Image[] imageRed = new Image[MAX_SVID_RESERVED];
        Image[] imageKerria = new Image[MAX_SVID_RESERVED];
        /// <summary>
        /// The worker fills only slots 0 to 9 and 54 to 62 of the four QZS arrays. Every other slot
        /// stays null, so its getter returns the fallback.
        /// </summary>
        Image[] imageGrayQzs = new Image[MAX_SVID_RESERVED];
        Image[] imagePinkQzs = new Image[MAX_SVID_RESERVED];
        Image[] imageYellowQzs = new Image[MAX_SVID_RESERVED];
        Image[] imageBlueQzs = new Image[MAX_SVID_RESERVED];
        Image BitmapPedestrianSignalBlue;
        Image BitmapPedestrianSignalRed;

        /// <summary>
        /// Slot 0 holds the "EAST" image and slot 1 holds the "WEST" image.
        /// </summary>
        Image[] BitmapEW = new Image[2];

        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Each member name except MAX is used as a resource name when loading. MAX is the last
        /// value, so it also gives the array length.
        /// </summary>
        public enum PointGE
        {
            _009,
            _010,
            b5,
            bl5,
            gb5,
            kuruma2a,
            kuruma2b,
            mm_b,
            mm_r,
            mm_v,
            r5,
            y,
            y5,
            MAX,
        }

        Image[] BitmapPointGE = new Image[(int)PointGE.MAX];

        /// <summary>
        /// Indexed as course 0 to 9, type 0 to 2 and scale 0 to 1. The worker never fills course 9,
        /// so that course always yields the fallback.
        /// </summary>
        Image[,,] BitmapMap = new Image[10, 3, 2];

        /// <summary>
        /// Purple icons built by getIconImage, keyed by the same slot index as imageBlue.
        /// </summary>
        Dictionary<int, Image> purpleImageDic = new Dictionary<int, Image>();

        public ImageProxy()
        {
            //// Start : Image Generator
            this.backgroundWorker = new BackgroundWorker();
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            // Only DoWork is subscribed here, so getters cannot tell from an event that loading
            // has finished. getIconImage checks IsBusy instead.
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);

            // The getters treat a null slot as not loaded and return BitmapUnkhown for it.
            for (int index = 0; index < MAX_SVID_RESERVED; index++)
            {
                imageBlue[index] = null;
                imageGray[index] = null;
                imageGreen[index] = null;
                imagePink[index] = null;
                imageYellow[index] = null;
                imageRed[index] = null;
                imageKerria[index] = null;

                // channel color qzss
                imageBlueQzs[index] = null;
                imageGrayQzs[index] = null;
                imagePinkQzs[index] = null;
                imageYellowQzs[index] = null;
            }

            ResourceManager resourceManager = Properties.Resources.ResourceManager;
            BitmapUnkhown = (Image)resourceManager.GetObject("unkhown");

            // Loading runs on a thread-pool thread while callers may already be reading the
            // arrays. Until the worker assigns a slot, that slot reads as null.
            this.backgroundWorker.RunWorkerAsync();
            // End   : imageGenerator
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ResourceManager resourceManager = Resources.ResourceManager;

            for (int index = 0; index < MAX_SVID_RESERVED; index++)
            {

                // Example: index 0 asks for "Blue_001" and index 254 asks for "Blue_255".
                // ResourceManager.GetObject returns null for a name it lacks, which leaves the
                // slot null.
                int svid = index + 1;
                imageBlue[index] = (Image)resourceManager.GetObject(string.Format("Blue_{0:D3}", svid));
                imageGray[index] = (Image)resourceManager.GetObject(string.Format("Gray_{0:D3}", svid));
                imageGreen[index] = (Image)resourceManager.GetObject(string.Format("Green_{0:D3}", svid));
                imageRed[index] = (Image)resourceManager.GetObject(string.Format("Red_{0:D3}", svid));
                imagePink[index] = (Image)resourceManager.GetObject(string.Format("Pink_{0:D3}", svid));
                imageYellow[index] = (Image)resourceManager.GetObject(string.Format("Yellow_{0:D3}", svid));
                imageKerria[index] = (Image)resourceManager.GetObject(string.Format("Kerria_{0:D3}", svid));
            }

            // QZSS 
            for (int index = 0; index < 10; index++)
            {
                // Slots 0 to 9 get QZS resources "_001_qzs" to "_010_qzs".
                int qzss = index + 1; // 1 to 10
                imageBlueQzs[index] = (Image)resourceManager.GetObject(string.Format("Blue_{0:D3}_qzs", qzss));
                imageGrayQzs[index] = (Image)resourceManager.GetObject(string.Format("Gray_{0:D3}_qzs", qzss));
                imagePinkQzs[index] = (Image)resourceManager.GetObject(string.Format("Pink_{0:D3}_qzs", qzss));
                imageYellowQzs[index] = (Image)resourceManager.GetObject(string.Format("Yellow_{0:D3}_qzs", qzss));
            }

            // Slots 54 to 62 get resources "Blue_055_qzs" to "Blue_063_qzs". This follows the same
            // rule of slot plus one.
            for (int index = 54; index < 63; index++)
            {
                int qzss = index + 1; //  55 to 63
                imageBlueQzs[index] = (Image)resourceManager.GetObject(string.Format("Blue_{0:D3}_qzs", qzss));
                imageGrayQzs[index] = (Image)resourceManager.GetObject(string.Format("Gray_{0:D3}_qzs", qzss));
                imagePinkQzs[index] = (Image)resourceManager.GetObject(string.Format("Pink_{0:D3}_qzs", qzss));
                imageYellowQzs[index] = (Image)resourceManager.GetObject(string.Format("Yellow_{0:D3}_qzs", qzss));
            }

            BitmapEW[0] = (Image)resourceManager.GetObject("EAST");
            BitmapEW[1] = (Image)resourceManager.GetObject("WEST");

            for (int i = 0; i <= 2; i++)
            {
                // Courses 0 to 4 use resource suffix _1 for scale 0 and _2 for scale 1. Courses 5
                // to 8 use one image for both scales. The type index i never changes which
                // resource is loaded, so all three types share the same images.
                for (int j = 0; j <= 1; j++)
                {
                    BitmapMap[0, i, j] = (Image)resourceManager.GetObject(string.Format("map_shinjyuku_{0}", j + 1));
                    BitmapMap[1, i, j] = (Image)resourceManager.GetObject(string.Format("map_picture_seaside_{0}", j + 1));
                    BitmapMap[2, i, j] = (Image)resourceManager.GetObject(string.Format("map_gotenyama_{0}", j + 1));
                    BitmapMap[3, i, j] = (Image)resourceManager.GetObject(string.Format("map_picture_osaki_{0}", j + 1));
                    BitmapMap[4, i, j] = (Image)resourceManager.GetObject(string.Format("map_shinagawa_{0}", j + 1));
					BitmapMap[5, i, j] = (Image)resourceManager.GetObject("map_ginza_100");
					BitmapMap[6, i, j] = (Image)resourceManager.GetObject("map_musashi_koyama_100");
					BitmapMap[7, i, j] = (Image)resourceManager.GetObject("map_kawasaki_station");
					BitmapMap[8, i, j] = (Image)resourceManager.GetObject("map_rainbow_1");
				}
            }

            BitmapPedestrianSignalBlue = (Image)resourceManager.GetObject("Pedestrian_signal_blue");
            BitmapPedestrianSignalRed = (Image)resourceManager.GetObject("Pedestrian_signal_red");

            // Enum.GetValues returns the members in ascending value order, so i2 matches each
            // member's value and BitmapPointGE[(int)point] holds that member's image. MAX comes
            // last and is skipped.
            int i2 = 0;
            foreach (PointGE point in Enum.GetValues(typeof(PointGE)))
            {
                string name = point.ToString();
                if (name.Equals("MAX"))
                {
                    continue;
                }

                BitmapPointGE[i2++] = (Image)resourceManager.GetObject(name);
            }
        }

        /// <summary>
        /// The index is the slot (satellite number minus one). There is no bounds check, so an
        /// index outside 0 to 254 throws IndexOutOfRangeException.
        /// </summary>
        public Image GetBitmapGray(int index)					// for SBAS
        {
            if (imageGray[index] != null)
                return imageGray[index];

            return this.BitmapUnkhown;
        }

        public Image GetBitmapPink(int index)					// for BSX
        {
            if (imagePink[index] != null)
                return imagePink[index];

            return this.BitmapUnkhown;
        }

        public Image GetBitmapYellow(int index)				// for QZSS
        {
            if (imageYellow[index] != null)
                return imageYellow[index];

            return this.BitmapUnkhown;
        }

        public Image GetBitmapBlue(int index)					// for GPS
        {
            if (imageBlue[index] != null)
                return imageBlue[index];

            return this.BitmapUnkhown;
        }

        public Image GetBitmapGreen(int index)					// for GLONASS
        {
            if (imageGreen[index] != null)
                return imageGreen[index];

            return this.BitmapUnkhown;
        }

        /// <summary>
        /// Red and Kerria go through getBitmap, which turns an index past the end into the fallback
        /// instead of an exception.
        /// </summary>
        public Image GetBitmapRed(int index)
        {
            return getBitmap(imageRed, index);
        }

        public Image GetBitmapKerria(int index)				// for Galileo
        {
            return getBitmap(imageKerria, index);
        }

        // QZSS
        public Image GetBitmapBlueQzs(int index)
        {
            if (imageBlueQzs[index] != null)
                return imageBlueQzs[index];

            return this.BitmapUnkhown;
        }

        public Image GetBitmapGrayQzs(int index)
        {
            if (imageGrayQzs[index] != null)
                return imageGrayQzs[index];

            return this.BitmapUnkhown;
        }

        public Image GetBitmapPinkQzs(int index)
        {
            if (imagePinkQzs[index] != null)
                return imagePinkQzs[index];

            return this.BitmapUnkhown;
        }

        public Image GetBitmapYellowQzs(int index)
        {
            if (imageYellowQzs[index] != null)
                return imageYellowQzs[index];

            return this.BitmapUnkhown;
        }

        /// <summary>
        /// Index 0 gives east and 1 gives west. Any other index throws.
        /// </summary>
        public Image GetBitmapEW(int index)
        {
            if (BitmapEW[index] != null)
                return BitmapEW[index];

            return this.BitmapUnkhown;
        }

        /// <summary>
        /// An index outside 10×3×2 throws. Course 9 is never loaded, so it returns the fallback.
        /// </summary>
        public Image GetBitmapMap(int course, int type, int scale)
        {
            if (BitmapMap[course, type, scale] != null)
                return BitmapMap[course, type, scale];

            return this.BitmapUnkhown;
        }

        /// <summary>
        /// Returns the field as it is, with no fallback. The result is null until the worker has
        /// loaded the signal images.
        /// </summary>
        public Image GetPedestrianSignal(bool ok)
        {
            Image bmp = null;

            if (ok)
            {
                bmp = BitmapPedestrianSignalBlue;
            }
            else
            {
                bmp = BitmapPedestrianSignalRed;
            }

            return bmp;
        }

        // チャネルが取得できない衛星用にチャネル欄に表示する紫アイコン
        public Image GetPurpleIcon(int index)
        {
            // The light color replaces the icon's bright teal and the dark color replaces its dark
            // teal.
            return getIconImage(index, this.purpleImageDic, Color.FromArgb(199, 171, 245), Color.FromArgb(162, 53, 148));
        }

        /// <summary>
        /// Only the upper bound is checked. A negative index still throws.
        /// </summary>
        private Image getBitmap(Image[] imageArray, int index)
        {
            if (index < imageArray.Length && imageArray[index] != null)
            {
                return imageArray[index];
            }

            return this.BitmapUnkhown;
        }

        /// <summary>
        /// Results are cached per index. The unknown fallback is cached only once the worker has
        /// finished, so a request made while loading is tried again on the next call.
        /// </summary>
        public Image getIconImage(int index, Dictionary<int, Image> dic, Color col1, Color col2)
        {
            Image img;
            // A cache hit returns the same Image instance that earlier calls got.
            if (dic.TryGetValue(index, out img))
            {
                return img;
            }

            img = null;
            // The purple icon is derived from the blue icon at the same slot. An index at or past
            // 255 skips the lookup and leads to the fallback.
            if (index < imageBlue.Length)
            {
                img = imageBlue[index];
            }

            if (img == null)
            {
                if (!this.backgroundWorker.IsBusy)
                    dic.Add(index, this.BitmapUnkhown);
                return this.BitmapUnkhown;
            }

            // Draws the blue icon onto a new bitmap of the same size. Pixels exactly (0,255,255)
            // become col1 and pixels exactly (0,128,128) become col2. All other pixels copy
            // unchanged.
            Bitmap bitmap = new Bitmap(img.Width, img.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ColorMap[] colorMap = new ColorMap[] { new ColorMap(), new ColorMap() }; // !!!!!!!! Teal
                colorMap[0].OldColor = Color.FromArgb(0, 255, 255);
                colorMap[0].NewColor = col1;
                colorMap[1].OldColor = Color.FromArgb(0, 128, 128);
                colorMap[1].NewColor = col2;

                using (ImageAttributes factoryRemapAttributes = new ImageAttributes())
                {
                    factoryRemapAttributes.SetRemapTable(colorMap);

                    g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, factoryRemapAttributes);
                }
            }

            // The cached bitmap is the one returned now and on every later call for this index.
            // Dictionary.Add throws if the key is already present.
            dic.Add(index, bitmap);
            return bitmap;
        }
    }
}
