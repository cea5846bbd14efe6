/*
 * Checks each bill printing method against CP_BILL_PRINT procedures whose handlers build their
 * rows or outputs from the inputs, so each assert shows which request field reached which
 * parameter. Some methods return typed lists, some a DataTable built from the cursor's columns,
 * and some output parameters. The last two tests check how a MSG output replaces the result and
 * how an empty cursor gives an empty one.
 */
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.BillPrintRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class BillPrintRepositoryTests : RepositoryTests<IBillPrintRepository>
    {
        [Fact]
        public void CustomersOfABranch()
        {
            // Two rows whose codes carry the branch, e.g. BOM gives BOM01 and BOM02, in that
            // order.
            OracleStandIn.Register("CP_BILL_PRINT.BRN_DATA", call => new[]
            {
                new[] { new { CUSTCD = call["V_BRN"] + "01", CUSTNM = "First of " + call["V_BRN"] }, new { CUSTCD = call["V_BRN"] + "02", CUSTNM = "Second of " + call["V_BRN"] } },
            });

            var result = repository.getBillPrintForSCSCustData(new BillPrintForSCSCustreq { brnCd = "BOM" });

            Assert.Null(result.Error);
            Assert.Equal(new[] { "BOM01", "BOM02" }, result.forSCSCusts.Select(c => c.CUSTCD));
            Assert.Equal("Second of BOM", result.forSCSCusts[1].CUSTNM);
        }

        [Fact]
        public void PurchaseOrderOfABill()
        {
            OracleStandIn.Register("CP_BILL_PRINT.BILL_NO", call =>
            {
                // No cursor is returned; the result comes only from the PO_NUM and PO_DATE
                // outputs.
                call["PO_NUM"] = $"PO/{call["V_CCD"]}/{call["V_BRN"]}/{call["V_BILNO"]}";
                call["PO_DATE"] = call["V_BILDT"];
                return null;
            });

            var result = repository.getBillPrintForSCSPODtlData(new BillPrintForSCSPODtlreq { custCd = "C1", brnCd = "BOM", billNo = "B7", billDt = "01-12-2026" });

            Assert.Equal("PO/C1/BOM/B7", result.PO_NUM);
            Assert.Equal("01-12-2026", result.PO_DATE);
            // Unlike the list methods, this result carries an Error object on success, with a null
            // Status_Message.
            Assert.Null(result.Error.Status_Message);
        }

        [Fact]
        public void BillsOfACustomer()
        {
            OracleStandIn.Register("CP_BILL_PRINT.CUST_DATA", call => new[]
            {
                new[] { new { BILLNO = $"{call["V_BRN"]}/{call["V_CCD"]}/1", BILLDT = call["V_FRMDT"] }, new { BILLNO = $"{call["V_BRN"]}/{call["V_CCD"]}/2", BILLDT = call["V_TODT"] } },
            });

            // fromDt and toDt come back as the BILLDT of the first and second rows.
            var result = repository.getBillPrintForSCSBillDtlData(new BillPrintForSCSBillDtlreq { custCd = "C1", brnCd = "BOM", fromDt = "01-11-2026", toDt = "30-11-2026" });

            Assert.Equal(new[] { "BOM/C1/1", "BOM/C1/2" }, result.forSCSBillDtls.Select(b => b.BILLNO));
            Assert.Equal(new[] { "01-11-2026", "30-11-2026" }, result.forSCSBillDtls.Select(b => b.BILLDT));
        }

        [Fact]
        public void IrnOfABillAsATable()
        {
            // The anonymous type's property names become the DataTable's column names IRN and
            // ACKDT.
            OracleStandIn.Register("CP_BILL_PRINT.GET_IRN", call => new[]
            {
                new[] { new { IRN = $"{call["ROLE_TYP"]}-{call["V_BRN"]}-{call["V_BILNO"]}", ACKDT = call["V_BILDT"] } },
            });

            var table = repository.getBillPrintForSCSIRNDtlData(new BillPrintForSCSIRNDtlreq { roleType = "A", brnCode = "BOM", V_BILNO = "B7", V_BILDT = "01-12-2026" });

            Assert.Equal("A-BOM-B7", table.Rows.Cast<DataRow>().Single()["IRN"]);
            Assert.Equal("01-12-2026", table.Rows[0]["ACKDT"]);
        }

        [Fact]
        public void UpdateButtonSavesThePurchaseOrder()
        {
            string saved = null;
            OracleStandIn.Register("CP_BILL_PRINT.BTN_UPD", call =>
            {
                // Records the seven inputs joined with |, in parameter order, for the assert
                // below.
                saved = string.Join("|", new[] { "V_PONO", "V_PODT", "V_CCD", "V_BRN", "V_BILNO", "V_BILDT", "V_REMAKS" }.Select(n => call[n]));
                return null;
            });

            // poNo, poDt, custCd and brnCode are expected to reach V_PONO, V_PODT, V_CCD and
            // V_BRN.
            var result = repository.BillPrintForSCSUpdateBtn(new BillPrintForSCSUpdateBtnreq { poNo = "P9", poDt = "02-12-2026", custCd = "C1", brnCode = "BOM", V_BILNO = "B7", V_BILDT = "01-12-2026", V_REMAKS = "ok" });

            Assert.Equal("P9|02-12-2026|C1|BOM|B7|01-12-2026|ok", saved);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void GridOfBillsAsATable()
        {
            // Each column echoes different inputs: DIV the division, BILLNO branch, customer and
            // bill type, PERIOD the two dates joined by two dots.
            OracleStandIn.Register("CP_BILL_PRINT.GRID_DATA", call => new[]
            {
                new[] { new { DIV = call["V_DIV"], BILLNO = $"{call["V_BRN"]}/{call["V_CCD"]}/{call["V_BILL_TYPE"]}", PERIOD = $"{call["V_FRMDT"]}..{call["V_TODT"]}" } },
            });

            var table = repository.getBillPrintForSCSGridtlData(new BillPrintForSCSGridBindreq { DivisionCode = "4", BranchCode = "BOM", CustomerCode = "C1", BillType = "F", FrmDate = "01-11-2026", ToDate = "30-11-2026" });

            var row = table.Rows.Cast<DataRow>().Single();
            Assert.Equal(("4", "BOM/C1/F", "01-11-2026..30-11-2026"), (row["DIV"], row["BILLNO"], row["PERIOD"]));
        }

        [Fact]
        public void ReportQueryString()
        {
            OracleStandIn.Register("CP_BILL_PRINT.GEN_RPT_QUERYSTR", call =>
            {
                // Builds the output from all six inputs, so the expected string names the
                // parameter of each request field.
                call["O_QUERY_STR"] = $"div={call["V_DIV"]}&brn={call["V_BRN"]}&ccd={call["V_CCD"]}&bill={call["V_BILL_NO"]}&type={call["V_BILL_TYPE"]}&dt={call["V_BILL_DATE"]}";
                return null;
            });

            var result = repository.BillPrintForSCSQuery(new BillPrintForSCSQueryreq { DivisionCode = "4", Branch = "BOM", CustCode = "C1", BillNo = "B7", BillType = "F", BillDate = "01-12-2026" });

            Assert.Equal("div=4&brn=BOM&ccd=C1&bill=B7&type=F&dt=01-12-2026", result.O_QUERY_STR);
            // Error stays null here when MSG is unset.
            Assert.Null(result.Error);
        }

        [Fact]
        public void MessageFromTheProcedureIsReturnedInsteadOfRows()
        {
            // MSG is set and a row is still returned; the asserts expect the list to stay null.
            OracleStandIn.Register("CP_BILL_PRINT.BRN_DATA", call => { call["MSG"] = "No customers for " + call["V_BRN"]; return new[] { new[] { new { CUSTCD = "X" } } }; });
            // PO_NUM is set together with MSG, yet PO_NUM is expected null, so the message
            // replaces the outputs too.
            OracleStandIn.Register("CP_BILL_PRINT.BILL_NO", call => { call["PO_NUM"] = "P1"; call["MSG"] = "Bill not found"; return null; });
            // With MSG set, the IRN method returns a one-column Status_Message table holding the
            // message instead of the cursor rows.
            OracleStandIn.Register("CP_BILL_PRINT.GET_IRN", call => { call["MSG"] = "IRN not generated"; return new[] { new[] { new { IRN = "X" } } }; });
            OracleStandIn.Register("CP_BILL_PRINT.BTN_UPD", call => { call["MSG"] = "PO already saved"; return null; });

            var customers = repository.getBillPrintForSCSCustData(new BillPrintForSCSCustreq { brnCd = "DEL" });
            var purchaseOrder = repository.getBillPrintForSCSPODtlData(new BillPrintForSCSPODtlreq { brnCd = "DEL" });
            var irn = repository.getBillPrintForSCSIRNDtlData(new BillPrintForSCSIRNDtlreq { brnCode = "DEL" });
            var update = repository.BillPrintForSCSUpdateBtn(new BillPrintForSCSUpdateBtnreq { brnCode = "DEL" });

            Assert.Equal("No customers for DEL", customers.Error.Status_Message);
            Assert.Null(customers.forSCSCusts);
            Assert.Equal("Bill not found", purchaseOrder.Error.Status_Message);
            Assert.Null(purchaseOrder.PO_NUM);
            Assert.Equal("Status_Message", irn.Columns.Cast<DataColumn>().Single().ColumnName);
            Assert.Equal("IRN not generated", irn.Rows[0][0]);
            Assert.Equal("PO already saved", update.Status_Message);
        }

        [Fact]
        public void NoRowsGiveEmptyResults()
        {
            // Cursors with no rows; the empty sequences still have element types with the listed
            // properties.
            OracleStandIn.Register("CP_BILL_PRINT.CUST_DATA", call => new[] { Array.Empty<object>().Select(_ => new { BILLNO = "", BILLDT = "" }) });
            OracleStandIn.Register("CP_BILL_PRINT.GRID_DATA", call => new[] { Array.Empty<object>().Select(_ => new { BILLNO = "" }) });

            var bills = repository.getBillPrintForSCSBillDtlData(new BillPrintForSCSBillDtlreq { brnCd = "DEL" });
            var grid = repository.getBillPrintForSCSGridtlData(new BillPrintForSCSGridBindreq { BranchCode = "DEL" });

            // An empty cursor gives an empty list and no Error, and an empty table for the grid.
            Assert.Empty(bills.forSCSBillDtls);
            Assert.Null(bills.Error);
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
