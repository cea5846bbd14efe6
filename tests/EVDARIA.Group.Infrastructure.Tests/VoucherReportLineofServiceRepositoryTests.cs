/*
 * Checks that the line-of-service voucher report repository returns each procedure's rows as a
 * table whose columns are the row properties. Handlers echo inputs into a DATA column, so the
 * expected text shows the order of the parameters. A procedure message is expected as a row with a
 * Status_Message column, and an empty set as a table with no rows.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel.VoucherReportLineofServiceRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class VoucherReportLineofServiceRepositoryTests : RepositoryTests<IVoucherReportLineofServiceRepository>
    {
        [Fact]
        public void ListAndExcelAsTables()
        {
            OracleStandIn.Register("CP_VOUCHER_LOS_RPT.LOAD_DATA", c => new[] { new[] { new { DATA = Inputs(c, "ROLE_TYP", "V_REGN", "V_ACNTR", "DIVCD") } } });
            OracleStandIn.Register("CP_VOUCHER_LOS_RPT.BTN_EXCEL", c => new[] { new[] { new { DATA = Inputs(c, "V_REGN", "V_ACNTR", "V_CNTR", "V_BRN", "V_FRMDT", "V_TODT", "ACYR") } } });
            // DivisionCode 4 arrives as 4 in the last position, after role, region and account
            // centre.
            Assert.Equal("A|W|AC|4", repository.VoucherReportLineofServiceList(new VoucherReportLineofServiceListRequestVM { RoleType = "A", RegionCode = "W", AcntrCode = "AC", DivisionCode = 4 }).Rows[0]["DATA"]);
            Assert.Equal("W|AC|C|BOM|01-11|30-11|2026", repository.VoucherReportLineofServiceExcel(new VoucherReportLineofServiceExcelRequestVM { RegionCode = "W", AcntrCode = "AC", CntrCode = "C", BranchCode = "BOM", FromDate = "01-11", ToDate = "30-11", AcYear = 2026 }).Rows[0]["DATA"]);
        }

        [Fact]
        public void MessageAndNoRows()
        {
            OracleStandIn.Register("CP_VOUCHER_LOS_RPT.LOAD_DATA", c => { c["MSG"] = "No region"; return null; });
            // Where(_ => false) empties the set but keeps its row type with a DATA column.
            OracleStandIn.Register("CP_VOUCHER_LOS_RPT.BTN_EXCEL", c => new[] { new[] { new { DATA = "" } }.Where(_ => false) });
            Assert.Equal("No region", repository.VoucherReportLineofServiceList(new VoucherReportLineofServiceListRequestVM()).Rows[0]["Status_Message"]);
            Assert.Equal(0, repository.VoucherReportLineofServiceExcel(new VoucherReportLineofServiceExcelRequestVM()).Rows.Count);
        }
    }
}
