/*
 * Tests that the OBL MIS print query returns the BTNSHOW cursor as a DataTable. LoginBranch,
 * FromDate and ToDate are sent as LGNBRN, FDATE and TDATE. An ERRMSG output replaces the rows with
 * a single Status_Message row.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class GeneratePrintOblMisRepositoryTests : RepositoryTests<IGeneratePrintOblMisRepository>
    {
        [Fact]
        public void RowsAsATable()
        {
            OracleStandIn.Register("CP_CNSOBL_PRINT.BTNSHOW", c => new[] { new[] { new { IN = $"{c["LGNBRN"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            Assert.Equal("B|f|t", repository.GeneratePrintOblMisShowData(new GeneratePrintOblMisShowDataRequestVM { LoginBranch = "B", FromDate = "f", ToDate = "t" }).Rows[0]["IN"]);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // This procedure reports through ERRMSG, not MSG. With an empty table, the result
            // holds one row containing the message.
            OracleStandIn.Register("CP_CNSOBL_PRINT.BTNSHOW", c => { c["ERRMSG"] = "None in " + c["LGNBRN"]; return new[] { new DataTable() }; });
            Assert.Equal("None in X", repository.GeneratePrintOblMisShowData(new GeneratePrintOblMisShowDataRequestVM { LoginBranch = "X" }).Rows[0]["Status_Message"]);
        }
    }
}
