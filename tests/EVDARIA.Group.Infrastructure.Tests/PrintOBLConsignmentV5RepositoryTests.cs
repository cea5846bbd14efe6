using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class PrintOBLConsignmentV5RepositoryTests : RepositoryTests<IPrintOBLConsignmentV5Repository>
    {
        [Fact]
        public void RowsAsATable()
        {
            // The single column IN echoes the three inputs joined with bars. The expected "B|f|t"
            // therefore shows that LoginBranch, FromDate and ToDate land in LGNBRN, FDATE and
            // TDATE.
            OracleStandIn.Register("CP_CNSOBL_PRINTV5.BTNSHOW", c => new[] { new[] { new { IN = $"{c["LGNBRN"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            Assert.Equal("B|f|t", repository.PrintOBLConsignmentV5ShowData(new PrintOBLConsignmentV5ShowDataRequestVM { LoginBranch = "B", FromDate = "f", ToDate = "t" }).Rows[0]["IN"]);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // The only cursor is an empty DataTable, and ERRMSG is set as well. The repository is
            // expected to report the message rather than the missing rows.
            OracleStandIn.Register("CP_CNSOBL_PRINTV5.BTNSHOW", c => { c["ERRMSG"] = "None in " + c["LGNBRN"]; return new[] { new DataTable() }; });
            Assert.Equal("None in X", repository.PrintOBLConsignmentV5ShowData(new PrintOBLConsignmentV5ShowDataRequestVM { LoginBranch = "X" }).Rows[0]["Status_Message"]);
        }
    }
}
