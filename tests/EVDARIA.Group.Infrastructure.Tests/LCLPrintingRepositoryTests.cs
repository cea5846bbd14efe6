/*
 * Checks that the LCL print repository returns the rows of the SHOW_GRID procedure as a DataTable.
 * It also checks that an ERRMSG output comes back as a one-row table with a Status_Message column.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class LCLPrintingRepositoryTests : RepositoryTests<ILCLPrintingRepository>
    {
        [Fact]
        public void RowsAsATable()
        {
            // The handler echoes LGNBRN and ACYRCD, so "B|2026" shows that loginbranch and
            // acYearCode reach those two parameters.
            OracleStandIn.Register("CP_LCLMULTIPRINT.SHOW_GRID", c => new[] { new[] { new { IN = $"{c["LGNBRN"]}|{c["ACYRCD"]}" } } });
            Assert.Equal("B|2026", repository.getLCLPrintingShowData(new LCLPrintingShowRequestVM { loginbranch = "B", acYearCode = 2026 }).Rows[0]["IN"]);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // The handler sets ERRMSG and returns only an empty table, so the Status_Message row
            // can come only from the message.
            OracleStandIn.Register("CP_LCLMULTIPRINT.SHOW_GRID", c => { c["ERRMSG"] = "None in " + c["LGNBRN"]; return new[] { new DataTable() }; });
            Assert.Equal("None in X", repository.getLCLPrintingShowData(new LCLPrintingShowRequestVM { loginbranch = "X" }).Rows[0]["Status_Message"]);
        }
    }
}
