/*
 * Turns parsed NMEA satellite data into a sky plot and its tooltips. CalcPosition walks the five
 * in-view lists and gives each satellite a tracking or fix state from the channel and fix data. It
 * converts elevation and azimuth into pixel offsets from a ring centre, filling parallel per-slot
 * arrays and the NumSv count. OnDrawCircle and OnDrawCircleSmall draw elevation rings and axes,
 * and DrawEW places two images beside the large ring. OnDraw paints each stored satellite as an
 * icon, filtered by the Dsp flags, with an optional state bar, and appends one tooltip entry per
 * drawn icon. CalcPosition must run before OnDraw, the x, diff_x and diff_y arguments shift every
 * drawing method the same way, and this class only appends to ToolTipDataList and never empties
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using NMEA_Parser;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public class SatelliteDiagram
    {
        //         #define  NUM_CH      36                  //受信CH数     
        private const int NUM_CH = 36;

        private const int NUM_1SAT_TEXTBOX = 11;

        //         #define  WIDTH      15                  //線の幅
        private const int WIDTH = 15;

        //         #define  DLL_LOCK   1                   //コードロック        
        private const int DLL_LOCK = 1;

        //         #define  P_ONLY_FIX 2                   //測位のみ
        private const int P_ONLY_FIX = 2;

        //         #define P_AND_V_FIX 3                   //測位と測速
        private const int P_AND_V_FIX = 3;

        //         #define  NO_CH      4                   //チャンネルなし 
        private const int NO_CH = 4;

        //         #define V_ONLY_FIX 5
        private const int V_ONLY_FIX = 5;

        //速度ベクトル
        //0.5m/sをMAXとして線を描く
        //35.7度を5mmと換算しているから60度の傾斜をつけて5mm以内に収めるためには(60/35)*1.6*5。よって，5度増える毎に値をあげる。
        //LIMIT_SPEEDは5mmの描画定規
        public const double LIMIT_SPEED = 1.6181229773462782;

        
        //Y方向の座標数        
        public const int NUM_Y = 9;

        //X方向の座標数
        public const int NUM_X = 10;

        //共通のサイズ
        public const int COMMON_SIZE_X = 339;

        //左上の表のXの位置
        public const int LOCATION_LEFT_X1 = 261;
        public const int LOCATION_LEFT_X2 = LOCATION_LEFT_X1 + COMMON_SIZE_X;

        //下左の表のXの幅
        public const int LOCATION_LEFT_X3 = 261 + 30;

        //下左の表のYのXの幅
        public const int LOCATION_LEFT_X4 = 430;

        //右上の表のXの位置
        public const int LOCATION_RIGHT_X1 = LOCATION_RIGHT_X2 - COMMON_SIZE_X;
        public const int LOCATION_RIGHT_X2 = 261 + COMMON_SIZE_X + COMMON_SIZE_X;

        //共通のサイズ
        public const int COMMON_SIZE_Y = 295;

        //左上の表のYの位置
        public const int LOCATION_COMMON_Y1 = 396 + 61;

        //左下のYの位置
        public const int LOCATION_COMMON_Y2 = LOCATION_COMMON_Y1 + COMMON_SIZE_Y;

        //下左の表のYの幅
        public const int LOCATION_COMMON_Y3 = 735;

        //下左の表のYのYの幅
        public const int LOCATION_COMMON_Y4 = 604;

        //基準となる座標開始X
        public const int LOCATION_BASE_X = 298;

        //基準となる座標開始Y
        public const int LOCATION_BASE_Y = 396 + 37;

        //CN比レベルのX座標
        public const int LVLBAR_X = 337 + 292;

        //CN比レベルのY座標
        public const int LVLBAR_Y = 456 + 1 + 3;

        //CN比レベルの長さ
        public const int LVLBAR_H = 18;

        //CN比（マルチパス未検出時）
        public const int LVLBAR_MUL = 5;

        //XY座標の間隔
        public const int WIDTH_Y_COMMON = 50;
        public const int WIDTH_X_COMMON = 100;

        //OFFSET
        public const int OFFSET = 20;

        //半径を1.x倍の大きさで表示させたい場合はの数値を設定する
        public const double RATE_CIRCLE = 1.0;

        //左下と右下の共通スタート位置
        public const int CENTER = 0;


        //左上の円の半径
        public const byte RX_80 = 20;
        /// <summary>
        /// Large-ring radii shrink 15 px per 10° of elevation, from 140 at 0° to 20 at 80°. r_tbl
        /// lists them from 0° upward and ends in 0 for 90°, so CalcPosition can read entries q and
        /// q + 1 for any elevation below 90.
        /// </summary>
        public const byte RX_70 = 35;
        public const byte RX_60 = 50;
        public const byte RX_50 = 65;
        public const byte RX_40 = 80;
        public const byte RX_30 = 95;
        public const byte RX_20 = 110;
        public const byte RX_10 = 125;
        public const byte RX_00 = 140;

        //上XY共通の半径
        public const double RY_80 = 20;
        public const double RY_70 = 35;
        public const double RY_60 = 50;
        public const double RY_50 = 65;
        public const double RY_40 = 80;
        public const double RY_30 = 95;
        public const double RY_20 = 110;
        public const double RY_10 = 125;
        public const double RY_00 = 140;

        //右下の円の半径(80%から10%用で使う)
        public const byte WIDTH_SMALL = 8;
        /// <summary>
        /// Small-ring radii shrink 8 px (WIDTH_SMALL) per 10° of elevation, from 72 at 0° to 8 at
        /// 80°, and r_tbl_small ends in 0 the same way as r_tbl.
        /// </summary>
        public const byte RX_80_SMALL = 8;
        public const byte RX_70_SMALL = 16;
        public const byte RX_60_SMALL = 24;
        public const byte RX_50_SMALL = 32;
        public const byte RX_40_SMALL = 40;
        public const byte RX_30_SMALL = 48;
        public const byte RX_20_SMALL = 56;
        public const byte RX_10_SMALL = 64;
        public const byte RX_00_SMALL = 72;

        //右下と下左の円上XY共通の半径
        public const double RY_80_SMALL = 8;
        public const double RY_70_SMALL = 16;
        public const double RY_60_SMALL = 24;
        public const double RY_50_SMALL = 32;
        public const double RY_40_SMALL = 40;
        public const double RY_30_SMALL = 48;
        public const double RY_20_SMALL = 56;
        public const double RY_10_SMALL = 64;
        public const double RY_00_SMALL = 72;

        //左上の90度ー上の角度
        private byte[] r_tbl = { RX_00, RX_10, RX_20, RX_30, RX_40, RX_50, RX_60, RX_70, RX_80, 0 };

        //右下の90度ー上の角度
        private byte[] r_tbl_small = { RX_00_SMALL, RX_10_SMALL, RX_20_SMALL, RX_30_SMALL, RX_40_SMALL, RX_50_SMALL, RX_60_SMALL, RX_70_SMALL, RX_80_SMALL, 0 };

        //どこから算出したか？
        private const int GOTENYAMA = 1;
        private const double AVG_LAT_GOTEN = 128243850.06573468;
        private const double AVG_LON_GOTEN = 503038034.9776764;

        private const int OSAKIOVAL = 2;
        private const double AVG_LAT_OSAKI = 128239442.20000013;
        private const double AVG_LON_OSAKI = 503024058;

        private const int TENNOZU = 3;
        private const double AVG_LAT_TEN = 128226552.00000012;
        private const double AVG_LON_TEN = 503096645.9999999;
        
        //SAT個体情報
        private int[]  SvId;
        /// <summary>
        /// Parallel per-slot arrays of NUM_CH (36) entries; slot i in each array describes the same
        /// satellite, and only slots below NumSv are valid after CalcPosition.
        /// </summary>
        private Satellite.TYPE[] SvType;
        private byte[] SvStat;
        private int[] SvPosX;
        private int[] SvPosY;

        /// <summary>
        /// Count of valid slots, at most 36, so a byte holds it.
        /// </summary>
        private byte NumSv;

        private ImageProxy imageProxy;

        //コンストラクタ
        public SatelliteDiagram(ImageProxy imageProxy)
        {
            SvId = new int[NUM_CH];
            SvType = new Satellite.TYPE[NUM_CH];
            SvStat = new byte[NUM_CH];
            SvPosX = new int[NUM_CH];
            SvPosY = new int[NUM_CH];

            NumSv = 0;
            this.imageProxy = imageProxy;

            // Every constellation and the state bar are shown until a caller clears these flags.
            DspGps = true;
            DspGlonass = true;
            DspBeidou = true;
            DspGalileo = true;
            DspQzss = true;
            VisibleBar = true;

            ToolTipDataList = new List<SatelliteToolTipData>();
        }

        public bool DspGps { get; set; }
        public bool DspGlonass { get; set; }
        public bool DspBeidou { get; set; }
        public bool DspGalileo { get; set; }
        public bool DspQzss { get; set; }

        public bool VisibleBar { get; set; }

        public List<SatelliteToolTipData> ToolTipDataList { get; private set; }

        // 関数名    ：Clear
        // 概　略    ：衛星測位状況を初期化
        // 引き渡し値：なし
        // 戻り値　　：なし
        public void Clear()
        {
            // Only the count is reset; the arrays keep old values, but OnDraw reads nothing past
            // NumSv, so it draws no satellites until CalcPosition runs again.
            NumSv = 0;
        }

        //今回は拡大縮小処理は必要ないので無視
        // 関数名    ：CalcPosition
        // 概　略    ：衛星位置を計算
        // 引き渡し値：nmeaData 計算結果
        // 引き渡し値：numFile ファイル
        // 戻り値　　：なし
        public void CalcPosition(Parser nmeaData, int numFile)
        {
            // sat_num is the next free slot and ends as the new NumSv.
            int sat_num = 0;
            int wRemainder, wQuotient;
            long dwDifference;
            double pltDistance, dRad, dTmp;
            double pltDistanceX, pltDistanceY;


            // ViewInfo must hold at least five lists; satellites from all of them share the same
            // 36 slots in list order.
            for (int i = 0; i < 5; i++)
            {
                ViewSvInfo viewInfo = nmeaData.ViewInfo[i];
                for (int j = 0; j < viewInfo.GetNumSat(); j++)
                {
                    // A satellite is skipped when SvID is 0 or when elevation and azimuth are both
                    // 0; a missing angle counts as 0 through GetValueOrDefault, so a satellite
                    // with neither angle is skipped too.
                    Satellite sat = viewInfo.GetSatellie(j);

                    //表示対象外の場合
                    if ((sat.SvID == 0) || (sat.Elevation.GetValueOrDefault() == 0 && sat.Azimuth.GetValueOrDefault() == 0))
                    {
                        continue;
                    }

                    // Negative elevations are dropped, and once 36 slots are filled every further
                    // satellite is dropped without notice.
                    if ((sat.SvID != 0) && (sat.Elevation.GetValueOrDefault() >= 0) && (sat_num < NUM_CH))
                    {
                        int k;

                        // State 0 remains when a channel matches but its DllStatus is neither the
                        // locked value nor negative; getToolTipMsg shows it as "Tracking DLL
                        // Unlocked" and getBarImage draws it as a dashed outline.
                        SvStat[sat_num] = 0;
                        SvId[sat_num] = sat.SvID;
                        SvType[sat_num] = sat.Type;

                        //受信状態の読込
                        for (k = 0; k < 64; k++)
                        {
                            // The 64 channel entries are searched by Id, not SvID, and the first
                            // match decides the channel state.
                            if (sat.Id == nmeaData.ChInfo.GetSatellite(k).Id)
                            {
                                int trackedStatus;

                                // The DllStatus that counts as locked depends on GetCoperDllStat:
                                // 9 when it returns true, otherwise DLL_LOCK + 3, which is 4.
                                if (nmeaData.ChInfo.GetCoperDllStat())
                                {
                                    trackedStatus = 9;
                                }
                                else
                                {
                                    trackedStatus = DLL_LOCK + 3;
                                }

                                if (nmeaData.ChInfo.GetSatellite(k).DllStatus == trackedStatus)
                                {
                                    SvStat[sat_num] = DLL_LOCK;
                                }
                                
                                // A negative DllStatus overrides a lock and marks the slot as
                                // having no channel.
                                if ((nmeaData.ChInfo.GetSatellite(k).DllStatus < 0))
                                {
                                    SvStat[sat_num] = NO_CH;
                                }
                                break;
                            }
                        }

                        // k reaches 64 only when the search ran out without a break, meaning no
                        // channel holds this satellite.
                        if (k == 64)
                        {
                            SvStat[sat_num] = NO_CH;
                        }

                        // Fix lists take precedence over channel state: a satellite used for
                        // position becomes P_ONLY_FIX whatever the channel said. This loop must
                        // run before the velocity loop, which upgrades that value.
                        for (k = 0; k < nmeaData.Fix.GetNumPosSat(); k++)
                        {
                            if (sat.Id == nmeaData.Fix.GetPosSvid(k))
                            {
                                SvStat[sat_num] = P_ONLY_FIX;
                                break;
                            }
                        }

                        for (k = 0; k < nmeaData.Fix.GetNumVelSat(); k++)
                        {
                            if (sat.Id == nmeaData.Fix.GetVelSvid(k))
                            {
                                // Position plus velocity gives P_AND_V_FIX; velocity alone gives
                                // V_ONLY_FIX and replaces any channel state.
                                if (SvStat[sat_num] == P_ONLY_FIX)
                                {
                                    SvStat[sat_num] = P_AND_V_FIX;
                                    break;
                                }

                                SvStat[sat_num] = V_ONLY_FIX;
                                break;
                            }
                        }
                
                        //左上の円
                        //ここに書いてあるのは1面上のスモールの演算結果
                        //together_SatelliteDiagramも計算している。
                        //実際にはこのコードは左上の円のだけになる。右下の演算結果は下の方にかかれている
                        //10度ごとの値を算出(下1桁を0捨て1入れして10で割った値)
                        wRemainder = sat.Elevation.GetValueOrDefault() % NUM_X;
                        //10度単位の値を算出(上の値を10で割る)
                        wQuotient = (int)(sat.Elevation.GetValueOrDefault() / NUM_X);
                        // The radius is interpolated linearly inside each 10° band. For elevation
                        // 35 the remainder is 5 and the quotient 3, so the large table gives 95 -
                        // |95 - 80| * 5 / 10 = 87.5 and the small one 48 - 8 * 5 / 10 = 44. At 85
                        // the large table gives 20 - 20 * 0.5 = 10. Elevations of 90 or more go
                        // straight to radius 0, which also keeps index q + 1 inside the ten-entry
                        // tables.
                        if (sat.Elevation.GetValueOrDefault() < 90)
                        {
                            // 1 selects the large table; any other value selects the small one.
                            if (numFile == 1)//1:左上の円での演算
                            {
                                dwDifference = System.Math.Abs(r_tbl[wQuotient] - r_tbl[wQuotient + 1]);
                                pltDistance = (double)(r_tbl[wQuotient] - dwDifference * wRemainder / 10.0);
                            }
                            else//0:右下の円での演算
                            {
                                dwDifference = System.Math.Abs(r_tbl_small[wQuotient] - r_tbl_small[wQuotient + 1]);
                                pltDistance = (double)(r_tbl_small[wQuotient] - dwDifference * wRemainder / 10.0);
                            }
                        }
                        else
                        {
                            pltDistance = 0.0f;
                        }

                        //0 〜 90
                        if((sat.Azimuth.GetValueOrDefault() >= 0.0) && (sat.Azimuth.GetValueOrDefault() <= 90.0))
                        {
                            // Converts a compass bearing, clockwise from north, into a
                            // counterclockwise angle from the +X axis. Azimuth 0 gives 90° (up),
                            // 90 gives 0° (right), 180 gives 270° (down) and 270 gives 450 - 270 =
                            // 180° (left), so north is up and east is right.
                            dTmp = 90.0 - (double)sat.Azimuth.GetValueOrDefault();
                        }
                        //90 〜　360/0
                        else
                        {
                            dTmp = 450.0 - (double)sat.Azimuth.GetValueOrDefault();
                        }

                        //衛星の方角を算出（0 〜 360/0）
                        dRad = (Math.PI * dTmp) / 180.0;
                        //単位円の定義から考える（半径rで余弦、正弦）
                        pltDistanceX = pltDistance * Math.Cos(dRad);
                        // Y here grows upward, and OnDraw subtracts it from the screen coordinate;
                        // with RATE_CIRCLE at 1.0 the scale is unchanged.
                        pltDistanceY = pltDistance * Math.Sin(dRad) * RATE_CIRCLE;
                        // The int casts truncate toward zero: 87.5 at azimuth 45 gives X = Y =
                        // 61.87, stored as 61.
                        SvPosX[sat_num] = (int)pltDistanceX;
                        SvPosY[sat_num] = (int)pltDistanceY;
                        sat_num++;               

                    }
                }
            }
            NumSv = (byte)sat_num;
        }

        // 関数名    ：OnDrawCircle
        // 概　略    ：大きい方の円を書く
        //この関数は外から呼ばれるのでOnDrawも1回呼び出してるはず
        //戻り値　　：なし
        public void OnDrawCircle(Graphics g, int x, int diff_x, int diff_y)
        {
            // Draws nine rings around (430 + x - diff_x, 604 - diff_y), the same origin OnDraw
            // uses for icons. Each ring's top is 604 minus its radius (584 + 20, 569 + 35, up to
            // 464 + 140), and its size 40 + 30n is twice the matching RX value. Only pen_GPS
            // draws, and every pen is disposed at the end.
            Pen pen = new Pen(Color.DarkGray, 1);

            Pen pen_GPS = new Pen(Color.DarkGray, 1);

            Pen pen_GLN = new Pen(Color.Brown, 1);
            Pen pen_BEI = new Pen(Color.Green, 1);
            Pen pen_GAL = new Pen(Color.RoyalBlue, 1);
            Pen pen_QZS = new Pen(Color.DeepSkyBlue, 1);

            //1:左上の円での演算
            g.DrawEllipse(pen_GPS, 
                LOCATION_LEFT_X4 - RX_80 + x - diff_x, (((int)((584.0) - diff_y))),
                40,
                40);

            g.DrawEllipse(pen_GPS, 
                LOCATION_LEFT_X4 - RX_70 + x - diff_x, (((int)((569.0) - diff_y))),
                40 + 15 * 2,
                40 + 15 * 2);

            g.DrawEllipse(pen_GPS,
                LOCATION_LEFT_X4 - RX_60 + x - diff_x, (((int)((553.0 + 1.0) - diff_y))),
                40 + 15 * 4,
                40 + 15 * 4);

            g.DrawEllipse(pen_GPS, 
                LOCATION_LEFT_X4 - RX_50 + x - diff_x, (((int)((539.0) - diff_y))),
                40 + 15 * 6,
                40 + 15 * 6);

            g.DrawEllipse(pen_GPS, 
                LOCATION_LEFT_X4 - RX_40 + x - diff_x, (((int)((524.0) - diff_y))),
                40 + 15 * 8,
                40 + 15 * 8);

            g.DrawEllipse(pen_GPS, 
                LOCATION_LEFT_X4 - RX_30 + x - diff_x, (((int)((509.0) - diff_y))),
                40 + 15 * 10,
                40 + 15 * 10);

            g.DrawEllipse(pen_GPS, 
                LOCATION_LEFT_X4 - RX_20 + x - diff_x, (((int)((494.0) - diff_y))),
                40 + 15 * 12,
                40 + 15 * 12);

            g.DrawEllipse(pen_GPS,
                LOCATION_LEFT_X4 - RX_10 + x - diff_x, (((int)((479.0) - diff_y))),
                40 + 15 * 14,
                40 + 15 * 14);

            g.DrawEllipse(pen_GPS, 
                LOCATION_LEFT_X4 - RX_00 + x - diff_x, (((int)((464.0) - diff_y))),
                40 + 15 * 16,
                40 + 15 * 16);

            pen.Dispose();
            pen_GPS.Dispose();
            pen_GLN.Dispose();
            pen_BEI.Dispose();
            pen_GAL.Dispose();
            pen_QZS.Dispose();
        }

        // 関数名    ：OnDrawCircleSmall
        // 概　略    ：小さい方の円を書く
        //この関数は外から呼ばれるのでOnDrawも1回呼び出してるはず
        //戻り値　　：なし
        public void OnDrawCircleSmall(Graphics g, int i, int x, int diff_x, int diff_y)
        {
            // i picks the panel and axis colour. Any value other than 1, 2 or 3 centres the rings
            // at (345, 530) with brown axes; 1 moves the centre 169 px right with green axes, 2
            // moves it 147 px down with royal blue axes, and 3 does both with deep sky blue axes.
            // Rings are always dim gray.
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.DarkGray, 1);
            System.Drawing.Pen pen_GPS = new System.Drawing.Pen(System.Drawing.Color.Brown, 1);
            System.Drawing.Pen pen_GLN = new System.Drawing.Pen(System.Drawing.Color.Green, 1);
            System.Drawing.Pen pen_BEI = new System.Drawing.Pen(System.Drawing.Color.RoyalBlue, 1);
            System.Drawing.Pen pen_GAL = new System.Drawing.Pen(System.Drawing.Color.DeepSkyBlue, 1);
            System.Drawing.Pen pen_LineColor = new System.Drawing.Pen(System.Drawing.Color.DimGray, 1);
            
            //共通のオフセット
            int offset_setter = 0;
            int offset_setter_y = 0;
            int offset_x = 345;
            int offset_y = 530;
            
            //線の場所を決める
            pen.Dispose();
            // The first pen is disposed before pen is pointed at pen_GPS. Whichever pen is
            // selected below is among those disposed at the end, so pen itself is not disposed
            // again.
            pen = pen_GPS;

            //継承先で左下の場合は外から左下のX座標オフセットを読み込む(nGPSテーブルなのでXオフセットを渡す)
            if(i == 1)
            {
                //左下の45度ズラす
                offset_setter = 169;
                offset_x = offset_x + offset_setter;
                pen = pen_GLN;
            }
            //継承先で右下の場合は外からXY座標オフセットを読み込む(QzssテーブルなのでXYオフセットを渡す)
            else if(i == 2)
            {
                //右下でY軸だけ45度ズラす
                offset_setter_y = 147;
                offset_y = offset_y + offset_setter_y;
                pen = pen_BEI;
            }
            else if(i == 3)
            {
                //左下の45度＆右下でY軸だけ45度ズラす
                offset_setter = 169;
                //右下でY軸だけ45度ズラす
                offset_setter_y = 147;
                offset_x = offset_x + offset_setter;
                offset_y = offset_y + offset_setter_y;
                pen = pen_GAL;
            }

            //今は右下の原点をXY座標に100%を移動
            g.DrawEllipse(pen_LineColor,
               offset_x - RX_80_SMALL + x - diff_x, (int)((offset_y - RY_80_SMALL) - diff_y),
               RX_80_SMALL * 2, RX_80_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
                offset_x - RX_70_SMALL + x - diff_x, (int)((offset_y - RY_70_SMALL) - diff_y),
                RX_70_SMALL * 2, RX_70_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
               offset_x - RX_60_SMALL + x - diff_x, (int)((offset_y - RY_60_SMALL) - diff_y),
               RX_60_SMALL * 2, RX_60_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
                offset_x - RX_50_SMALL + x - diff_x, (int)((offset_y - RY_50_SMALL) - diff_y),
                RX_50_SMALL * 2, RX_50_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
              offset_x - RX_40_SMALL + x - diff_x, (int)((offset_y - RY_40_SMALL) - diff_y),
              RX_40_SMALL * 2, RX_40_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
              offset_x - RX_30_SMALL + x - diff_x, (int)((offset_y - RY_30_SMALL) - diff_y),
              RX_30_SMALL * 2, RX_30_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
              offset_x - RX_20_SMALL + x - diff_x, (int)((offset_y - RY_20_SMALL) - diff_y),
              RX_20_SMALL * 2, RX_20_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
                offset_x - RX_10_SMALL + x - diff_x, (int)((offset_y - RY_10_SMALL) - diff_y),
                RX_10_SMALL * 2, RX_10_SMALL * 2);

            g.DrawEllipse(pen_LineColor,
                offset_x - RX_00_SMALL + x - diff_x, (int)((offset_y - RY_00_SMALL) - diff_y),
                RX_00_SMALL * 2, RX_00_SMALL * 2);

            // The axes cross at the ring centre. For i = 0 the horizontal line runs from x 261 to
            // 430 at y 530, and the vertical line from y 457 to 604 at x 345; the offsets shift
            // both ends of each line by the same amount.
            g.DrawLine(pen, LOCATION_LEFT_X1 + offset_setter + x - diff_x, offset_y - diff_y, LOCATION_LEFT_X4 + offset_setter + x - diff_x, offset_y - diff_y);
            g.DrawLine(pen, offset_x + x - diff_x, LOCATION_COMMON_Y1 + offset_setter_y - diff_y, offset_x + x - diff_x, LOCATION_COMMON_Y4 + offset_setter_y - diff_y);

            pen_GPS.Dispose();
            pen_GLN.Dispose();
            pen_BEI.Dispose();
            pen_GAL.Dispose();
            pen_LineColor.Dispose();
        }

        public void DrawEW(Graphics g, int x, int diff_x, int diff_y)
        {
            
            System.Drawing.Point e;
            // Index 0 goes at x 580, just right of the outer large ring (430 + 140), and index 1
            // at x 265, left of it; both are at y 596, 8 px above the ring centre.
            e = new System.Drawing.Point(580 + x - diff_x, 596 - diff_y);
            g.DrawImage(imageProxy.GetBitmapEW(0), e);

            e = new System.Drawing.Point(265 + x - diff_x, 596 - diff_y);
            g.DrawImage(imageProxy.GetBitmapEW(1), e);
        }

        // 関数名    ：OnDraw
        // 概　略    ：衛星情報表示
        //この関数は外から呼ばれるのでOnDrawCircleも1回呼び出してるはず
        //注意：渡ってくるX,Yは300の小さい方の範囲になる（画像に合わせて）ので(261,396)/2 = 130.5を上で加算してあげる。
        //注意：Y座標は下の方に(0,0)の原点があることを意識し、(0,0)用に(261,725)を時計回りに90度回転することで便宜上(0,0)が左上に来るようにすれば計算しやすい
        //注意：左下と右下は共通の原点のため今は左下のの原点(0,0)から右下の原点(0,334)をオフセットさせている
        //戻り値　　：なし
        public void OnDraw(Graphics g, int x, int diff_x, int diff_y)
        {
            // Only the first NumSv slots from the last CalcPosition are drawn.
            for (int i = 0; i < NumSv; i++)
            {
                Image imageBmp = null;
                System.Drawing.Color draw_color;

                // Types not matched in this chain, GPS included, fall to the last branch and use
                // DspGps and the blue icons. A hidden constellation is skipped before any drawing
                // and gets no tooltip. Icons are fetched by SvId - 1, so SvId must be at least 1
                // and within imageProxy's icon sets; CalcPosition already drops SvID 0.
                if (SvType[i] == Satellite.TYPE.GLONASS)
                {
                    if (!(DspGlonass))
                    {
                        continue;
                    }

                    imageBmp = imageProxy.GetBitmapGreen(SvId[i] - 1);
                    draw_color = Color.FromArgb(0x00, 0xff, 0x00);
                }
                else if (SvType[i] == Satellite.TYPE.GALILEO)
                {
                    if (!(DspGalileo))
                    {
                        continue;
                    }

                    imageBmp = imageProxy.GetPurpleIcon(SvId[i] - 1);
                    draw_color = Color.FromArgb(0xC7, 0xAB, 0xF5);
                }
                else if (SvType[i] == Satellite.TYPE.BEIDOU)
                {
                    if (!(DspBeidou))
                    {
                        continue;
                    }

                    imageBmp = imageProxy.GetBitmapRed(SvId[i] - 1);
                    draw_color = Color.FromArgb(0xff, 0x00, 0x00);
                }
                else if (SvType[i] == Satellite.TYPE.QZSS || SvType[i] == Satellite.TYPE.QZSS_LEX || SvType[i] == Satellite.TYPE.MICHIBIKI)
                {
                    if (!(DspQzss))
                    {
                        continue;
                    }

                    imageBmp = imageProxy.GetBitmapBlueQzs(SvId[i] - 1);
                    draw_color = Color.FromArgb(0x00, 0xff, 0xff);
                }
                else
                {
                    if (!(DspGps))
                    {
                        continue;
                    }

                    imageBmp = imageProxy.GetBitmapBlue(SvId[i] - 1);
                    draw_color = Color.FromArgb(0x00, 0xff, 0xff);
                }
                
                // The icon's top-left is the ring centre (430, 604) plus (SvPosX, -SvPosY), and
                // the -8 on each axis centres the 16 px square that SatelliteToolTipData.HitTest
                // tests. For example, offset (61, 61) gives (483 + x - diff_x, 535 - diff_y).
                System.Drawing.Point a;

                //今の左下は左上の原点(0,0)を(261,466+10)に移動
                a = new System.Drawing.Point(LOCATION_LEFT_X4 + SvPosX[i] - 8 + x - diff_x, LOCATION_COMMON_Y4 - SvPosY[i] - 8 - diff_y);
                g.DrawImage(imageBmp, a);

                // Form1.IsCUSTMER chooses the bar style. When false, a 4 px state bar is drawn for
                // every state except NO_CH; when true, a 2 px solid bar is drawn only for
                // satellites used for position.
                if (!Form1.IsCUSTMER)
                {
                    if (VisibleBar && SvStat[i] != NO_CH)
                    {
                        System.Drawing.Point point;
                        System.Drawing.Image b = getBarImage(SvStat[i], draw_color);

                        //y軸が135,1.4-125まで描けるが-136,9-150の場合はバーの位置をずらす
                        if ((SvPosY[i]) >= -8 - 128)
                        {
                            // The bar normally sits 16 px below the icon's top, just under it. For
                            // offsets below -136 it goes above the icon instead; the large table
                            // reaches those only near azimuth 180 at low elevation, where
                            // elevation 0 gives -140.
                            point = new Point(a.X, a.Y + 16);
                        }
                        else
                        {
                            point = new Point(a.X, a.Y - 4);
                        }

                        g.DrawImage(b, point);
                        // getBarImage returns a new bitmap on each call, so it is disposed right
                        // after drawing.
                        b.Dispose();
                    }
                }
                //マルチパス検出状態の場合は衛星マークの下にバーを表示する
                else if (VisibleBar)
                {
                    if (SvStat[i] == P_ONLY_FIX || SvStat[i] == P_AND_V_FIX)
                    {
                        // The 16 by 2 bar is drawn into its own bitmap, which is disposed once
                        // placed.
                        Bitmap bitmap1 = new Bitmap(WIDTH + 1, 2);
                        Graphics g1 = Graphics.FromImage(bitmap1);
                        using (SolidBrush brush1 = new SolidBrush(draw_color))
                        {
                            g1.FillRectangle(brush1, 0, 0, WIDTH + 1, 2);
                        }
                        g1.Dispose();

                        System.Drawing.Point point1;
                        //y軸が135,1.4-125まで描けるが-136,9-150の場合はバーの位置をずらす
                        if ((SvPosY[i]) >= -8 - 128)
                        {
                            point1 = new Point(a.X, a.Y + 16);
                        }
                        else
                        {
                            // Above the icon this thinner bar sits 2 px up, touching the icon's
                            // top edge.
                            point1 = new Point(a.X, a.Y - 2);
                        }

                        g.DrawImage(bitmap1, point1);
                        bitmap1.Dispose();
                    }
                }

                // One entry per drawn icon, keyed by the icon's top-left point, whatever bar style
                // was used.
                ToolTipDataList.Add(new SatelliteToolTipData(a, getToolTipMsg(SvType[i], SvId[i], SvStat[i])));
            }
        }

        private Image getBarImage(byte status, System.Drawing.Color col)
        {
            // Builds a 16 by 4 state bar: outline only for DLL_LOCK, left half filled for
            // position, right half filled for velocity, fully filled for both, and dashed outline
            // for any other state. DrawRectangle with width 15 and height 3 covers the whole 16 by
            // 4 pixels, and (WIDTH + 1) / 2 gives the 8 px half.
            Bitmap bitmap = new Bitmap(WIDTH + 1, 4);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen linePen = new Pen(col))
            using (SolidBrush fillBrush = new SolidBrush(col))
            {
                if (status == DLL_LOCK)
                {
                    g.DrawRectangle(linePen, 0, 0, WIDTH, 3); //左上から15ドット分表示(①)
                }
                else if (status == P_ONLY_FIX)
                {
                    g.DrawRectangle(linePen, 0, 0, WIDTH, 3); //左上から15ドット分表示(①)
                    g.FillRectangle(fillBrush, 0, 0, (WIDTH + 1) / 2, 4); //左上から8ドット分表示(②)
                }
                else if (status == V_ONLY_FIX)
                {
                    g.DrawRectangle(linePen, 0, 0, WIDTH, 3);//左上から15ドット分表示(①)
                    g.FillRectangle(fillBrush, (WIDTH + 1) / 2, 0, (WIDTH + 1) / 2, 4);//左上から8ドット分表示(③)
                }
                else if (status == P_AND_V_FIX)
                {
                    g.FillRectangle(fillBrush, 0, 0, WIDTH + 1, 4); //左上から16ドット分表示(④)
                }
                else
                {
                    Pen pen = new Pen(col);
                    pen.DashStyle = DashStyle.Dash;
                    g.DrawRectangle(pen, 0, 0, WIDTH, 3); //左上から15ドット分表示(①)
                    pen.Dispose();
                }
            }

            return bitmap;
        }

        private string getToolTipMsg(Satellite.TYPE sateType, int svid, byte status)
        {
            // Builds two lines, constellation name with SvID and then the state, e.g. "GPS SvID=5"
            // and "Position". State 0 and any unlisted value fall to the default text.
            string msg;
            switch (sateType)
            {
                case Satellite.TYPE.GLONASS:
                    msg = "GLONASS";
                    break;
                case Satellite.TYPE.BEIDOU:
                    msg = "BeiDou";
                    break;
                case Satellite.TYPE.GALILEO:
                    msg = "Galileo";
                    break;
                case Satellite.TYPE.QZSS:
                case Satellite.TYPE.QZSS_LEX:
                case Satellite.TYPE.MICHIBIKI:
                    msg = "QZSS";
                    break;
                default:
                    msg = "GPS";
                    break;
            }

            msg += " SvID=" + svid + Environment.NewLine;

            switch (status)
            {
                case NO_CH:
                    msg += "NoTracking";
                    break;
                case DLL_LOCK:
                    msg += "Tracking DLL Locked";
                    break;
                case P_ONLY_FIX:
                    msg += "Position";
                    break;
                case V_ONLY_FIX:
                    msg += "Velocity";
                    break;
                case P_AND_V_FIX:
                    msg += "Position / Velocity";
                    break;
                default:
                    msg += "Tracking DLL Unlocked";
                    break;
            }

            return msg;
        }
    }
}
