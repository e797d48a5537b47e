/*
 * Keeps the state behind a position scatter diagram and its time-series graphs, with positions in
 * thousandths of an arc-second (dividing by 3600*1000 gives degrees). UpdateFixedData writes each
 * fix into a 1000-slot ring of FixPlot points, sets or moves the diagram centre, and projects
 * points into pixel offsets from it. UpdateData keeps an 83-slot window of DopPlot samples with
 * the newest last. UpdatePosition and MoveCenter reproject after a width or pan change, and OnDraw
 * paints the points around pixel (430, 604).
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using NMEA_Parser;

namespace GNSS_Monitor
{
    public class PositionDiagram
    {
        /// <summary>
        /// Initial upper bounds for the altitude, azimuth, velocity, DOP and TCXO graph axes; Clear
        /// copies them into the Max_ fields and MIN_INIT_COMMON into the matching Min_ fields.
        /// </summary>
        public const int MAX_INIT_ALT = 250;
        public const int MAX_INIT_AZM = 270;
        public const int MAX_INIT_VEL = 500;
        public const int MAX_INIT_DOP = 250;
        public const int MAX_INIT_TCXO = 250;
        public const int MIN_INIT_COMMON = 0;
        public const int MIN_INIT_AZM = -90;
        public const int MAX_PLOT = 1000;
        /// <summary>
        /// Azimuth degrees per vertical pixel in AzmDiagramGetY, so a full 360-degree turn spans
        /// 180 pixels.
        /// </summary>
        const int DEGREE_PER_PIXEL = 2;
        /// <summary>
        /// Diagram centre in thousandths of an arc-second; the Deg/Min/Sec fields below hold the
        /// same position, split by setDegMinSec or taken from the fix.
        /// </summary>
        public double MidLat;
        public double MidLon;
        public int MidLatDeg { get; private set; }
        public int MidLatMin { get; private set; }
        public double MidLatSec;
        public int MidLonDeg;
        public int MidLonMin;
        public double MidLonSec;
        /// <summary>
        /// Slot in fixPlotArray that the next fix overwrites; it returns to 0 on reaching MAX_PLOT.
        /// </summary>
        public int numPlot { get; private set; }
        /// <summary>
        /// Set once any fix has been plotted since Clear.
        /// </summary>
        public bool PlotOk;
        /// <summary>
        /// Set when the ring has wrapped; from then on every loop covers all MAX_PLOT slots instead
        /// of the first numPlot.
        /// </summary>
        public bool PlotAllOk;
        public bool DrawCenterPos;

        /// <summary>
        /// Slot the next UpdateData call writes; Clear sets it to 82 so the first sample lands in
        /// the last slot.
        /// </summary>
        public int Current_adr;
        /// <summary>
        /// Number of filled DopPlot slots, capped at 83.
        /// </summary>
        public int Counter;
        public int Max_alt;         //Altitudeの上限
        public int Min_alt;         //Altitudeの下限
        public int Max_azm;         //Azimuthの上限
        public int Min_azm;         //Azimuthの下限
        public int Max_vel;         //Velocityの上限
        public int Min_vel;         //Velocityの下限
        public int Max_dop;         //Dopの上限
        public int Min_dop;         //Dopの下限
        public int Max_tcxo;        //Tcxoの上限
        public int Min_tcxo;        //Tcxoの下限

        /// <summary>
        /// One stored fix: its raw latitude and longitude, plus its pixel offset from the centre as
        /// last computed by UdpatePosition.
        /// </summary>
        public class FixPlot
        {
            public Int64 Latitude { get; private set; }
            public Int64 Longitude { get; private set; }
            public Int32 X { get; private set; }
            public Int32 Y { get; private set; }
            public FixPlot() { }
            public void Update(FixInfo fixInfo)
            {
                // The casts truncate to whole thousandths of an arc-second.
                Latitude = (Int64)fixInfo.GetLatitude();
                Longitude = (Int64)fixInfo.GetLongitude();
            }
            /// <summary>
            /// X grows when the point lies west of the centre and Y when it lies south, so OnDraw
            /// subtracts X and adds Y. For a point 1000 units east with LonBase 0.0253 and valWidth
            /// 2, xx is -25.3 and X becomes -50 after truncation toward zero.
            /// </summary>
            public void UdpatePosition(double MidLon, double LonBase, double MidLat, double LatBase, double valWidth)
            {
                double xx = (MidLon - Longitude) * LonBase;
                double yy = (MidLat - Latitude) * LatBase;
                X = (Int32)(xx * valWidth);
                Y = (Int32)(yy * valWidth);
            }
        }       // End of class FixPlot

        private FixPlot[] fixPlotArray = new FixPlot[MAX_PLOT]; //7桁csvファイル対応のため1000とした。

        private DopPlot[] dopPlotArray = new DopPlot[83]; //準天頂や衛星群対応のため83とした。

        /// <summary>
        /// One time-series sample; Dop_pos and Dop_vel each hold the P, H and V values in that
        /// order.
        /// </summary>
        public class DopPlot
        {
            public Int32 Altitude { get; private set; }
            public Int32 Azm { get; private set; }
            public Int32 Vel { get; private set; }
            public Int32 Speed { get; private set; }
            public Int32[] Dop_pos { get; private set; }
            public Int32[] Dop_vel { get; private set; }
            public Int32 Tcxo { get; private set; }

            public DopPlot()
            {
                Dop_pos = new Int32[3];
                Dop_vel = new Int32[3];
            }

            public void Clear()
            {
                Altitude = 0;
                Azm = 0;
                Tcxo = 0;
                Vel = 0;
                Speed = 0;
                for (int ii = 0; ii < 3; ii++)
                {
                    Dop_pos[ii] = 0;
                    Dop_vel[ii] = 0;
                }
            }

            /// <summary>
            /// Speeds and DOPs are multiplied by 10 and truncated, so a PDOP of 1.27 is kept as 12;
            /// a missing DOP becomes 0.
            /// </summary>
            public void Update(FixInfo fixInfo)
            {
                Altitude = (Int32)fixInfo.GetAltitude();
                Azm = (Int32)fixInfo.GetDirectionT();
                Vel = (Int32)(fixInfo.GetSpeedK() * 10.0);
                Speed = (Int32)(fixInfo.GetSpeed() * 10.0);
                Dop_pos[0] = (Int32)((fixInfo.PosPDop ?? 0) * 10.0);
                Dop_pos[1] = (Int32)((fixInfo.PosHDop ?? 0) * 10.0);
                Dop_pos[2] = (Int32)((fixInfo.PosVDop ?? 0) * 10.0);
                Dop_vel[0] = (Int32)((fixInfo.VelPDop ?? 0) * 10.0);
                Dop_vel[1] = (Int32)((fixInfo.VelHDop ?? 0) * 10.0);
                Dop_vel[2] = (Int32)((fixInfo.VelVDop ?? 0) * 10.0);
                Tcxo = (Int32)(fixInfo.GetTcxoOffset());

            }
        }       // End of class DopPlot

        /// <summary>
        /// Resets centre, counters, axis limits and running average and zeroes every DopPlot. The
        /// FixPlot slots keep old values but are ignored because numPlot and PlotAllOk reset; the
        /// SetLocation position, LatBase and LonBase are kept.
        /// </summary>
        public void Clear()
        {
            MidLat = 0.0;
            MidLon = 0.0;
            MidLatDeg = 0;
            MidLatMin = 0;
            MidLatSec = 0.0;
            MidLonDeg = 0;
            MidLonMin = 0;
            MidLonSec = 0.0;
            numPlot = 0;
            PlotOk = false;
            PlotAllOk = false;
            PlotOk = false;
            PlotAllOk = false;
            Current_adr = 82;
            Counter = 0;
            Max_alt = PositionDiagram.MAX_INIT_ALT;
            Min_alt = PositionDiagram.MIN_INIT_COMMON;
            Max_azm = PositionDiagram.MAX_INIT_AZM;
            Min_azm = PositionDiagram.MIN_INIT_COMMON;
            Max_vel = PositionDiagram.MAX_INIT_VEL;
            Min_vel = PositionDiagram.MIN_INIT_COMMON;
            Max_dop = PositionDiagram.MAX_INIT_DOP;
            Min_dop = PositionDiagram.MIN_INIT_COMMON;
            Max_tcxo = PositionDiagram.MAX_INIT_TCXO;
            Min_tcxo = PositionDiagram.MIN_INIT_COMMON;

            numAllFix = 0;
            numPlot = 0;
            sumLatitude = 0.0;
            sumLongitude = 0.0;
            aveLatitude = 0.0;
            aveLongitude = 0.0;

            for (int ii = 0; ii < 83; ii++)
            {
                dopPlotArray[ii].Clear();
            }
        }// End of Clear

        /// <summary>
        /// Index must lie in 0..MAX_PLOT-1; slots at or above numPlot are stale until PlotAllOk is
        /// set.
        /// </summary>
        public FixPlot GetFixPlot(int index)
        {
            return fixPlotArray[index];
        }
        /// <summary>
        /// Index 0..82: the newest sample is at 82, and until the window fills only the last
        /// Counter slots hold samples.
        /// </summary>
        public DopPlot GetDopPlot(int index)
        {
            return dopPlotArray[index];
        }


        // Basestationsの表示のための設定 add 2018.9.3
        public void SetLocation(double lat,double lon)
        {
            // Location in degrees; if either value is non-zero, UpdateCenterPosition centres on it
            // instead of the fix, so (0, 0) means no location.
            this.location_lat = lat;
            this.location_lon = lon;
        }
        private double location_lat;
        private double location_lon;

        /* 位置情報のダイアグラムの各要素を計算する
         * 	引数:
         *		WIDTH = ダイアグラム幅
         *		scale = ダイアグラム幅の最大値
         *		bChild  = チャイルドモード(PlotData保存機能) ON or OFF
         * */
        public int numAllFix;
        /// <summary>
        /// Sum of fix latitudes in degrees since Clear; with numAllFix it gives a mean over every
        /// fix, not just the 1000 kept for plotting.
        /// </summary>
        private double sumLatitude;
        private double sumLongitude;
        public double aveLatitude { get; private set; }
        public double aveLongitude { get; private set; }

        /// <summary>
        /// Scale factors from one thousandth of an arc-second to diagram units; LonBase is
        /// recomputed from the centre latitude, while LatBase keeps its constructor value.
        /// </summary>
        public double LatBase { get; private set; }
        public double LonBase { get; private set; }
        private Random random = new Random();

        /// <summary>
        /// Both arrays are filled with objects before Clear runs, because Clear calls DopPlot.Clear
        /// on all 83 slots.
        /// </summary>
        public PositionDiagram()
        {
            for (int ii = 0; ii < MAX_PLOT; ii++)
            {
                fixPlotArray[ii] = new FixPlot();
            }
            for (int ii = 0; ii < 83; ii++)
            {
                dopPlotArray[ii] = new DopPlot();
            }

            LatBase = 0.0315;
            LonBase = 0.0253;
            Clear();
        }


        // =========================================
        // 位置情報のダイアグラムを更新します
        // =========================================
        public void UpdateFixedData(FixInfo fixInfo, double WIDTH, double scale, bool bChild)
        {
            // Running mean in degrees: with latitudes 35.0 and 35.2, aveLatitude is 35.1 after the
            // second fix.
            numAllFix += 1;
            sumLatitude += fixInfo.GetLatitude() / (3600.0 * 1000.0);
            sumLongitude += fixInfo.GetLongitude() / (3600.0 * 1000.0);
                 
            aveLatitude = sumLatitude / numAllFix;
            aveLongitude = sumLongitude / numAllFix;
            PlotOk = true;


            /*データを入れていく*/
            FixPlot fp = fixPlotArray[numPlot];
            // The new fix overwrites the slot at numPlot, which after a wrap holds the oldest
            // point.
            fp.Update(fixInfo);


            // 【チャイルドモードと通常モード】 XY座標に変化を与えるデータを表示するときだけ更新
            if (bChild)
            {
                // Child mode never moves the centre; it reprojects the stored points with the
                // current centre and WIDTH, then the new point.
                int count = numPlot;
                if (PlotAllOk)
                {
                    count = MAX_PLOT;
                }

                for (int ii = 0; ii < count; ii++)
                {
                    fixPlotArray[ii].UdpatePosition(MidLon, LonBase, MidLat, LatBase, WIDTH);
                }

                fp.UdpatePosition(MidLon, LonBase, MidLat, LatBase, WIDTH);

            }
            else
            {
                /* 【通常モード】図の中心
                 * Diagramの中心(基準)を最初のデータにする & 基準との差分に応じて中心地を移動 */
                if (numPlot == 0 && PlotAllOk == false)
                {
                    // The first point after Clear sets the centre, to this fix or to the
                    // SetLocation position.
                    UpdateCenterPosition(fixInfo);
                    fp.UdpatePosition(MidLon, LonBase, MidLat, LatBase, WIDTH);
                }
                else
                {
                    int count = numPlot;
                    //plotオーバー
                    if (numPlot == 0 && PlotAllOk)
                    {
                        count = MAX_PLOT;
                    }

                     /*新しい点の、中心座標との差 ×　lat,lon基準　が描画範囲を超えたら中心を移動*/
                    if (Math.Abs(MidLat - fp.Latitude) * (LatBase) > ((scale) * 9.0) 
                        || Math.Abs(MidLon - fp.Longitude) * (LonBase) > ((scale) * 10.0))
                    {
                        // With scale 1 the centre moves once the new point is more than about 286
                        // units (9 / 0.0315) north or south, or about 395 units (10 / 0.0253) east
                        // or west at that LonBase. Every stored point is then reprojected; with a
                        // SetLocation position the centre returns there, not to the fix.
                        UpdateCenterPosition(fixInfo);
                        count = numPlot;
                        if (PlotAllOk)
                        {
                            count = MAX_PLOT;
                        }

                        for (int ii = 0; ii < count; ii++)
                        {
                            fixPlotArray[ii].UdpatePosition(MidLon, LonBase, MidLat, LatBase, WIDTH); //fixのみ
                        }
                    }
                    fp.UdpatePosition(MidLon, LonBase, MidLat, LatBase, WIDTH);
                }
            }



            /*fixPlotが1000を超えたとき、やり直し*/
            if (++numPlot >= MAX_PLOT)
            {
                // After the 1000th point numPlot returns to 0 and PlotAllOk stays set until Clear.
                PlotAllOk = true;
                numPlot = 0;
            }
        }
        // ========== End of UpdateFixedData ==========



        // ================================
        // 動的に変化する値を更新します
        // ===============================
        public void UpdateData(FixInfo fixInfo)
        {

            // Once full, each call shifts the samples one slot toward 0, dropping slot 0 and
            // putting a fresh DopPlot at 82. The first call skips this because Clear leaves
            // Current_adr at 82.
            if (Current_adr >= 83)      //最後まで埋まったら1つずつ前へずらす
            {
                Current_adr = (82);
                {
                    for (int ii = 1; ii < 83; ii++)
                    {
                        dopPlotArray[ii - 1] = dopPlotArray[ii];
                    }
                }
                dopPlotArray[Current_adr] = new DopPlot();
            }

            dopPlotArray[Current_adr].Update(fixInfo);

            ++Current_adr;
            if(Counter < 83)
            {
                ++Counter;
            }
        }
        // ========== End of UpdateData ==========

        public void CopyCenterPosition(PositionDiagram src)
        {
            // Copies only the centre and scale factors; stored points keep their old X and Y until
            // UpdatePosition reprojects them.
            LonBase = src.LonBase;
            LatBase = src.LatBase;
            MidLat = src.MidLat;
            MidLon = src.MidLon;
            MidLatDeg = src.MidLatDeg;
            MidLatMin = src.MidLatMin;
            MidLatSec = src.MidLatSec;
            MidLonDeg = src.MidLonDeg;
            MidLonMin = src.MidLonMin;
            MidLonSec = src.MidLonSec;
        }

        /// <summary>
        /// Maps the sample's heading to a y pixel around 604. Without center180, 0 degrees sits at
        /// 604: 90 gives 559 and 270, taken as -90, gives 649. With center180, 180 sits at 604: 90
        /// gives 649 and 270 gives 559. Integer division truncates, so odd degrees lose half a
        /// pixel.
        /// </summary>
        public void AzmDiagramGetY(bool center180, int index, out int y)
        {
            DopPlot dop = dopPlotArray[index];
            if (dop.Azm < 180)
            {
                if (center180 == false)
                {
                    y = 604 - dop.Azm / DEGREE_PER_PIXEL;
                }
                else
                {
                    y = 604 + (180 - dop.Azm) / DEGREE_PER_PIXEL;
                }
            }
            else
            {
                if (center180 == false)
                {
                    y = 604 - (dop.Azm - 360) / DEGREE_PER_PIXEL;
                }
                else
                {
                    y = 604 - (180 + (dop.Azm - 360)) / DEGREE_PER_PIXEL;
                }
            }
        }

        /// <summary>
        /// Reprojects every valid stored point with the current centre and the given width, as
        /// needed after the centre or width changes.
        /// </summary>
        public void UpdatePosition(double width)
        {
            int count = numPlot;
            if(PlotAllOk)
            {
                count = MAX_PLOT;
            }

            for (int ii = 0; ii < count; ii++)
            {
                fixPlotArray[ii].UdpatePosition(MidLon, LonBase, MidLat, LatBase, width);
            }
        }

        /// <summary>
        /// pen needs at least four entries: highlight foreground and background for the newest
        /// point, then normal foreground and background.
        /// </summary>
        public void OnDraw(Graphics g ,int x, int diff_x, int diff_y, double scale, Pen[]pen)
        {
            int lastPoint = 0;

            //最後の点を強調表示するためのペン
            Pen lastFG = pen[0];
            Pen lastBG = pen[1];
            Pen FG = pen[2];
            Pen BG = pen[3];

            int count = numPlot;
            if(PlotAllOk)
            {
                count = MAX_PLOT;
            }

            if (count != 0)
            {

                const double valLimitX = 165.0;     // リミットX座標
                const double valLimitY = 143.0;     // リミットY座標

                for (int ii = 0; ii < count; ii++)
                {
                    // lastPoint ends as numPlot-1, the newest fix; when numPlot is 0 it stays 0.
                    if (numPlot > 0)
                    {
                        if (ii == (numPlot - 1))
                        {
                            lastPoint = ii;
                        }
                    }
                    FixPlot fp = fixPlotArray[ii];

                    // A point is drawn only when its scaled offset lies within 165 by 143 pixels
                    // of the centre: an 8-pixel background circle with a 4-pixel foreground circle
                    // inside, centred on (430 - X/scale + x - diff_x, 604 + Y/scale - diff_y).
                    if ((Math.Abs(fp.X / scale) < valLimitX) && (Math.Abs(fp.Y / scale) < valLimitY))
                    {
                        g.DrawEllipse(BG, (int)(430.0 - fp.X / scale - 4 + x - diff_x), (int)(604.0 + fp.Y / scale - 4 - diff_y), 8, 8);
                        g.DrawEllipse(FG, (int)(430.0 - fp.X / scale - 2 + x - diff_x), (int)(604.0 + fp.Y / scale - 2 - diff_y), 4, 4);
                    }
                }

                // The newest point is drawn once more, last, so its highlight pens lie on top of
                // the others.
                FixPlot fp_last = fixPlotArray[lastPoint];

                if ((Math.Abs(fp_last.X / scale) < valLimitX) && (Math.Abs(fp_last.Y / scale) < valLimitY))
                {
                    g.DrawEllipse(lastBG, (int)(430.0 - fp_last.X / scale - 4 + x - diff_x), (int)(604.0 + fp_last.Y / scale - 4 -  diff_y), 8, 8);
                    g.DrawEllipse(lastFG, (int)(430.0 - fp_last.X / scale - 2 + x - diff_x), (int)(604.0 + fp_last.Y / scale - 2 - diff_y), 4, 4);
                }
            }
        }       // End of OnDraw

        public void UpdateCenterPosition(FixInfo fixInfo)
        {
            // A SetLocation position of (0, 0) counts as unset and the fix becomes the centre;
            // otherwise the stored location does, whatever the fix; 35.5 degrees becomes
            // 127,800,000 units.
            if (location_lat == 0.0 && location_lon == 0.0)
            {
                MidLat = fixInfo.GetLatitude();
                MidLon = fixInfo.GetLongitude();
                MidLatDeg = fixInfo.GetLatDeg();
                MidLatMin = fixInfo.GetLatMin();
                MidLatSec = fixInfo.GetLatSec();
                MidLonDeg = fixInfo.GetLonDeg();
                MidLonMin = fixInfo.GetLonMin();
                MidLonSec = fixInfo.GetLonSec();
            }
            else
            {
                //緯度経度*3600(秒)*1000(さらに1000倍した、とっても細かい値)
                MidLat = this.location_lat * 3600.0 * 1000;
                MidLon = this.location_lon * 3600.0 * 1000;
                setDegMinSec();
            }

            // Lon方向の間隔を緯度に応じて近似するための値
            setLonBase();
        }

        /// <summary>
        /// Pans the centre by a pixel offset, the inverse of UdpatePosition: with y 10, LatBase
        /// 0.0315 and width 2, MidLat drops by about 159 units. LonBase is refreshed from the new
        /// latitude before the longitude step uses it.
        /// </summary>
        public void MoveCenter(double x,double y, double width)
        {
            MidLat -= y / LatBase / width;
            setLonBase();
            MidLon += x/LonBase/width;
            setDegMinSec();
        }

        private void setDegMinSec()
        {
            // Floor keeps minutes and seconds positive for negative positions: -35.5 degrees gives
            // -36 degrees 30 minutes. 127,845,000 units (35.5125 degrees) gives 35 degrees, 30
            // minutes, 45 seconds.
            MidLatDeg = (int)Math.Floor(MidLat / (3600.0 * 1000.0));
            MidLatMin = (int)Math.Floor((MidLat / (3600.0 * 1000.0) - MidLatDeg) * 60);
            MidLatSec = (((MidLat / (3600.0 * 1000.0) - MidLatDeg) * 60) - MidLatMin) * 60;
            MidLonDeg = (int)Math.Floor(MidLon / (3600.0 * 1000.0));
            MidLonMin = (int)Math.Floor((MidLon / (3600.0 * 1000.0) - MidLonDeg) * 60);
            MidLonSec = (((MidLon / (3600.0 * 1000.0) - MidLonDeg) * 60) - MidLonMin) * 60;
        }

        private void setLonBase()
        {
            // LonBase scales with the cosine of the centre latitude: about 0.0312 at the equator
            // and 0.0158 at 60 degrees.
            LonBase = (0.3 + 20037508.3427892440 * Math.Cos((MidLat / (3600.0 * 1000.0)) * Math.PI / 180.0) / (180.0 * 3600.0));
            // The 0.3 added before this division adds 0.0003 to every LonBase, so at 90 degrees it
            // is 0.0003 rather than 0.
            LonBase = LonBase / 1000.0;
        }
    }   // End of  class PositionDiagram
}       // End of namespace GNSS_Monitor
