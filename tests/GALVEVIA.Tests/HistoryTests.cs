/*
 * Inserts trans_hist and insp_hist rows, runs the SQL built by Queries.SelectTransHist and
 * Queries.SelectInspHist through DBManagement, and checks that each given value and the time
 * period filter the rows. Empty strings mean no filter. Equipment IDs start with TH_ or IH_ so
 * that rows from other tests can be told apart.
 */
using System.Data;
using System.Linq;
using GALVEVIA.MyData;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    [Collection("Program")]
    public class HistoryTests
    {
        public HistoryTests(ProgramFixture pProgram)
        {
            DBManagement.Instance.Init();
        }

        [Fact]
        public void History_queries_filter_by_each_given_value_and_by_period()
        {
            DBManagement.Instance.Execute(
                "INSERT INTO trans_hist (seq, req_time, eqp_id, lot_id, tray_id, product_id, judge) VALUES " +
                "(1, '2026-03-01 10:00:00', 'TH_EQ1', 'L1', 'T1', 'P1', 'OK'), " +
                "(2, '2026-03-01 11:00:00', 'TH_EQ1', 'L2', 'T1', 'P2', 'NG'), " +
                "(3, '2026-03-05 10:00:00', 'TH_EQ1', 'L1', 'T1', 'P3', 'OK'), " +
                "(4, '2026-03-01 10:30:00', 'TH_EQ2', 'L1', 'T1', 'P4', 'OK')");
            DBManagement.Instance.Execute(
                "INSERT INTO insp_hist (insp_time, eqp_id, lot_id, tray_id, product_id, judge, user_id, message) VALUES " +
                "('2026-03-01 10:00:00', 'IH_EQ1', 'L1', 'T1', 'P1', 'OK', 'u1', 'IMG_FILE=a.png'), " +
                "('2026-03-01 12:00:00', 'IH_EQ1', 'L1', 'T2', 'P2', 'NG', 'u1', 'IMG_FILE=b.png'), " +
                "('2026-04-01 10:00:00', 'IH_EQ1', 'L1', 'T1', 'P3', 'OK', 'u1', 'IMG_FILE=c.png')");

            // The arguments are equipment, lot, two empty filters, then the period. Only seq 1
            // matches: seq 2 has lot L2, seq 3 is on March 5 and seq 4 is on TH_EQ2.
            DataTable tTrans = DBManagement.Instance.GetData(Queries.SelectTransHist("TH_EQ1", "L1", "", "", "2026-03-01 00:00:00", "2026-03-01 23:59:59"), 0);
            Assert.Equal(new object[] { 1 }, tTrans.Rows.Cast<DataRow>().Select(_r => _r["seq"]));

            // With every filter empty, all four TH_ rows come back among any others.
            DataTable tAll = DBManagement.Instance.GetData(Queries.SelectTransHist("", "", "", "", "", ""), 0);
            Assert.Equal(4, tAll.Rows.Cast<DataRow>().Count(_r => ((string)_r["eqp_id"]).StartsWith("TH_")));

            // The argument order differs from SelectTransHist: equipment and period come before
            // lot and tray. P2 drops out for tray T2 and P3 for April.
            DataTable tInsp = DBManagement.Instance.GetData(Queries.SelectInspHist("IH_EQ1", "2026-03-01 00:00:00", "2026-03-31 23:59:59", "L1", "T1", ""), 0);
            DataRow tRow = Assert.Single(tInsp.Rows.Cast<DataRow>());
            Assert.Equal("P1", tRow["product_id"]);
            Assert.Equal("IMG_FILE=a.png", tRow["message"]);
        }
    }
}
