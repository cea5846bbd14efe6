/*
 * Covers both calls of the LHC print repository. The MSG output of PRINT_CHK becomes the
 * Status_Message of the reply. SHOW_GRID returns its rows as a table, unless it sets ERRMSG, in
 * which case the table holds that message. Each handler builds its value from the inputs it
 * receives, so the assertions also check how the requests bind to the parameters.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Common.RequestModel.LHCPrintingRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class LHCPrintingRepositoryTests : RepositoryTests<ILHCPrintingRepository>
    {
        [Fact]
        public void PrintCheckAndGrid()
        {
            OracleStandIn.Register("CP_LHC_SR_PRINT.PRINT_CHK", c => { c["MSG"] = c["LHCNO"] + " printed"; return null; });
            OracleStandIn.Register("CP_LHC_SR_PRINT.SHOW_GRID", c => new[] { new[] { new { IN = $"{c["LGNBRN"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            // PRINT_CHK returns no rows, so the reply carries only the message. "L7 printed" shows
            // that lhcNumber was bound to LHCNO.
            Assert.Equal("L7 printed", repository.getLHCPrintingPrintCheck(new LHCPrintingRequestPrintCheck { lhcNumber = "L7" }).Status_Message);
            Assert.Equal("B|f|t", repository.getLHCPrintingShowData(new LHCPrintingRequestShowData { loginBranch = "B", fromDate = "f", toDate = "t" }).Rows[0]["IN"]);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            OracleStandIn.Register("CP_LHC_SR_PRINT.SHOW_GRID", c => { c["ERRMSG"] = "None in " + c["LGNBRN"]; return new[] { new DataTable() }; });
            Assert.Equal("None in X", repository.getLHCPrintingShowData(new LHCPrintingRequestShowData { loginBranch = "X" }).Rows[0]["Status_Message"]);
        }
    }
}
