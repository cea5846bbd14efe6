/*
 * Verifies that the challan printing repository calls CP_CLN_LIST_PRINT.SHOW_GRID with the login
 * branch and date range and returns its rows as a table. When the procedure sets ERRMSG, the table
 * instead has a first row whose Status_Message column holds that text.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ChallanPrintingRepositoryTests : RepositoryTests<IChallanPrintingRepository>
    {
        [Fact]
        public void RowsAsATable()
        {
            // One row whose IN column joins LGNBRN, FDATE and TDATE, so "B|f|t" ties loginBranch,
            // fromDate and toDate to those parameters.
            OracleStandIn.Register("CP_CLN_LIST_PRINT.SHOW_GRID", c => new[] { new[] { new { IN = $"{c["LGNBRN"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            Assert.Equal("B|f|t", repository.getChallanPrintingShowData(new ChallanPrintingShowRequestVM { loginBranch = "B", fromDate = "f", toDate = "t" }).Rows[0]["IN"]);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // An empty table is returned alongside ERRMSG, and the message row is still what the
            // caller sees.
            OracleStandIn.Register("CP_CLN_LIST_PRINT.SHOW_GRID", c => { c["ERRMSG"] = "None in " + c["LGNBRN"]; return new[] { new DataTable() }; });
            Assert.Equal("None in X", repository.getChallanPrintingShowData(new ChallanPrintingShowRequestVM { loginBranch = "X" }).Rows[0]["Status_Message"]);
        }
    }
}
