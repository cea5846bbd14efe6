/*
 * Checks the pickup-sheet printing repository against CP_PCKUPSHT_PRINT procedures. Customer,
 * branch and pickup lookups each return one cursor, and the two print calls each return three
 * cursors mapped to three lists. The MRN print also reads the GSTINNO output into GstinNo.
 * Handlers echo inputs into columns to show which request field reaches which parameter. The last
 * test shows that an ERRMSG from the MRN print leaves GstinNo and the lists null, and that an
 * exception from a lookup reaches the caller.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class PickUpSheetPrintingRepositoryTests : RepositoryTests<IPickUpSheetPrintingRepository>
    {
        [Fact]
        public void CustomersOfAPickupBranch()
        {
            // PickUpBranch reaches PKUPBRN, and the handler appends 01, giving BOM01.
            OracleStandIn.Register("CP_PCKUPSHT_PRINT.GET_CUSTDTL", c => new[] { new[] { new { CUSTCD = Inputs(c, "PKUPBRN") + "01", CUSTNM = "Acme" } } });

            var row = repository.PickUpSheetPrintingCustomerDetailsList(new PickUpSheetPrintingCustomerDetailsRequestVM { PickUpBranch = "BOM" }).pickUpSheetPrintingCustomerDetails.Single();

            Assert.Equal(("BOM01", "Acme"), (row.CUSTCD, row.CUSTNM));
        }

        [Fact]
        public void Branches()
        {
            // BranchCode is bound to XDOCBRN, not to a parameter named for the branch code.
            OracleStandIn.Register("CP_PCKUPSHT_PRINT.GET_BRN", c => new[] { new[] { new { BRNCD = Inputs(c, "XDOCBRN"), BRNNM = "Mumbai" } } });

            var row = repository.PickUpSheetPrintingGetBranchList(new PickUpSheetPrintingGetBranchRequestVM { BranchCode = "BOM" }).pickUpSheetPrintingGetBranches.Single();

            Assert.Equal(("BOM", "Mumbai"), (row.BRNCD, row.BRNNM));
        }

        [Fact]
        public void PickupsOfACustomer()
        {
            // PKPDT echoes FDATE alone, which separates the From date from the joined PKPNO.
            OracleStandIn.Register("CP_PCKUPSHT_PRINT.GET_PKPSDTL", c => new[] { new[] { new { PKPNO = Inputs(c, "PKUPBRN", "CUSTCD", "FDATE", "TDATE"), PKPDT = c["FDATE"] } } });

            var row = repository.PickUpSheetPrintingPickDetailsList(new PickUpSheetPrintingPickDetailsRequestVM { PickupBranch = "BOM", CustomerCode = "C1", FromDate = "01-12-2026", ToDate = "05-12-2026" }).pickUpSheetPrintingPickDetails.Single();

            Assert.Equal(("BOM|C1|01-12-2026|05-12-2026", "01-12-2026"), (row.PKPNO, row.PKPDT));
        }

        [Fact]
        public void MrnPrintGivesThreeListsAndTheGstin()
        {
            OracleStandIn.Register("CP_PCKUPSHT_PRINT.PRINT_MRN", c =>
            {
                // GSTINNO is an output built from the BRNCD input, so 27PNQ shows that BranchCode,
                // not LoginBranch, went to BRNCD.
                c["GSTINNO"] = "27" + c["BRNCD"];
                // The three cursors, in order, map to the Dtl1s, Dtl2s and Dtl3s lists.
                return new object[] { new[] { new { BRNCD = Inputs(c, "LGNBRN", "BRNCD", "PKPNO", "PKPDT", "PBRN", "PUSER", "MTRNO"), BRNNM = "Mumbai" } }, new[] { new { PKPNO = c["PKPNO"], PKPDT = c["PKPDT"] } }, new[] { new { MTRNO = c["MTRNO"], CUSTNM = "Acme" } } };
            });

            var result = repository.PickUpSheetPrintingPrintMrnList(new PickUpSheetPrintingPrintMrnRequestVM { LoginBranch = "BOM", BranchCode = "PNQ", PkpNo = "7", PkpDate = "01-12-2026", PkpBranch = "PNQ", Puser = "U1", MtrNo = "M9" });

            Assert.Equal("27PNQ", result.GstinNo);
            Assert.Equal("BOM|PNQ|7|01-12-2026|PNQ|U1|M9", result.pickUpSheetPrintingPrintMrnDtl1s.Single().BRNCD);
            Assert.Equal(("7", "M9"), (result.pickUpSheetPrintingPrintMrnDtl2s.Single().PKPNO, result.pickUpSheetPrintingPrintMrnDtl3s.Single().MTRNO));
        }

        [Fact]
        public void PickupPrintGivesThreeLists()
        {
            // PRINT_PKP's cursors map to Dtl1s, Dtl2s and then pickUpSheetPrintingPrintPickups, so
            // the third list carries the plain name.
            OracleStandIn.Register("CP_PCKUPSHT_PRINT.PRINT_PKP", c => new object[] { new[] { new { BRNCD = Inputs(c, "BRNCD", "PKPNO", "PKPDT"), BRNNM = "Mumbai" } }, new[] { new { CUSTCD = "C1", CUSTNM = "Acme" } }, new[] { new { PKPNO = c["PKPNO"], PKPDT = c["PKPDT"] } } });

            var result = repository.PickUpSheetPrintingPrintPickupList(new PickUpSheetPrintingPrintPickupRequestVM { BranchCode = "BOM", PkpNo = "7", PkpDate = "01-12-2026" });

            Assert.Equal("BOM|7|01-12-2026", result.pickUpSheetPrintingPrintPickupDtl1s.Single().BRNCD);
            Assert.Equal(("C1", "7"), (result.pickUpSheetPrintingPrintPickupDtl2s.Single().CUSTCD, result.pickUpSheetPrintingPrintPickups.Single().PKPNO));
        }

        [Fact]
        public void MessagesAndFailures()
        {
            // GSTINNO is set here as well, yet the assertions below expect it to be dropped when
            // ERRMSG is present.
            OracleStandIn.Register("CP_PCKUPSHT_PRINT.PRINT_MRN", c => { c["GSTINNO"] = "27X"; c["ERRMSG"] = "No MRN " + c["PKPNO"]; return null; });
            OracleStandIn.Register("CP_PCKUPSHT_PRINT.GET_BRN", c => throw new InvalidOperationException("ORA-00942"));

            var mrn = repository.PickUpSheetPrintingPrintMrnList(new PickUpSheetPrintingPrintMrnRequestVM { PkpNo = "8" });

            Assert.Equal("No MRN 8", mrn.Error.Status_Message);
            Assert.Null(mrn.GstinNo);
            // With ERRMSG set, the first list stays null; no rows are returned.
            Assert.Null(mrn.pickUpSheetPrintingPrintMrnDtl1s);
            Assert.Throws<InvalidOperationException>(() => repository.PickUpSheetPrintingGetBranchList(new PickUpSheetPrintingGetBranchRequestVM()));
        }
    }
}
