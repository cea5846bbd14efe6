/*
 * Checks the consignment-wise report repository. It returns the CP_CNSWISEALL_RPT.BTNSHOW cursor
 * as a DataTable, or, when the procedure writes ERRMSG, a table whose Status_Message column holds
 * it.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class CnsWiseAllReportRepositoryTests : RepositoryTests<ICnsWiseAllReportRepository>
    {
        [Fact]
        public void RowsAsATable()
        {
            // The single column echoes seven inputs in order. It shows that DivisionCode, fromDt,
            // toDt, regnCd, cntrCd, acntrCd and brnCd feed DIVCD, FDATE, TDATE, RGNCD, CNTRCD,
            // ACNTRCD and BRNCD.
            OracleStandIn.Register("CP_CNSWISEALL_RPT.BTNSHOW", c => new[] { new[] { new { IN = $"{c["DIVCD"]}|{c["FDATE"]}|{c["TDATE"]}|{c["RGNCD"]}|{c["CNTRCD"]}|{c["ACNTRCD"]}|{c["BRNCD"]}" } } });
            Assert.Equal("1|f|t|R|C|A|B", repository.getCnsWiseAllReportShowData(new CnsWiseAllReportShowRequestVM { DivisionCode = "1", fromDt = "f", toDt = "t", regnCd = "R", cntrCd = "C", acntrCd = "A", brnCd = "B" }).Rows[0]["IN"]);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // An empty DataTable also serves as a cursor. With ERRMSG written, the first row's
            // Status_Message carries the message.
            OracleStandIn.Register("CP_CNSWISEALL_RPT.BTNSHOW", c => { c["ERRMSG"] = "None in " + c["DIVCD"]; return new[] { new DataTable() }; });
            Assert.Equal("None in X", repository.getCnsWiseAllReportShowData(new CnsWiseAllReportShowRequestVM { DivisionCode = "X" }).Rows[0]["Status_Message"]);
        }
    }
}
