/*
 * Checks what the fixture's single Manager start produced. That covers the main window type, log
 * lines echoed into its list, settings and users in Memory, connection states, log rolling at
 * start, and child placement. One test instead launches GALVEVIA.exe under mono from an empty
 * folder. It checks that the missing Config.xml leaves the process waiting rather than ending.
 */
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
        public void Manager_with_SystemType_1_builds_the_FHD_main_window_and_echoes_log_lines()
        {
            // SystemType 1 in the fixture's Config.xml must yield the FHD window, shared with
            // LogicManagement.
            Assert.IsType<UI.FHD.FrmMain>(mProgram.Manager.MainForm);
            Assert.Same(mProgram.Manager.MainForm, LogicManagement.Instance.MainForm);

            LogManagement.Instance.INFO("echo after start");
            // Passing true makes Find search nested controls, so lstLog may sit inside any
            // container.
            var tLogList = (ListView)mProgram.Manager.MainForm.Controls.Find("lstLog", true).Single();
            Assert.Contains(tLogList.Items.Cast<ListViewItem>(), _i => _i.Text.Contains("echo after start"));

            // Config.xml's settings and the user list reached Memory.
            Assert.Equal(new byte[] { (byte)Keys.F1, (byte)Keys.F2, (byte)Keys.F3, (byte)Keys.F4, (byte)Keys.F5 }, Memory.Instance.ShortCutKeys);
            Assert.Equal("Inspection End (F5)", LogicManagement.Instance.lblInspEnd.Text);
            Assert.Equal(new[] { "ADMIN", "USER01" }, Memory.Instance.UserIDList);

            // The stand-ins are up: the database was read at start, and the host connects.
            mProgram.WaitForHost();
            DataGridView tStates = LogicManagement.Instance.grdConnections;
            // The first grid row holds name and state pairs: DB, then ROS, each "Y".
            Assert.Equal(new[] { "DB", "Y", "ROS", "Y" }, tStates.Rows[0].Cells.Cast<DataGridViewCell>().Select(_c => _c.Value));
            Assert.Equal(System.Drawing.Color.Lime, LogicManagement.Instance.lblRemainJob.ForeColor);
        }

        [Fact]
        public void Start_rolls_the_log_of_an_earlier_hour_and_deletes_one_older_than_RollBackups_days()
        {
            string tFolder = Path.Combine(mProgram.Folder, "TestLog");
            // The fixture last wrote GALVEVIA.log two hours earlier. Start renames it by the date
            // and hour of that write, so a write at 13:05 gives a name ending " 13.log". A fresh
            // GALVEVIA.log then starts with the start line.
            string tRolled = Path.Combine(tFolder, $"GALVEVIA.{mProgram.EarlierLogTime:yyyy-MM-dd HH}.log");
            Assert.Equal("earlier hour\n", File.ReadAllText(tRolled));
            Assert.Contains("Start GALVEVIA Logger", File.ReadAllText(Path.Combine(tFolder, "GALVEVIA.log")));
            // Ten days is more than the seven RollBackups, so that file must be gone.
            Assert.False(File.Exists(Path.Combine(tFolder, $"GALVEVIA.{System.DateTime.Now.AddDays(-10):yyyy-MM-dd}.log")));
        }

        [Fact]
        public void A_start_without_Config_xml_reports_the_failure_instead_of_crashing()
        {
            string tEmpty = Directory.CreateDirectory(Path.Combine(mProgram.Folder, "no-config")).FullName;
            // The empty working folder has no Config folder for the program to find.
            var tStart = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "GALVEVIA.exe") + "\"")
            {
                WorkingDirectory = tEmpty,
                UseShellExecute = false,
            };
            using (var tProgram = System.Diagnostics.Process.Start(tStart))
            {
                // The failure message box waits for the operator; a crash would end the process.
                bool tEnded = tProgram.WaitForExit(5000);
                if (!tEnded)
                {
                    tProgram.Kill();
                }
                Assert.False(tEnded);
            }
        }

        [Fact]
        public void ShowChild_opens_a_child_against_the_right_edge_clear_of_the_image_cells()
        {
            var tChild = new Form { Width = 594, Height = 300, FormBorderStyle = FormBorderStyle.None };
            // ShowChild is non-public, so it is invoked by reflection with a factory that returns
            // the prepared child.
            typeof(LogicManagement).GetMethod("ShowChild", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                   .Invoke(LogicManagement.Instance, new object[] { new System.Func<Form>(() => tChild) });
            // The child's right edge meets the main client's right edge, its top is
            // CHILD_FORM_TOP, and it overlaps no IMAGE_RECTS rectangle.
            Assert.Equal(mProgram.Manager.MainForm.ClientSize.Width, tChild.Right);
            Assert.Equal(LogicManagement.Instance.CHILD_FORM_TOP, tChild.Top);
            Assert.DoesNotContain(LogicManagement.Instance.IMAGE_RECTS, _r => _r.IntersectsWith(tChild.Bounds));
            tChild.Close();
        }
    }
}
