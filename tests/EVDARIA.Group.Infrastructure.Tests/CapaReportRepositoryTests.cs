/*
 * Checks that the CAPA report repository passes request fields to the CP_CAPA package procedures
 * and maps what comes back. A SHOW_DATA result set becomes a DataTable, SAVE_DATA receives every
 * field of the save request, and an MSG output from either procedure surfaces as a status message.
 * Each test registers a handler under the procedure name before it calls the inherited repository,
 * so the registration has to come first.
 */
using EVDARIA.Group.Common.RequestModel.CapaReportRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class CapaReportRepositoryTests : RepositoryTests<ICapaReportRepository>
    {
        [Fact]
        public void ConsignmentAsATable()
        {
            // The handler echoes three inputs into the CNSNO column, so the expected "4|BOM|C1"
            // shows that DivisionCode, V_LGNBRN and CnsNo reach V_DIVCD, V_LGNBRN and V_CNSNO in
            // that order.
            OracleStandIn.Register("CP_CAPA.SHOW_DATA", c => new[] { new[] { new { CNSNO = Inputs(c, "V_DIVCD", "V_LGNBRN", "V_CNSNO") } } });
            Assert.Equal("4|BOM|C1", repository.CapaReportCnsDtl(new CapaReportCnsDtlRequestVM { DivisionCode = "4", V_LGNBRN = "BOM", CnsNo = "C1" }).Rows[0]["CNSNO"]);
        }

        [Fact]
        public void SaveSendsEveryField()
        {
            string received = null;
            OracleStandIn.Register("CP_CAPA.SAVE_DATA", c => { received = Inputs(c, "V_DIVCD", "V_LGNBRN", "V_CNSNO", "V_CNSBRN", "V_CNSDT", "BS1", "BS5", "RC1", "RC6", "VALID_FRM", "VALID_TO", "INCI_DTL", "LIAB_PRSN", "VOYNO", "RECOV_DATE", "AMT", "NONDLY", "CR_ACTION", "V_CNSTO", "V_LOSSAMT", "V_CNEE", "V_CNOR"); return null; });
            var result = repository.CapaReportSave(new CapaReportSaveRequestVM { DivisionCode = "4", V_LGNBRN = "BOM", V_CNSNO = "C1", V_CNSBRN = "DEL", V_CNSDT = "01-12", BS1 = "b1", BS5 = "b5", RC1 = "r1", RC6 = "r6", VALID_FRM = "01-01", VALID_TO = "31-12", INCI_DTL = "wet", LIAB_PRSN = "P", VOYNO = 7, RECOV_DATE = "05-12", AMT = 10.5, NONDLY = "N", CR_ACTION = "fix", V_CNSTO = "PNQ", V_LOSSAMT = 2, V_CNEE = "E", V_CNOR = "O" });
            // The expected text lists 22 values in the order of the parameter names; numeric
            // fields come through as their text, e.g. VOYNO 7, AMT 10.5 and V_LOSSAMT 2.
            Assert.Equal("4|BOM|C1|DEL|01-12|b1|b5|r1|r6|01-01|31-12|wet|P|7|05-12|10.5|N|fix|PNQ|2|E|O", received);
            // SAVE_DATA sets no MSG here, so the save result carries a null status message.
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessagesAreReturned()
        {
            OracleStandIn.Register("CP_CAPA.SHOW_DATA", c => { c["MSG"] = "No consignment"; return null; });
            OracleStandIn.Register("CP_CAPA.SAVE_DATA", c => { c["MSG"] = "Already saved"; return null; });
            // The table method reports the message as a Status_Message column in the first row,
            // even though the handler returned no rows at all.
            Assert.Equal("No consignment", repository.CapaReportCnsDtl(new CapaReportCnsDtlRequestVM()).Rows[0]["Status_Message"]);
            Assert.Equal("Already saved", repository.CapaReportSave(new CapaReportSaveRequestVM()).Status_Message);
        }
    }
}
