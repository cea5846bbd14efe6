/*
 * Tests the ENRVREQ report repository against the SHOWDATA and GET_FLTBRN procedures of
 * CP_ENRVREQ_RPT. Handlers echo request fields into rows to prove the mapping, then an ERRMSG
 * output and an empty cursor check the messages and codes the repository sets.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.ENRVREQReportRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ENRVREQReportRepositoryTests : RepositoryTests<IENRVREQReportRepository>
    {
        [Fact]
        public void RequestsAndBranches()
        {
            OracleStandIn.Register("CP_ENRVREQ_RPT.SHOWDATA", c => new[] { new[] { new { BRNCD = c["BRNCD"], REQ_NO = $"{c["RGNCD"]}|{c["ACNTRCD"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            // The branch handler swaps the inputs into crossed columns, account code into BRNCD
            // and region into BRNNM, so a mix-up of the two fields would show.
            OracleStandIn.Register("CP_ENRVREQ_RPT.GET_FLTBRN", c => new[] { new[] { new { BRNCD = c["ACNTRCD"], BRNNM = c["RGNCD"] } } });
            var r = repository.GetENREQReport(new ENRVREQReportShow { BRNCD = "B", RGNCD = "R", ACNTRCD = "A", FDATE = "f", TDATE = "t" });
            var b = repository.GetENREQReportBranch(new ENRVReportBranch { RGNCD = "R", ACNTRCD = "A" });
            Assert.Equal("B R|A|f|t 200", $"{r.eNRVREQReportShowDatas[0].BRNCD} {r.eNRVREQReportShowDatas[0].REQ_NO} {r.Error.Status_Code}");
            // A filled branch result carries SUCCESS as its message, while the show result is
            // checked for status 200.
            Assert.Equal("A R SUCCESS", $"{b.eNRVReportBranchDatas[0].BRNCD} {b.eNRVReportBranchDatas[0].BRNNM} {b.Error.Status_Message}");
        }

        [Fact]
        public void MessageOrNoRows()
        {
            OracleStandIn.Register("CP_ENRVREQ_RPT.SHOWDATA", c => { c["ERRMSG"] = "Bad " + c["BRNCD"]; return new[] { new DataTable() }; });
            // A column with no rows gives 201 with No Data Found !, while ERRMSG on the show
            // procedure gives 202 with its own text.
            OracleStandIn.Register("CP_ENRVREQ_RPT.GET_FLTBRN", c => new[] { new DataTable { Columns = { "BRNCD" } } });
            var e = repository.GetENREQReport(new ENRVREQReportShow { BRNCD = "X" }).Error;
            var none = repository.GetENREQReportBranch(new ENRVReportBranch()).Error;
            Assert.Equal(("Bad X", "202", "No Data Found !", "201"), (e.Status_Message, e.Status_Code, none.Status_Message, none.Status_Code));
        }
    }
}
