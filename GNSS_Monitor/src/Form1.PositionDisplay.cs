/*
 * Turns parsed NMEA receiver output into on-screen information and KML output. Form1_Paint drains
 * the shared nmeaReadBuffer under a lock and feeds each line to parseNmea. When
 * nmea[0].UpdateCount has moved on, it calls DisplayInformation and then
 * backgroundWorker1_UpdatePositionInfoGE. DisplayInformation fills the positioning and satellite
 * list views, updates the satellite and position diagrams, and copies new fixes into the map
 * form's plot arrays. backgroundWorker1_UpdatePositionInfoGE appends to an open KML track log and
 * rewrites two KML files from positionDiagram[0]'s plot history, so it has to run after
 * CreatePosDiagram has stored the newest fix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Security;
using System.Windows.Forms;
using NLua;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using NMEA_Parser;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Concurrent;

namespace GNSS_Monitor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the KML outputs for the latest fix. It appends one line to the track log when
        /// that log is open. When the NumPointGE window is open and visible, it also rewrites the
        /// history file and the current-position file.
        /// </summary>
        public void backgroundWorker1_UpdatePositionInfoGE()
        {
            // A latitude or longitude of exactly 0.0 skips all output, including the track log
            // line.
            if (nmea[0].Fix.GetLatitude() != 0.0 && nmea[0].Fix.GetLongitude() != 0.0)
            {
                // Each track log line is "lon,lat,alt", longitude first as KML expects. It is
                // written only while logfileHandleKML is non-null.
                if (logfileHandleKML != null)
                {
                    // The stored value divided by 3600000.0 is what gets written. For example,
                    // 126000000 / 3600000.0 gives 35.
                    logfileHandleKML.Write((nmea[0].Fix.GetLongitude() / 3600000.0).ToString());
                    logfileHandleKML.Write(",");
                    logfileHandleKML.Write((nmea[0].Fix.GetLatitude() / 3600000.0).ToString());
                    logfileHandleKML.Write(",");
                    // The altitude is cast to int, which truncates toward zero, so 12.9 is written
                    // as 12 and -3.7 as -3.
                    logfileHandleKML.WriteLine(((int)nmea[0].Fix.GetAltitude()).ToString());
                }
               

                // The two position files are produced only while the NumPointGE form exists and is
                // visible. Otherwise only the track log above is written.
                if (this.NumPointGE != null && this.NumPointGE.Visible)
                {
                    string pathPositionInfo = this.NumPointGE.GetPositionInfoPath();
                    int hisPlot = 0;
                    string sLat;
                    string sLon;
                    string ss;

                    // Current Position
                    using (StreamWriter fs2 = new StreamWriter(pathPositionInfo, false))
                    {

                        // The file is opened with append set to false, so every update replaces
                        // its whole contents with a fresh KML document.
                        fs2.WriteLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                        fs2.WriteLine(@"<kml xmlns=""http://www.opengis.net/kml/2.2"">");
                        fs2.WriteLine(@"<Document>");
                       
                        // Older points are written after the style using POINT_SIZE2 and
                        // PointColor2. The newest point follows the second style, which has an id
                        // of its own and uses POINT_SIZE1 and PointColor1.
                        fs2.WriteLine(@"<Style id=""big-n-white"">");
                        fs2.WriteLine(@"  <LabelStyle>");
                        fs2.WriteLine(@"    <color>ffffffff</color>");
                        fs2.WriteLine(@"    <colorMode>normal</colorMode>");
                        fs2.WriteLine(@"    <scale>1</scale>");
                        fs2.WriteLine(@"  </LabelStyle>");
                        fs2.WriteLine(@"  <IconStyle>");
                        fs2.Write(@"    <scale>");
                        // The text of the size combo box is copied into the scale element exactly
                        // as shown, without parsing or checking.
                        fs2.Write(this.NumPointGE.comboBox_POINT_SIZE2.Text);
                        fs2.WriteLine(@"</scale>");
                        fs2.Write(@"    <Icon> <href>");
                        fs2.Write(this.NumPointGE.PointColor2);
                        fs2.WriteLine(@"</href> </Icon>");
                        fs2.WriteLine(@"  </IconStyle>");
                        fs2.WriteLine(@"</Style>");
                        // hisPlot is positionDiagram[0].numPlot, the slot after the newest stored
                        // fix. The loop starts one slot before the newest fix and walks back
                        // toward index 0.
                        hisPlot = positionDiagram[0].numPlot;
                        for (int ii = hisPlot - 2; ii >= 0; ii--)
                        {
                            PositionDiagram.FixPlot plotData = positionDiagram[0].GetFixPlot(ii);
                            // This limits the history to NumPoint points in total, counting the
                            // newest one. With hisPlot 10 and NumPoint 3, ii takes the values 8
                            // and 7, and at 6 the difference is 4 > 3, so the loop breaks. That
                            // gives two older points plus the newest.
                            if (hisPlot - ii > this.NumPointGE.NumPoint)
                                break;
                            // InvariantCulture keeps a '.' decimal separator, so the comma between
                            // coordinates stays unambiguous whatever the system locale is.
                            sLat = (plotData.Latitude / 3600000.0).ToString(CultureInfo.InvariantCulture);
                            sLon = (plotData.Longitude / 3600000.0).ToString(CultureInfo.InvariantCulture);
                            fs2.WriteLine(@"<Placemark>");
                            fs2.WriteLine(@"  <styleUrl>#big-n-white</styleUrl>  <description>");
                            fs2.WriteLine(@"  </description>");
                            fs2.WriteLine(@"  <Point>");
                            fs2.WriteLine(@"    <coordinates>" + sLon + "," + sLat + ",0</coordinates>");
                            fs2.WriteLine(@"  </Point>");
                            fs2.WriteLine(@"</Placemark>");
                        }
                        
                        fs2.WriteLine(@"<Style id=""big-n-white-newest"">");
                        fs2.WriteLine(@"  <LabelStyle>");
                        fs2.WriteLine(@"    <color>ffffffff</color>");
                        fs2.WriteLine(@"    <colorMode>normal</colorMode>");
                        fs2.WriteLine(@"    <scale>1</scale>");
                        fs2.WriteLine(@"  </LabelStyle>");
                        fs2.WriteLine(@"  <IconStyle>");
                        fs2.Write(@"    <scale>");
                        fs2.Write(this.NumPointGE.comboBox_POINT_SIZE1.Text);
                        fs2.WriteLine(@"</scale>");
                        fs2.Write(@"    <Icon> <href>");
                        fs2.Write(this.NumPointGE.PointColor1);
                        fs2.WriteLine(@"</href> </Icon>");
                        fs2.WriteLine(@"  </IconStyle>");
                        fs2.WriteLine(@"</Style>");

                        // The newest point is written only when at least one plot exists. With
                        // hisPlot 0, the file holds just the two styles.
                        if (hisPlot > 0)
                        {
                            PositionDiagram.FixPlot plotData = positionDiagram[0].GetFixPlot(hisPlot - 1);
                            sLat = (plotData.Latitude / 3600000.0).ToString(CultureInfo.InvariantCulture);
                            sLon = (plotData.Longitude / 3600000.0).ToString(CultureInfo.InvariantCulture);
                            ss = "    <coordinates>";
                            // Inserting at ss.Length is the same as appending. The result is "
                            // <coordinates>lon,lat,0</coordinates>".
                            ss = ss.Insert(ss.Length, sLon);
                            ss = ss.Insert(ss.Length, ",");
                            ss = ss.Insert(ss.Length, sLat);
                            ss = ss.Insert(ss.Length, ",0</coordinates>");
                            fs2.WriteLine(@"<Placemark>");
                            fs2.WriteLine(@"  <styleUrl>#big-n-white-newest</styleUrl>  <description>");
                            fs2.WriteLine(@"  </description>");
                            fs2.WriteLine(@"  <Point>");
                            fs2.WriteLine(ss);
                            fs2.WriteLine(@"  </Point>");
                            fs2.WriteLine(@"</Placemark>");
                        }

                        fs2.WriteLine(@"</Document>");
                        fs2.WriteLine(@"</kml>");
                    }

                    // Current Position
                    if (hisPlot > 0)
                    {
                        // The second file exists only when a plot exists. It repeats the newest
                        // point's style and adds a LookAt camera centred on that point.
                        string pathPositionInfoCurrent = this.NumPointGE.GetPositionInfoCurrentPath();
                        using (StreamWriter fs2 = new StreamWriter(pathPositionInfoCurrent, false))
                        {
                            fs2.WriteLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                            fs2.WriteLine(@"<kml xmlns=""http://www.opengis.net/kml/2.2"">");
                            
                            fs2.WriteLine(@"<Document>");
                            fs2.WriteLine(@"<Style id=""big-n-white"">");
                            fs2.WriteLine(@"  <LabelStyle>");
                            fs2.WriteLine(@"    <color>ffffffff</color>");
                            fs2.WriteLine(@"    <colorMode>normal</colorMode>");
                            fs2.WriteLine(@"    <scale>1</scale>");
                            fs2.WriteLine(@"  </LabelStyle>");
                            fs2.WriteLine(@"  <IconStyle>");
                            fs2.Write(@"    <scale>");
                            fs2.Write(this.NumPointGE.comboBox_POINT_SIZE1.Text);
                            fs2.WriteLine(@"</scale>");
                            fs2.Write(@"    <Icon> <href>");
                            fs2.Write(this.NumPointGE.PointColor1);
                            fs2.WriteLine(@"</href> </Icon>");
                            fs2.WriteLine(@"  </IconStyle>");
                            fs2.WriteLine(@"</Style>");

                            // Current Position
                            PositionDiagram.FixPlot plotData = positionDiagram[0].GetFixPlot(hisPlot - 1);
                            // These coordinates come from slot hisPlot - 1, the same newest plot
                            // written to the history file, not from nmea[0].Fix directly.
                            sLat = (plotData.Latitude / 3600000.0).ToString(CultureInfo.InvariantCulture);
                            sLon = (plotData.Longitude / 3600000.0).ToString(CultureInfo.InvariantCulture);
                            ss = "    <coordinates>";
                            ss +=  sLon;
                            ss +=  ",";
                            ss +=  sLat;
                            ss +=  ",0</coordinates>";
                            
                            // The LookAt altitude is always 0. Only heading, tilt and range change
                            // with the options below.
                            fs2.WriteLine(@"<LookAt>");
                            string str = "  <longitude>";
                            str += sLon;
                            str += "</longitude>";
                            fs2.WriteLine(str);
                            str = "  <latitude>";
                            str += sLat;
                            str += "</latitude>";
                            fs2.WriteLine(str);
                            fs2.WriteLine("  <altitude>0</altitude>");

                            // With the bird's-view box checked, the camera heading follows the
                            // true course to one decimal. For example, 123.45 gives "123.5" with a
                            // '.' separator.
                            if (this.NumPointGE.checkBox_BIRDS_VIEW.Checked)
                            {
                                string sAzimuth = string.Format(CultureInfo.InvariantCulture, "{0:F1}", nmea[0].Fix.GetDirectionT());
                                str = "  <heading>";
                                str += sAzimuth;
                                str += "</heading>";
                                fs2.WriteLine(str);
                                // Below 1.0 knot the view is flat from 500; at 1.0 knot or more it
                                // tilts to 70 at range 250. A speed of exactly 1.0 takes the
                                // tilted branch.
                                if (nmea[0].Fix.GetSpeedKnot() < 1.0)
                                {
                                    fs2.WriteLine("  <tilt>0</tilt>");
                                    fs2.WriteLine("  <range>500</range>");
                                }
                                else
                                {
                                    fs2.WriteLine("  <tilt>70</tilt>");
                                    fs2.WriteLine("  <range>250</range>");
                                }
                            }
                            else
                            {
                                // Without bird's view, the camera is a north-up overhead view at
                                // range 1000, whatever the speed.
                                fs2.WriteLine("  <heading>0</heading>");
                                fs2.WriteLine("  <tilt>0</tilt>");
                                fs2.WriteLine("  <range>1000</range>");
                            }
                            fs2.WriteLine(@"</LookAt>");

                            fs2.WriteLine(@"</Document>");
                            fs2.WriteLine(@"</kml>");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes everything that depends on the latest parsed NMEA state. Form1_Paint calls it
        /// once per change in the update count.
        /// </summary>
        private void DisplayInformation()
        {
            // The label colour is decided first. Then come the list views and the satellite
            // diagram, and then the position diagram, which also stores new map plots.
            ControlLabel();
            DisplayPosition_Satellite();
            CreateSatDiagram(0);
            // CreatePosDiagram fills the map form's plot arrays and counters before the map
            // picture box is invalidated below.
            CreatePosDiagram();
            // The map picture box is repainted whenever the map form exists. New NMEA is passed to
            // it unless a playback form is playing.
            if (this.formMap != null)
            {
                if (this.formPlayback == null || !this.formPlayback.nowPlaying)
                {
                    DisplayPositionOnMap();
                }
                this.formMap.pictureBox.Invalidate();
            }
            // The navigation group box is invalidated on every call, with or without a map form.
            groupBox_NAVIGATION.Invalidate();
        }

        /// <summary>
        /// Picks the fix label colour when the receiver reports a fix, or when Form1.IsOBBEVIK is
        /// set even without a fix. Otherwise it picks the no-fix colour.
        /// </summary>
        private void ControlLabel()
        {
            if (nmea[0].Fix.IsFixed() || Form1.IsOBBEVIK)
            {
                ControlLabel_Color(Form1.Color_FIX_LABEL);
            }
            else
            {
                ControlLabel_Color(Form1.Color_NO_FIX);
            }
        }

        public void ControlLabel_Color(Color labelColor)
        {
            this.LabelColor = labelColor;
        }

        /// <summary>
        /// An exception from either list view update is shown in the error bar and not rethrown. If
        /// DisplayPosition throws, the satellite list is not updated on that pass.
        /// </summary>
        private void DisplayPosition_Satellite()
        {
            try
            {
                DisplayPosition(listView_POSITIONING);
                displaySatelliteList(listView_Satelite);
            }
            catch (System.Exception err)
            {
                UpdateErrorBar(err.Message);
            }
        }

        /// <summary>
        /// Each assignment fills the next row and then increments idx, so the rows of listView must
        /// be in exactly this order. Rows shown only when IsCUSTMER is false are skipped by leaving
        /// idx unchanged.
        /// </summary>
        private void DisplayPosition(ListView listView)
        {
            int idx = 0;

            // The date is zero-padded as year/month/day. For example, 2024, 3, 7 gives
            // "2024/03/07", and times are formatted "09:05:01".
            string sDay = (nmea[0].Time.Year).ToString("D4") + "/" + nmea[0].Time.Month.ToString("D2") + "/" + nmea[0].Time.Day.ToString("D2");
            string sTime = nmea[0].Time.Hour.ToString("D2") + ":" + nmea[0].Time.Minute.ToString("D2") + ":" + nmea[0].Time.Second.ToString("D2");
            string sGpsSec = "";
            // A GPS time whose month, day and hour are all 0 counts as absent and is shown as "-".
            if ((nmea[0].GpsTime.Month == 0) && (nmea[0].GpsTime.Day == 0) && (nmea[0].GpsTime.Hour == 0))
            {
                sGpsSec = "-";
            }
            else
            {
                // A positive difference in seconds is shown as it is; for example, GPS second 5
                // and UTC second 3 give "2". A difference of zero or less has MAX_PLOT_GE added
                // before it is shown.
                if (0 < (nmea[0].GpsTime.Second - nmea[0].Time.Second))
                {
                    sGpsSec = (nmea[0].GpsTime.Second - nmea[0].Time.Second).ToString();
                }
                else
                {
                    sGpsSec = (nmea[0].GpsTime.Second - nmea[0].Time.Second + MAX_PLOT_GE).ToString();
                }
            }
            // The first row reads "time(gps-seconds), date", for example "09:05:01(2),
            // 2024/03/07".
            listView.Items[idx++].SubItems[1].Text = sTime + "(" + sGpsSec + ")" + ", " + sDay;
            listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetTime().GetFixedString();
            
            string s = "";
            // Flag 2 switches the latitude and longitude rows to decimal degrees with six places.
            // Otherwise they are shown as degrees, minutes and seconds with a hemisphere letter.
            if (modPositioning[2] == true)
            {
                listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetLatitudeDegree().ToString("f6");
                listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetLongitudeDegree().ToString("f6");
            }
            else
            {
                // Seconds below 10 get a literal '0' before the F2 value to keep the width fixed.
                // Degree 35, minute 4 and second 5.3 become " 35 04' 05.30\"".
                if (10.0 <= nmea[0].Fix.GetLatSec())
                {
                    s = string.Format(" {0:D2} {1:D2}' {2:F2}\"", nmea[0].Fix.GetLatDeg(), nmea[0].Fix.GetLatMin(), nmea[0].Fix.GetLatSec());
                }
                else
                {
                    s = string.Format(" {0:D2} {1:D2}' 0{2:F2}\"", nmea[0].Fix.GetLatDeg(), nmea[0].Fix.GetLatMin(), nmea[0].Fix.GetLatSec());
                }
                // Longitude uses D3 degrees, so 139 stays "139" and 9 becomes "009".
                listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetLatitudeDirection() + " " + s;

                if (10.0 <= nmea[0].Fix.GetLonSec())
                {
                    s = string.Format("{0:D3} {1:D2}' {2:F2}\"", nmea[0].Fix.GetLonDeg(), nmea[0].Fix.GetLonMin(), nmea[0].Fix.GetLonSec());
                }
                else
                {
                    s = string.Format("{0:D3} {1:D2}' 0{2:F2}\"", nmea[0].Fix.GetLonDeg(), nmea[0].Fix.GetLonMin(), nmea[0].Fix.GetLonSec());
                }
                listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetLongitudeDirection() + " " + s;
            }

            // Altitude, speed and true course are each shown with one decimal in the current
            // culture.
            listView.Items[idx++].SubItems[1].Text = string.Format("{0:F1}", nmea[0].Fix.GetAltitude());
            listView.Items[idx++].SubItems[1].Text = string.Format("{0:F1}", nmea[0].Fix.GetSpeed());
            listView.Items[idx++].SubItems[1].Text = string.Format("{0:F1}", nmea[0].Fix.GetDirectionT());

            // Flag 7 shows the raw positioning mode number. Otherwise modes 0 and 1 read No-Fix, 2
            // reads 2D and 3 reads 3D, each followed by the count of satellites used.
            if (modPositioning[7] == true)
            {
                s = string.Format("{0}({1} sats)", nmea[0].Fix.GetPosMode(), nmea[0].Fix.GetNumUsePosSat());
            }
            else
            {
                // For a mode outside 0 to 3, none of these branches runs, and s keeps the text it
                // was last given above.
                if ((nmea[0].Fix.GetPosMode() == 0) || (nmea[0].Fix.GetPosMode() == 1))
                {
                    s = string.Format("No-Fix({0} sats)", nmea[0].Fix.GetNumUsePosSat());
                }
                else if (nmea[0].Fix.GetPosMode() == 2)
                {
                    s = string.Format("2D({0} sats)", nmea[0].Fix.GetNumUsePosSat());
                }
                else if (nmea[0].Fix.GetPosMode() == 3)
                {
                    s = string.Format("3D({0} sats)", nmea[0].Fix.GetNumUsePosSat());
                }
            }
            listView.Items[idx++].SubItems[1].Text = s;

            // The velocity mode uses its own mapping: 0 or 1 is No-Fix, 2 or 3 is 2D, 4 is 3D and
            // 5 is 1D. Flag 8 shows the raw number instead.
            if (modPositioning[8] == true)
            {
                s = string.Format("{0}({1} sats)", nmea[0].Fix.GetVelMode(), nmea[0].Fix.GetNumUseVelSat());
            }
            else if ((nmea[0].Fix.GetVelMode() == 0) || (nmea[0].Fix.GetVelMode() == 1))
            {
                s = string.Format("No-Fix({0} sats)", nmea[0].Fix.GetNumVelSat());
            }
            else if ((nmea[0].Fix.GetVelMode() == 2) || (nmea[0].Fix.GetVelMode() == 3))
            {
                s = string.Format("2D({0} sats)", nmea[0].Fix.GetNumUseVelSat());
            }
            else if (nmea[0].Fix.GetVelMode() == 4)
            {
                s = string.Format("3D({0} sats)", nmea[0].Fix.GetNumUseVelSat());
            }
            else if ((nmea[0].Fix.GetVelMode() == 5))
            {
                s = string.Format("1D({0} sats)", nmea[0].Fix.GetNumUseVelSat());
            }
            listView.Items[idx++].SubItems[1].Text = s;

            // GetValueOrDefault turns a missing DOP into zero, so an absent value reads as "0.0"
            // and not as blank.
            listView.Items[idx++].SubItems[1].Text = string.Format("{0:F1}, {1:F1}, {2:F1}", nmea[0].Fix.PosPDop.GetValueOrDefault(), nmea[0].Fix.PosHDop.GetValueOrDefault(), nmea[0].Fix.PosVDop.GetValueOrDefault());
            listView.Items[idx++].SubItems[1].Text = string.Format("{0:F1}, {1:F1}, {2:F1}", nmea[0].Fix.VelPDop.GetValueOrDefault(), nmea[0].Fix.VelHDop.GetValueOrDefault(), nmea[0].Fix.VelVDop.GetValueOrDefault());

            // The raw DOP rows, the confidence row and the offset row exist only when IsCUSTMER is
            // false. The list view's row layout has to match that setting.
            if (!IsCUSTMER)
            {
                listView.Items[idx++].SubItems[1].Text = string.Format("{0:F1}, {1:F1}, {2:F1}", nmea[0].Raw.PosPDop.GetValueOrDefault(), nmea[0].Raw.PosHDop.GetValueOrDefault(), nmea[0].Raw.PosVDop.GetValueOrDefault());
                listView.Items[idx++].SubItems[1].Text = string.Format("{0:F1}, {1:F1}, {2:F1}", nmea[0].Raw.VelPDop.GetValueOrDefault(), nmea[0].Raw.VelHDop.GetValueOrDefault(), nmea[0].Raw.VelVDop.GetValueOrDefault());
            }

            if (!IsCUSTMER)
            {
                // Each confidence value shows one decimal when its valid flag is set and "-"
                // otherwise, for example "2.5, -".
                string pcnfStr = nmea[0].Raw.GetPCnf().valid ? string.Format("{0:F1}", nmea[0].Raw.GetPCnf().dValue) : "-";
                string vcnfStr = nmea[0].Raw.GetVCnf().valid ? string.Format("{0:F1}", nmea[0].Raw.GetVCnf().dValue) : "-";
                listView.Items[idx++].SubItems[1].Text = pcnfStr + ", " + vcnfStr;
            }

            listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetTcxoOffset().ToString();
            if (!IsCUSTMER)
            {
                // The offset row is always consumed when IsCUSTMER is false: it is filled or
                // blanked, and idx moves on afterwards at the shared idx++.
                if (nmea[0].Raw.OffsetSec != null)
                {
                    // E2 gives scientific notation with two decimals, so 0.000123 becomes
                    // "1.23E-004".
                    listView.Items[idx].SubItems[1].Text = string.Format("{0:E2}", (double)(nmea[0].Raw.OffsetSec));
                }
                else
                {
                    listView.Items[idx].SubItems[1].Text = string.Empty;
                }
                idx++;
            }

            // Flag 16 replaces this row with the single TTFF value from formTTFF. Otherwise
            // quality indicator 2 shows ON with L1S or SBAS depending on findL1S, and any other
            // indicator shows OFF.
            if (modPositioning[16] == true)
            {
                s = string.Format("{0:F1}", formTTFF.SingleTTFF);
            }
            else
            {
                if (2 == (nmea[0].Fix.GetGpsQIndicator()))
                {
                    if (true == findL1S())
                    {
                        s = "ON(L1S)";
                    }
                    else
                    {
                        s = "ON(SBAS)";
                    }
                }
                else
                {
                    s = "OFF";
                }
            }
            listView.Items[idx++].SubItems[1].Text = s;

            // This block always uses eight rows, so the row count stays the same whether or not
            // new PSGSA data arrived.
            if (!IsCUSTMER)
            {
                // The no-fix cause is left blank while fixed and spelled out through
                // GetNoFixFactStrings while not fixed.
                if (nmea[0].Fix.GetPSGSA_NEW() == true)
                {
                    if (nmea[0].Fix.IsFixed() == true)
                    {
                        listView.Items[idx++].SubItems[1].Text = "";
                    }
                    else
                    {
                        listView.Items[idx++].SubItems[1].Text = GetNoFixFactStrings(nmea[0].Fix.GetNoFixFact());
                    }
                    listView.Items[idx++].SubItems[1].Text = GetPPSStatusStrings(nmea[0].Fix.GetPPS_State());
                    listView.Items[idx++].SubItems[1].Text = GetPOSStatusStrings(nmea[0].Fix.GetPOS_State());
                    listView.Items[idx++].SubItems[1].Text = GetEphemerisModeStrings(nmea[0].Fix.GetEphemeris_Mode().ToString());
                    listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetPositionig_Mode().ToString();
                    listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetPositionig_CEP().ToString();
                    listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetSpeed_CEP().ToString();
                    listView.Items[idx++].SubItems[1].Text = nmea[0].Fix.GetTauGPS().valid ? nmea[0].Fix.GetTauGPS().dValue.ToString() : "";
                }
                else
                {
                    // Without new PSGSA data, all eight rows are cleared rather than left showing
                    // stale values.
                    listView.Items[idx++].SubItems[1].Text = "";
                    listView.Items[idx++].SubItems[1].Text = "";
                    listView.Items[idx++].SubItems[1].Text = "";
                    listView.Items[idx++].SubItems[1].Text = "";
                    listView.Items[idx++].SubItems[1].Text = "";
                    listView.Items[idx++].SubItems[1].Text = "";
                    listView.Items[idx++].SubItems[1].Text = "";
                    listView.Items[idx++].SubItems[1].Text = "";
                }
            }


            // The log, the positioning list and the terminal form change colour together with the
            // fix state. Form1.IsOBBEVIK forces the fix colour.
            if (nmea[0].Fix.IsFixed() || Form1.IsOBBEVIK)
            {
                // SetPositioningColor is called only when the log's current colour differs.
                // TerminalColor and an open terminal form are set on every call.
                if (richTextBox_LOG.ForeColor != Form1.Color_FIX)
                {
                    SetPositioningColor(Form1.Color_FIX);
                }
                if (formTerminal != null)
                {
                    formTerminal.SetColor(Form1.Color_FIX);
                }
                TerminalColor = Form1.Color_FIX;
            }
            else
            {
                if (richTextBox_LOG.ForeColor != Color.Black)
                {
                    SetPositioningColor(Form1.Color_NO_FIX);
                }
                if (formTerminal != null)
                {
                    formTerminal.SetColor(Form1.Color_NO_FIX);
                }
                TerminalColor = Form1.Color_NO_FIX;
            }
            listView.Invalidate();
        }

        /// <summary>
        /// Returns "BEP" for "B". Every other input, including "C", an empty string or an unknown
        /// letter, returns "CEP".
        /// </summary>
        private string GetEphemerisModeStrings(string EphemerisMode)
        {
            string ret = "";

            switch (EphemerisMode)
            {
                case "B":
                    ret = "BEP";
                    break;
                case "C":
                    ret = "CEP";
                    break;
                default:
                    ret = "CEP";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Maps a no-fix cause code to its name. The array index is the code, as the trailing
        /// comments show.
        /// </summary>
        private string GetNoFixFactStrings(int NoFixFact)
        {
            string[] strings = new string[]{
                "UNKNOWN",                              //  0
                "GR_TIMEOUT",                           //  1
                "BAD_DOP",                              //  2
                "NOT_READY",                            //  3
                "NO_RANGE",                             //  4
                "CP_FAIL_SAT_CALC",                     //  5
                "CP_BAD_3SAT",                          //  6 
                "CP_BAD_RESULT",                        //  7 
                "CP_NO_MEMORY",                         //  8 
                "CP_NEG_DIST",                          //  9 
                "CP_INVALID_5SAT",                      // 10
                "LOW_CN",                               // 11
                "WAIT_STATE1",                          // 12
                "WAIT_STATE2",                          // 13
                "WAIT_ILLEGAL",                         // 14 
                "INDOOR",                               // 15
                "PRE_TOW_LOCK",                         // 16
                "PRE_TOW_LOCK_REACQ",                   // 17
                "2D_MASK",                              // 18
                "C2D_POS_ERR",                          // 19
                "BAD_RAW_ALT",                          // 20 
                "ILL_DIST",                             // 21
                "C2D_VEL_ERR",                          // 22
                "DOP_NODOP",                            // 23
                "DOP_C2D_BADDOP",                       // 24
                "DOP_BADDOP",                           // 25 
                "DOP_PDOP_STRICT_2D",                   // 26
                "DOP_PDOP_STRICT_BADDOP",               // 27
                "BIG_PIDX",                             // 28
                "BIG_GIDX",                             // 29
                "PF_ILLRAWPOS",                         // 30
                "PF_ILLRAWVEL",                         // 31 
                "PF_ILLFLTDAT",                         // 32
                "PF_FAR_PREDPOS_FLTPOS",                // 33
                "FILTER_BACK_TURNING",                  // 34 
                "LOCATION_ABNORMAL",                    // 35
                "3D_ESTIMATE_ABNORMAL",                 // 36 
                "2D_ESTIMATE_ABNORMAL",                 // 37 
                "CP_BAD_F",                             // 38 
                "UNKNOWN_ABNORMAL_POS",                 // 39
                "LONG_DIST",                            // 40 
                "UNKNOWN_4SAT",                         // 41
                "UNKNOWN_5SAT",                         // 42
                "TUNNEL_RECOVER",                       // 43
                "TUNNEL_REACQ",                         // 44 
                "TUNNEL_EXIT",                          // 45 
                "DLL_CONVERGENCE",                      // 46
                "QM_1STFIX",                            // 47
                "US_REGULATION",                        // 48
                "CONTEXT_INDOOR"                        // 49
            };

            // A negative code is clamped to 0 and so reads "UNKNOWN".
            if (NoFixFact < 0)
                NoFixFact = 0;
            if (NoFixFact < strings.Length)
            {
                return strings[NoFixFact];
            }

            // A code past the table, for example 57, is shown in parentheses as "(57)".
            return "(" + NoFixFact.ToString() + ")";
        }

        /// <summary>
        /// Maps position states 0 to 4 to names. A value of 5 or more is returned as "(n)".
        /// </summary>
        private string GetPOSStatusStrings(int POS_State)
        {
            string[] strings = new string[]{
                "BeforeFix",
                "Acq",
                "Fix",
                "NoSignal",
                "ReAcq"
            };

            if (POS_State < strings.Length)
            {
                return strings[POS_State];
            }

            return "(" + POS_State.ToString() + ")";
        }

        /// <summary>
        /// Maps PPS states 0 to 8 to names. A value of 9 or more, for example 12, is returned as
        /// "(12)".
        /// </summary>
        private string GetPPSStatusStrings(int PPS_State)
        {
            string[] strings = new string[]{
                "NOT_ADJUSTED",                             //0
                "ADJUSTED",                                 //1
                "ADJUSTED_SSDGLN",                          //2
                "ADJUSTED_SSD",                             //3
                "ADJUSTED_POS",                             //4
                "DEGRADE2",                                 //5
                "DEGRADE",                                  //6
                "COMPLETE",                                 //7
                "EXTSYNC"                                   //8
            };

            if (PPS_State < strings.Length)
            {
                return strings[PPS_State];
            }

            return "(" + PPS_State.ToString() + ")";
        }

        /// <summary>
        /// The log box and the positioning list view always share one text colour.
        /// </summary>
        private void SetPositioningColor(Color TextColor)
        {
            richTextBox_LOG.ForeColor = TextColor;
            listView_POSITIONING.ForeColor = TextColor;
        }

        /// <summary>
        /// Hands the whole nmea array to the map form, which takes what it needs from it.
        /// </summary>
        private void DisplayPositionOnMap()
        {
            formMap.UpdateNMEA(nmea);
        }

        /// <summary>
        /// Fills one satellite row from channel index of nmea[0]. SubItems 0 to 13 hold row number,
        /// system, SvID, PRN, elevation, azimuth, level, fix flags, BIT, DLL, Costas, health,
        /// Doppler and pseudorange.
        /// </summary>
        private void displaySatellite(int index, ListViewItem item)
        {
            int satus;
            string fixString;
            string FarBefore = "??";
            string dllStat = " ";
            Color satColor = Color.WhiteSmoke;

            Satellite sat = nmea[0].ChInfo.GetSatellite(index);
            // SetFixStatus yields both the two-character P/V flag text and a 0/1/2 status. The
            // status chooses the row's text colour below.
            satus = SetFixStatus(out fixString, sat.Id, sat.DllStatus);
            // Two spaces are placed before the flags, so "PV" is shown as "  PV".
            fixString = fixString.Insert(0, "  ");
            // Each system gets a two-letter code on a WhiteSmoke background. The three QZSS kinds
            // all show "GQ" and are told apart only by background colour. An unlisted type keeps
            // "??".
            switch (sat.Type)
            {
                case Satellite.TYPE.NON:
                    FarBefore = "--";
                    break;
                case Satellite.TYPE.GP:
                    FarBefore = "GP";
                    break;
                case Satellite.TYPE.GL:
                    FarBefore = "GL";
                    break;
                case Satellite.TYPE.BD:
                    FarBefore = "BD";
                    break;
                case Satellite.TYPE.WAS:
                    FarBefore = "WA";
                    break;
                case Satellite.TYPE.GAL:
                    FarBefore = "GA";
                    break;
                case Satellite.TYPE.QZSS_L1CA:
                    FarBefore = "GQ";
                    satColor = Color.LightGreen;
                    break;
                case Satellite.TYPE.QZSS_L1S:
                    FarBefore = "GQ";
                    satColor = Color.Yellow;
                    break;
                case Satellite.TYPE.QZSS_L1S_MADOCA:
                    FarBefore = "GQ";
                    satColor = Color.LightPink;
                    break;
            }

            item.ForeColor = this.getSatelliteListForeColor(sat, satus);
            item.BackColor = satColor;
            item.SubItems[0].Text = string.Format("{0:D2}", index + 1);
            item.SubItems[2].Text = string.Format("{0:D2}", sat.SvID);
            item.SubItems[3].Text = string.Format("{0:D3}", sat.Prn);
            item.SubItems[4].Text = string.Format("{0}", sat.Elevation.GetValueOrDefault());
            item.SubItems[5].Text = string.Format("{0}", sat.Azimuth.GetValueOrDefault());
            // When IsCUSTMER is set, the level column always shows Level.bValue without checking
            // its valid flag.
            if (!IsCUSTMER)
            {
                string sModelFlag = "";
                string sLevel = "";
                // With a valid C/N, a front ('F') satellite shows Level when it is valid and C/N
                // otherwise. Any other satellite shows Level only when its model flag is "B" and
                // Level is valid. With C/N invalid, Level is shown if valid, and otherwise the
                // column is empty.
                if (sat.CarriertoNoise.valid)
                {

                    if (sat.FrontOrBack == 'F')
                    {
                        if (sat.Level.valid)
                        {
                            sLevel = string.Format("{0}", sat.Level.bValue);
                        }
                        else
                        {
                            sLevel = string.Format("{0}", sat.CarriertoNoise.iValue);
                        }
                    }
                    else
                    {
                        // The model flag is looked up by satellite id through a ref parameter and
                        // starts as an empty string before the call.
                        nmea[0].ChInfo.GetAllSatelliteInfoId(sat.Id, ref sModelFlag);
                        if (sModelFlag == "B" && sat.Level.valid)
                        {
                            sLevel = string.Format("{0}", sat.Level.bValue);
                        }
                        else
                        {
                            sLevel = string.Format("{0}", sat.CarriertoNoise.iValue);
                        }
                    }
                }
                else if (sat.Level.valid)
                {
                    sLevel = string.Format("{0}", sat.Level.bValue);
                }
                item.SubItems[6].Text = sLevel;
            }
            else
            {
                item.SubItems[6].Text = string.Format("{0}", sat.Level.bValue);
            }
            // DLL status -1 shows "?", and 10, 11 and 12 show "4(s) ", "4(c) " and "4(p) ". Any
            // other value is shown as its number.
            switch (sat.DllStatus)
            {
                case -1:
                    dllStat = "?";
                    break;
                case 10:
                    dllStat = "4(s) ";
                    break;
                case 11:
                    dllStat = "4(c) ";
                    break;
                case 12:
                    dllStat = "4(p) ";
                    break;
                default:
                    dllStat = string.Format("{0}", sat.DllStatus);
                    break;
            }
            item.SubItems[9].Text = string.Format("{0}", dllStat);
            item.SubItems[10].Text = string.Format("{0}", sat.CostasStatus.GetValueOrDefault());
            item.SubItems[8].Text = string.Format("{0}", sat.BITStatus.GetValueOrDefault());
            item.SubItems[11].Text = string.Format("{0}", sat.Health.GetValueOrDefault());
            item.SubItems[12].Text = string.Format("{0:D}", sat.Doppler.GetValueOrDefault());
            item.SubItems[7].Text = fixString;
            item.SubItems[1].Text = FarBefore;
            // The pseudorange column is blank unless its valid flag is set.
            item.SubItems[13].Text = sat.pseudoRange.valid ? sat.pseudoRange.lValue.ToString() : "";
        }

        /// <summary>
        /// Recomputes the satellite diagram for receiver index from its NMEA state, using the count
        /// returned by getMapCount.
        /// </summary>
        private void CreateSatDiagram(int index)
        {
            satelliteDiagram[index].CalcPosition(nmea[index], getMapCount());
        }

        /// <summary>
        /// Adds the fix to the position diagrams and counts fixes for the map form. UpdateData at
        /// the end runs on every call, even without a fix.
        /// </summary>
        private void CreatePosDiagram()
        {
            double Scale = 0.0;
            // Fix counting and plot storage happen only with a fix or when Form1.IsOBBEVIK is set.
            // The total count below grows on every call.
            if (nmea[0].Fix.IsFixed() || Form1.IsOBBEVIK)
            {
                if (this.formMap != null)
                {
                    // 2D fixes are counted a second time in Fixed2DCount, so Fixed2DCount never
                    // exceeds FixedCount.
                    this.formMap.FixedCount[0]++;
                    if (nmea[0].Fix.GetPosMode() == 2)
                    {
                        this.formMap.Fixed2DCount[0]++;
                    }
                }
                positionDiagram[0].SetLocation(location_lat, location_lon);

                // The scale entry is parsed with the invariant culture, so "0.5" works in any
                // locale. Text that cannot be parsed falls back to 1.
                if (double.TryParse(comboBox_PLOT_SCALE.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Scale) == false)
                {
                    Scale = 1;
                }

                // Fix Plot Add
                this.positionDiagram[0].UpdateFixedData(nmea[0].Fix, 15.0, Scale, false);
                // The raw diagram takes the fixed diagram's centre before its own update, so both
                // plots share one reference point.
                if (!IsCUSTMER)
                {
                    positionDiagramRAW[0].CopyCenterPosition(this.positionDiagram[0]);
                    this.positionDiagramRAW[0].UpdateFixedData(nmea[0].Raw, 15.0, Scale, true);
                }
                // CreateMapData has to follow UpdateFixedData, because it reads the plot that
                // UpdateFixedData has just stored.
                if (this.formMap != null)
                {
                    this.CreateMapData(0);
                }
            }
            if (this.formMap != null)
            {
                this.formMap.TotalCount[0]++;
            }
            positionDiagram[0].UpdateData(nmea[0].Fix);
            this.positionDiagramRAW[0].UpdateData(nmea[0].Raw);
        }

        /// <summary>
        /// Converts stored fix plots into map pixel offsets in the map form's X and Y arrays, which
        /// hold 1000 plots per receiver index.
        /// </summary>
        private void CreateMapData(int index)
        {
            PositionDiagram.FixPlot plot;

            double dLatsa;
            double dLonsa;

            if (this.formMap.Change == false)
            {
                // Without a view change, only the newest plot is turned into a map offset:
                // UpdateFixedData has already moved numPlot on, so it is the slot before numPlot.
                // The offset is the difference from the map centre times the diagram's per-unit
                // base, divided by the scale entry. A point south or west of the centre gives
                // positive values.
                int num = (positionDiagram[index].numPlot == 0) ? 999 : positionDiagram[index].numPlot - 1;
                // A numPlot of 0 means the newest plot sits in the last of the 1000 slots, so slot
                // 999 is read.
                plot = positionDiagram[index].GetFixPlot(num);
                dLatsa = (this.formMap.CenterLat - plot.Latitude) * positionDiagram[index].LatBase;
                dLonsa = (this.formMap.CenterLon - plot.Longitude) * positionDiagram[index].LonBase;
                // The casts truncate toward zero. For example, a latitude difference of 100 times
                // a LatBase of 0.5 is 50, and with MpP 8 that gives Y 6, not 6.25.
                this.formMap.Y[index, num] = (int)(dLatsa / this.formMap.MpP[this.formMap.ScaleValue]);
                this.formMap.X[index, num] = (int)(dLonsa / this.formMap.MpP[this.formMap.ScaleValue]);
                // Heading and position mode are stored only for the newest plot and are not
                // recomputed when the view changes.
                this.formMap.Azm[index, num] = (int)nmea[index].Fix.GetDirectionT();
                this.formMap.PosMode[index, num] = nmea[index].Fix.GetPosMode();
                // After slot 999, NumPlot wraps to 0 and PlotAllOk is set, which marks all 1000
                // slots as filled.
                this.formMap.NumPlot[index] = num + 1;
                if (this.formMap.NumPlot[index] >= 1000)
                {
                    this.formMap.PlotAllOk[index] = true;
                    this.formMap.NumPlot[index] = 0;
                }
            }
            else
            {
                // After a view change, every stored plot is reprojected: NumPlot plots before the
                // first wrap, and all 1000 after it.
                int cnt = this.formMap.NumPlot[index];
                if (this.formMap.PlotAllOk[index])
                {
                    cnt = 1000;
                }
                // Only X and Y are recomputed here, because a view change does not affect the
                // stored Azm and PosMode values.
                for (int ii = 0; ii < cnt; ii++)
                {
                    plot = positionDiagram[index].GetFixPlot(ii);
                    dLatsa = (this.formMap.CenterLat - plot.Latitude) * positionDiagram[index].LatBase;
                    dLonsa = (this.formMap.CenterLon - plot.Longitude) * positionDiagram[index].LonBase;
                    this.formMap.Y[index, ii] = (int)(dLatsa / this.formMap.MpP[this.formMap.ScaleValue]);
                    this.formMap.X[index, ii] = (int)(dLonsa / this.formMap.MpP[this.formMap.ScaleValue]);
                }
            }
        }

        /// <summary>
        /// Builds a two-character flag string, with 'P' if sn is among the positioning satellites
        /// and 'V' if it is among the velocity satellites. Returns 1 if either matched, 2 if
        /// neither matched and dllstat is 4, and 0 otherwise.
        /// </summary>
        private int SetFixStatus(out string status, SatelliteNumber sn, int dllstat)
        {
            int ret;
            var stFlag = 0;
            char[] charFix = { '-', '-' };

            // When RMC is not active, the velocity flag starts as a space instead of '-'. A
            // satellite used for velocity still overwrites it with 'V'.
            if (!nmea[0].IsActive(Parser.TYPE.RMC))
            {
                charFix[1] = ' ';
            }

            // A null satellite number leaves the flags at their initial values and returns 0
            // whatever dllstat is.
            if (!SatelliteNumber.IsNull(sn))
            {
                // The loop variable ret is only a counter; the method's result is stFlag. Each
                // search stops at its first match.
                for (ret = 0; ret < nmea[0].Fix.GetNumPosSat(); ret++)
                {
                    if (sn == nmea[0].Fix.GetPosSvid(ret))
                    {
                        charFix[0] = 'P';
                        stFlag = 1;
                        break;
                    }
                }

                for (ret = 0; ret < nmea[0].Fix.GetNumVelSat(); ret++)
                {
                    if (sn == nmea[0].Fix.GetVelSvid(ret))
                    {
                        charFix[1] = 'V';
                        stFlag = 1;
                        break;
                    }
                }

                // For example, a satellite in neither list with dllstat 4 and RMC active gives
                // "--" and 2, while one used only for velocity gives "-V" and 1.
                if (stFlag == 0)
                {
                    if (dllstat == 4)
                    {
                        stFlag = 2;
                    }
                }
            }

            status = new string(charFix);
            return stFlag;
        }

        /// <summary>
        /// Runs on the UI thread for each paint. It drains buffered lines, parses them, and redraws
        /// the information only when the parser's update count has changed.
        /// </summary>
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // parseNmea is called in MainThread
                lock (nmeaReadBuffer)
                {
                    // The lock is held while parsing, observer callbacks and clearing, so lines
                    // added by another thread wait until the whole batch is done.
                    if (nmeaReadBuffer.Count > 0)
                    {
                        foreach (var nmeaRead in nmeaReadBuffer)
                        {
                            // Splitting on "]:" and keeping the last piece removes a leading tag,
                            // so "[COM3]:$GPGGA,..." is parsed as "$GPGGA,...". A line without
                            // "]:" is passed on whole.
                            var splitedLine = nmeaRead.Split(new string[] { "]:" }, StringSplitOptions.RemoveEmptyEntries);
                            if (splitedLine.Length != 0)
                            {
                                parseNmea(splitedLine[splitedLine.Length - 1], false);
                            }
                        }
                        // The buffer is cleared only after every line has been parsed. Flush then
                        // runs once per batch, not once per line.
                        nmeaReadBuffer.Clear();
                        nmea[0].Flush();

                        // Observers are called only when parsing changed the update count.
                        // numNmeaUpdate is not updated here, so the check below still sees the
                        // change.
                        if (numNmeaUpdate != nmea[0].UpdateCount)
                        {
                            foreach (var updateAction in updateNmeaObserverList.Values)
                            {
                                updateAction(nmea[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any exception in the block above is discarded, and this refresh still runs. Storing
            // the count first keeps DisplayInformation from running twice for the same data.
            if (numNmeaUpdate != nmea[0].UpdateCount)
            {
                numNmeaUpdate = nmea[0].UpdateCount;
                DisplayInformation();
                backgroundWorker1_UpdatePositionInfoGE();
                // With Form1.IsOBBEVIK set, the diagram is drawn only on paints that follow new
                // data; otherwise it is redrawn on every paint.
                if (Form1.IsOBBEVIK)
                {
                    DrawDiagram(sender, e);
                }
            }
            if (!Form1.IsOBBEVIK)
            {
                DrawDiagram(sender, e);
            }
        }
    }
}
