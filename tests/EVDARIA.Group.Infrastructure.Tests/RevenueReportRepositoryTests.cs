using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class RevenueReportRepositoryTests : RepositoryTests<IRevenueReportRepository>
    {
        [Fact]
        public void RowsAsATable()
        {
            // The expected "f|t|R|C|B|1" pairs FromDate, ToDate, RegionCode, CntrCode, BranchCode
            // and DivisionCode with V_FRMDT, V_TODT, V_REGN, V_CNTR, V_BRN and DIVCD, in that
            // order.
            OracleStandIn.Register("CP_REVENUE_RPT.BTN_SHOW", c => new[] { new[] { new { IN = $"{c["V_FRMDT"]}|{c["V_TODT"]}|{c["V_REGN"]}|{c["V_CNTR"]}|{c["V_BRN"]}|{c["DIVCD"]}" } } });
            Assert.Equal("f|t|R|C|B|1", repository.RevenueReportDataList(new RevenueReportDataListRequestVM { FromDate = "f", ToDate = "t", RegionCode = "R", CntrCode = "C", BranchCode = "B", DivisionCode = "1" }).Rows[0]["IN"]);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            OracleStandIn.Register("CP_REVENUE_RPT.BTN_SHOW", c => { c["MSG"] = "None in " + c["V_FRMDT"]; return new[] { new DataTable() }; });
            Assert.Equal("None in X", repository.RevenueReportDataList(new RevenueReportDataListRequestVM { FromDate = "X" }).Rows[0]["Status_Message"]);
        }
    }
}
