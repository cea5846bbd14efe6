/*
 * Checks the PIS receipt repository: account-centre data from a procedure that returns two
 * cursors, document numbers by branch, and saving a receipt with its pay slips and references. The
 * save handler builds MSG from its inputs, so one string shows that header, slip and reference
 * fields all reached CP_PIS_RECEIPT.BTN_SAVE. A message that starts with the success text comes
 * back with Status_Code 200, and the other messages here come back with 202.
 */
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.PISCreateReceiptRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class PISCreateReceiptRepositoryTests : RepositoryTests<IPISCreateReceiptRepository>
    {
        [Fact]
        public void AccountCentreAndDocuments()
        {
            // The first cursor fills pISCreateReceiptAcntrPDatas and the second fills
            // pISCreateReceiptAcntrRDatas, in that order.
            OracleStandIn.Register("CP_PIS_RECEIPT.ACCNTR_DATA", c => new object[] { new[] { new { ACNTRCD = c["V_ACNTR"] } }, new[] { new { BRNCD = "BOM" } } });
            OracleStandIn.Register("CP_PIS_RECEIPT.DRP_BRN", c => new[] { new[] { new { DOCNO = c["V_BRN"] + "/1" } } });
            var centre = repository.GetPISCreateReceiptAcntrData(new PISCreateReceiptAcntr { V_ACNTR = "A1" });
            Assert.Equal(("A1", "BOM"), (centre.pISCreateReceiptAcntrPDatas.Single().ACNTRCD, centre.pISCreateReceiptAcntrRDatas.Single().BRNCD));
            Assert.Equal("DEL/1", repository.GetPISCreateReceiptDocData(new PISCreateReceiptDoc { V_BRN = "DEL" }).pISCreateReceiptDocDatas.Single().DOCNO);
        }

        [Fact]
        public void ReceiptIsSavedWithItsSlipsAndReferences()
        {
            // Starting MSG with the success text is what earns 200 below. The rest lists each
            // input in parameter order.
            OracleStandIn.Register("CP_PIS_RECEIPT.BTN_SAVE", c => { c["MSG"] = "Record Saved Successfully! " + Inputs(c, "V_ACNTR", "ACYR", "V_MRBRN", "V_MRNO", "V_MRDT", "LGNUSR", "LGNBRN", "V_PAYSLIP", "V_PAYSLIP_DT", "V_CHQ_AMT", "V_RFID", "V_RFDT", "V_SRNO"); return null; });
            var result = repository.PISCreateReceiptSaveData(new PISCreateReceiptSaveList
            {
                V_ACNTR = "A1", ACYR = 2026, V_MRBRN = "BOM", V_MRNO = "MR1", V_MRDT = "01-12", LGNUSR = "U", LGNBRN = "BOM",
                pISCreateReceiptSaveDatas = new List<PISCreateReceiptSaveData> { new PISCreateReceiptSaveData { V_PAYSLIP = "P1", V_PAYSLIP_DT = "30-11", V_CHQ_AMT = 12.5 } },
                pISCreateReceiptSaveRDatas = new List<PISCreateReceiptSaveRData> { new PISCreateReceiptSaveRData { V_RFID = "R1", V_RFDT = "29-11", V_SRNO = 3 } },
            });
            // The values 12.5 and 3 come from the single slip row and the single reference row,
            // which shows each list's fields are sent as their own parameters.
            Assert.Equal(("Record Saved Successfully! A1|2026|BOM|MR1|01-12|U|BOM|P1|30-11|12.5|R1|29-11|3", "200"), (result.Status_Message, result.Status_Code));
        }

        [Fact]
        public void MessagesAndMissingCursors()
        {
            OracleStandIn.Register("CP_PIS_RECEIPT.BTN_SAVE", c => { c["MSG"] = "Slip already used"; return null; });
            OracleStandIn.Register("CP_PIS_RECEIPT.DRP_BRN", c => { c["MSG"] = "No branch"; return null; });
            // The first cursor has a row while the second is empty.
            OracleStandIn.Register("CP_PIS_RECEIPT.ACCNTR_DATA", c => new object[] { new[] { new { ACNTRCD = "A1" } }, new[] { new { BRNCD = "" } }.Where(_ => false) });
            var saved = repository.PISCreateReceiptSaveData(new PISCreateReceiptSaveList());
            var docs = repository.GetPISCreateReceiptDocData(new PISCreateReceiptDoc()).Error;
            var centre = repository.GetPISCreateReceiptAcntrData(new PISCreateReceiptAcntr());
            Assert.Equal(("Slip already used", "202"), (saved.Status_Message, saved.Status_Code));
            // Any MSG other than the success text gives 202, both on save and on the document
            // lookup.
            Assert.Equal(("No branch", "202"), (docs.Status_Message, docs.Status_Code));
            // An empty second cursor sets Error to No Data Found R !, but the list from the first
            // cursor is still filled.
            Assert.Equal(("No Data Found R !", "A1"), (centre.Error.Status_Message, centre.pISCreateReceiptAcntrPDatas.Single().ACNTRCD));
        }
    }
}
