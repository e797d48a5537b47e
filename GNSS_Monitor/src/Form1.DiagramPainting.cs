/*
 * Paints the monitor form's diagram panels with GDI+. The paint handler either passes drawing to
 * the satellite picture box painter when IsOBBEVIK is set, or draws a two-panel frame and has
 * Form1_Paint_Common draw each panel's grid and call the Paint* method for its MONITOR mode. All
 * painters take form-space constants, shift them right by the panel offset x (0 or 339) and back
 * by diff_x/diff_y. Trend painters read an 83-slot plot history whose newest sample is at index
 * 82, store a rescaled min/max back into the diagram object and join neighbouring samples.
 * Level-bar painters label text boxes and draw bars five pixels per level unit.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

using Sheets = Microsoft.Office.Interop.Excel.Sheets;


namespace GNSS_Monitor
{
    public partial class Form1
    {
        /// <summary>
        /// Paint handler for the diagram area. The two branches draw to different surfaces: the
        /// IsOBBEVIK branch draws into the satellite picture box's bitmap, and the other branch
        /// draws onto e.Graphics of the control being painted.
        /// </summary>
        private void DrawDiagram(object sender, PaintEventArgs e)
        {
            // The Graphics comes from pictureBox_SATELLITE.Image, so that image must already
            // exist, because Graphics.FromImage does not accept null. The PaintEventArgs gets an
            // empty clip rectangle and is disposed together with the Graphics at the end of the
            // using blocks.
            if (IsOBBEVIK)
            {
                // STEF仕様ではcommon処理をバイパス
                using (Graphics gs = Graphics.FromImage(this.pictureBox_SATELLITE.Image))
                using (PaintEventArgs pe = new PaintEventArgs(gs, new Rectangle()))
                {
                    // The sender is null, so pictureBox_SATELLITE_Paint must not depend on its
                    // sender argument here.
                    pictureBox_SATELLITE_Paint(null, pe);
                }
                // Drawing into a bitmap does not repaint anything on screen, so pictureBox_IMAGE
                // is invalidated to show the result.
                this.pictureBox_IMAGE.Invalidate();
            }
            // 俯瞰図
            else
            {
                Pen penv = Pens.DeepSkyBlue;
                Graphics gv = e.Graphics;
                // 個別pictureboxへ描画するため、offsetが必要
                int calc_x = 298 - (this.comboBox_NAVIGATION_LEFT.Location.X + this.groupBox_NAVIGATION.Location.X);
                // The frame and grid coordinates below are laid out in form space around the
                // navigation combo box. calc_x/calc_y turn them into local coordinates by
                // subtracting the difference from where that layout expects the combo box (298,
                // 433). Example: if the combo and group box X positions add up to 250, then calc_x
                // = 48 and the left edge 261 is drawn at 213.
                int calc_y = 433 - (this.comboBox_NAVIGATION_LEFT.Location.Y + this.groupBox_NAVIGATION.Location.Y);
                // These seven lines form two 339×295 boxes (x 261–600 and 600–939, y 457–752) that
                // share the vertical edge at x = 600.
                gv.DrawLine(penv, 261 - calc_x, 457 - calc_y, 600 - calc_x, 457 - calc_y);
                gv.DrawLine(penv, 261 - calc_x, 752 - calc_y, 600 - calc_x, 752 - calc_y);
                gv.DrawLine(penv, 261 - calc_x, 457 - calc_y, 261 - calc_x, 752 - calc_y);
                gv.DrawLine(penv, 600 - calc_x, 457 - calc_y, 600 - calc_x, 752 - calc_y);
                gv.DrawLine(penv, 600 - calc_x, 457 - calc_y, 939 - calc_x, 457 - calc_y);
                gv.DrawLine(penv, 600 - calc_x, 752 - calc_y, 939 - calc_x, 752 - calc_y);
                gv.DrawLine(penv, 939 - calc_x, 457 - calc_y, 939 - calc_x, 752 - calc_y);
                // The right panel offset 339 is the panel width (600 − 261), so the same
                // form-space constants serve both panels.
                Form1_Paint_Common(gv, numLeftDiagram, 0, calc_x, calc_y);
                Form1_Paint_Common(gv, numRightDiagram, 339, calc_x, calc_y);
            }
        }

        /// <summary>
        /// Draws one panel in two stages. The first switch draws the background grid for the mode,
        /// and the second switch calls the matching painter, which draws on top of that grid. x is
        /// the panel offset (0 = left, 339 = right). diff_x/diff_y are subtracted from every
        /// coordinate. A mode with no case in a switch gets nothing from that stage.
        /// </summary>
        private void Form1_Paint_Common(Graphics g, MONITOR mode, int x, int diff_x, int diff_y)
        {
            Pen pen = Pens.LightGray;
            // 高度、DOP(POS/VEL)、TCXO、TTFF、VEL
            switch (mode)
            {
                // The time-series modes share one grid: an axis along the bottom at BOTTOM_Y_TTFF,
                // an axis on the left at x = 291, and horizontal lines measured upward from the
                // bottom.
                case MONITOR.ALTITUDE:
                case MONITOR.DOP_P:
                case MONITOR.DOP_V:
                case MONITOR.TCXO_OFFSET:
                case MONITOR.TTFF:
                case MONITOR.VELOCITY:
                    g.DrawLine(pen, 291 + x - diff_x, BOTTOM_Y_TTFF - diff_y, 600 + x - diff_x, BOTTOM_Y_TTFF - diff_y); //下
                    g.DrawLine(pen, 291 + x - diff_x, 457 - diff_y, 291 + x - diff_x, BOTTOM_Y_TTFF - diff_y);									//左
                    // 横線
                    pen = Pens.DimGray;
                    int numvmi = 5; // TTFFは別途
                    int numvhi = 25; // TTFFの横線は別途
                    int MEASURE_BAR_HEIGHT = 50;
                    int posvalhi = 10; // 横線の単位長さにあたる座標
                    for (int i = 1; i <= numvhi; i++)
                    {
                        g.DrawLine(pen, 291 + x - diff_x, BOTTOM_Y_TTFF - i * posvalhi - diff_y, 600 + x - diff_x, BOTTOM_Y_TTFF - i * posvalhi - diff_y);
                    }
                    pen = Pens.LightGray;
                    for (int i = 1; i <= numvmi; i++)
                    {
                        // 横線
                        g.DrawLine(pen, 291 + x - diff_x, BOTTOM_Y_TTFF - i * MEASURE_BAR_HEIGHT - diff_y, 600 + x - diff_x, BOTTOM_Y_TTFF - i * MEASURE_BAR_HEIGHT - diff_y);
                    }
                    // TTFF以外
                    if (mode != MONITOR.TTFF)
                    {
                        // 縦線
                        for (int i = 1; i <= 3; i++)
                        {
                            // The vertical lines sit BASE_VEL apart starting from x = 291. TTFF
                            // skips them because its bars are laid out by their own width instead.
                            g.DrawLine(pen, 291 + i * BASE_VEL + x - diff_x, 457 - diff_y, 291 + i * BASE_VEL + x - diff_x, BOTTOM_Y_TTFF - diff_y);
                        }
                    }
                    break;
                // 測位結果、サテライト状態
                case MONITOR.POS:
                case MONITOR.SAT:
                    // For the position and satellite views, a yellow cross at x = 430, y = 604
                    // splits the 261–600 × 457–752 panel close to its middle.
                    pen = Pens.Yellow;
                    // 横線
                    g.DrawLine(pen, 261 + x - diff_x, 604 - diff_y, 600 + x - diff_x, 604 - diff_y);
                    // 縦線
                    g.DrawLine(pen, 430 + x - diff_x, 457 - diff_y, 430 + x - diff_x, 752 - diff_y);
                    // DrawEW runs for POS, and for SAT only when a single map is shown. In that
                    // case the satellite view is one large chart rather than several small
                    // circles.
                    if (mode == MONITOR.POS || (getMapCount() == 1))
                    {
                        satelliteDiagram[0].DrawEW(g, x, diff_x, diff_y);
                    }
                    break;
                // 方位
                case MONITOR.AZIMUTH:
                    // The azimuth grid is centred on y = 604. It has four vertical lines (i = 0
                    // includes the left edge x = 291), and its rows are WIDTH pixels apart, six
                    // above the centre and six below it.
                    pen = Pens.LightGray;
                    // 縦線
                    int r = WIDTH;
                    for (int i = 0; i <= 3; i++)
                    {
                        g.DrawLine(pen, 291 + i * BASE_VEL + x - diff_x, 604 - 6 * r - diff_y, 291 + i * BASE_VEL + x - diff_x, 604 + 6 * r - diff_y);
                    }
                    // 横線
                    g.DrawLine(pen, 291 + x - diff_x, 604 - diff_y, 600 + x - diff_x, 604 - diff_y);
                    pen = Pens.DimGray;
                    for (int i = 1; i <= 6; i++)
                    {
                        g.DrawLine(pen, 291 + x - diff_x, 604 - i * r - diff_y, 600 + x - diff_x, 604 - i * r - diff_y);
                        g.DrawLine(pen, 291 + x - diff_x, 604 + i * r - diff_y, 600 + x - diff_x, 604 + i * r - diff_y);
                    }
                    break;
            }
            // メータ
            switch (mode)
            {
                // SNR, SNR_FIX and SNR_VIEW have no grid in the first switch. Their painters draw
                // their own frame through initLevelBar.
                case MONITOR.ALTITUDE:
                    PaintAltitude(g, x, diff_x, diff_y);
                    break;
                case MONITOR.AZIMUTH:
                    PaintAzimuth(g, x, diff_x, diff_y);
                    break;
                case MONITOR.DOP_P:
                    PaintDOPpos(g, x, diff_x, diff_y);
                    break;
                case MONITOR.DOP_V:
                    PaintDOPvel(g, x, diff_x, diff_y);
                    break;
                case MONITOR.SNR:
                    PaintSNR(g, x, diff_x, diff_y);
                    break;
                case MONITOR.SNR_FIX:
                    PaintSNR_FIX(g, x, diff_x, diff_y);
                    break;
                case MONITOR.SNR_VIEW:
                    PaintSNR_VIEW(g, x, diff_x, diff_y);
                    break;
                case MONITOR.TCXO_OFFSET:
                    PaintTCXO(g, x, diff_x, diff_y);
                    break;
                case MONITOR.TTFF:
                    PaintTTFF(g, x, diff_x, diff_y);
                    break;
                case MONITOR.VELOCITY:
                    PaintVelocity(g, x, diff_x, diff_y);
                    break;
                case MONITOR.POS:
                    PaintPosition(g, x, diff_x, diff_y);
                    break;
                case MONITOR.SAT:
                    PaintSatellite(g, x, diff_x, diff_y);
                    break;
            }
        }

        /// <summary>
        /// Draws the satellite chart. With one map it draws one full-size circle and fills the
        /// 0/30/60 unit labels. With several maps it draws a small circle for each map and blanks
        /// those labels. The tooltip list of satelliteDiagram[0] is cleared before any drawing, so
        /// only entries added while drawing this frame remain.
        /// </summary>
        private void PaintSatellite(Graphics g, int x, int diff_x, int diff_y)
        {
            // satelliteDiagramのvalueをクリアする
            satelliteDiagram[0].ToolTipDataList.Clear();
            if (getMapCount() == 1)
            {
                satelliteDiagram[0].OnDrawCircle(g, x, diff_x, diff_y);
                satelliteDiagram[0].OnDraw(g, x, diff_x, diff_y);
                label_UNIT_00.Text = "0";
                label_UNIT_30.Text = "30";
                label_UNIT_60.Text = "60";
            }
            else
            {
                // マップごとに小円を描画し、その上に衛星を描画する
                for (int i = 0; i < getMapCount(); i++)
                {
                    // The small circle always comes from satelliteDiagram[0], using the map index
                    // i to place it. The satellites come from satelliteDiagram[i], so
                    // satelliteDiagram needs at least getMapCount() entries.
                    satelliteDiagram[0].OnDrawCircleSmall(g, i, x, diff_x, diff_y);
                    satelliteDiagram[i].OnDraw(g, x, diff_x, diff_y);
                }
                label_UNIT_00.Text = "";
                label_UNIT_30.Text = "";
                label_UNIT_60.Text = "";
            }
        }

        /// <summary>
        /// Plots the altitude trend in green. When the fix is valid and GetPSRMC_NEW reports true,
        /// it overlays the RAW altitude trend in blue. Each trace has its own stored
        /// Max_alt/Min_alt, but both are limited by the same MAX_ALT/MIN_ALT bounds.
        /// </summary>
        private void PaintAltitude(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen = Pens.Lime;
            // 直近2点から平均値を出し、それを縦軸の中央点とする
            int i, top_y, bottom_y;
            int alt = 0;
            int alt_ave = 0;
            int max = positionDiagram[0].Max_alt; //位置や移動速度において、最大値は過去の値と比較し、大きい方の値
            int min = positionDiagram[0].Min_alt; //位置や移動速度において、最小値は過去の値と比較し、小さい方の値
            // The loop visits i = 82 and 81, the two newest samples. Integer division truncates,
            // so altitudes 101 and 104 give a centre of 205 / 2 = 102.
            for (i = 82; i > 80; i--)
            {
                alt_ave += positionDiagram[0].GetDopPlot(i).Altitude;
            }
            alt = alt_ave / 2;
            // 縦軸のインターバルを決める（中央点などは、データ値の変動により、変わる可能性がある）
            Form1_Paint_SomeDiagrams_ControlY(alt, ref max, ref min, MAX_ALT, MIN_ALT, 50, 1, x, diff_x, diff_y);
            // ControlY may have changed max and min through ref. Storing them back makes the next
            // paint start from the range used now.
            positionDiagram[0].Max_alt = max;
            positionDiagram[0].Min_alt = min;
            // Samples 84 − Counter through 82 are joined. With Counter = 3 the loop runs for i =
            // 81 and 82, drawing the segments 80→81 and 81→82. With Counter of 1 or less, nothing
            // is drawn.
            for (i = 83 - positionDiagram[0].Counter + 1; i < 83; i++)
            {
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i).Altitude, MAX_ALT, MIN_ALT, positionDiagram[0].Min_alt, 50, 1, out top_y);
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i - 1).Altitude, MAX_ALT, MIN_ALT, positionDiagram[0].Min_alt, 50, 1, out bottom_y);
                // Each sample index is one pixel on the X axis at 291 + i, so the newest point (i
                // = 82) sits at 373 plus the panel offset.
                g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
            }


            // FIX時、かつ生NMEAの場合RAW値を表示
            if (nmea[0].Fix.IsFixed() && nmea[0].Raw.GetPSRMC_NEW())
            {
                // The RAW pass repeats the same steps on positionDiagramRAW. Its Max_alt/Min_alt
                // are updated separately from the processed trace.
                pen = Pens.Blue;
                // 直近2点から平均値を出し、それを縦軸の中央点とする
                alt = 0;
                alt_ave = 0;
                max = positionDiagramRAW[0].Max_alt; //位置や移動速度において、最大値は過去の値と比較し、大きい方の値
                min = positionDiagramRAW[0].Min_alt; //位置や移動速度において、最小値は過去の値と比較し、小さい方の値
                for (i = 82; i > 80; i--)
                {
                    alt_ave += positionDiagramRAW[0].GetDopPlot(i).Altitude;
                }
                alt = alt_ave / 2;
                // 縦軸のインターバルを決める（中央点などは、データ値の変動により、変わる可能性がある）
                Form1_Paint_SomeDiagrams_ControlY(alt, ref max, ref min, MAX_ALT, MIN_ALT, 50, 1, x, diff_x, diff_y);
                positionDiagramRAW[0].Max_alt = max;
                positionDiagramRAW[0].Min_alt = min;
                for (i = 83 - positionDiagramRAW[0].Counter + 1; i < 83; i++)
                {
                    Form1_Paint_SomeDiagrams_GetY(positionDiagramRAW[0].GetDopPlot(i).Altitude, MAX_ALT, MIN_ALT, positionDiagramRAW[0].Min_alt, 50, 1, out top_y);
                    Form1_Paint_SomeDiagrams_GetY(positionDiagramRAW[0].GetDopPlot(i - 1).Altitude, MAX_ALT, MIN_ALT, positionDiagramRAW[0].Min_alt, 50, 1, out bottom_y);
                    g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
                }
            }
        } // Form1_Paint_Altitude


        /// <summary>
        /// Plots the azimuth trend and, when fixed, the RAW azimuth trend. The field AzmCenter180
        /// chooses whether the vertical centre line stands for 0° or 180°. It is flipped when the
        /// newest five samples all fall in the band that would make the trace wrap around the chart
        /// edge.
        /// </summary>
        private void PaintAzimuth(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen = Pens.Lime;
            int i, top_y, bottom_y;
            // deg counts how many of the five newest samples (indices 82 down to 78) fall inside
            // the band for the current centre. Because only five samples are checked, deg can be
            // at most 5.
            int deg = 0;
            // 最近のグラフ(直近5点)で、方位角が150～210° (CenterIs0)又は330～30° (CenterIs180) に入っているか
            for (i = 82; i > 77; i--)
            {
                if (AzmCenter180 == false)
                {
                    // CenterIs0（横軸の中心が0°）のとき、グラフの各点は 150～210° は除外
                    if (positionDiagram[0].GetDopPlot(i).Azm > DEGREE_1 && positionDiagram[0].GetDopPlot(i).Azm < DEGREE_2)
                    {
                        deg++;
                    }
                }
                else
                {
                    // CenterIs180（横軸の中心が180°）のとき、グラフの各点は 330～30° は除外
                    if (positionDiagram[0].GetDopPlot(i).Azm < DEGREE_3 || positionDiagram[0].GetDopPlot(i).Azm > DEGREE_4)
                    {
                        deg++;
                    }
                }//CenterIs180
            }// 参照対象（直近5つ）
            // This fires only when all five samples are in the band. Example: with the centre at
            // 0°, five readings between 160° and 200° flip AzmCenter180 to true. The trace drawn
            // in this same paint already uses the new centre.
            if (5 <= deg)
            {
                // 0°基準で避けられないので、横軸の中心点を移動させ（0°又は180°）、描く線を分割しないで描けるようにする
                if (AzmCenter180 == false)
                {
                    AzmCenter180 = true;
                }
                else
                {
                    AzmCenter180 = false;
                }
            }
            // 縦軸のインターバル（横にひく線の数）、見た目上の中心線（0°or180°）決める
            Form1_Paint_AzmDiagram_ControlY(x, diff_x, diff_y);
            // グラフ描く
            for (i = 83 - positionDiagram[0].Counter + 1; i < 83; i++)
            {
                // The Y helpers receive only the sample index. The blue pass uses the _RAW variant
                // of the same helper.
                Form1_Paint_AzmDiagram_GetY(i, out top_y);
                Form1_Paint_AzmDiagram_GetY(i - 1, out bottom_y);
                g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
            }

            // FIX時はRAW値を表示
            if (nmea[0].Fix.IsFixed())
            {
                // The RAW pass reads and may flip the same AzmCenter180 field, and then calls
                // ControlY again. A flip here therefore also changes the centre that the green
                // trace uses on the next paint.
                pen = Pens.Blue;
                deg = 0;
                // 最近のグラフ(直近5点)で、方位角が150～210° (CenterIs0)又は330～30° (CenterIs180) に入っているか
                for (i = 82; i > 77; i--)
                {
                    if (AzmCenter180 == false)
                    {
                        // CenterIs0（横軸の中心が0°）のとき、グラフの各点は 150～210° は除外
                        if (positionDiagramRAW[0].GetDopPlot(i).Azm > DEGREE_1 && positionDiagramRAW[0].GetDopPlot(i).Azm < DEGREE_2)
                        {
                            deg++;
                        }
                    }
                    else
                    {
                        // CenterIs180（横軸の中心が180°）のとき、グラフの各点は 330～30° は除外
                        if (positionDiagramRAW[0].GetDopPlot(i).Azm < DEGREE_3 || positionDiagramRAW[0].GetDopPlot(i).Azm > DEGREE_4)
                        {
                            deg++;
                        }
                    }//CenterIs180
                }// 参照対象（直近5つ）
                if (5 <= deg)
                {
                    // 0°基準で避けられないので、横軸の中心点を移動させ（0°又は180°）、描く線を分割しないで描けるようにする
                    if (AzmCenter180 == false)
                    {
                        AzmCenter180 = true;
                    }
                    else
                    {
                        AzmCenter180 = false;
                    }
                }
                // 縦軸のインターバル（横にひく線の数）、見た目上の中心線（0°or180°）決める
                Form1_Paint_AzmDiagram_ControlY(x, diff_x, diff_y);
                // グラフ描く
                for (i = 83 - positionDiagramRAW[0].Counter + 1; i < 83; i++)
                {
                    Form1_Paint_AzmDiagram_GetY_RAW(i, out top_y);
                    Form1_Paint_AzmDiagram_GetY_RAW(i - 1, out bottom_y);
                    g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
                }
            }
        } // Form1_Paint_Azimuth

        /// <summary>
        /// Plots the three position-DOP series from Dop_pos (indices 0, 1 and 2) in green, yellow
        /// and violet. The vertical range is centred on the two newest values of index 0.
        /// </summary>
        public void PaintDOPpos(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen;
            int i, top_y, bottom_y;
            int ave = 0;
            int num = 0;
            int max = positionDiagram[0].Max_dop;
            int min = positionDiagram[0].Min_dop;
            // 直近2点の平均値
            for (i = 82; i > 80; i--)
            {
                num += positionDiagram[0].GetDopPlot(i).Dop_pos[0]; // [0]はpdop
                // ave is reassigned on every pass, so after the second pass it holds (sample 82 +
                // sample 81) / 2, truncated.
                ave = num / 2;
            }
            Form1_Paint_SomeDiagrams_ControlY(ave, ref max, ref min, MAX_DOP, MIN_DOP, 50, 10, x, diff_x, diff_y);
            // Max_dop/Min_dop are also read and written by PaintDOPvel, so both DOP modes share a
            // single stored range.
            positionDiagram[0].Max_dop = max;
            positionDiagram[0].Min_dop = min;
            // グラフ
            Pen pen_p = Pens.Lime;
            Pen pen_h = Pens.Yellow;
            Pen pen_v = Pens.Violet;
            for (i = 83 - positionDiagram[0].Counter + 1; i < 83; i++)
            {
                // v, h, p の順に描く
                for (int j = 2; j >= 0; j--)
                {
                    Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i).Dop_pos[j], MAX_DOP, MIN_DOP, positionDiagram[0].Min_dop, 50, 1, out top_y);
                    Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i - 1).Dop_pos[j], MAX_DOP, MIN_DOP, positionDiagram[0].Min_dop, 50, 1, out bottom_y);
                    // The series are drawn in the order j = 2, 1, 0 (violet, yellow, green).
                    // Series 0 is drawn last and so appears on top where the lines overlap.
                    pen = pen_v;
                    if (j == 0)
                    {
                        pen = pen_p;
                    }
                    else if (j == 1)
                    {
                        pen = pen_h;
                    }
                    g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
                }
            }
        } // Form1_Paint_DOPpos


        /// <summary>
        /// Same steps as PaintDOPpos, but it reads Dop_vel instead of Dop_pos. It also writes the
        /// same Max_dop/Min_dop range.
        /// </summary>
        public void PaintDOPvel(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen;
            int i, top_y, bottom_y;
            int ave = 0;
            int num = 0;
            int max = positionDiagram[0].Max_dop;
            int min = positionDiagram[0].Min_dop;
            // 直近2点の平均値
            for (i = 82; i > 80; i--)
            {
                num += positionDiagram[0].GetDopPlot(i).Dop_vel[0];
                ave = num / 2;
            }
            Form1_Paint_SomeDiagrams_ControlY(ave, ref max, ref min, MAX_DOP, MIN_DOP, 50, 10, x, diff_x, diff_y);
            positionDiagram[0].Max_dop = max;
            positionDiagram[0].Min_dop = min;
            // グラフ
            Pen pen_p = Pens.Lime;
            Pen pen_h = Pens.Yellow;
            Pen pen_v = Pens.Violet;
            for (i = 83 - positionDiagram[0].Counter + 1; i < 83; i++)
            {
                for (int j = 2; j >= 0; j--)
                {
                    Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i).Dop_vel[j], MAX_DOP, MIN_DOP, positionDiagram[0].Min_dop, 50, 1, out top_y);
                    Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i - 1).Dop_vel[j], MAX_DOP, MIN_DOP, positionDiagram[0].Min_dop, 50, 1, out bottom_y);
                    pen = pen_v;
                    if (j == 0)
                    {
                        pen = pen_p;
                    }
                    else if (j == 1)
                    {
                        pen = pen_h;
                    }
                    g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
                }
            }
        } // Form1_Paint_DOPvel

        // レベルメーターの枠を表示
        private void initLevelBar(Graphics g, Pen pn, int x_offset, int y_offset, TextBox[] textBoxArray)
        {
            // Six light vertical lines at x = 341 to 591, 50 px apart. Bars are five pixels per
            // level unit, so each line marks another 10 level units.
            for (int i = 1; i <= 6; i++)
            {
                g.DrawLine(pn, 291 + 50 * i + x_offset, 457 - y_offset, 291 + 50 * i + x_offset, 752 - y_offset);
            }
            // Every label is reset to "--" first, so rows that the caller does not fill afterwards
            // show "--" rather than a previous value.
            foreach (TextBox tbox in textBoxArray)
            {
                tbox.Text = "--";
            }
        }

        /// <summary>
        /// Draws one level bar in row index. The rows are TEXTBOX_WIDTH pixels tall, starting at
        /// TEXTBOX_180_Y, so each bar lines up with the text box of the same index. The inner
        /// rectangle sits 2 px lower, is 2 px narrower and is 14 px tall.
        /// </summary>
        private void displayLevelBar(Graphics g, Pen outiside, Pen inside, int x_offset, int y_offset, byte level, int index)
        {
            // Example: level 40 gives an outer box 200 px wide, reaching from x = 291 to 491
            // before offsets.
            g.DrawRectangle(outiside, 291 + x_offset, TEXTBOX_180_Y + (TEXTBOX_WIDTH * index) - y_offset, level * 5, TEXTBOX_WIDTH);
            g.DrawRectangle(inside, 291 + x_offset, TEXTBOX_180_Y + (TEXTBOX_WIDTH * index) + 2 - y_offset, (level * 5) - 2, 14);
        }

        /// <summary>
        /// Shows one bar for each channel slot reported by ChInfo, with the satellite ID in the
        /// matching text box. A panel offset other than 0 selects the right-panel text boxes.
        /// </summary>
        public void PaintSNR(Graphics g, int x, int diff_x, int diff_y)
        {
            // TextBoxを使って、信号強度を表示する。
            // 各座標はデザインリソース参照

            TextBox[] textBoxArray = (x != 0) ? textBoxLvlArrayR : textBoxLvlArrayL;
            initLevelBar(g, Pens.Gray, x - diff_x, diff_y, textBoxArray);
            
            Pen penOutside = Pens.Yellow;
            Pen penInside = Pens.Lime;

            // textBoxArray must hold at least MAX_LEVEL_BAR entries, because every slot up to that
            // count is written.
            for (int i = 0; i < MAX_LEVEL_BAR; i++)
            {
                NMEA_Parser.Satellite satellite = nmea[0].ChInfo.GetSatellite(i);
                // D2 pads the SV ID to two digits, so 7 is shown as "07".
                textBoxArray[i].Text = string.Format("{0:D2}", satellite.SvID);
                displayLevelBar(g, penOutside, penInside, x - diff_x, diff_y, satellite.Level.bValue, i);
            }
        } // Form1_Paint_SNR

        /// <summary>
        /// Shows the fixed satellites as two blocks. Row 0 holds the "UPPER" average bar in yellow
        /// and green, followed by one white and sky-blue bar per upper satellite. Row 8 holds the
        /// "LOWER" average, followed by the lower satellites.
        /// </summary>
        public void PaintSNR_FIX(Graphics g, int x, int diff_x, int diff_y)
        {
            // TextBoxを使って、信号強度を表示する。
            // 各座標はデザインリソース参照

            TextBox[] textBoxArray = (x != 0) ? textBoxLvlArrayR : textBoxLvlArrayL;
            initLevelBar(g, Pens.Gray, x - diff_x, diff_y, textBoxArray);

            Pen penOutsideFIX = Pens.White;
            Pen penInsideFIX = Pens.SkyBlue;
            Pen penOutsideAVG = Pens.Yellow;
            Pen penInsideAVG = Pens.Lime;

            int cnt = 0;

            List<NMEA_Parser.Satellite> satelliteListUpper = nmea[0].FixSatellite.UpperSatelliteArray;
            textBoxArray[cnt].Text = "UPPER";
            // The average is cast to byte before drawing, so the bar length reflects the truncated
            // byte value.
            displayLevelBar(g, penOutsideAVG, penInsideAVG, x - diff_x, diff_y, (byte)nmea[0].FixSatellite.UpperLevelAverage, cnt);
            cnt++;
            foreach(NMEA_Parser.Satellite sat in satelliteListUpper)
            {
                textBoxArray[cnt].Text = string.Format("{0:D2}", sat.SvID);
                displayLevelBar(g, penOutsideFIX, penInsideFIX, x - diff_x, diff_y, sat.Level.bValue, cnt);
                cnt++;
            }

            List<NMEA_Parser.Satellite> satelliteListLower = nmea[0].FixSatellite.LowerSatelliteArray;
            // The lower block always starts at row 8, whatever the size of the upper list. Upper
            // satellites therefore have rows 1 to 7, and textBoxArray needs 9 entries plus one for
            // each lower satellite.
            cnt = 8;
            textBoxArray[cnt].Text = "LOWER";
            displayLevelBar(g, penOutsideAVG, penInsideAVG, x - diff_x, diff_y, (byte)nmea[0].FixSatellite.LowerLevelAverage, cnt);
            cnt++;
            foreach (NMEA_Parser.Satellite sat in satelliteListLower)
            {
                textBoxArray[cnt].Text = string.Format("{0:D2}", sat.SvID);
                displayLevelBar(g, penOutsideFIX, penInsideFIX, x - diff_x, diff_y, sat.Level.bValue, cnt);
                cnt++;
            }

        } // Form1_Paint_SNR_FIX

        /// <summary>
        /// Same layout as PaintSNR_FIX, but it reads nmea[0].ViewSatellite instead of FixSatellite.
        /// </summary>
        public void PaintSNR_VIEW(Graphics g, int x, int diff_x, int diff_y)
        {
            // TextBoxを使って、信号強度を表示する。
            // 各座標はデザインリソース参照

            TextBox[] textBoxArray = (x != 0) ? textBoxLvlArrayR : textBoxLvlArrayL;
            initLevelBar(g, Pens.Gray, x - diff_x, diff_y, textBoxArray);

            Pen penOutsideFIX = Pens.White;
            Pen penInsideFIX = Pens.SkyBlue;
            Pen penOutsideAVG = Pens.Yellow;
            Pen penInsideAVG = Pens.Lime;

            int cnt = 0;

            List<NMEA_Parser.Satellite> satelliteListUpper = nmea[0].ViewSatellite.UpperSatelliteArray;
            textBoxArray[cnt].Text = "UPPER";
            displayLevelBar(g, penOutsideAVG, penInsideAVG, x - diff_x, diff_y, (byte)nmea[0].ViewSatellite.UpperLevelAverage, cnt);
            cnt++;
            foreach (NMEA_Parser.Satellite sat in satelliteListUpper)
            {
                textBoxArray[cnt].Text = string.Format("{0:D2}", sat.SvID);
                displayLevelBar(g, penOutsideFIX, penInsideFIX, x - diff_x, diff_y, sat.Level.bValue, cnt);
                cnt++;
            }

            List<NMEA_Parser.Satellite> satelliteListLower = nmea[0].ViewSatellite.LowerSatelliteArray;
            cnt = 8;
            textBoxArray[cnt].Text = "LOWER";
            displayLevelBar(g, penOutsideAVG, penInsideAVG, x - diff_x, diff_y, (byte)nmea[0].ViewSatellite.LowerLevelAverage, cnt);
            cnt++;
            foreach (NMEA_Parser.Satellite sat in satelliteListLower)
            {
                textBoxArray[cnt].Text = string.Format("{0:D2}", sat.SvID);
                displayLevelBar(g, penOutsideFIX, penInsideFIX, x - diff_x, diff_y, sat.Level.bValue, cnt);
                cnt++;
            }

        } // Form1_Paint_SNR_VIEW

        /// <summary>
        /// Plots the TCXO offset trend. It centres the range on the two newest samples, stores the
        /// range in Max_tcxo/Min_tcxo, and joins the samples as the altitude plot does.
        /// </summary>
        public void PaintTCXO(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen = Pens.Lime;
            int i, top_y, bottom_y;
            int ave = 0;
            int num = 0;
            int max = positionDiagram[0].Max_tcxo;
            int min = positionDiagram[0].Min_tcxo;
            // 直近のおおまかな平均
            for (i = 82; i > 80; i--)
            {
                num += positionDiagram[0].GetDopPlot(i).Tcxo;
            }
            // The sum of the two newest samples is halved once after the loop, truncating toward
            // zero.
            ave = num / 2;
            // 縦軸を等分に
            Form1_Paint_SomeDiagrams_ControlY(ave, ref max, ref min, MAX_TCXO, MIN_TCXO, 50, 1, x, diff_x, diff_y);
            positionDiagram[0].Max_tcxo = max;
            positionDiagram[0].Min_tcxo = min;
            // グラフ
            for (i = 83 - positionDiagram[0].Counter + 1; i < 83; i++)
            {
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i).Tcxo, MAX_TCXO, MIN_TCXO, positionDiagram[0].Min_tcxo, 50, 1, out top_y);
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i - 1).Tcxo, MAX_TCXO, MIN_TCXO, positionDiagram[0].Min_tcxo, 50, 1, out bottom_y);
                g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
            }
        } // Form1_Paint_TcxoOffset

        /// <summary>
        /// Plots the same Tcxo series with the same steps as PaintTCXO, and reads and writes the
        /// same Max_tcxo/Min_tcxo range fields.
        /// </summary>
        public void PaintCurrent(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen = Pens.Lime;
            int i, top_y, bottom_y;
            int ave = 0;
            int num = 0;
            int max = positionDiagram[0].Max_tcxo;
            int min = positionDiagram[0].Min_tcxo;
            // 直近のおおまかな平均
            for (i = 82; i > 80; i--)
            {
                num += positionDiagram[0].GetDopPlot(i).Tcxo;
            }
            ave = num / 2;
            // 縦軸を等分に
            Form1_Paint_SomeDiagrams_ControlY(ave, ref max, ref min, MAX_TCXO, MIN_TCXO, 50, 1, x, diff_x, diff_y);
            positionDiagram[0].Max_tcxo = max;
            positionDiagram[0].Min_tcxo = min;
            // グラフ
            for (i = 83 - positionDiagram[0].Counter + 1; i < 83; i++)
            {
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i).Tcxo, MAX_TCXO, MIN_TCXO, positionDiagram[0].Min_tcxo, 50, 1, out top_y);
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i - 1).Tcxo, MAX_TCXO, MIN_TCXO, positionDiagram[0].Min_tcxo, 50, 1, out bottom_y);
                g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
            }
        } // Form1_Paint_Current

        /// <summary>
        /// Draws the TTFF histogram from formTTFF. It picks the axis labels and bar width from
        /// valMaximum, picks the pixels per count from the largest Dist value, then draws one green
        /// bar per bucket, a yellow average line and a pink marker on the mean bucket.
        /// </summary>
        public void PaintTTFF(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen = Pens.LightGray;

            int widh = 5;
            int posvalvi = 10;
            int r = 2;
            // Three scales: from MAX_PLOT_GE up to DEGREE_1 gives labels 25–125 and 2 px bars,
            // above DEGREE_1 gives labels 50–250 and 1 px bars, and anything else gives labels
            // 10–50 and 5 px bars.
            if ((int)formTTFF.valMaximum >= MAX_PLOT_GE && (int)formTTFF.valMaximum <= DEGREE_1)
            { // 50計測のときは short 又は lonch
                Form1_PaintTtff_Common1("25", "50", "75", "100", "125", x);
                widh = 2;
            }
            else if ((int)formTTFF.valMaximum > DEGREE_1)
            { // 150計測のときは hot
                Form1_PaintTtff_Common1("50", "100", "150", "200", "250", x);
                widh = 1;
            }
            else
            { // 10～30計測
                Form1_PaintTtff_Common1("10", "20", "30", "40", "50", x);
            }

            int i;

            // Buckets 1 to ii − 1 are drawn, so the count is valMaximum. It is capped at 300
            // buckets, because ii is limited to 301.
            int ii = (int)formTTFF.valMaximum + 1;
            if ((int)formTTFF.valMaximum >= 300)
            {
                ii = 301;
            }

            // posvalvi ends at 1 if any Dist is above 50, at 5 if the largest is in 26–50, and
            // otherwise stays at 10. All three scales keep the tallest unclamped bar near 250 px,
            // the height of the grid. Example: a largest count of 40 gives 5 px per count, so the
            // bar is 200 px tall.
            for (i = 1; i < ii; i++)
            {
                if (posvalvi != 5 && formTTFF.Dist[i] > 25 && formTTFF.Dist[i] <= 50)
                {
                    posvalvi = 5;
                }
                else if (posvalvi != 1 && formTTFF.Dist[i] > 50)
                {
                    posvalvi = 1;
                    break;
                }
            }

            // The chosen pixels-per-count value goes to Form1_PaintTtff_Common2, so anything it
            // draws matches the bar scale.
            Form1_PaintTtff_Common2(posvalvi, x, diff_x, diff_y);
            // 長方形の表示
            int num;
            Pen pen2, pen3;
            pen2 = Pens.Lime;
            pen3 = Pens.Yellow;
            for (i = 1; i < ii; i++)
            {
                // Counts above MAX_DIST are clamped before scaling, which keeps a single large
                // bucket from reaching above the panel.
                num = (int)formTTFF.Dist[i];
                if (num > MAX_DIST)
                {
                    num = MAX_DIST;
                }
                // Bucket i occupies x = 291 + (i − 1) × widh and grows upward from BOTTOM_Y_TTFF.
                g.DrawRectangle(pen2, 291 + (i - 1) * widh + x - diff_x, BOTTOM_Y_TTFF - num * posvalvi - diff_y, widh, num * posvalvi);

                // 平均線
                if (formTTFF.numFixed >= 50 && formTTFF.Rate[i] != 0 && i > 1)
                {
                    // The average line is drawn only after at least 50 fixes. It joins Rate[i − 1]
                    // and Rate[i] at 2 px per unit, which is why i must be greater than 1. A zero
                    // Rate[i] leaves a gap.
                    g.DrawLine(pen3, 291 + (i - 1) * widh + x - diff_x, BOTTOM_Y_TTFF - formTTFF.Rate[i] * r - diff_y, 291 + (i - 2) * widh + x - diff_x, BOTTOM_Y_TTFF - (formTTFF.Rate[i - 1]) * r - diff_y);

                }
            }
            // The mean bucket is cntSum / numFixed, truncated to int. Example: cntSum 1234 over
            // 100 fixes marks bucket 12. The numFixed check avoids dividing by zero, and a mean of
            // 0 draws no marker.
            if (0 != formTTFF.numFixed)
            {
                i = (int)(formTTFF.cntSum / formTTFF.numFixed);
                if (0 != i)
                {
                    if (0 != formTTFF.Dist[i])
                    {
                        num = (int)(formTTFF.Dist[i]);
                        if (num > MAX_DIST)
                        {
                            num = MAX_DIST;
                        }
                    }
                    else
                    {
                        // An empty mean bucket still gets a visible marker: num = 1 at 1 px per
                        // count, which gives a 1 px outline at the baseline.
                        num = 1;
                        posvalvi = 1;
                    }
                    pen = Pens.Pink;
                    g.DrawRectangle(pen, 291 + (i - 1) * widh + x - diff_x, BOTTOM_Y_TTFF - num * posvalvi - diff_y, widh, num * posvalvi);
                }
            }
        } // Form1_Paint_TTFF

        /// <summary>
        /// Plots the speed trend and, when fixed, the RAW speed trend in blue. Unlike the altitude
        /// plot, the RAW overlay depends only on IsFixed.
        /// </summary>
        public void PaintVelocity(Graphics g, int x, int diff_x, int diff_y)
        {
            Pen pen = Pens.Lime;
            int i, top_y, bottom_y;
            int ave = 0;
            int num = 0;
            int max = positionDiagram[0].Max_vel;
            int min = positionDiagram[0].Min_vel;
            // 直近2点の平均
            for (i = 82; i > 80; i--)
            {
                num += positionDiagram[0].GetDopPlot(i).Vel;
                // ave is rewritten on every pass and ends as the truncated mean of samples 82 and
                // 81.
                ave = num / 2;
            }
            // 縦軸100ごと
            Form1_Paint_SomeDiagrams_ControlY(ave, ref max, ref min, MAX_VEL, MIN_VEL, 100, 10, x, diff_x, diff_y);
            // The vertical range is stored in Max_vel/Min_vel so the next paint starts from the
            // current one.
            positionDiagram[0].Max_vel = max;
            positionDiagram[0].Min_vel = min;
            // グラフ
            for (i = 83 - positionDiagram[0].Counter + 1; i < 83; i++)
            {
                // The Y mapping receives (50, 2), while the range control above received (100,
                // 10).
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i).Vel, MAX_VEL, MIN_VEL, positionDiagram[0].Min_vel, 50, 2, out top_y);
                Form1_Paint_SomeDiagrams_GetY(positionDiagram[0].GetDopPlot(i - 1).Vel, MAX_VEL, MIN_VEL, positionDiagram[0].Min_vel, 50, 2, out bottom_y);
                g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
            }

            // FIX時はRAW値を表示
            if (nmea[0].Fix.IsFixed())
            {
                // The RAW pass plots the Speed field of positionDiagramRAW, not Vel. It keeps its
                // own Max_vel/Min_vel but uses the same MAX_VEL/MIN_VEL bounds.
                pen = Pens.Blue;
                ave = 0;
                num = 0;
                max = positionDiagramRAW[0].Max_vel;
                min = positionDiagramRAW[0].Min_vel;
                // 直近2点の平均
                for (i = 82; i > 80; i--)
                {
                    num += positionDiagramRAW[0].GetDopPlot(i).Speed;
                    ave = num / 2;
                }
                // 縦軸100ごと
                Form1_Paint_SomeDiagrams_ControlY(ave, ref max, ref min, MAX_VEL, MIN_VEL, 100, 10, x, diff_x, diff_y);
                positionDiagramRAW[0].Max_vel = max;
                positionDiagramRAW[0].Min_vel = min;
                // グラフ
                for (i = 83 - positionDiagramRAW[0].Counter + 1; i < 83; i++)
                {
                    Form1_Paint_SomeDiagrams_GetY(positionDiagramRAW[0].GetDopPlot(i).Speed, MAX_VEL, MIN_VEL, positionDiagramRAW[0].Min_vel, 50, 2, out top_y);
                    Form1_Paint_SomeDiagrams_GetY(positionDiagramRAW[0].GetDopPlot(i - 1).Speed, MAX_VEL, MIN_VEL, positionDiagramRAW[0].Min_vel, 50, 2, out bottom_y);
                    g.DrawLine(pen, 291 + i + x - diff_x, top_y - diff_y, 291 + i - 1 + x - diff_x, bottom_y - diff_y);
                }
            }
        } // Form1_Paint_Velocity

    } // public partial class Form1 : Form
} // namespace
