using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramFixture mProgram;

        public StartTests(ProgramFixture pProgram)
        {
            mProgram = pProgram;
        }

        [Fact]
        public void Manager_with_SystemType_1_builds_the_FHD_main_window_and_echoes_the_start_line()
        {
            Assert.IsType<UI.FHD.FrmMain>(mProgram.Manager.MainForm);
            Assert.Same(mProgram.Manager.MainForm, LogicManagement.Instance.MainForm);

            string tLog = File.ReadAllText(Path.Combine(mProgram.Folder, "TestLog", "GALVEVIA.log"));
            Assert.Contains("Start GALVEVIA Logger", tLog);
            var tLogList = (ListView)mProgram.Manager.MainForm.Controls.Find("lstLog", true).Single();
            Assert.Contains(tLogList.Items.Cast<ListViewItem>(), _i => _i.Text.Contains("Start GALVEVIA Logger"));

            // Config.xml's settings and the user list reached Memory.
            Assert.Equal(new byte[] { (byte)Keys.F1, (byte)Keys.F2, (byte)Keys.F3, (byte)Keys.F4, (byte)Keys.F5 }, Memory.Instance.ShortCutKeys);
            Assert.Equal("Inspection End (F5)", LogicManagement.Instance.lblInspEnd.Text);
            Assert.Equal(new[] { "OP01" }, Memory.Instance.UserIDList);

            // The stand-ins are up: the database was read at start, and the host connects.
            mProgram.WaitForHost();
            DataGridView tStates = LogicManagement.Instance.grdConnections;
            Assert.Equal(new[] { "DB", "Y", "ROS", "Y" }, tStates.Rows[0].Cells.Cast<DataGridViewCell>().Select(_c => _c.Value));
        }
    }
}
