/*
 * Collects the fixed data shared by the partial Form1 class: target and message enums, two
 * per-target command lookup tables, display colors, file extensions and layout and timeout
 * constants. The 11 columns of both command tables and the 11 entries of alm_eph_exts follow the
 * same order as the 11 NAVI_MSG members. Two small nested classes, TTFF and navigationControl,
 * carry per-instance state.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static field initializers run inside the type's static constructor, so
        /// GetCurrentMethod's DeclaringType is Form1 and NAME holds "Form1".
        /// </summary>
        private static readonly string NAME = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name;

        public enum TARGET
        {
            GEN1,
            GEN2,
            GEN3_TS,
            GEN3_ES,
            UBLOX,
            UBLOX7,
            MEDIA_TEK,
            MEDIA_TEK_GMS_B6,
            SIRF,
            MXL,
            NOKIA,
            /// <summary>
            /// Its value is the count of the members above it, 11.
            /// </summary>
            QUANTITY
        }
        public static readonly string EXTENSION_NAME = "ForCustomer";

        public static readonly bool IsOBBEVIK = false;
        public static readonly bool IsCUSTMER = true;
        public static readonly int groupBoxLocatoinOffset = 100;

        private static readonly string SECTION_NAME = "Main";
        private static readonly string CONNECT_STATE = "CONNECT";
        private static readonly string TARGET_NAME = "TARGET";
        public static readonly int PORT_TIMEOUT = 6000;
        public static readonly int FORM_TIMEOUT = 500;
        public static readonly long FW_TIMEOUT = 120000;
        public static readonly int OBBEVIK_WIDTH = 640;
        public static readonly int OBBEVIK_HEIGHT = 1024;
        /// <summary>
        /// Integer division of 640 by 10 gives 64.
        /// </summary>
        public static readonly int OBBEVIK_MERGIN_WIDTH = OBBEVIK_WIDTH/10;

        /// <summary>
        /// Rows follow the first four TARGET members, so indexing with a target above GEN3_ES
        /// (value 3) throws IndexOutOfRangeException. In the GEN1 row, columns 0 and 1 repeat, as
        /// do columns 5 and 6. The GEN2, GEN3_TS and GEN3_ES rows are identical.
        /// </summary>
        private static readonly string[,] getNaviCmd = new string[,]
        {
            /*GEN1    */ { "@AMO", "@AMO", "#QAO", "BALG", "AALG", "@EMO", "@EMO", "#QEO", "B1EG", "B2EG", "AEMG" },
            /*GEN2    */ { "GALG", "LALG", "QALG", "BALG", "AALG", "GEMG", "LEMG", "QEMG", "B1EG", "B2EG", "AEMG" },
            /*GEN3_TS */ { "GALG", "LALG", "QALG", "BALG", "AALG", "GEMG", "LEMG", "QEMG", "B1EG", "B2EG", "AEMG" },
            /*GEN3_ES */ { "GALG", "LALG", "QALG", "BALG", "AALG", "GEMG", "LEMG", "QEMG", "B1EG", "B2EG", "AEMG" },
        };
        /// <summary>
        /// Has the same 4×11 shape and column order as getNaviCmd, so one row and column index
        /// selects the matching entry in both tables.
        /// </summary>
        private static readonly string[,] sendNaviCmd = new string[,]
        {
            /*GEN1    */ { "@AMI", "@AMI", "#QAI", "BALS", "AALS", "@EMI", "@EMI", "#QEI", "B1ES", "B2ES", "AEMS" },
            /*GEN2    */ { "GALS", "LALS", "QALS", "BALS", "AALS", "GEMS", "LEMS", "QEMS", "B1ES", "B2ES", "AEMS" },
            /*GEN3_TS */ { "GALS", "LALS", "QALS", "BALS", "AALS", "GEMS", "LEMS", "QEMS", "B1ES", "B2ES", "AEMS" },
            /*GEN3_ES */ { "GALS", "LALS", "QALS", "BALS", "AALS", "GEMS", "LEMS", "QEMS", "B1ES", "B2ES", "AEMS" },
        };

        enum POSITIONING
        {
            UTC,
            UTC_POS,
            LATITUDE,
            LONGITUDE,
            ALTITUDE,
            VELOCITY,
            AZM,
            STATUS_POS,
            STATUS_VEL,
            DOP_POS,
            DOP_VEL,
            IDX_POS,
            IDX_VEL,
            CNF,
            T_OFFSET,
            OFFSET_SEC,
            WAAS,
            NOT_FIX,
            PPS,
            POS,
            EPHEMERIS,
            POSITIONING,
            CEP_POS,
            CEP_SPEED,
            TAU_GPS,
            /// <summary>
            /// Its value is 24, the number of members listed before it.
            /// </summary>
            QUANTITY
        }
        enum MONITOR
        {
            NONE,
            ALTITUDE,
            AZIMUTH,
            DOP_P,
            DOP_V,
            POS,
            SAT,
            SNR,
            SNR_FIX,
            SNR_VIEW,
            TCXO_OFFSET,
            TTFF,
            VELOCITY,
            SENSOR_FUSION,
        }
        public enum CMD
        {
            COLD,
            WARM,
            HOT,
            IDLE,
            SLEEP,
            GPS,
            GLONASS,
            BEIDOU,
            GPS_GLN,
            GPS_BDS,
        };
        public enum STATUS_BAR
        {
            SERIAL1,
            SERIAL2,
            ERROR,
            NAMEDPIPE,
            /// <summary>
            /// Its value is 4, one per status bar entry above it.
            /// </summary>
            QUANTITY
        }
        public enum NAVI_MSG
        {
            ALMANAC_GPS,
            ALMANAC_GLONASS,
            ALMANAC_QZS,
            ALMANAC_BDS,
            ALMANAC_GALILEO,
            EPHEMERIS_GPS,
            EPHEMERIS_GLONASS,
            EPHEMERIS_QZS,
            EPHEMERIS_BDS_D1,
            EPHEMERIS_BDS_D2,
            EPHEMERIS_GALILEO,
        }



        /* *
         * Color
         * */
        private static readonly Color Color_FIX = Color.Blue;
        private static readonly Color Color_FIX_GLN = Color.Green;
        private static readonly Color Color_FIX_RED = Color.Red;
        private static readonly Color Color_FIX_KERRIA = Color.FromArgb(255, 205, 119, 0);
        private static readonly Color Color_FIX_LABEL = Color.DeepSkyBlue;
        private static readonly Color Color_FIX_LABEL_CH = Color.DarkKhaki;
        private static readonly Color Color_LOCK = Color.DarkGoldenrod;
        private static readonly Color Color_NO_FIX = Color.DarkGray;
        private static readonly Color Color_DECODE = Color.SkyBlue;
        private static readonly Color Color_NODECODE = Color.Gainsboro;
        private static readonly Color Color_BACK_CH = Color.Brown;
        /// <summary>
        /// The file extensions are listed in NAVI_MSG order, so index 0 pairs with ALMANAC_GPS and
        /// index 10 with EPHEMERIS_GALILEO.
        /// </summary>
        private static readonly string[] alm_eph_exts = new string[] 
        { 
            "gpsalm",
            "glnalm",
            "qzsalm",
            "bdsalm",
            "galalm",
            "gpsepm",
            "glnepm",
            "qzsepm",
            "bd1epm",
            "bd2epm",
            "galepm"
        };
        /// <summary>
        /// The stopwatch runs from Clear until the first fixed Update, and time then keeps that
        /// elapsed span. Until Clear is first called the stopwatch is not running, so Update has no
        /// effect.
        /// </summary>
        private class TTFF
        {
            private System.Diagnostics.Stopwatch swt = new System.Diagnostics.Stopwatch();
            public long time;
            public long count;
            /// <summary>
            /// Sets time to zero and restarts timing from zero, but leaves count alone, so count
            /// accumulates across restarts.
            /// </summary>
            public void Clear()
            {
                time = 0;
                swt.Reset();
                swt.Start();
            }
            /// <summary>
            /// Stopping the stopwatch here makes later calls no-ops until the next Clear, so count
            /// rises at most once per Clear. For example, after Clear at 0 s, Update(false) at 3 s
            /// changes nothing, and Update(true) at 35 s sets time to 35000 and count to 1.
            /// </summary>
            public void Update(bool isFixed)
            {
                if (swt.IsRunning & isFixed)
                {
                    swt.Stop();
                    time = swt.ElapsedMilliseconds;
                    count++;
                }
            }
        }
        /// <summary>
        /// Groups a control with a MONITOR value and two stored points, one for a left placement
        /// and one for a right placement.
        /// </summary>
        private class navigationControl
        {
            public Control Control { get; set; }
            public MONITOR TargetDiagram { get; set; }
            public Point LocationLeft { get; set; }
            public Point LocationRight { get; set; }

        };
    }
}
