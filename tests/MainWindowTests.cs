using System.IO;
using System.Windows.Forms;
using GNSS_Monitor;
using GNSS_Monitor.Classes;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindow_Opens_AndItsSettingsAreSavedForTheNextStart()
        {
            string ini;
            using (var run = new ProgramRunner())
            {
                Assert.Equal("Positioning", run.Ui(() => run.Get<GroupBox>("groupBox_POSITIONING").Text));
                ini = Path.Combine(Folders.WorkFolder, run.Form.ProductName + ".ini");
                // a target chosen in the menu is what the next start restores
                run.Ui(() => run.Form.toolStripMenuItem_TARGET_Click(run.Get<ToolStripMenuItem>("toolStripMenuItem_GEN3_TS"), null));
            }
            Assert.Contains("TARGET=2", File.ReadAllText(ini));
            // a value that holds "=" is written back whole when the settings are next saved
            File.AppendAllText(ini, "[Test]\r\nKey=a=b\r\n");
            using (var run = new ProgramRunner())
            {
                Assert.Equal(Form1.TARGET.GEN3_TS, run.Form.TargetBD);
                run.Ui(() => run.Form.toolStripMenuItem_TARGET_Click(run.Get<ToolStripMenuItem>("toolStripMenuItem_GEN2"), null));
            }
            Assert.Contains("Key=a=b", File.ReadAllText(ini));
        }
    }
}
