/*
 * Sends EPIF, RPIF and DSIF requests through HostTests.Ask, checks the rows they leave through
 * Queries, and then checks KeyboardChar's name conversions. Ok passes the whole reply as the
 * assertion message, so a refused request shows its ERR_DESC. As these tests use them, TYPE 0
 * adds, 1 updates and 2 deletes.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GALVEVIA.MyData;
using GALVEVIA.Processor;
using GALVEVIA.Tools;
using Xunit;

namespace GALVEVIA.Tests
{
    [Collection("Program")]
    public class SettingTests
    {
        public SettingTests(ProgramFixture pProgram)
        {
            pProgram.WaitForHost();
            DBManagement.Instance.Init();
        }

        /// <summary>
        /// Reads one column of every returned row as text, keeping the query's row order.
        /// </summary>
        private static string[] Column(Query pQuery, string pColumn)
        {
            return DBManagement.Instance.GetData(pQuery, 0).Rows.Cast<DataRow>().Select(_r => _r[pColumn].ToString()).ToArray();
        }

        private static void Ok(string pCode, string pBody)
        {
            string tReply = HostTests.Ask(pCode, pBody);
            Assert.True(tReply.Parsing("RTN_CD") == "0", tReply);
        }

        [Fact]
        public void Equipment_review_PCs_and_dispatch_rules_follow_EPIF_RPIF_and_DSIF()
        {
            // The second EPIF with TYPE=1 replaces the path and memo of the same id. They are read
            // back as ftp_path and comment.
            Ok("EPIF", "TYPE=0 ACT_USER=admin EQP_ID=ST_EQ1 FTP_PATH=[/nas/eq 1] MEMO=[first]");
            Ok("EPIF", "TYPE=1 ACT_USER=admin EQP_ID=ST_EQ1 FTP_PATH=[/nas/eq1] MEMO=[updated]");
            Ok("RPIF", "TYPE=0 ACT_USER=admin REVIEW_PC_IP=10.9.0.1 REVIEW_PC_ID=RPC1 MEMO=[]");
            Ok("RPIF", "TYPE=0 ACT_USER=admin REVIEW_PC_IP=10.9.0.2 REVIEW_PC_ID=RPC2 MEMO=[]");
            Ok("RPIF", "TYPE=0 ACT_USER=admin REVIEW_PC_IP=10.9.0.3 REVIEW_PC_ID=RPC3 MEMO=[]");

            DataRow tEqp = DBManagement.Instance.GetData(Queries.SelectEqpList(), 0).Rows.Cast<DataRow>().Single(_r => (string)_r["eqp_id"] == "ST_EQ1");
            Assert.Equal("/nas/eq1", tEqp["ftp_path"]);
            Assert.Equal("updated", tEqp["comment"]);

            // Apply: the screen sends removed ips quoted and added ones plain.
            Ok("DSIF", "ACT_USER=admin EQP_ID=ST_EQ1 RM_RPC= AD_RPC=10.9.0.1,10.9.0.2");
            Ok("DSIF", "ACT_USER=admin EQP_ID=ST_EQ1 RM_RPC='10.9.0.1' AD_RPC=10.9.0.3");
            Assert.Equal(new[] { "10.9.0.2", "10.9.0.3" }, Column(Queries.SelectDispatchingRule("ST_EQ1"), "review_pc_ip"));
            Assert.Equal(new[] { "RPC2", "RPC3" }, Column(Queries.SelectDispatchingRule("ST_EQ1"), "id"));

            // Deleting a review PC (its id carries OP_) takes it out of the rules too.
            Ok("RPIF", "TYPE=2 ACT_USER=admin REVIEW_PC_IP=10.9.0.2 REVIEW_PC_ID=OP_RPC2 MEMO=[]");
            Assert.DoesNotContain("10.9.0.2", Column(Queries.SelectRpcList(), "review_pc_ip"));
            Assert.Equal(new[] { "10.9.0.3" }, Column(Queries.SelectDispatchingRule("ST_EQ1"), "review_pc_ip"));

            Ok("EPIF", "TYPE=2 ACT_USER=admin EQP_ID=ST_EQ1 FTP_PATH=[/nas/eq1] MEMO=[updated]");
            Assert.DoesNotContain("ST_EQ1", Column(Queries.SelectEqpList(), "eqp_id"));
        }

        [Fact]
        public void KeyboardChar_names_round_trip_for_letters_digits_function_keys_and_Space()
        {
            // Each case pairs a Keys value, narrowed to a byte, with its short name, and both
            // directions must agree. D7 must read as "7".
            foreach (var tCase in new[] { (Keys.A, "A"), (Keys.D7, "7"), (Keys.F5, "F5"), (Keys.Space, "Space") })
            {
                Assert.Equal(tCase.Item2, KeyboardChar.ConvertShort((byte)tCase.Item1));
                Assert.Equal((byte)tCase.Item1, KeyboardChar.ConvertByte(tCase.Item2));
            }
            // An empty name converts to 0.
            Assert.Equal(0, KeyboardChar.ConvertByte(""));
        }
    }
}
