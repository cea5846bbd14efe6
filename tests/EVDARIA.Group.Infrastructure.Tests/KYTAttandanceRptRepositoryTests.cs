/*
 * Tests the KYT attendance repository's report and fleet-branch lookups, which map cursor rows
 * into typed lists. Error is filled with SUCCESS and 200 when rows come back, and with 'No Data
 * Found !' and 201 on an empty cursor. When the procedure sets ERRMSG, Error carries that text
 * with 202.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.KYTAttandanceRptRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class KYTAttandanceRptRepositoryTests : RepositoryTests<IKYTAttandanceRptRepository>
    {
        [Fact]
        public void AttendanceAndFleetBranches()
        {
            // FLTBRN comes back unchanged, while EMPCD joins ACNTRCD, FDATE and TDATE with bars.
            OracleStandIn.Register("CP_KYTATTNDCE_RPT.BTNSHOW", c => new[] { new[] { new { FLTBRN = c["FLTBRN"], EMPCD = $"{c["ACNTRCD"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            OracleStandIn.Register("CP_KYTATTNDCE_RPT.GET_FLTBRN", c => new[] { new[] { new { BRNCD = c["ACNTRCD"] } } });
            var r = repository.GetKYTAttandanceReport(new KYTAttandanceRptShow { FLTBRN = "B", ACNTRCD = "A", FDATE = "f", TDATE = "t" });
            var b = repository.GetKYTAttandanceFleetBranches(new LYTAttandanceRptFleetBrn { ACNTRCD = "A" });
            Assert.Equal("B A|f|t 200", $"{r.kYTAttandanceRptShowDatas[0].FLTBRN} {r.kYTAttandanceRptShowDatas[0].EMPCD} {r.Error.Status_Code}");
            Assert.Equal("A SUCCESS", $"{b.lYTAttandanceRptFleetBrnDatas[0].BRNCD} {b.Error.Status_Message}");
        }

        [Fact]
        public void MessageOrNoRows()
        {
            // A table with a column but no rows triggers the no-data case, not the message case.
            OracleStandIn.Register("CP_KYTATTNDCE_RPT.BTNSHOW", c => new[] { new DataTable { Columns = { "FLTBRN" } } });
            // ERRMSG set alongside an empty table yields code 202 and the message 'Bad X'.
            OracleStandIn.Register("CP_KYTATTNDCE_RPT.GET_FLTBRN", c => { c["ERRMSG"] = "Bad " + c["ACNTRCD"]; return new[] { new DataTable() }; });
            var none = repository.GetKYTAttandanceReport(new KYTAttandanceRptShow()).Error;
            var e = repository.GetKYTAttandanceFleetBranches(new LYTAttandanceRptFleetBrn { ACNTRCD = "X" }).Error;
            Assert.Equal(("No Data Found !", "201", "Bad X", "202"), (none.Status_Message, none.Status_Code, e.Status_Message, e.Status_Code));
        }
    }
}
