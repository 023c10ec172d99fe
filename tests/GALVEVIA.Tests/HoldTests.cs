/*
 * Tests the hold workflow. hold_data rows are inserted directly, read through
 * Queries.SelectHoldData, Queries.SelectHoldCount and HoldInspection.GetHoldCount, released by
 * host REND requests, and reasons are added by RESN and listed. The constructor waits for the host
 * before any request is sent. Equipment IDs start with HT_ so that rows from other tests in the
 * shared database can be filtered out.
 */
using System.Data;
using System.Linq;
using GALVEVIA.MyData;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    [Collection("Program")]
    public class HoldTests
    {
        public HoldTests(ProgramFixture pProgram)
        {
            pProgram.WaitForHost();
            DBManagement.Instance.Init();
        }

        /// <summary>
        /// Every row gets the same time, lot L1 and NG judgement. The flag is Y or N, and the row's
        /// path is built from the cell ID.
        /// </summary>
        private static void AddHold(string pEqp, string pCell, string pJFile, string pUuid, string pFlag)
        {
            DBManagement.Instance.Execute(
                "INSERT INTO hold_data (insp_time, insp_eqp_id, cell_id, insp_judge, insp_ng_cause, j_file_name, img_create_time, lot_id, uuid, pathnname, flag) " +
                $"VALUES ('2026-05-01 08:00:00', '{pEqp}', '{pCell}', 'NG', '', '{pJFile}', '20260501080000', 'L1', '{pUuid}', '/data/DFS_CLU3/{pCell}.png', '{pFlag}')");
        }

        /// <summary>
        /// Keeps only HT_ equipment rows, so held cells from other tests do not change the expected
        /// lists.
        /// </summary>
        private static DataRow[] Held(string pJFile, string pEqp)
        {
            return DBManagement.Instance.GetData(Queries.SelectHoldData(pJFile, pEqp), 0).Rows.Cast<DataRow>()
                .Where(_r => ((string)_r["insp_eqp_id"]).StartsWith("HT_")).ToArray();
        }

        [Fact]
        public void Hold_data_and_count_for_one_equipment_and_for_all()
        {
            // The eqp row supplies the ftp_path that the hold query returns with each cell.
            DBManagement.Instance.Execute("INSERT INTO eqp (eqp_id, ftp_path, comment) VALUES ('HT_EQ1', '/nas/ht1', '')");
            AddHold("HT_EQ1", "C1", "HT_J1", "ht-u1", "Y");
            AddHold("HT_EQ1", "C2", "HT_J1", "ht-u2", "Y");
            AddHold("HT_EQ2", "C3", "HT_J2", "ht-u3", "Y");
            AddHold("HT_EQ2", "C4", "HT_J2", "ht-u4", "N");

            // C4 has flag N, so it is missing here and from the all-equipment list.
            DataRow[] tOne = Held("", "HT_EQ1");
            Assert.Equal(new[] { "C1", "C2" }, tOne.Select(_r => _r["cell_id"]));
            Assert.Equal("/nas/ht1", tOne[0]["ftp_path"]);
            // insp_time comes back as the same text it was stored as.
            Assert.Equal("2026-05-01 08:00:00", tOne[0]["insp_time"]);
            Assert.Equal(new[] { "C1", "C2", "C3" }, Held("", "").Select(_r => _r["cell_id"]));

            // The tuple holds the file name, equipment, flag and count. An empty file name stays
            // empty, and HT_EQ1 has two held cells, C1 and C2.
            Assert.Equal((string.Empty, "HT_EQ1", "Y", 2), GALVEVIA.Processor.UI.SPC.HoldInspection.GetHoldCount("", "HT_EQ1"));
            // HT_J2 on HT_EQ2 counts 1 because C4 is not held.
            Assert.Equal(("HT_J2", "HT_EQ2", "Y", 1), GALVEVIA.Processor.UI.SPC.HoldInspection.GetHoldCount("HT_J2", "HT_EQ2"));
            DBManagement.Instance.Init();
            DataRow tAll = DBManagement.Instance.GetData(Queries.SelectHoldCount("", ""), 0).Rows[0];
            // The result is at least 3, since held rows from other tests count too.
            Assert.True(System.Convert.ToInt32(tAll["cnt"]) >= 3);
        }

        [Fact]
        public void REND_records_each_judgement_and_releases_every_judged_cell_whichever_file_it_is_in()
        {
            AddHold("HT_EQ3", "C5", "HT_J3", "ht-u5", "Y");
            AddHold("HT_EQ4", "C6", "HT_J4", "ht-u6", "Y");

            // As the hold window does: every held cell in turn, IS_HOLD=0 with the last one.
            DataRow[] tHeld = DBManagement.Instance.GetData(Queries.SelectHoldData("", ""), 0).Rows.Cast<DataRow>().ToArray();
            Assert.Contains(tHeld, _r => (string)_r["j_file_name"] == "HT_J3");
            Assert.Contains(tHeld, _r => (string)_r["j_file_name"] == "HT_J4");
            for (int i = 0; i < tHeld.Length; i++)
            {
                // Values with spaces are wrapped in brackets, and each request names the file,
                // equipment, cell and uuid of one held row.
                HostManagement.Instance.Request("REND", $"J_FILE_NAME={tHeld[i]["j_file_name"]} INSP_EQP_ID={tHeld[i]["insp_eqp_id"]} CELL_ID={tHeld[i]["cell_id"]} UUID={tHeld[i]["uuid"]}" +
                    $" IS_HOLD={(i == tHeld.Length - 1 ? 0 : 1)} PRODUCT_JDG=N NG_CD=DIRT INSP_CAUSE=[dust on lens]", null, 0);
            }
            // REND is handled in the background, so this polls up to 50 times at 100 ms for the
            // count to reach zero.
            for (int i = 0; i < 50 && GALVEVIA.Processor.UI.SPC.HoldInspection.GetHoldCount("", "").Item4 > 0; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.Equal(0, GALVEVIA.Processor.UI.SPC.HoldInspection.GetHoldCount("", "").Item4);
            DBManagement.Instance.Init();
            DataRow tC5 = DBManagement.Instance.GetData("SELECT insp_judge, insp_ng_cause FROM hold_data WHERE uuid = 'ht-u5'", 0).Rows[0];
            Assert.Equal("NG", tC5["insp_judge"]);
            // The cause is stored without its brackets, and insp_judge stays NG.
            Assert.Equal("dust on lens", tC5["insp_ng_cause"]);
        }

        [Fact]
        public void RESN_adds_a_reason_that_the_lists_show_in_r_type_order_as_CODE_dot_text()
        {
            // A reply with RTN_CD 0 means the reason was accepted.
            string tReply = HostTests.Ask("RESN", "ACTION=0 R_TYPE=AA01 REASON=[scratch on glass]");
            Assert.Equal("0", tReply.Parsing("RTN_CD"));
            // AA00 is added after AA01, so the order check below cannot pass by insertion order
            // alone.
            HostTests.Ask("RESN", "ACTION=0 R_TYPE=AA00 REASON=[chip]");

            string[] tTypes = DBManagement.Instance.GetData(Queries.SelectReason(), 0).Rows.Cast<DataRow>().Select(_r => (string)_r["r_type"]).ToArray();
            // r_type values must come back in ordinal order.
            Assert.Equal(tTypes.OrderBy(_t => _t, System.StringComparer.Ordinal), tTypes);
            Assert.Equal(new[] { "AA00", "AA01" }, tTypes.Where(_t => _t.StartsWith("AA")));

            string[] tNG = DBManagement.Instance.GetData(Queries.SelectNGReason("HT_EQ1"), 0).Rows.Cast<DataRow>().Select(_r => (string)_r["type_reason"]).ToArray();
            Assert.Contains("AA01.scratch on glass", tNG);

            // The main window's list takes the same rows.
            LogicManagement.Instance.lstNGList = new System.Windows.Forms.ListBox();
            LogicManagement.Instance.RefreshNGReason("HT_EQ1");
            Assert.Contains("AA00.chip", ((DataTable)LogicManagement.Instance.lstNGList.DataSource).Rows.Cast<DataRow>().Select(_r => (string)_r["type_reason"]));
            LogicManagement.Instance.lstNGList = null;
        }
    }
}
