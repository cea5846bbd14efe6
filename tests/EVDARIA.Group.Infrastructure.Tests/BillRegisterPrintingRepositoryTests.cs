/*
 * Checks that the CBS date comes from the CBSDT output, and that a MSG output empties it and
 * becomes the Error.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class BillRegisterPrintingRepositoryTests : RepositoryTests<IBillRegisterPrintingRepository>
    {
        [Fact]
        public void CbsDateOrMessage()
        {
            // cntrCd, cbsNo 12 and acYear 2026 come back as C|12|2026.
            OracleStandIn.Register("CP_BILL_REGISTER.GET_CBS", c => { c["CBSDT"] = $"{c["V_CNTR"]}|{c["V_CBSNO"]}|{c["ACYR"]}"; return null; });
            var r = repository.getBillRegisterPrintingCBSDtlData(new BillRegisterPrintingRequestVM { cntrCd = "C", cbsNo = 12, acYear = 2026 });
            Assert.Equal(("C|12|2026", null), (r.CBSDT, r.Error.Status_Message));

            // Registering the name again replaces the handler. CBSDT is set here together with
            // MSG, yet the assert expects it null.
            OracleStandIn.Register("CP_BILL_REGISTER.GET_CBS", c => { c["CBSDT"] = "x"; c["MSG"] = "No " + c["V_CBSNO"]; return null; });
            r = repository.getBillRegisterPrintingCBSDtlData(new BillRegisterPrintingRequestVM { cbsNo = 13 });
            Assert.Equal((null, "No 13"), (r.CBSDT, r.Error.Status_Message));
        }
    }
}
