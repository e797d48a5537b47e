/*
 * Drives the running program through the handlers of the map window, the location list, the user
 * buttons and the manual, and checks what each one changes. Fixes reach the map as NMEA text
 * passed to AppendNMEA, one epoch of GGA, GSA and RMC at a time. Because the map updates on its
 * own timer, the tests wait on its plot count or its Change flag before reading its point arrays.
 * Files that the dialogs save are deleted in finally blocks so that a later program start does not
 * load them.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GNSS_Monitor;
using GNSS_Monitor.Classes;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // Option > Map, Setup > Location, Setup > User Button and Help > User's Manual. The menu items
    // are hidden while Form1.IsCUSTMER is true, so their handlers are called as a click calls them.
    public class MapLocationUserButtonTests
    {

        static string S(string body)
        {
            // The checksum is the XOR of every character between "$" and "*", written as two hex
            // digits.
            byte x = 0;
            foreach (char c in body) x ^= (byte)c;
            return "$" + body + "*" + x.ToString("X2");
        }

        // one epoch as Playback feeds it: latitude and longitude ddmm.mmmm (N, E), GSA mode, RMC course
        static void Epoch(ProgramRunner run, string lat, string lon, int mode, int course)
        {
            // GSA carries the 2D or 3D mode and RMC the course; the second map test reads both
            // back for each plotted point.
            foreach (var b in new[] {
                $"GPGGA,000000.00,{lat},N,{lon},E,1,04,1.0,40.0,M,39.0,M,,",
                $"GNGSA,A,{mode},01,02,03,04,,,,,,,,,1.8,1.0,1.5",
                $"GPRMC,000000.00,A,{lat},N,{lon},E,0.5,{course},310124,,,A" })
                run.Form.AppendNMEA(S(b));
            // After the epoch is appended, the main window is invalidated on the UI thread so that
            // it repaints.
            run.Ui(() => run.Form.Invalidate());
        }

        // Option > Map: course 0 (centre 35.6896 N 139.7006 E), scale 1 (2 m a pixel)
        static FormMap OpenMap(ProgramRunner run)
        {
            run.Ui(() =>
            {
                // Checked is set before the handler runs, so the handler sees the item as checked
                // and opens the map.
                run.Get<ToolStripMenuItem>("toolStripMenuItem_MAP").Checked = true;
                Call(run.Form, "toolStripMenuItem_MAP_CheckedChanged", null, EventArgs.Empty);
            });
            var map = run.Get<FormMap>("formMap");
            return ProgramRunner.WaitFor(() => run.Ui(() => map.Change ? null : map), 5000);   // the timer has loaded the image
        }

        /// <summary>
        /// Polls on the UI thread until the first plot series holds n points, so a test reads a
        /// point only after its epoch has been plotted.
        /// </summary>
        static FormMap Plots(ProgramRunner run, FormMap map, int n) => ProgramRunner.WaitFor(() => run.Ui(() => map.NumPlot[0] == n ? map : null), 5000);

        // a modal dialog the menu handler opens
        static T Dialog<T>(ProgramRunner run, string handler) where T : Form
        {
            // BeginInvoke queues the handler rather than calling it, because the handler stays
            // inside the modal dialog until it closes; this leaves the test thread free to find
            // and fill the dialog.
            run.Form.BeginInvoke((Action)(() => Call(run.Form, handler, null, EventArgs.Empty)));
            // The first visible form of type T is taken as the one the handler opened.
            return ProgramRunner.WaitFor(() => run.Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)), 10000);
        }

        [Fact]
        public void Map_ShowsTheCourseImage_WithLiveFixesPlottedWhereTheyLie()
        {
            using (var run = new ProgramRunner())
            {
                var map = OpenMap(run);
                Epoch(run, "3541.4300", "13942.1020", 3, 90);   // 0.0009 deg (100 m) north, 0.0011 deg (99 m) east of the centre
                Plots(run, map, 1);
                var shown = run.Ui(() =>
                {
                    map.pictureBox.Refresh();   // painting sets the labels
                    var r = $"{map.pictureBox.Image != null} {map.Y[0, 0]} {map.X[0, 0]} {F<Label>(map, "label_POSITION").Text}";
                    map.Close();
                    return r;
                });
                // the image, the point 50 pixels up and 50 right, and the fix beside the centre
                Assert.Equal("True -51 -50 Centre 35.689600, 139.700600   2 m/pixel   Now 35.690500, 139.701700", shown);
            }
        }

        [Fact]
        public void Map_AfterAViewChange_EachPointKeepsItsOwnModeAndHeading()
        {
            using (var run = new ProgramRunner())
            {
                var map = OpenMap(run);
                Epoch(run, "3541.4300", "13942.1020", 2, 90);   // 2D, 100 m north
                Plots(run, map, 1);
                Epoch(run, "3541.4840", "13942.1020", 3, 0);    // 3D, 200 m north
                Plots(run, map, 2);
                // scale 0 (1 m a pixel) as the map's scale box sets it
                run.Ui(() =>
                {
                    // SelectedIndex is set and the commit handler is called by hand, because
                    // WinForms raises SelectionChangeCommitted only for a user's choice, not for a
                    // change made in code.
                    var box = F<ComboBox>(map, "comboBox_SCALE");
                    box.SelectedIndex = 0;
                    Call(map, "comboBox_SCALE_SelectionChangeCommitted", box, EventArgs.Empty);
                });
                // The rescale sets Change again, so the test waits for it to clear before reading.
                // At 1 m a pixel the 100 m and 200 m points lie at -102 and -204, twice the -51
                // they had at 2 m.
                ProgramRunner.WaitFor(() => run.Ui(() => map.Change ? null : map), 5000);
                // Y at 1 m a pixel, then mode and heading of each point
                Assert.Equal("-102 -204, 2 90, 3 0", run.Ui(() =>
                {
                    map.Close();
                    return $"{map.Y[0, 0]} {map.Y[0, 1]}, {map.PosMode[0, 0]} {map.Azm[0, 0]}, {map.PosMode[0, 1]} {map.Azm[0, 1]}";
                }));
            }
        }

        [Fact]
        public void Map_WithUserMaps_ListsThem_AndShowsTheChosenOnesImage_WithTheFixes()
        {
            // the work folder's Bitmap/UserMap.txt names two user maps whose images lie beside it
            string folder = Path.Combine(Path.GetTempPath(), "usermaps");
            // Each line of UserMap.txt gives a name, a centre latitude and longitude, two further
            // numbers and the image file. The image widths of 300 and 400 tell which map is shown.
            Directory.CreateDirectory(Path.Combine(folder, "Bitmap"));
            new System.Drawing.Bitmap(300, 200).Save(Path.Combine(folder, "Bitmap", "park.png"));
            new System.Drawing.Bitmap(400, 250).Save(Path.Combine(folder, "Bitmap", "field.png"));
            File.WriteAllText(Path.Combine(folder, "Bitmap", "UserMap.txt"), "Park 35.6896 139.7006 1.0 1.0 park.png\nField 35.0 139.0 2.0 2.0 field.png\n");
            string old = Directory.GetCurrentDirectory();
            // The temp folder is the current directory for this run; the finally restores the old
            // one so that later tests start from it.
            Directory.SetCurrentDirectory(folder);
            try
            {
                using (var run = new ProgramRunner())
                {
                    var map = OpenMap(run);   // the first user map is chosen as the map opens
                    // The box's first ten entries come before the user maps, so Skip(10) leaves
                    // the two names; the width 300 belongs to park.png.
                    Assert.Equal("Park Field 300", run.Ui(() => string.Join(" ", F<ComboBox>(map, "comboBox_PortNumber").Items.Cast<string>().Skip(10)) + " " + map.pictureBox.Image.Width));
                    // Index 10 is Park, so 11 chooses Field, whose image replaces Park's.
                    run.Ui(() => map.comboBox_PortNumber_SelectionChangeCommitted_Common(11));
                    ProgramRunner.WaitFor(() => run.Ui(() => map.Change ? null : map), 5000);
                    Epoch(run, "3500.0000", "13900.0000", 3, 0);   // the second map's centre
                    Plots(run, map, 1);
                    // 3500.0000 and 13900.0000 are exactly 35 and 139 degrees, Field's centre, so
                    // the point lies at 0, 0 on the 400-pixel image.
                    Assert.Equal("400 0 0", run.Ui(() => { var r = $"{map.pictureBox.Image.Width} {map.Y[0, 0]} {map.X[0, 0]}"; map.Close(); return r; }));
                }
            }
            finally { Directory.SetCurrentDirectory(old); }
        }

        [Fact]
        public void Location_AddedInSetup_IsThePositionDiagramsReference_AfterARestart()
        {
            // The finally deletes Location.txt so that a later start does not load the added
            // location.
            try
            {
                using (var run = new ProgramRunner())
                {
                    // The location is added and then confirmed with OK, which saves the list that
                    // the second start reads.
                    var dialog = Dialog<FormLocation>(run, "toolStripMenuItem_LOCATION_Click");
                    run.Ui(() =>
                    {
                        F<TextBox>(dialog, "textBox_NAME").Text = "Shinagawa";
                        F<TextBox>(dialog, "textBox_LAT").Text = "35.6285";
                        F<TextBox>(dialog, "textBox_LON").Text = "139.7388";
                        F<Button>(dialog, "button_ADD").PerformClick();
                        F<Button>(dialog, "button_OK").PerformClick();
                    });
                }
                using (var run = new ProgramRunner())
                {
                    Epoch(run, "3541.4300", "13942.1020", 3, 0);    // a fix 7 km away
                    var diagram = run.Get<PositionDiagram[]>("positionDiagram")[0];
                    ProgramRunner.WaitFor(() => run.Ui(() => diagram.numPlot == 1 ? diagram : null), 5000);
                    // MidLat and MidLon are divided by 3,600,000 (3600 seconds times 1000) to give
                    // degrees. They match the added location, not the fix 7 km away.
                    Assert.Equal("35.6285 139.7388", $"{diagram.MidLat / 3600000:F4} {diagram.MidLon / 3600000:F4}");
                }
            }
            finally { File.Delete(Path.Combine(Folders.WorkFolder, "Location.txt")); }
        }

        [Fact]
        public void UserButton_EditedInSetup_AppearsOnTheMainWindow_AndSendsItsCommand()
        {
            // The finally removes the saved user button settings so that later starts do not load
            // them.
            try
            {
                using (var r = new ReceiverRunner())
                using (var run = new ProgramRunner())
                {
                    var dialog = Dialog<FormUserButton>(run, "toolStripMenuItem_USER_BUTTON_Click");
                    run.Ui(() =>
                    {
                        F<TextBox[]>(dialog, "textBoxName")[0].Text = "Cold";
                        F<TextBox[]>(dialog, "textBoxCommand")[0].Text = "@GCD";
                        F<Button>(dialog, "button_OK").PerformClick();
                    });
                    var button = run.Get<Button>("button_USER_BUTTON_00");
                    ProgramRunner.WaitFor(() => run.Ui(() => button.Text == "Cold" ? button : null), 5000);
                    run.Ui(() => { run.Get<SerialPort>("serialPort1").PortName = "COM9"; run.Form.ConnectPort(); });
                    try
                    {
                        run.Ui(() => button.PerformClick());
                        // The receiver logs what it received after "<<", so finding @GCD there
                        // proves that the button sent its command.
                        ProgramRunner.WaitFor(() => r.Log.Contains("<< @GCD") ? r : null, 5000);
                    }
                    finally { run.Ui(() => run.Form.DisconnectPort()); }
                }
            }
            finally { File.Delete(Path.Combine(Folders.WorkFolder, Const.UserButtonSettingFile)); }
        }

        [Fact]
        public void UsersManual_TheConfigNamesAFileBesideTheExe()
        {
            // Help > User's Manual starts Path.Combine(Folders.InstallFolder, appSettings["UsersManual"])
            var settings = ConfigurationManager.OpenExeConfiguration(typeof(Form1).Assembly.Location).AppSettings.Settings;
            // The manual's file name comes from the exe's appSettings. The test only checks that
            // this file exists in the install folder; it does not start it.
            Assert.True(File.Exists(Path.Combine(Folders.InstallFolder, settings["UsersManual"].Value)));
        }
    }
}
