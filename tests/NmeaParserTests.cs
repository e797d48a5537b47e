/*
 * Feeds the NMEA parser sentences built with valid or spoiled checksums and checks what it reports
 * once an epoch is flushed. ConvertNMEA collects sentences and returns true when a GGA closes the
 * pending epoch; Flush ends an epoch without one. After the flush the tests read the fix, the UTC
 * time, the satellites in view and in use, and the recorded time gaps. A sentence with a bad or
 * missing checksum throws and is kept out of the epoch.
 */
using System;
using NMEA_Parser;
using Xunit;

namespace Tests
{
    public class NmeaParserTests
    {
        // "$" + body + "*" + XOR of the body's chars (flip != 0 spoils the checksum).
        static string S(string body, int flip = 0)
        {
            byte x = 0;
            foreach (char c in body) x ^= (byte)c;
            return "$" + body + "*" + (x ^ flip).ToString("X2");
        }

        static bool Feed(Parser p, params string[] bodies)
        {
            bool flushed = false;
            // Only the last sentence's result is returned, which tells whether that final sentence
            // flushed an epoch.
            foreach (var b in bodies) flushed = p.ConvertNMEA(S(b));
            return flushed;
        }

        static string Gga(string time = "235959.00", string quality = "1") =>
            $"GPGGA,{time},3540.1234,N,13945.6789,W,{quality},08,1.0,545.4,M,46.9,M,,";
        static string Rmc(string time = "235959.00", string date = "310124") =>
            $"GPRMC,{time},A,3540.1234,N,13945.6789,W,0.5,54.7,{date},,,A";

        const string Gsa = "GNGSA,A,3,01,02,12,14,22,65,66,67,,,,,1.8,1.0,1.5";   // GPS + GLONASS (65..) in use
        const string GlGsv = "GLGSV,1,1,03,65,30,045,38,66,62,200,44,67,12,300,33";
        static readonly string[] Epoch =
        {
            Gga(), Gsa,
            "GPGSV,2,1,07,01,40,083,46,02,17,308,41,12,07,344,39,14,22,228,45",
            "GPGSV,2,2,07,22,55,120,50,25,03,010,48,31,00,150,",   // 25 in view but unused; 31 has no SNR
            GlGsv, Rmc(),
        };

        [Fact]
        public void Epoch_IsParsedWhenTheNextGgaArrives()
        {
            var p = new Parser();
            // No sentence of the first epoch flushes anything, not even its opening GGA, because
            // no earlier epoch is pending.
            foreach (var s in Epoch) Assert.False(p.ConvertNMEA(S(s)));
            Assert.True(p.ConvertNMEA(S(Gga())));   // the GGA that opens the next epoch flushes this one

            var f = p.Fix;
            Assert.True(f.IsFixed());
            Assert.Equal(1, f.GetGpsQIndicator());
            // 3540.1234 is 35 degrees 40.1234 minutes. The W hemisphere makes the longitude
            // negative.
            Assert.Equal(35 + 40.1234 / 60, f.GetLatitudeDegree(), 6);
            Assert.Equal(-(139 + 45.6789 / 60), f.GetLongitudeDegree(), 6);
            Assert.Equal((545.4, 46.9), (f.GetAltitude(), f.GetGeoidalSeparation()));
            Assert.Equal(((byte?)3, 1.8, 1.0, 1.5), (f.PosMode, f.PosPDop.Value, f.PosHDop.Value, f.PosVDop.Value));
            // The RMC speed of 0.5 knots becomes 0.926 through the factor 1.852.
            Assert.Equal((0.5 * 1.852, 54.7), (f.GetSpeed(), f.GetDirectionT()));
            Assert.Equal("2024/01/31/23/59/59", p.Time.GetStringUTC());

            // GPS lists 7 satellites in view, 25 and 31 included, and GLONASS lists 3, so the
            // channel list holds 10 in GSV order: GPS 01 at index 0, 31 at 6 and GLONASS 65 at 7.
            Assert.Equal(7, p.ViewInfo[(int)Parser.GNSS.GPS].GetNumSat());
            Assert.Equal(3, p.ViewInfo[(int)Parser.GNSS.GLONASS].GetNumSat());
            Assert.Equal(10, p.ChInfo.GetSatNum());
            Satellite gps1 = p.ChInfo.GetSatellite(0), sv31 = p.ChInfo.GetSatellite(6), glo65 = p.ChInfo.GetSatellite(7);
            Assert.Equal((Satellite.TYPE.GPS, 1, (short?)40, (short?)83, (byte)46),
                (gps1.Type, gps1.SvID, gps1.Elevation, gps1.Azimuth, gps1.Level.bValue));
            Assert.Equal((Satellite.TYPE.GLONASS, 65, (short?)30, (short?)45, (byte)38),
                (glo65.Type, glo65.SvID, glo65.Elevation, glo65.Azimuth, glo65.Level.bValue));
            // Satellite 31 has an empty SNR field, so its level is not valid.
            Assert.Equal((31, false), (sv31.SvID, sv31.Level.valid));

            // Satellites in use: GSA ids (GLONASS 65.. too) must match the GSV satellites.
            Assert.Equal(8, f.GetNumUsePosSat());
            // The used satellites' SNRs sorted downward are 50, 46, 45, 44, 41, 39, 38, 33, so the
            // top four average 46.25 and the next four 37.75. In view, satellite 25's 48 joins
            // them: 50, 48, 46, 45 give 47.25 and 44, 41, 39, 38 give 40.5, which leaves 33 out.
            Assert.Equal((46.25, 37.75), (p.FixSatellite.UpperLevelAverage, p.FixSatellite.LowerLevelAverage));
            Assert.Equal((47.25, 40.5), (p.ViewSatellite.UpperLevelAverage, p.ViewSatellite.LowerLevelAverage));
        }

        [Fact]
        public void BadOrMissingChecksum_Throws_AndTheSentenceIsLeftOutOfTheEpoch()
        {
            var p = new Parser();
            p.ConvertNMEA(S(Gga()));
            // Flipping one bit of the sum gives a message that begins "Checksum error"; a sentence
            // with no "*" at all gives "No Checksum".
            Assert.StartsWith("Checksum error", Assert.Throws<FormatException>(() => p.ConvertNMEA(S(GlGsv, 1))).Message);
            Assert.Equal("No Checksum", Assert.Throws<FormatException>(() => p.ConvertNMEA("$" + GlGsv)).Message);

            Assert.True(Feed(p, Rmc(), Gga()));
            // The rejected GLONASS GSV never entered the epoch, so after the flush GLONASS shows
            // no satellites in view.
            Assert.Equal(0, p.ViewInfo[(int)Parser.GNSS.GLONASS].GetNumSat());
            Assert.Equal("", p.ErrorMessage);
        }

        [Theory]
        [InlineData("1", "1", true)]    // GGA quality given: fixed whatever GSA says
        [InlineData("0", "2", true)]    // GGA invalid, GSA 2D fix
        [InlineData("0", "1", false)]   // neither
        public void FixStatus_ComesFromGgaQualityOrElseGsaMode(string quality, string mode, bool expected)
        {
            var p = new Parser();
            // The last GGA flushes the epoch built from the first GGA and the GSA with its altered
            // mode.
            Feed(p, Gga(quality: quality), Gsa.Replace("GNGSA,A,3,", $"GNGSA,A,{mode},"), Gga());
            Assert.Equal(expected, p.Fix.IsFixed());
        }

        [Fact]
        public void TimeDiscontinuity_IsRecordedForAGapOnly_AlsoAcrossAMonthOrYearEnd()
        {
            var p = new Parser();
            foreach (var (t, d) in new[] { ("235959.00", "310124"), ("000000.00", "010224"), ("000003.00", "010224"), ("000004.00", "010224") })
                Feed(p, Gga(t), Rmc(t, d));
            // 31 Jan 23:59:59 -> 1 Feb 00:00:00 is 1 s: fine; 00:00:00 -> 00:00:03 is a gap of 300 hundredths.
            Assert.Equal(new object[] { 300L }, p.Err.TimeDiscontinue.ToArray());

            // into and out of the leap year 2024, 1 s each; between them the year, 366 days less 1 s
            var q = new Parser();
            // Each GGA and RMC pair gives one UTC time. A gap to the previous epoch is recorded in
            // hundredths of a second; steps of 1 s are not recorded.
            foreach (var (t, d) in new[] { ("235959.00", "311223"), ("000000.00", "010124"), ("235959.00", "311224"), ("000000.00", "010125"), ("000001.00", "010125") })
                Feed(q, Gga(t), Rmc(t, d));
            Assert.Equal(new object[] { (366 * 86400L - 1) * 100 }, q.Err.TimeDiscontinue.ToArray());
        }

        [Fact]
        public void Gns_GivesTheAltitudeGeoidalSeparationAndNavigationalStatus()
        {
            var p = new Parser();
            Feed(p, "GNGNS,235959.00,3540.1234,N,13945.6789,W,AA,08,1.0,545.4,46.9,,,S");
            // Flush ends the epoch because no GGA follows.
            p.Flush();
            // The GNS sentence alone supplies the altitude of 545.4, the separation of 46.9 and
            // the status S.
            Assert.Equal((545.4, 46.9, "S"), (p.Fix.GetAltitude(), p.Fix.GetGeoidalSeparation(), p.Fix.NaviStatusIndicator));
        }
    }
}
