/*
 * Checks CP_PODSTATUS_RPT.GET_POD through the POD status repository: each PODSTS field reaches the
 * parameter of the same name, rows map to pODSTSDatas with status 200, and an ERRMSG output yields
 * 202 with no data list.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.PODStatusRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class PODStatusRepositoryTests : RepositoryTests<IPODStatusRepository>
    {
        [Fact]
        public void Pods()
        {
            OracleStandIn.Register("CP_PODSTATUS_RPT.GET_POD", c => new[] { new[] { new { BRNCD = c["BRNCD"], CNSNO = $"{c["PODFLG"]}|{c["SEGMNT"]}|{c["RGNCD"]}|{c["ACNTRCD"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            var r = repository.GetPODSData(new PODSTS { PODFLG = "Y", SEGMNT = "S", RGNCD = "R", ACNTRCD = "A", BRNCD = "B", FDATE = "f", TDATE = "t" });
            // One string checks the echoed branch, the other six inputs in order, and status 200.
            Assert.Equal("B Y|S|R|A|f|t 200", $"{r.pODSTSDatas[0].BRNCD} {r.pODSTSDatas[0].CNSNO} {r.Error.Status_Code}");
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // The handler returns an empty table as well as ERRMSG, and the message takes
            // precedence, leaving the list null.
            OracleStandIn.Register("CP_PODSTATUS_RPT.GET_POD", c => { c["ERRMSG"] = "Bad " + c["BRNCD"]; return new[] { new DataTable() }; });
            var r = repository.GetPODSData(new PODSTS { BRNCD = "X" });
            Assert.Equal(("Bad X", "202", null), (r.Error.Status_Message, r.Error.Status_Code, r.pODSTSDatas));
        }
    }
}
