/*
 * Keeps the navigation panel's graphs and their scale labels in step with incoming data and with
 * the left/right monitor choice. For the value graphs, ControlY moves a five-division window held
 * in the caller's current_max/current_min and relabels the axis, and GetY then maps each value to
 * a pixel row using that same current_min, so ControlY must run first for a frame. PaintPosition
 * draws the position grid, the tracks and the tooltips. Changing either monitor combo box resolves
 * a mode that must differ from the other side's. navigationInitialize then offsets hard-coded
 * layout points by the combo box's position and calls one per-mode setup method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GNSS_Monitor
{
    public partial class Form1 : Form
    {
        //==============================================================
        //	グラフ描画（Y目盛り更新）※LEFTとRIGHTで描画原点X座標が異なるためofst_xで判定
        //--------------------------------------------------------------
        public void Form1_Paint_SomeDiagrams_ControlY(
              int ave                       // in    平均値
            , ref int current_max           // in/out現在表示されているグラフの最大座標値（１目盛り単位）
            , ref int current_min           // in/out現在表示されているグラフの最小座標値（１目盛り単位）
            , int const_max                 // in    グラフ最大時の最大座標値（最大５目盛り単位）
            , int const_min                 // in    グラフ最小時の最小座標値（最小５目盛り単位）
            , int BASE                      // in    グラフの１目盛りの実際の単位（1 or 5 or 10）
            , int div                       // in    グラフの座標値を実際の値に変換する除数（1 or 100 or 1000）
            , int ofst_x                    // in    X座標オフセット
            , int diff_x                    // in    X座標補正値
            , int diff_y                    // in    Y座標補正値
        ) {
			// The window spans five divisions of BASE and moves only when the average leaves it.
			// Above current_max it is rebuilt upward, and at or below current_min it is rebuilt
			// downward. Anywhere in between, the label text is kept and the labels are only
			// repositioned. A zero ofst_x selects the left label set.
			Label[] ctrlScaleLabelArray = null;
			// Pixel rows for the five labels, 50 apart, from the bottom row (index 0) to the top
			// (index 4), so label 0 carries the lowest value.
			int[] arrayY = { 216 + groupBoxLocatoinOffset, 166 + groupBoxLocatoinOffset, 116 + groupBoxLocatoinOffset, 66 + groupBoxLocatoinOffset, 16 + groupBoxLocatoinOffset };

			// Local copies let the branches test the old window before the ref parameters are
			// rewritten.
			int STEP = current_max;
			int stp  = current_min;
			int length = 0;
			int x = 0;

			if( ofst_x == 0 ) {
				ctrlScaleLabelArray = labelArray_SCALE_L;
			} else {
				ctrlScaleLabelArray = labelArray_SCALE_R;
			}

			// 表示されているこれまでのグラフからはみ出した
			if( ave > STEP ) {
				// Rounds the average down to a whole BASE and adds two divisions of headroom. E.g.
				// ave 57, BASE 10: 50 + 20 = 70, giving window 20..70 and labels 30, 40, 50, 60,
				// 70 when div is 1.
				STEP = ( ( ave / BASE ) * BASE ) + ( BASE * 2 );
				if( STEP > const_max ) {
					// E.g. ave 95, BASE 10, const_max 100: 90 + 20 = 110 is clipped to 100, giving
					// window 50..100.
					STEP = const_max;	// 最大値でクリップ
				}
				current_max = STEP;
				// current_min is always five divisions below the new top, also after clipping.
				current_min = STEP - ( BASE * 5 );
				// The labels show the four division lines below the top and the top itself; the
				// window's bottom edge gets no label. Values are divided by div with integer
				// division, so fractions are dropped.
				ctrlScaleLabelArray[0].Text = ( ( STEP - ( BASE * 4 ) ) / div ).ToString();		// 座標表示文字列設定(下)
				ctrlScaleLabelArray[1].Text = ( ( STEP - ( BASE * 3 ) ) / div ).ToString();
				ctrlScaleLabelArray[2].Text = ( ( STEP - ( BASE * 2 ) ) / div ).ToString();
				ctrlScaleLabelArray[3].Text = ( ( STEP - ( BASE * 1 ) ) / div ).ToString();
				ctrlScaleLabelArray[4].Text = ( ( STEP               ) / div ).ToString();		// 座標表示文字列設定(上)
			} else if( ave <= stp ) {
				// Recomputes unless both ave and stp are zero, so a window already based at 0 is
				// not pushed into a negative range while the value stays at zero.
				if( ( ave != stp ) || ( ( ave != 0 ) && ( stp != 0 ) ) ) {
					// Leaves two divisions of room below the rounded average. E.g. ave 3, BASE 10:
					// 0 - 20 = -20.
					stp = ( ( ave / BASE ) * BASE ) - ( BASE * 2 );
				}
				// Clipping to const_min runs before the non-negative check, so a positive average
				// still ends at a floor of 0 or above.
				if( stp < const_min ) {
					stp = const_min;    // 最小値でクリップ
				}
				// A positive average never gets a negative floor. Continuing the example, -20
				// becomes 0, giving window 0..50 and labels 10..50.
				if( ave > 0 && stp < 0 ) {
					stp = 0;
				}
				current_min = stp;
				current_max = stp + ( BASE * 5 );
				// Mirror of the upper branch: the labels are the four division lines above the
				// floor plus the top.
				ctrlScaleLabelArray[0].Text = ( ( stp + ( BASE * 1 ) ) / div ).ToString();		// 座標表示文字列設定(下)
				ctrlScaleLabelArray[1].Text = ( ( stp + ( BASE * 2 ) ) / div ).ToString();
				ctrlScaleLabelArray[2].Text = ( ( stp + ( BASE * 3 ) ) / div ).ToString();
				ctrlScaleLabelArray[3].Text = ( ( stp + ( BASE * 4 ) ) / div ).ToString();
				ctrlScaleLabelArray[4].Text = ( ( stp + ( BASE * 5 ) ) / div ).ToString();		// 座標表示文字列設定(上)
			}
			foreach( var label in ctrlScaleLabelArray ) {
				// Runs on every call, including when the window did not move, so each label's X
				// always follows its current text width.
				Form1_Paint_SomeDiagrams_ControlY_Common( label.Text.Length, out length );
				// Right-side graphs pass a nonzero ofst_x, which shifts the X chosen from the text
				// width.
				label.Location = new Point( length + ofst_x - diff_x, arrayY[x] - diff_y );
				x++;
			}
		}

		/// <summary>
		/// Maps label text length to one of four X positions so that labels of 1, 2, 3 or more
		/// characters line up. Empty text also falls through to the fourth value.
		/// </summary>
		public void Form1_Paint_SomeDiagrams_ControlY_Common( int length, out int x ) {
			if( length == 1 ) {
				x = LABEL_61_65_X1;
			} else if( length == 2 ) {
				x = LABEL_61_65_X2;
			} else if( length == 3 ) {
				x = LABEL_61_65_X3;
			} else {
				x = LABEL_61_65_X4;
			}
		}
		//==============================================================
		//	グラフ描画（Y座標算出）
		//--------------------------------------------------------------
		public void Form1_Paint_SomeDiagrams_GetY(
			  int data          // in    派生クラスのプロパティから取得した座標データ
			, int const_max     // in    グラフ最大時の最大座標値（最大５目盛り単位）
			, int const_min     // in    グラフ最小時の最小座標値（最小５目盛り単位）
			, int current_min   // in    現在表示されているグラフの最小座標値（１目盛り単位）
			, int BASE          // in    グラフの１目盛りの実際の単位（1 or 5 or 10）
			, int div           // in    グラフの座標値を実際の値に変換する除数（1 or 100 or 1000）
			, out int y         // out	当該データの描画Y座標
		) {
			// The plot area's pixel height is taken as five divisions of BASE.
			int MAX_Y = BASE * 5;

			// Clamps data to the graph's overall limits before scaling.
			if( data > const_max ) {
				data = const_max;
			} else if( data < const_min ) {
				data = const_min;
			}

			// Rows grow downward, so the value's height above current_min is subtracted from the
			// bottom row. data and current_min are each divided by div separately, with integer
			// division. E.g. BASE 10, div 1, current_min 20, data 57: y = BOTTOM_Y_TTFF - 37.
			y = BOTTOM_Y_TTFF - ( data / div ) + ( current_min / div );
			// Keeps y inside the plot area. With the same inputs, data 80 gives BOTTOM_Y_TTFF -
			// 60, which is clamped to BOTTOM_Y_TTFF - 50.
			if( y > BOTTOM_Y_TTFF ) {
				y = BOTTOM_Y_TTFF;
			} else if( y < ( BOTTOM_Y_TTFF - MAX_Y ) ) {
				y = ( BOTTOM_Y_TTFF - MAX_Y );
			}
		}

		//==============================================================
		//	AZIMUTHグラフ描画（Y目盛り更新）
		//--------------------------------------------------------------
		public void Form1_Paint_AzmDiagram_ControlY(
				int ofst_x			// in	X座標オフセット
			, int diff_x            // in	X座標補正値
			, int diff_y            // in	Y座標補正値
		) {
			// Azimuth labels are fixed, and only the AzmCenter180 flag chooses between the two
			// sets. Unlike the value graphs, index 0 here is the top label.
			Label[] ctrlScaleLabelArray = null;
			// Rows 45 apart, from the top (44) to the bottom (224).
			int[] arrayY = { 44 + groupBoxLocatoinOffset, 89 + groupBoxLocatoinOffset, 134 + groupBoxLocatoinOffset, 179 + groupBoxLocatoinOffset, 224 + groupBoxLocatoinOffset };

			int azm5 = 179;
			int azm5_45 = 90;
			int azm0_5 = 270;
			int azm0 = 180;

			int length = 0;

			if( ofst_x == 0 ) {
				ctrlScaleLabelArray = labelArray_SCALE_L;
			} else {
				ctrlScaleLabelArray = labelArray_SCALE_R;
			}

			// With the flag set, the axis reads 359, 270, 180, 90, 0 from top to bottom. Without
			// it, it reads 179, 90, 0, 270, 180, which puts 0 in the middle.
			if( this.AzmCenter180 ) {
				azm5 = 359;
				azm5_45 = 270;
				azm0_5 = 90;
				azm0 = 0;
				ctrlScaleLabelArray[0].Text = azm5.ToString();
				ctrlScaleLabelArray[1].Text = azm5_45.ToString();
				ctrlScaleLabelArray[2].Text = 180.ToString();
				ctrlScaleLabelArray[3].Text = azm0_5.ToString();
				ctrlScaleLabelArray[4].Text = azm0.ToString();
			} else {
				ctrlScaleLabelArray[0].Text = azm5.ToString();
				ctrlScaleLabelArray[1].Text = azm5_45.ToString();
				ctrlScaleLabelArray[2].Text = 0.ToString();
				ctrlScaleLabelArray[3].Text = azm0_5.ToString();
				ctrlScaleLabelArray[4].Text = azm0.ToString();
			}

			int j = 0;
			// Same width-based placement as the value-graph labels.
			foreach( var label in ctrlScaleLabelArray ) {
				Form1_Paint_SomeDiagrams_ControlY_Common( label.Text.Length, out length );
				label.Location = new Point( length + ofst_x - diff_x, arrayY[j] - diff_y );
				j++;
			}
		}

		//==============================================================
		//	AZIMUTHグラフ描画（Y座標算出）
		//--------------------------------------------------------------
		public void Form1_Paint_AzmDiagram_GetY(
			  int index     // in    格納されているリストのインデックス
			, out int y     // out    当該データの描画Y座標
		) {
			// The row calculation lives in channel 0's diagram object; the form only supplies the
			// centring flag and the list index.
			positionDiagram[0].AzmDiagramGetY( AzmCenter180, index, out y );
		}

		//==============================================================
		//	AZIMUTHグラフ描画（Y座標算出）※未補正データ用
		//--------------------------------------------------------------
		public void Form1_Paint_AzmDiagram_GetY_RAW(
			  int index // in    格納されているリストのインデックス
			, out int y // out   当該データの描画Y座標
		) {
			// Same call on the uncorrected diagram, so both tracks use one centring setting.
			positionDiagramRAW[0].AzmDiagramGetY( AzmCenter180, index, out y );
		}

		//==============================================================
		//	POSITIONグラフ描画
		//--------------------------------------------------------------
		public void PaintPosition( Graphics g, int x, int diff_x, int diff_y ) {
			// Draws the grid first, then the optional uncorrected track, then the normal track, so
			// later drawings cover earlier ones; the tooltips come last. x shifts the whole plot
			// horizontally, and diff_x/diff_y cancel the group box offset.
			int APP_NO = 0;
			Pen gp = new Pen( Color.DimGray );	// 補助線はDimGray

			//--------------------------------------------------------------
			//	グリッド線引き
			//--------------------------------------------------------------
			for( APP_NO = 1; APP_NO < 10; APP_NO++ ) {	// X 2m x 9
				// Horizontal lines above and below row 604, nine on each side, spaced WIDTH apart
				// and spanning X 261 to 600.
				g.DrawLine( gp, 261 + x - diff_x, ( int )( 604.0 + ( WIDTH * APP_NO * 1.0 ) - diff_y ), 600 + x - diff_x, ( int )( 604.0 + ( WIDTH * APP_NO * 1.0 ) - diff_y ) );
				g.DrawLine( gp, 261 + x - diff_x, ( int )( 604.0 - ( WIDTH * APP_NO * 1.0 ) - diff_y ), 600 + x - diff_x, ( int )( 604.0 - ( WIDTH * APP_NO * 1.0 ) - diff_y ) );
			}

			for( APP_NO = 1; APP_NO < 11; APP_NO++ ) {	// Y 2m x 10
				// Vertical lines left and right of column 430, ten on each side, spanning rows 457
				// to 752.
				g.DrawLine( gp, 430 + ( WIDTH * APP_NO ) + x - diff_x, 457 - diff_y, 430 + ( WIDTH * APP_NO ) + x - diff_x, 752 - diff_y );
				g.DrawLine( gp, 430 - ( WIDTH * APP_NO ) + x - diff_x, 457 - diff_y, 430 - ( WIDTH * APP_NO ) + x - diff_x, 752 - diff_y );
			}
			gp.Dispose();

			//--------------------------------------------------------------
			//	データプロット
			//--------------------------------------------------------------
			double scale;
			// Parsed with the invariant culture, so a dot is the decimal separator on any system
			// locale. Text that does not parse, including an empty box, gives a scale of 1.
			if( !double.TryParse( comboBox_PLOT_SCALE.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out scale ) ) {
				scale = 1;
			}

			if( IsCUSTMER == false ) {
				// The checkbox's visibility is refreshed on every paint from whether PSRMC
				// sentences are active on the first channel. Under IsCUSTMER it is left untouched.
				checkBox_PSRMC.Visible = this.nmea[0].IsActive( NMEA_Parser.Parser.TYPE.PSRMC );
				if( checkBox_PSRMC.Checked ) {

					//--------------------------------------------------------------
					//	不具合対策 ： 未補正（RAW）データのプロット
					//--------------------------------------------------------------
					Pen[] psrmc_pen 
						= new Pen[] { new Pen( Color.Red, 3 ), new Pen( Color.OrangeRed, 2 ), new Pen( Color.White, 2 ), new Pen( Color.Lime ) };
					// The uncorrected track uses its own four pens, which are disposed right after
					// the call.
					this.positionDiagramRAW[0].OnDraw( g, x, diff_x, diff_y, scale, psrmc_pen );
					foreach( Pen rp in psrmc_pen ) rp.Dispose();
				}
			}

			//--------------------------------------------------------------
			//	通常NMEAデータプロット
			//--------------------------------------------------------------
			Pen[] pen = new Pen[] { new Pen( Color.LightPink, 3 ), new Pen( Color.DeepSkyBlue, 2 ), new Pen( Color.Gold, 2 ), new Pen( Color.Red ) };

			// Only channel 0's diagram is drawn here, and its four pens are disposed right after
			// use.
			this.positionDiagram[0].OnDraw( g, x, diff_x, diff_y, scale, pen );
			foreach( Pen np in pen ) np.Dispose();
			// DrawCenterPos gates all three tooltips.
			if( this.positionDiagram[0].DrawCenterPos ) {
				string dataLat, dataLon;
				Point po;

				//--------------------------------------------------------------
				//	BASEマーク中心座標クリック時のTOOLTIP表示
				//--------------------------------------------------------------
				int center_x = 264 + x;
				// The tooltip text is built by prepending: the direction goes before the DMS
				// latitude, then "Center  " before that, and the finished latitude part goes
				// before the longitude part. The result is one line: label, latitude, comma,
				// longitude.
				dataLat = string.Format( "{0} {1}'{2:F2}\", ", this.positionDiagram[0].MidLatDeg, this.positionDiagram[0].MidLatMin, this.positionDiagram[0].MidLatSec );
				dataLat = dataLat.Insert( 0, this.nmea[0].Fix.GetLatitudeDirection() );
				dataLon = string.Format( "{0} {1}'{2:F2}\"", this.positionDiagram[0].MidLonDeg, this.positionDiagram[0].MidLonMin, this.positionDiagram[0].MidLonSec );
				dataLon = dataLon.Insert( 0, this.nmea[0].Fix.GetLongitudeDirection() );
				dataLat = dataLat.Insert( 0, "Center  " );
				dataLon = dataLon.Insert( 0, dataLat );
				// Tooltip points are form client coordinates, so the scroll position is added to
				// keep the tooltip beside the plot when the form is scrolled.
				po = new Point( center_x + this.AutoScrollPosition.X, 752 + this.AutoScrollPosition.Y );
				toolTip1.Show( dataLon, this, po );

				//--------------------------------------------------------------
				//	Current座標クリック時のTOOLTIP表示
				//--------------------------------------------------------------
				dataLat = string.Format( "{0} {1}'{2:F2}\", ", this.nmea[0].Fix.GetLatDeg(), this.nmea[0].Fix.GetLatMin(), this.nmea[0].Fix.GetLatSec() );
				dataLat = dataLat.Insert( 0, this.nmea[0].Fix.GetLatitudeDirection() );
				dataLon = string.Format( "{0} {1}'{2:F2}\"", this.nmea[0].Fix.GetLonDeg(), this.nmea[0].Fix.GetLonMin(), this.nmea[0].Fix.GetLonSec() );
				dataLon = dataLon.Insert( 0, this.nmea[0].Fix.GetLongitudeDirection() );
				dataLat = dataLat.Insert( 0, "Current " );
				dataLon = dataLon.Insert( 0, dataLat );
				po = new Point( center_x + this.AutoScrollPosition.X, 767 + this.AutoScrollPosition.Y );
				toolTip2.Show( dataLon, this, po );

				//--------------------------------------------------------------
				//	BASEマーク中心Lat/Lon値オフセット（単位：メートル）をTooltip表示
				//--------------------------------------------------------------
				if( this.location_lat != 0 ) {
					// The average position is multiplied by 3600 * 1000 before the center value is
					// subtracted. The difference is divided by 1000 and multiplied by the per-axis
					// metre factor, then shown with one decimal.
					double dataLat_diff = ( this.positionDiagram[0].aveLatitude * 3600.0 * 1000.0 - this.positionDiagram[0].MidLat ) / 1000.0 * METER_LAT;
					double dataLon_diff = ( this.positionDiagram[0].aveLongitude * 3600.0 * 1000.0 - this.positionDiagram[0].MidLon ) / 1000.0 * METER_LON;

					string offset_diff = string.Format( "Offset(m) Lat={0:F1}, Lon={1:F1}", dataLat_diff, dataLon_diff );

					po = new Point( center_x + this.AutoScrollPosition.X, LABEL_69_Y + this.AutoScrollPosition.Y );
					toolTip3.Show( offset_diff, this, po );
				}
			}
		}

		//==============================================================
		//	TTFFグラフ描画（ラベルに値セットのみの共通部）
		//--------------------------------------------------------------
		public void Form1_PaintTtff_Common1(
			  string s1
			, string s2
			, string s3
			, string s4
			, string s5
			, int ofst_x
		) {
			// A nonzero ofst_x writes the L labels and zero writes the R labels; the five strings
			// go to rows 1 to 5 in order.
			if( ofst_x != 0 ) {
				label_SCALE_1Y_L.Text = s1;
				label_SCALE_2Y_L.Text = s2;
				label_SCALE_3Y_L.Text = s3;
				label_SCALE_4Y_L.Text = s4;
				label_SCALE_5Y_L.Text = s5;
			} else {
				label_SCALE_1Y_R.Text = s1;
				label_SCALE_2Y_R.Text = s2;
				label_SCALE_3Y_R.Text = s3;
				label_SCALE_4Y_R.Text = s4;
				label_SCALE_5Y_R.Text = s5;
			}
		}

		//==============================================================
		//	TTFFグラフ描画（ラベルに値セットのみの共通部）
		//--------------------------------------------------------------
		public void Form1_PaintTtff_Common2(
			  int mode
			, int ofst_x
			, int diff_x
			, int diff_y
		) {
			// Sets the five scale labels to one of three fixed sets chosen by mode: 5 gives
			// 10..50, 1 gives 50..250, and any other value gives 5..25. The first label's X
			// differs between sets because the text widths differ.
			Label[] arrayR = new Label[] {
				label_SCALE_R_0, label_SCALE_R_1, label_SCALE_R_2, label_SCALE_R_3, label_SCALE_R_4
			};
			Label[] arrayL = new Label[] {
				label_SCALE_L_0, label_SCALE_L_1, label_SCALE_L_2, label_SCALE_L_3, label_SCALE_L_4
			};
			// A nonzero ofst_x selects the R labels; with zero, 339 is subtracted from each X
			// below.
			Label[] arrayTmp = ofst_x != 0 ? arrayR : arrayL;

			string[] num = null;
			Point[] array = null;
			if( mode == 05 ) {
				array = new Point[] {
					new Point( 291, 216 + groupBoxLocatoinOffset ), new Point( 291, 166 + groupBoxLocatoinOffset ), new Point( 291, 116 + groupBoxLocatoinOffset ), new Point( 291, 66 + groupBoxLocatoinOffset ), new Point( 291, 16 + groupBoxLocatoinOffset )
				};
				num = new string[] { "10", "20", "30", "40", "50" };
			} else if( mode == 01 ) {
				array = new Point[] {
					  new Point( 291, 216 + groupBoxLocatoinOffset )
					, new Point( LABEL_14_55_X3, 166 + groupBoxLocatoinOffset )
					, new Point( LABEL_14_55_X3, 116 + groupBoxLocatoinOffset )
					, new Point( LABEL_14_55_X3, 66 + groupBoxLocatoinOffset )
					, new Point( LABEL_14_55_X3, 16 + groupBoxLocatoinOffset )
				};
				num = new string[] { "50", "100", "150", "200", "250" };
			} else {
				array = new Point[] {
					  new Point( LABEL_14_55_X1, 216 + groupBoxLocatoinOffset )
					, new Point( 291, 166 + groupBoxLocatoinOffset )
					, new Point( 291, 116 + groupBoxLocatoinOffset )
					, new Point( 291, 66 + groupBoxLocatoinOffset )
					, new Point( 291, 16 + groupBoxLocatoinOffset )
				};
				num = new string[] { "5", "10", "15", "20", "25" };
			}
			int i = 0;
			foreach( Label p in arrayTmp ) {
				p.Text = num[i];
				// The rows match the value-graph scale rows, and each label is made visible.
				p.Location = new Point( array[i].X - diff_x - ( ofst_x != 0 ? 0 : 339 ), array[i].Y - diff_y );
				p.Visible = true;
				i++;
			}
		}
		//==============================================================
		//	マウスボタン離されたら現在のウィンドウ位置を確認
		//--------------------------------------------------------------
		public void Form1_MouseUp( object sender, MouseEventArgs e ) {
			// When Move_ok is set and the button is released left of X 261, right of X 938 or
			// above row 444 (714 - 270), the window is nudged 10 pixels. It moves up if the
			// release was in the upper half of the form's height and down otherwise. Move_ok is
			// reset to true afterwards, so a false value skips only one release.
			int CY = 714;

			if( Move_ok ) {
				if( ( e.X < 261 ) || ( e.Y < ( CY - 270 ) ) || ( e.X >= 939 ) ) {
					if( e.Y < ( Size.Height / 2 ) ) {
						this.Top -= 10;
					} else {
						this.Top += 10;
					}
				}
			}
			Move_ok = true;
		}

		//==============================================================
		//	CLEAR ALLボタンクリック時（直持ち専用）
		//--------------------------------------------------------------
		//
		public void button_CLEAR_Click( object sender, EventArgs e ) {
			// Shares its work with button_CLEAR_Click_Common.
			button_CLEAR_Click_Common();
		}
		public void button_CLEAR_Click_Common() {
			// Clears four channels: the diagrams, the uncorrected diagrams (only outside
			// IsCUSTMER), the satellite data and the NMEA state. The satellite list and the
			// navigation box are then redrawn.
			for( int i = 0; i < 4; i++ ) {
				this.positionDiagram[i].Clear();
				if( IsCUSTMER == false ) {
					this.positionDiagramRAW[i].Clear();
				}
				this.satelliteDiagram[i].Clear();
				this.nmea[i].Clear();
			}
			displaySatelliteList( this.listView_Satelite );
			groupBox_NAVIGATION.Invalidate();

			// PLOT ALLのデータクリア
			if( this.formMap != null ) {
				for( int i = 0; i < 4; i++ ) {
					this.formMap.NumPlot[i] = 0;
					this.formMap.PlotAllOk[i] = false;
					this.formMap.TotalCount[i] = 0;
					this.formMap.FixedCount[i] = 0;
					this.formMap.Fixed2DCount[i] = 0;
				}
				this.formMap.pictureBox.Invalidate();
			}
		}

		//==============================================================
		//	左MONITORコンボボックス選択変更時の処理
		//--------------------------------------------------------------
		//
		public void comboBox_NAVIGATION_LEFT_SelectionChangeCommitted( object sender, EventArgs e ) {
			// NONE means no item matched or the mode equals the right side's. In that case the box
			// text is restored to the current left mode, whose item index is its enum value minus
			// one.
			Form1.MONITOR left_mode;
			comboBox_NAVIGATION_Common( out left_mode, this.numRightDiagram, left: true );
			if( left_mode != MONITOR.NONE ) {
				this.numLeftDiagram = left_mode;
				navigationInitialize( left_mode, left: true );
			} else {
				comboBox_NAVIGATION_LEFT.Text = comboBox_NAVIGATION_LEFT.GetItemText( comboBox_NAVIGATION_LEFT.Items[(int)this.numLeftDiagram-1] );
			}
			
			this.Invalidate();
		}
		/// <summary>
		/// Index changes run the same logic, so a programmatic selection also reinitialises the
		/// panel.
		/// </summary>
		private void comboBox_NAVIGATION_LEFT_SelectedIndexChanged( object sender, EventArgs e ) {
			this.comboBox_NAVIGATION_LEFT_SelectionChangeCommitted(sender, e);
		}
		/// <summary>
		/// 右MONITORコンボボックス選択変更時の処理
		/// </summary>
		//--------------------------------------------------------------
		//
		public void comboBox_NAVIGATION_RIGHT_SelectionChangeCommitted( object sender, EventArgs e ) {
			// Mirror of the left handler, checked against the left mode.
			Form1.MONITOR right_mode;
			comboBox_NAVIGATION_Common( out right_mode, this.numLeftDiagram, left: false );
			if( right_mode != MONITOR.NONE ) {
				this.numRightDiagram = right_mode;
				navigationInitialize( right_mode, left: false );
			}else{
				comboBox_NAVIGATION_RIGHT.Text = comboBox_NAVIGATION_RIGHT.GetItemText(comboBox_NAVIGATION_RIGHT.Items[(int)this.numRightDiagram-1]);
			}
			
			this.Invalidate();
		}
		private void comboBox_NAVIGATION_RIGHT_SelectedIndexChanged( object sender, EventArgs e ) {
			this.comboBox_NAVIGATION_RIGHT_SelectionChangeCommitted(sender, e);
			
		}
		/// <summary>
		/// Finds the item whose display text equals the box text. Item index i maps to MONITOR
		/// value i + 1, and no match leaves NONE. A mode equal to the other side's is returned as
		/// NONE, so these handlers never assign the same mode to both sides.
		/// </summary>
		private void comboBox_NAVIGATION_Common( out Form1.MONITOR mode, Form1.MONITOR another_mode, bool left ) {
			Form1.MONITOR tmp_mode = Form1.MONITOR.NONE;
			// The loop bound comes from the left box for both sides, so the right box needs at
			// least as many items.
			for( int i = 0; i < comboBox_NAVIGATION_LEFT.Items.Count; i++ ) {
				if( left == true ){
					if( comboBox_NAVIGATION_LEFT.Text.Equals( comboBox_NAVIGATION_LEFT.GetItemText( comboBox_NAVIGATION_LEFT.Items[i] ) ) ) {
						tmp_mode = (Form1.MONITOR)( i + 1 );
						break;
					}
				} else {
					if( comboBox_NAVIGATION_RIGHT.Text.Equals( comboBox_NAVIGATION_RIGHT.GetItemText( comboBox_NAVIGATION_RIGHT.Items[i] ) ) ) {
						tmp_mode = (Form1.MONITOR)( i + 1 );
						break;
					}
				}
			}
			if( tmp_mode!=another_mode ) {
				mode = tmp_mode;
			} else {
				mode = Form1.MONITOR.NONE;
			}
		}
		//==============================================================
		//	NVIGATIONでコンボボックスに新たにデータがセットされた際に必要な初期化
		//--------------------------------------------------------------
		//	in	選択されたモード
		//	in	LEFT or RIGHT
		//--------------------------------------------------------------
		private void navigationInitialize( Form1.MONITOR mode, bool left ) {

			//	groupBox_NAVIGATION左辺基準値からの差分計算
			int diff_x = 298 - this.comboBox_NAVIGATION_LEFT.Location.X;
			// The setup methods' layout points are absolute positions measured with the left combo
			// box at (298, 433). Subtracting diff_x/diff_y moves every control with the box; with
			// the box at (298, 433), both are 0.
			int diff_y = 433 - this.comboBox_NAVIGATION_LEFT.Location.Y;

			//	各機能設定前共通関数呼び出し
			this.settingNavigationControls();

			//	配置情報をもとにLEFT又はRIGHTの各machineのパネル描画
			switch( mode ) {
			case Form1.MONITOR.ALTITUDE:
				comboBox_NAVIGATION_Altitude( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.AZIMUTH:
				comboBox_NAVIGATION_Azimuth( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.DOP_P:
			case Form1.MONITOR.DOP_V:
				comboBox_NAVIGATION_Dop( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.POS:
				comboBox_NAVIGATION_PositionTrajectory( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.SAT:
				comboBox_NAVIGATION_SatelliteConstellation( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.SNR:
			case Form1.MONITOR.SNR_FIX:
			case Form1.MONITOR.SNR_VIEW:
				comboBox_NAVIGATION_SNR( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.TCXO_OFFSET:
				comboBox_NAVIGATION_TCXO( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.TTFF:
				comboBox_NAVIGATION_TTFF( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.VELOCITY:
				comboBox_NAVIGATION_Vel( left, diff_x, diff_y );
				break;
			case Form1.MONITOR.SENSOR_FUSION:
				comboBox_NAVIGATION_sensor_fusion( left, diff_x, diff_y );
				break;
			}
			groupBox_NAVIGATION.Invalidate();
		}
		//==============================================================
		//	ALTITUDEを選択した際に必要な初期化
		//--------------------------------------------------------------
		/// <param name="left">in	LEFT orRIGHT</param>
		/// <param name="diff_x">in	控除座標位置X</param>
		/// <param name="diff_y">in	控除座標位置Y</param>
		public void comboBox_NAVIGATION_Altitude( bool left, int diff_x, int diff_y ) {
			// Resets channel 0's altitude range to 0..MAX_DIST each time this mode is chosen.
			this.positionDiagram[0].Max_alt = MAX_DIST;
			this.positionDiagram[0].Min_alt = 0;

			// The left and right sides call different helper sets, and each passes the opposite
			// side's current mode to the Common10/Common11 helpers.
			if( left == true ) {
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(true);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(this.numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
			} else {
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				enableNavigation_RIGHT(true);
				comboBox_NAVIGATION_Common10(this.numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
			}
			enableNavigation_sensor_fusion( false, left );
			// Seven labels: the five scale values from bottom to top, the unit and the time-scale
			// caption. str and pnt hold seven entries each, so the label array must not be longer.
			Label[] ctrlScaleLabelArray = left ? labelGraphArrayL : labelGraphArrayR;
			string[] str = { "50", "100", "150", "200", "250", "(m)", "(scale 100 sec)" };
			Point[] pnt = {
			  new Point( LABEL_61_65_X2			, 216 )
			, new Point( LABEL_61_65_X3			, 166 )
			, new Point( LABEL_61_65_X3			, 116 )
			, new Point( LABEL_61_65_X3			, 66	)
			, new Point( LABEL_61_65_X3			, 16	)
			, new Point( LABEL_66_X				, LABEL_66_Y	)
			, new Point( LABEL_69_X				, LABEL_69_Y	)
			};
			int j = 0;
			foreach( Label c in ctrlScaleLabelArray ) {
				//	座標表示文字列設定(下)
				c.Text = str[j];
				// The right side is the left layout shifted 339 pixels. E.g. a point at X 291 with
				// diff_x 0 lands at 630 on the right.
				c.Location = new Point( pnt[j].X - diff_x + ( left ? 0 : 339 ), pnt[j].Y - diff_y );
				c.Visible = true;
				j++;
			}
		}
		//==============================================================
		//	AZIMUTHを選択した際に必要な初期化
		//--------------------------------------------------------------
		/// <param name="left">in	LEFT orRIGHT</param>
		/// <param name="diff_x">in	控除座標位置X</param>
		/// <param name="diff_y">in	控除座標位置Y</param>
		public void comboBox_NAVIGATION_Azimuth( bool left, int diff_x, int diff_y ) {
			// Resets channel 0's azimuth range to 0..270 each time this mode is chosen.
			this.positionDiagram[0].Max_azm = 270;
			this.positionDiagram[0].Min_azm = 0;

			if( left == true ) {
				comboBox_NAVIGATION_Common3( false );
				enableNavigation_LEFT( true );
				comboBox_NAVIGATION_Common8( false );
				enableNavigation_TTFF( false );
				comboBox_NAVIGATION_Common11( this.numRightDiagram, false );
				enableNavigation_LEFT_LVL( false );
			} else {
				enableNavigation_LVL_SNR( false );
				comboBox_NAVIGATION_Common6( false );
				enableNavigation_RIGHT( true );
				comboBox_NAVIGATION_Common10( this.numLeftDiagram, false );
				comboBox_NAVIGATION_Common13( false );
			}
			enableNavigation_sensor_fusion( false, left );
			Label[] ctrlScaleLabelArray = left ? labelGraphArrayL : labelGraphArrayR;
			// Same order as the non-centred axis in Form1_Paint_AzmDiagram_ControlY, top row
			// first; rows 509 to 689 are 45 apart.
			string[] str = { "179", "90", "0", "270", "180", "(deg)", "(scale 100 sec)" };

			Point[] pnt = {
			  new Point( LABEL_61_65_X3			, 509		)
			, new Point( LABEL_61_65_X2			, 554		)
			, new Point( LABEL_61_65_X1			, 599	)
			, new Point( LABEL_61_65_X3			, 644		)
			, new Point( LABEL_61_65_X3			, 689		)
			, new Point( LABEL_66_X				, 491	)
			, new Point( LABEL_69_X				, 707 )
			};
			int j = 0;
			foreach( Label c in ctrlScaleLabelArray ) {
				//	座標表示文字列設定(下)
				c.Text = str[j];
				c.Location = new Point( pnt[j].X - diff_x + ( left ? 0 : 339 ), pnt[j].Y - diff_y );
				c.Visible = true;
				j++;
			}
		}
		//==============================================================
		//	DOPを選択した際に必要な初期化
		//--------------------------------------------------------------
		/// <param name="left">in	LEFT orRIGHT</param>
		/// <param name="diff_x">in	控除座標位置X</param>
		/// <param name="diff_y">in	控除座標位置Y</param>
		public void comboBox_NAVIGATION_Dop( bool left, int diff_x, int diff_y ) {
			this.positionDiagram[0].Max_dop = MAX_DIST;
			this.positionDiagram[0].Min_dop = 0;

			if( left == true ) {
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(true);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(this.numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
			} else {
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				enableNavigation_RIGHT(true);
				comboBox_NAVIGATION_Common10(this.numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
			}
			enableNavigation_sensor_fusion( false, left );
			Label[] ctrlScaleLabelArray = left ? labelGraphArrayL : labelGraphArrayR;
			// A single-space unit text leaves the unit label visible but showing nothing.
			string[] str = { "5", "10", "15", "20", "25", " ", "(scale 100 sec)" };
			Point[] pnt = {
			  new Point( LABEL_61_65_X1			, 216 )
			, new Point( LABEL_61_65_X2			, 166 )
			, new Point( LABEL_61_65_X2			, 116 )
			, new Point( LABEL_61_65_X2			, 66	)
			, new Point( LABEL_61_65_X2			, 16	)
			, new Point( LABEL_66_X				, LABEL_66_Y	)
			, new Point( LABEL_69_X				, LABEL_69_Y	)
			};
			int j = 0;
			foreach( Label c in ctrlScaleLabelArray ) {
				//	座標表示文字列設定(下)
				c.Text = str[j];
				c.Location = new Point( pnt[j].X - diff_x + ( left ? 0 : 339 ), pnt[j].Y - diff_y );
				c.Visible = true;
				j++;
			}
		}
		//==============================================================
		//	NAV DATAを選択した際に必要な初期化
		//--------------------------------------------------------------
		/// <param name="left">in	LEFT orRIGHT</param>
		/// <param name="diff_x">in	控除座標位置X</param>
		/// <param name="diff_y">in	控除座標位置Y</param>
		public void comboBox_NAVIGATION_NavData( bool left, int diff_x, int diff_y ) {
			// Lays out 16 channel text boxes with level boxes beside them. This mode has no case
			// in navigationInitialize's switch.
			if( left == true ) {
				comboBox_NAVIGATION_Common3( true );
				enableNavigation_LEFT( false );
				comboBox_NAVIGATION_Common8( false );
				enableNavigation_TTFF( false );
				comboBox_NAVIGATION_Common11( this.numRightDiagram, false );
				comboBox_NAVIGATION_Common10( this.numRightDiagram, false );
			} else {
				enableNavigation_LVL_SNR( true );
				comboBox_NAVIGATION_Common6( false );
				comboBox_NAVIGATION_Common10( this.numLeftDiagram, false );
				comboBox_NAVIGATION_Common12( false );
			}
			enableNavigation_LEVEL( left, diff_x, diff_y );
			enableNavigation_sensor_fusion( false, left );
			// Rows are 18 pixels apart from 478 to 730, after a first row at TEXTBOX_180_Y.
			// Channel boxes sit at X 291, and the level boxes 30 pixels to their left at 261.
			Point[] pnt = {
				  new Point( 291, TEXTBOX_180_Y )
				, new Point( 291, 478 )
				, new Point( 291, 496 )
				, new Point( 291, 514 )
				, new Point( 291, 532 )
				, new Point( 291, 550 )
				, new Point( 291, 568 )
				, new Point( 291, 586 )
				, new Point( 291, 604 )
				, new Point( 291, 622 )
				, new Point( 291, 640 )
				, new Point( 291, 658 )
				, new Point( 291, 676 )
				, new Point( 291, 694 )
				, new Point( 291, 712 )
				, new Point( 291, 730 )
			};
			int j = 0;
			// textBoxChannelArray must hold no more than the 16 points defined above.
			foreach( var textBoxChannel in textBoxChannelArray ) {
				textBoxChannel.Location = new Point( pnt[j].X - diff_x + ( left ? 0 : 339 ), pnt[j].Y - diff_y );
				textBoxChannel.Visible = true;
				j++;
			}
		}
		//==============================================================
		//	NAV DATA選択時に「LEVEL」を設定
		//--------------------------------------------------------------
		/// <param name="left">in	LEFT orRIGHT</param>
		/// <param name="diff_x">in  控除座標位置X</param>
		/// <param name="diff_y">in  控除座標位置Y</param>
		private void enableNavigation_LEVEL( bool left, int diff_x, int diff_y ) {
			// Picks the left or right set of level boxes; each is moved beside its channel box and
			// shown.
			TextBox[] textBoxLvlArray = left ? textBoxLvlArrayL : textBoxLvlArrayR;
			Point[] pnt = {
				  new Point( 261, TEXTBOX_180_Y )
				, new Point( 261, 478 )
				, new Point( 261, 496 )
				, new Point( 261, 514 )
				, new Point( 261, 532 )
				, new Point( 261, 550 )
				, new Point( 261, 568 )
				, new Point( 261, 586 )
				, new Point( 261, 604 )
				, new Point( 261, 622 )
				, new Point( 261, 640 )
				, new Point( 261, 658 )
				, new Point( 261, 676 )
				, new Point( 261, 694 )
				, new Point( 261, 712 )
				, new Point( 261, 730 )
			};
			int i = 0;
			foreach( TextBox textBoxLvl in textBoxLvlArray ) {
				textBoxLvl.Location = new Point( pnt[i].X - diff_x + ( left ? 0 : 339 ), pnt[i].Y - diff_y );
				textBoxLvl.Visible = true;
				i++;
			}
			enableNavigation_sensor_fusion( false, left );
		}
		//==============================================================
		//	POSITION選択時に必要な初期化
		//--------------------------------------------------------------
		/// <param name="left">in	LEFT orRIGHT</param>
		/// <param name="diff_x">in  控除座標位置X</param>
		/// <param name="diff_y">in  控除座標位置Y</param>
		private void comboBox_NAVIGATION_PositionTrajectory( bool left, int diff_x, int diff_y ) {
			// Places the plot-clear button, the PSRMC checkbox, the scale combo box and its unit
			// label above the plot. The right-side X values are the left ones plus 339.
			if( left == true ) {
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(false);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(this.numRightDiagram, true);
				comboBox_NAVIGATION_Common10(this.numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
				button_PLOT_CLEAR.Location = new Point( 452 - diff_x, 464 - diff_y );
				checkBox_PSRMC.Location = new Point( 271 - diff_x, 464 - diff_y );
				comboBox_PLOT_SCALE.Location = new Point( 508 - diff_x, 464 - diff_y );
				label_LEFT_UNIT.Location = new Point( 566 - diff_x, 469 - diff_y );
				label_LEFT_UNIT.Text = "(m)";
				label_LEFT_UNIT.Visible = true;
			} else {
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				comboBox_NAVIGATION_Common10(this.numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
				button_PLOT_CLEAR.Location = new Point( 791 - diff_x, 464 - diff_y );
				checkBox_PSRMC.Location = new Point( 610 - diff_x, 464 - diff_y );
				comboBox_PLOT_SCALE.Location = new Point( 847 - diff_x, 464 - diff_y );
				label_RIGHT_UNIT.Location = new Point( 905 - diff_x, 469 - diff_y );
				label_RIGHT_UNIT.Text = "(m)";
				label_RIGHT_UNIT.Visible = true;
			}
			enableNavigation_sensor_fusion( false, left );
		}
		//==============================================================
		//	SATELLITE CONSTELLATION表示、非表示
		//--------------------------------------------------------------
		/// <param name="left">in	LEFT orRIGHT</param>
		/// <param name="diff_x">in  控除座標位置X</param>
		/// <param name="diff_y">in  控除座標位置Y</param>
		private void comboBox_NAVIGATION_SatelliteConstellation( bool left, int diff_x, int diff_y ) {
			// Moves the three unit labels, with right-side X values equal to the left ones plus
			// 339. The right branch also hides the right unit label.
			if( left == true ) {
				comboBox_NAVIGATION_Common3(false);
				enableNavigation_LEFT(false);
				comboBox_NAVIGATION_Common8(false);
				enableNavigation_TTFF(false);
				comboBox_NAVIGATION_Common11(this.numRightDiagram, false);
				enableNavigation_LEFT_LVL(false);
				label_UNIT_00.Location = new Point( 426 - diff_x, TEXTBOX_180_Y - diff_y );
				label_UNIT_30.Location = new Point( 422 - diff_x, 505 - diff_y );
				label_UNIT_60.Location = new Point( 422 - diff_x, 550 - diff_y );
			} else {
				enableNavigation_LVL_SNR(false);
				comboBox_NAVIGATION_Common6(false);
				enableNavigation_RIGHT(false);
				comboBox_NAVIGATION_Common10(this.numLeftDiagram, true);
				comboBox_NAVIGATION_Common11(this.numLeftDiagram, false);
				comboBox_NAVIGATION_Common13(false);
				label_RIGHT_UNIT.Visible = false;
				label_UNIT_00.Location = new Point( 765 - diff_x, TEXTBOX_180_Y - diff_y );
				label_UNIT_30.Location = new Point( 761 - diff_x, 505 - diff_y );
				label_UNIT_60.Location = new Point( 761 - diff_x, 550 - diff_y );
			}
			enableNavigation_sensor_fusion( false, left );
		}
	}
}
