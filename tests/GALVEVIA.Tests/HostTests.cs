/*
 * Sends request codes through HostManagement to the host the shared program fixture connects to,
 * and checks each reply with the Parsing extension and the database with DBManagement queries. Ask
 * turns the callback-based Request into a blocking call. Each test first waits for the host link
 * and calls Init again, and the "Program" collection runs these tests one at a time against the
 * one running program.
 */
using System.Data;
using System.Linq;
using System.Threading;
using GALVEVIA.MyData;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    /// <summary>
    /// Requests through the program's HostManagement to the host stand-in, as the screens send
    /// them.
    /// </summary>
    [Collection("Program")]
    public class HostTests
    {
        /// <summary>
        /// Runs before every test, so no request is sent before the host link is up.
        /// </summary>
        public HostTests(ProgramFixture pProgram)
        {
            pProgram.WaitForHost();
            DBManagement.Instance.Init();
        }

        /// <summary>
        /// Sends a request and waits for what onReply gets.
        /// </summary>
        internal static string Ask(string pCode, string pBody, int pTimeoutSec = 5)
        {
            string tReply = null;
            using (var tDone = new ManualResetEventSlim())
            {
                // The callback stores the reply and signals the event. The wait allows five
                // seconds beyond the request's own timeout, so a timeout reply from HostManagement
                // still arrives before the assertion gives up.
                HostManagement.Instance.Request(pCode, pBody, _r => { tReply = _r; tDone.Set(); }, pTimeoutSec);
                Assert.True(tDone.Wait((pTimeoutSec + 5) * 1000));
            }
            return tReply;
        }

        [Fact]
        public void CADM_accepts_the_seeded_administrator_typed_in_capitals_and_refuses_a_wrong_password()
        {
            // The id is sent in capitals and the password goes through Encrypt first. An RTN_CD of
            // 0 means accepted and 1 means refused, and a refusal must carry a non-empty ERR_DESC.
            string tOk = Ask("CADM", $"USER_ID=ADMIN USER_PW=[{ExternalMethods.Encrypt("admin123")}]");
            Assert.Equal("0", tOk.Parsing("RTN_CD"));

            string tRefused = Ask("CADM", $"USER_ID=ADMIN USER_PW=[{ExternalMethods.Encrypt("admin")}]");
            Assert.Equal("1", tRefused.Parsing("RTN_CD"));
            Assert.NotEqual("", tRefused.Parsing("ERR_DESC"));

            // With only the id argument set, SelectUsers must match exactly one seeded row.
            DataRow tOperator = Assert.Single(DBManagement.Instance.GetData(Queries.SelectUsers("", "USER01", "", ""), 0).Rows.Cast<DataRow>());
            Assert.Equal("Operator One", tOperator["name"]);
        }

        [Fact]
        public void USER_create_adds_the_row_that_SelectUsers_then_finds()
        {
            string tReply = Ask("USER", $"TYPE=1 ACT_USER=admin USER_ID=NEW01 USER_PW=[{ExternalMethods.Encrypt("pw")}] USER_NAME=[Kim Min] DEPART=[QA line 2] GROUP=9 MEMO=[night shift]");
            Assert.Equal("0", tReply.Parsing("RTN_CD"));

            // The group "9" and the id together narrow the result to the new row. The group column
            // comes back as a name, "Users", not the number.
            DataRow tRow = DBManagement.Instance.GetData(Queries.SelectUsers("9", "NEW01", "", ""), 0).Rows[0];
            Assert.Equal("Kim Min", tRow["name"]);
            Assert.Equal("QA line 2", tRow["depart"]);
            Assert.Equal("Users", tRow["group"]);
        }

        [Fact]
        public void An_unanswered_request_is_answered_with_the_request_line_at_its_timeout()
        {
            // The host never answers REND.
            string tBody = "J_FILE_NAME=none UUID=none IS_HOLD=1 PRODUCT_JDG=G NG_CD= INSP_CAUSE=[]";
            // With a one-second timeout the reply is the request code, one space, and the body
            // exactly as it was sent.
            Assert.Equal("REND " + tBody, Ask("REND", tBody, 1));
        }

        [Fact]
        public void Parsing_reads_plain_and_bracketed_values_and_gives_empty_for_a_missing_key()
        {
            string tMessage = "RTN_CD=1 ERR_DESC=[Unknown user id] USER_ID=AB12 MEMO=[]";
            Assert.Equal("1", tMessage.Parsing("RTN_CD"));
            Assert.Equal("Unknown user id", tMessage.Parsing("ERR_DESC"));
            Assert.Equal("AB12", tMessage.Parsing("USER_ID"));
            Assert.Equal("", tMessage.Parsing("MEMO"));
            Assert.Equal("", tMessage.Parsing("ID"));
        }
    }
}
