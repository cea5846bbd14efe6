using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class PrintTCVTCSAdvVoucherRepositoryTests : RepositoryTests<IPrintTCVTCSAdvVoucherRepository>
    {
        /// <summary>
        /// The TCS and TCV tests share this request, so both procedures receive the same branch,
        /// number and date.
        /// </summary>
        private static readonly PrintTCVTCSAdvVoucherTcvDataRequestVM Voucher = new PrintTCVTCSAdvVoucherTcvDataRequestVM { BranchCode = "BOM", TcsNo = "T1", TcsDate = "01-12" };

        [Fact]
        public void VouchersOfABranch()
        {
            // Inputs joins the named parameter values with bars, as the expected "BOM|01-11|30-11"
            // shows, so the order of the names matters.
            OracleStandIn.Register("CP_TCSTCV_RPT.BTNSHOW", c => new[] { new[] { new { TCSNO = Inputs(c, "BRNCD", "FRMDATE", "TODATE") } } });
            Assert.Equal("BOM|01-11|30-11", repository.PrintTCVTCSAdvVoucherShowDataList(new PrintTCVTCSAdvVoucherShowDataRequestVM { BranchCode = "BOM", FromDate = "01-11", ToDate = "30-11" }).printTCVTCSAdvVoucherShowDatas.Single().TCSNO);
        }

        [Fact]
        public void TcsAndTcvOfAVoucher()
        {
            OracleStandIn.Register("CP_TCSTCV_RPT.BTN_TCS", c => new[] { new[] { new { TCSNO = Inputs(c, "BRNCD", "TCSNO", "TCSDATE") } } });
            // TCVNO prefixes "V" to TCSNO, giving "VT1", so the test can tell the two mapped
            // columns apart.
            OracleStandIn.Register("CP_TCSTCV_RPT.BTN_TCV", c => new[] { new[] { new { TCVNO = "V" + c["TCSNO"], TCSNO = Inputs(c, "BRNCD", "TCSNO", "TCSDATE") } } });
            Assert.Equal("BOM|T1|01-12", repository.PrintTCVTCSAdvVoucherTcsList(Voucher).printTCVTCSAdvVoucherTcs.Single().TCSNO);
            var tcv = repository.PrintTCVTCSAdvVoucherTcvDataList(Voucher).printTCVTCSAdvVoucherTcvDatas.Single();
            Assert.Equal(("VT1", "BOM|T1|01-12"), (tcv.TCVNO, tcv.TCSNO));
        }

        [Fact]
        public void ErrorMessageIsReturned()
        {
            // Returning null gives no cursor at all, so only the ERRMSG output carries information
            // back.
            OracleStandIn.Register("CP_TCSTCV_RPT.BTN_TCV", c => { c["ERRMSG"] = "No TCV for " + c["TCSNO"]; return null; });
            var tcv = repository.PrintTCVTCSAdvVoucherTcvDataList(Voucher);
            Assert.Equal("No TCV for T1", tcv.Error.Status_Message);
            Assert.Null(tcv.printTCVTCSAdvVoucherTcvDatas);
        }
    }
}
