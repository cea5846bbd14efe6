/*
 * Checks the credit note report repository against one registered procedure handler that copies
 * request fields into the row it returns, so the assertions show which field reached which input.
 * A second test covers an ERRMSG output and an empty cursor, for which the repository sets its own
 * message and status code.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.CreditNoteReportRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class CreditNoteReportRepositoryTests : RepositoryTests<ICreditNoteReportRepository>
    {
        /// <summary>
        /// Both tests register under this name, and a later Register replaces the earlier handler,
        /// which the second test relies on when it swaps in the empty cursor.
        /// </summary>
        private const string Proc = "CP_CREDITNOTE_RPT.BTNSHOW";

        [Fact]
        public void CreditNotes()
        {
            OracleStandIn.Register(Proc, c => new[] { new[] { new { BRNCD = c["BRNCD"], CRNOTE_NO = $"{c["RPTTYP"]}|{c["RGNCD"]}|{c["CNTRCD"]}|{c["ACNTRCD"]}|{c["FRMDATE"]}|{c["TODATE"]}" } } });
            var r = repository.GetCreditNoteReportShowData(new CreditNoteReportShow { RPTTYP = "D", RGNCD = "R", CNTRCD = "C", ACNTRCD = "A", BRNCD = "B", FRMDATE = "f", TODATE = "t" });
            Assert.Equal("B D|R|C|A|f|t 200", $"{r.creditNoteReportShowDatas[0].BRNCD} {r.creditNoteReportShowDatas[0].CRNOTE_NO} {r.Error.Status_Code}");
        }

        [Fact]
        public void MessageOrNoRows()
        {
            OracleStandIn.Register(Proc, c => { c["ERRMSG"] = "Bad " + c["BRNCD"]; return new[] { new DataTable() }; });
            var e = repository.GetCreditNoteReportShowData(new CreditNoteReportShow { BRNCD = "X" }).Error;
            Assert.Equal(("Bad X", "202"), (e.Status_Message, e.Status_Code));
            // A cursor with a column but no rows counts as no data: the repository reports No Data
            // Found ! with 201, not the 200 of a filled result.
            OracleStandIn.Register(Proc, c => new[] { new DataTable { Columns = { "BRNCD" } } });
            e = repository.GetCreditNoteReportShowData(new CreditNoteReportShow()).Error;
            Assert.Equal(("No Data Found !", "201"), (e.Status_Message, e.Status_Code));
        }
    }
}
