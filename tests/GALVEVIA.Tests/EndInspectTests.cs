/*
 * Checks that both end-inspection forms, the FHD and the UHD one, turn a judgement code into the
 * message text and background colour of their lblMessage label. Each form is driven through Good,
 * NG and Timeout in turn, and the same label is checked after each call.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    [Collection("Program")]
    public class EndInspectTests
    {
        public EndInspectTests(ProgramFixture pProgram)
        {
        }

        [Fact]
        public void Action_words_and_colours_Good_NG_and_Timeout_on_both_displays()
        {
            using (var tFhd = new GALVEVIA.UI.FHD.FrmEndInspect())
            using (var tUhd = new GALVEVIA.UI.UHD.FrmEndInspect())
            {
                foreach (Form tForm in new Form[] { tFhd, tUhd })
                {
                    // Find with true searches nested controls too, and Single fails the test
                    // unless each form has exactly one such label.
                    var tLabel = (Label)tForm.Controls.Find("lblMessage", true).Single();
                    void Act(int pJudge)
                    {
                        // Action is called on the concrete form type, since the loop variable is
                        // only a Form.
                        if (tForm == tFhd) tFhd.Action("P7", pJudge);
                        else tUhd.Action("P7", pJudge);
                    }

                    // SystemType 1 (Vision) says "Good".
                    Act((int)Define.eJudgeResult.Good);
                    Assert.Equal("The 'P7'\r\nproduct was judged to be\r\n'Good'", tLabel.Text);
                    // Colours are compared by ToArgb because Color equality also compares names,
                    // so Lime would not equal an unnamed colour of the same value.
                    Assert.Equal(Color.Lime.ToArgb(), tLabel.BackColor.ToArgb());
                    Assert.True(tForm.Visible);

                    Act((int)Define.eJudgeResult.NG);
                    Assert.EndsWith("'NG'", tLabel.Text);
                    Assert.Equal(Color.Red.ToArgb(), tLabel.BackColor.ToArgb());

                    Act((int)Define.eJudgeResult.Timeout);
                    Assert.EndsWith("'Timeout'", tLabel.Text);
                    Assert.Equal(Color.FromArgb(54, 54, 54).ToArgb(), tLabel.BackColor.ToArgb());
                }
            }
        }
    }
}
