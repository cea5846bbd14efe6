/*
 * Checks the credit-note printing repository against CP_CRDTNT_PRINT_RPT. BTNSHOW lists a branch's
 * notes for a date range, BTNPRINT receives a header plus one value per note for each list field,
 * and an ERRMSG output becomes the result's Error.
 */
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.CreditNotePrintingRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class CreditNotePrintingRepositoryTests : RepositoryTests<ICreditNotePrintingRepository>
    {
        [Fact]
        public void CreditNotesOfABranch()
        {
            OracleStandIn.Register("CP_CRDTNT_PRINT_RPT.BTNSHOW", c => new[] { new[] { new { CRNTNO = Inputs(c, "RGNCD", "BRNCD", "FRMDATE", "TODATE") } } });
            var shown = repository.GetCreditNotePrintData(new CreditNoteShow { RGNCD = "W", BRNCD = "BOM", FRMDATE = "01-11", TODATE = "30-11" });
            // With no ERRMSG written, Error.Status_Message reads SUCCESS.
            Assert.Equal(("W|BOM|01-11|30-11", "SUCCESS"), (shown.creditNoteShowDatas.Single().CRNTNO, shown.Error.Status_Message));
        }

        [Fact]
        public void PrintSendsTheNotes()
        {
            // BRNCD, PRTREMKS, CRNTNO, CRNTDT and CRNTYPE receive one value per list entry,
            // rendered comma-joined. CRNTYP comes from the request itself and is sent last as a
            // single value.
            OracleStandIn.Register("CP_CRDTNT_PRINT_RPT.BTNPRINT", c => new[] { new[] { new { CRNTNO = Inputs(c, "ACYRCD", "ROLTYP", "BRN", "CREDITNNO", "CREDTNOTETYP", "CREDITNDT", "CUSTCSD", "BRNCD", "PRTREMKS", "CRNTNO", "CRNTDT", "CRNTYPE", "CRNTYP") } } });
            var notes = new List<CreditNoteBtnPrintList> { new CreditNoteBtnPrintList { BRNCD = "BOM", PRTREMKS = "r1", CRNTNO = "N1", CRNTDT = "01-12", CRNTYPE = "T1" }, new CreditNoteBtnPrintList { BRNCD = "DEL", PRTREMKS = "r2", CRNTNO = "N2", CRNTDT = "02-12", CRNTYPE = "T2" } };
            var printed = repository.GetCreditNoteBtnPrintData(new CreditNoteBtnPrint { ACYRCD = 2026, ROLTYP = "A", BRN = "BOM", CREDITNNO = "CN", CREDTNOTETYP = "F", CREDITNDT = "03-12", CUSTCSD = "C1", CRNTYP = "X", creditNoteBtnPrintLists = notes });
            Assert.Equal("2026|A|BOM|CN|F|03-12|C1|BOM,DEL|r1,r2|N1,N2|01-12,02-12|T1,T2|X", printed.creditNoteBtnPrintDatas.Single().CRNTNO);
        }

        [Fact]
        public void ErrorMessageIsReturned()
        {
            OracleStandIn.Register("CP_CRDTNT_PRINT_RPT.BTNPRINT", c => { c["ERRMSG"] = "Nothing to print"; return null; });
            var printed = repository.GetCreditNoteBtnPrintData(new CreditNoteBtnPrint());
            // The message arrives with Status_Code "202", and the list stays null.
            Assert.Equal(("Nothing to print", "202"), (printed.Error.Status_Message, printed.Error.Status_Code));
            Assert.Null(printed.creditNoteBtnPrintDatas);
        }
    }
}
