/*
 * Tests the manifest report repository through handlers registered for the CP_MENIFEST_RPT
 * procedures. The calls covered are branch lists, pickup branches, manifests between two dates and
 * the two-cursor MRN print. Handlers echo their inputs, so the expected values check that
 * BranchCode, PickupBranch, the dates and MfNo reach the right parameters.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.MenifestReportGetBranchRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class MenifestReportRepositoryTests : RepositoryTests<IMenifestReportRepository>
    {
        [Fact]
        public void BranchesAndPickupBranches()
        {
            OracleStandIn.Register("CP_MENIFEST_RPT.GET_MISBRN", c => new[] { new[] { new { BRNCD = "BOM", BRNNM = "Mumbai" } } });
            // GET_PKPBRN appends "1" to BRNCD, so "DEL1" proves that BranchCode was bound to
            // BRNCD.
            OracleStandIn.Register("CP_MENIFEST_RPT.GET_PKPBRN", c => new[] { new[] { new { BRNCD = c["BRNCD"] + "1" } } });
            Assert.Equal("Mumbai", repository.MenifestReportGetBranchList(new MenifestReport()).menifestReportGetBranches.Single().BRNNM);
            Assert.Equal("DEL1", repository.MenifestReportGetPickUpBranchList(new MenifestReportGetBranchrequestdata { BranchCode = "DEL" }).menifestReportGetBranches.Single().BRNCD);
        }

        [Fact]
        public void ManifestsOfAPickupBranch()
        {
            // The expected value shows PKPBRN, FDATE and TDATE joined with '|' in that order.
            OracleStandIn.Register("CP_MENIFEST_RPT.GET_MENIFESTDTL", c => new[] { new[] { new { MNFNO = Inputs(c, "PKPBRN", "FDATE", "TDATE") } } });
            Assert.Equal("BOM|01-11|30-11", repository.MenifestReportGetMeniFestList(new MenifestReportGetMeniFestRequestVM { PickupBranch = "BOM", FromDate = "01-11", ToDate = "30-11" }).menifestReportGetMeniFests.Single().MNFNO);
        }

        [Fact]
        public void MrnPrintReadsTwoCursors()
        {
            // The first cursor fills menifestReportPrintMrn1s and the second fills
            // menifestReportPrintMrn2s. CNSNO "CM7" ties the second cursor to the same MNFNO
            // input.
            OracleStandIn.Register("CP_MENIFEST_RPT.BTN_MRNPRINT", c => new object[] { new[] { new { MNFNO = c["MNFNO"], BRNCD = c["BRNCD"] } }, new[] { new { CNSNO = "C" + c["MNFNO"], CNSDT = "01-12" } } });
            var print = repository.MenifestReportPrintMrnList(new MenifestReportPrintMrnRequestVM { BranchCode = "BOM", MfNo = "M7" });
            Assert.Equal(("M7", "BOM", "CM7"), (print.menifestReportPrintMrn1s.Single().MNFNO, print.menifestReportPrintMrn1s[0].BRNCD, print.menifestReportPrintMrn2s.Single().CNSNO));
        }

        [Fact]
        public void ErrorMessageIsReturned()
        {
            // Returning null with ERRMSG set is expected to give an Error that carries the
            // message, and to leave the first list null.
            OracleStandIn.Register("CP_MENIFEST_RPT.BTN_MRNPRINT", c => { c["ERRMSG"] = "No MRN " + c["MNFNO"]; return null; });
            var print = repository.MenifestReportPrintMrnList(new MenifestReportPrintMrnRequestVM { MfNo = "M9" });
            Assert.Equal("No MRN M9", print.Error.Status_Message);
            Assert.Null(print.menifestReportPrintMrn1s);
        }
    }
}
