/*
 * Inserts users directly with parameterised SQL and checks SelectUsers, ExistUserID and quote
 * handling. Ids keeps only ids starting with UT, so seeded users don't change the expected lists.
 * Inserted rows stay in the shared database across tests, so each test uses its own ids.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GALVEVIA.MyData;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    [Collection("Program")]
    public class UserTests
    {
        public UserTests(ProgramFixture pProgram)
        {
            DBManagement.Instance.Init();
        }

        private static void AddUser(string pId, int pGroup, string pCreated)
        {
            // The password is fixed to 'x' and the name equals the id. The creation time is passed
            // as a parsed DateTime.
            DBManagement.Instance.Execute("INSERT INTO users (user_id, user_pw, name, group_i, cr_time) VALUES (@id, 'x', @id, @group, @created)", 5,
                new SqlParameter("@id", pId), new SqlParameter("@group", pGroup), new SqlParameter("@created", System.DateTime.Parse(pCreated)));
        }

        private static string[] Ids(Query pQuery)
        {
            return DBManagement.Instance.GetData(pQuery, 0).Rows.Cast<DataRow>().Select(_r => (string)_r["user_id"]).Where(_id => _id.StartsWith("UT")).ToArray();
        }

        [Fact]
        public void SelectUsers_filters_by_group_id_and_creation_period()
        {
            AddUser("UT_A1", 1, "2025-01-10 09:00:00");
            AddUser("UT_U1", 9, "2025-01-10 10:00:00");
            AddUser("UT_U2", 9, "2025-02-10 10:00:00");

            // The group argument takes a comma-separated list: "1,9" returns all three rows, while
            // "9" drops the group 1 row.
            Assert.Equal(new[] { "UT_A1", "UT_U1", "UT_U2" }, Ids(Queries.SelectUsers("1,9", "", "", "")));
            Assert.Equal(new[] { "UT_U1", "UT_U2" }, Ids(Queries.SelectUsers("9", "", "", "")));
            Assert.Equal(new[] { "UT_U2" }, Ids(Queries.SelectUsers("", "UT_U2", "", "")));
            // The period bounds cover January only, so the February row is left out.
            Assert.Equal(new[] { "UT_A1", "UT_U1" }, Ids(Queries.SelectUsers("", "", "2025-01-01 00:00:00", "2025-01-31 23:59:59")));

            // The list never reads the passwords back.
            DataTable tAdmins = DBManagement.Instance.GetData(Queries.SelectUsers("1", "UT_A1", "", ""), 0);
            // The list query must not return the password column at all.
            Assert.False(tAdmins.Columns.Contains("user_pw"));
            DataRow tAdmin = tAdmins.Rows[0];
            Assert.Equal("Administrators", tAdmin["group"]);
            // group_i keeps the number, while group gives its name.
            Assert.Equal(1, tAdmin["group_i"]);
        }

        [Fact]
        public void ExistUserID_gives_a_value_only_for_an_existing_id()
        {
            AddUser("UT_EXIST", 9, "2025-01-10 09:00:00");

            Assert.Equal("UT_EXIST", DBManagement.Instance.GetValue(Queries.ExistUserID("UT_EXIST")));
            // An id that doesn't exist gives an empty string.
            Assert.Equal("", DBManagement.Instance.GetValue(Queries.ExistUserID("UT_NEW")));
        }

        [Fact]
        public void A_value_holding_a_quote_is_matched_literally()
        {
            AddUser("UT_O'Neil", 9, "2025-01-10 09:00:00");

            Assert.Equal(new[] { "UT_O'Neil" }, Ids(Queries.SelectUsers("", "UT_O'Neil", "", "")));
            // The quote-bearing text matches no id, so it is compared as a literal value.
            Assert.Empty(Ids(Queries.SelectUsers("", "UT_O' OR '1'='1", "", "")));
        }
    }
}
