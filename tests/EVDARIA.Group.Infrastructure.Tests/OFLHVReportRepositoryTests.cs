/*
 * Checks the OFLHV report repository: fleet branches, fleet numbers and the report itself come
 * back from CP_OFLHV_RPT procedures as DataTables. Handlers echo their inputs, so the expected
 * strings show how request fields map to parameters. A second test covers an ERRMSG output and an
 * empty cursor.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class OFLHVReportRepositoryTests : RepositoryTests<IOFLHVReportRepository>
    {
        [Fact]
        public void FleetBranchesFleetsAndReportAsTables()
        {
            OracleStandIn.Register("CP_OFLHV_RPT.GET_FLTBRN", c => new[] { new[] { new { FLTBRN = Inputs(c, "DIVCD", "ACNTRCD") } } });
            OracleStandIn.Register("CP_OFLHV_RPT.GET_FLTNO", c => new[] { new[] { new { FLTNO = Inputs(c, "FLTBRN", "DIVCD", "ACNTRCD") } } });
            OracleStandIn.Register("CP_OFLHV_RPT.BTNSHOW", c => new[] { new[] { new { DATA = Inputs(c, "RDOPT", "CBSFRMDT", "CBSTODT", "RGNCD", "ACNTRCD", "FLTBRN", "FLTNO") } } });
            // DivisionCode and AcntrCode reach DIVCD and ACNTRCD in that order.
            Assert.Equal("4|A", repository.IOFLHVReportFltBranchList(new IOFLHVReportFltBranchListRequestVM { DivisionCode = "4", AcntrCode = "A" }).Rows[0]["FLTBRN"]);
            Assert.Equal("BOM|4|A", repository.IOFLHVReportFltNoList(new IOFLHVReportFltNoListRequestVM { FltBranch = "BOM", DivisionCode = "4", AcntrCode = "A" }).Rows[0]["FLTNO"]);
            // RdoValue goes to RDOPT, CbsFromDate and CbsToDate go to CBSFRMDT and CBSTODT, and
            // FltBranchCode goes to FLTBRN.
            Assert.Equal("R|01-11|30-11|W|A|BOM|F1", repository.IOFLHVReportShowDataList(new IOFLHVReportShowDataListRequestVM { RdoValue = "R", CbsFromDate = "01-11", CbsToDate = "30-11", RegionCode = "W", AcntrCode = "A", FltBranchCode = "BOM", FltNo = "F1" }).Rows[0]["DATA"]);
        }

        [Fact]
        public void MessageAndNoRows()
        {
            OracleStandIn.Register("CP_OFLHV_RPT.GET_FLTBRN", c => { c["ERRMSG"] = "No fleet branch"; return null; });
            OracleStandIn.Register("CP_OFLHV_RPT.GET_FLTNO", c => new[] { new[] { new { FLTNO = "" } }.Where(_ => false) });
            // ERRMSG comes back as a Status_Message column in the table's first row, not as a
            // separate error object.
            Assert.Equal("No fleet branch", repository.IOFLHVReportFltBranchList(new IOFLHVReportFltBranchListRequestVM()).Rows[0]["Status_Message"]);
            // An empty cursor gives a table with zero rows, and no message row is added.
            Assert.Equal(0, repository.IOFLHVReportFltNoList(new IOFLHVReportFltNoListRequestVM()).Rows.Count);
        }
    }
}
