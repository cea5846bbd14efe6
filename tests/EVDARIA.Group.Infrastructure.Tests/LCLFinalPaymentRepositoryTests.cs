/*
 * Tests the LCL final-payment repository against CP_LCL_PAYMENT procedures, some registered under
 * the lower-case name the calls use. Lookups map cursors to typed lists, while the pop-up, show
 * and TDS-list calls return DataTables. The submit sends the consignment lines as parallel arrays.
 * The supplier-invoice check turns the SUPP_DTL row and its FLAG_IRNCNT output into a
 * bar-separated status string. The TDS call returns its two outputs through Status_Code and
 * Status_Message. The last test covers how each method reports a MSG output and an empty cursor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class LCLFinalPaymentRepositoryTests : RepositoryTests<ILCLFinalPaymentRepository>
    {
        /// <summary>
        /// LclBranch, LclNo and LclDate travel as V_LCLBRN, V_LCLNO and V_LCLDT for both the bind
        /// and the check-box calls.
        /// </summary>
        private static readonly LCLFinalPaymentCheckBoxRequestVM Lcl = new LCLFinalPaymentCheckBoxRequestVM { LclBranch = "BOM", LclNo = "L9", LclDate = "01-12-2026" };

        [Fact]
        public void ListsOfAnAccountsCentreAndOfAnLcl()
        {
            OracleStandIn.Register("CP_LCL_PAYMENT.ACC_CODE", call => new[] { new[] { new { ACCODE = $"{call["V_ACNTR"]}/{call["V_BNKCD"]}" } } });
            // One cursor holds two rows, which checks that the load list keeps every row in order.
            OracleStandIn.Register("CP_LCL_PAYMENT.LOAD_DATA", call => new[] { new[] { new { BNKCD = call["V_ACNTR"] + "-B1" }, new { BNKCD = call["V_ACNTR"] + "-B2" } } });
            OracleStandIn.Register("CP_LCL_PAYMENT.BIND_DATA", call => new[] { new[] { new { CNSBRN = call["V_LCLBRN"], CNSNO = $"{call["V_LCLNO"]}/1", CNSDT = call["V_LCLDT"] } } });
            OracleStandIn.Register("CP_LCL_PAYMENT.CHECK_BOX", call => new[] { new[] { new { CNSNO = $"{call["V_LCLBRN"]}/{call["V_LCLNO"]}/{call["V_LCLDT"]}", CHKFLG = "Y" } } });

            Assert.Equal("AC1/SBI", repository.LCLFinalPaymentAccountCodeList(new LCLFinalPaymentAccountCodeRequestVM { AcntrCode = "AC1", BankCode = "SBI" }).lCLFinalPaymentAccountCodes.Single().ACCODE);
            Assert.Equal(new[] { "AC1-B1", "AC1-B2" }, repository.LCLFinalPaymentLoadDataList(new LCLFinalPaymentLoadDataRequestVM { Acntr = "AC1" }).lCLFinalPaymentLoadDatas.Select(b => b.BNKCD));
            var bind = repository.LCLFinalPaymentBindDataList(Lcl).lCLFinalPaymentBindDatas.Single();
            Assert.Equal(("BOM", "L9/1", "01-12-2026"), (bind.CNSBRN, bind.CNSNO, bind.CNSDT));
            Assert.Equal("BOM/L9/01-12-2026", repository.LCLFinalPaymentCheckBoxList(Lcl).lCLFinalPaymentCheckBoxes.Single().CNSNO);
        }

        [Fact]
        public void SupplierInvoiceIsCheckedAgainstGstr2A()
        {
            OracleStandIn.Register("CP_LCL_PAYMENT.SUPP_DTL", call =>
            {
                // FLAG_IRNCNT is 1 when an invoice date is sent and 0 when it is not.
                call["FLAG_IRNCNT"] = call["V_INVDT"] == null ? 0 : 1;
                // MATCH_STATUS and GST_STATUS echo the branch and supplier GSTIN inputs, so the
                // request's MATCHED and FILED values set the statuses under test.
                return new[] { new[] { new { CGST_AMOUNT = "9", SGST_AMOUNT = "9", IGST_AMOUNT = call["V_INVNO"], MATCH_STATUS = call["V_BRNGSTIN"], GST_STATUS = call["V_SUPGSTIN"] } } };
            });

            // TotalGSTAmount '20' is expected back as the sixth part of the result string.
            var result = repository.LCLFinalPaymentgetSupplierInvoiceDetailList(new LCLFinalPaymentgetSupplierInvoiceDetailRequestVM { BranchGSTIN = "MATCHED", SupplierGSTIN = "FILED", InvoiceNo = "2", InvoiceDate = "01-12-2026", TotalGSTAmount = "20" });

            Assert.Equal(("MATCHED", "FILED"), (result.lCLFinalPaymentgetSupplierInvoiceDetail.MATCH_STATUS, result.lCLFinalPaymentgetSupplierInvoiceDetail.GST_STATUS));
            // The first part is the overall status, the next three are verification labels, the
            // fifth is a note and the sixth is the total GST amount.
            var parts = result.strResult.Split('|');
            // With MATCHED and FILED, the overall part is STOP and all three labels read as
            // verified.
            Assert.Equal(new[] { "STOP", "Verified-&#10004-blue", "Verified-&#10004-blue", "Verified-&#10004-blue" }, parts.Take(4));
            Assert.Contains("MATCHED", parts[4]);
            Assert.Contains("e-Invoice", parts[4]);
            Assert.Equal("20", parts[5]);
        }

        [Fact]
        public void PopUpAndShowDataAsTables()
        {
            OracleStandIn.Register("cp_lcl_payment.GRID_POPUP", call => new[] { new[] { new { CNS = $"{call["V_LCLBRN"]}/{call["V_LCLNO"]}/{call["V_LCLDT"]}" } } });
            // The show handler returns two rows, for i of 1 and 2. With AcYear 26, their LCL_NO
            // values are '26/1' and '26/2'.
            OracleStandIn.Register("CP_LCL_PAYMENT.SHOW_DATA", call => new[] { new[] { 1, 2 }.Select(i => new { BRN = call["LGNBRN"], LCL_NO = $"{call["ACYR"]}/{i}", LCL_DATE = call["V_FRMDT"], VENDOR_GSTIN = $"{call["LGNUSR"]}/{call["V_TODT"]}" }) });
            // GRID_LCLPAY is called once per show row. Its V_FLAG output appears as a V_FLAG
            // column on that row, built from the row's branch, number and date plus the login
            // branch.
            OracleStandIn.Register("CP_LCL_PAYMENT.GRID_LCLPAY", call => { call["V_FLAG"] = $"{call["V_LCLBRN"]}/{call["V_LCLNO"]}/{call["V_LCLDT"]}/{call["LGNBRN"]}"; return null; });

            var popUp = repository.LCLFinalPaymentPopUpDataList(new LCLFinalPaymentPopUpDataListRequestVM { LclBranchCode = "BOM", LclNo = "L9", LclDate = "01-12-2026" });
            var shown = repository.LCLFinalPaymentShowDataList(new LCLFinalPaymentShowDataRequestVM { AcYear = 26, LoginUser = "U1", LoginBranch = "BOM", FromDate = "01-11-2026", ToDate = "30-11-2026" });

            Assert.Equal("BOM/L9/01-12-2026", popUp.Rows.Cast<DataRow>().Single()["CNS"]);
            Assert.Equal(new[] { "26/1", "26/2" }, shown.Rows.Cast<DataRow>().Select(r => r["LCL_NO"]));
            // For the second row the trace is BOM, 26/2, 01-11-2026 and BOM, giving
            // 'BOM/26/2/01-11-2026/BOM'.
            Assert.Equal(("BOM", "U1/30-11-2026", "BOM/26/2/01-11-2026/BOM"), (shown.Rows[1]["BRN"], shown.Rows[1]["VENDOR_GSTIN"], shown.Rows[1]["V_FLAG"]));
        }

        [Fact]
        public void SubmitPassesTheConsignmentsAsArrays()
        {
            // Stores the inputs so that scalar and array parameters can be compared after the
            // call.
            var received = new Dictionary<string, object>();
            OracleStandIn.Register("CP_LCL_PAYMENT.BTN_SUBMIT", call =>
            {
                foreach (var name in new[] { "V_LCLBRN", "V_LCLNO", "V_NETAMT", "LGNUSR", "V_SAC", "V_VNDR_BILNO", "V_VNDR_CN_TOT_AMT", "V_CNSNO", "V_CCD", "V_AMT" }) received[name] = call[name];
                return null;
            });

            // Two consignment lines become two-element arrays for V_CNSNO, V_CCD and V_AMT, in
            // list order.
            var result = repository.LCLFinalPaymentSaveData(new LCLFinalPaymentSaveDataRequestVM
            {
                LclBrn = "BOM", LclNo = 9, NetAmount = 90.5, LoginUser = "U1", v_saac_code = "996511", v_cn_bill_no = "VB1", v_cn_tot_amt = 12,
                lCLFinalPaymentSaveDatas = new List<LCLFinalPaymentSaveDataCns> { new LCLFinalPaymentSaveDataCns { CnsNo = "C1", CustomerCode = "K1", Amount = 40 }, new LCLFinalPaymentSaveDataCns { CnsNo = "C2", CustomerCode = "K2", Amount = 50.5 } },
            });

            Assert.Null(result.Status_Message);
            // v_cn_tot_amt 12 is expected as the double 12.0, while LclNo stays the integer 9.
            Assert.Equal(new object[] { "BOM", 9, 90.5, "U1", "996511", "VB1", 12.0 }, new[] { "V_LCLBRN", "V_LCLNO", "V_NETAMT", "LGNUSR", "V_SAC", "V_VNDR_BILNO", "V_VNDR_CN_TOT_AMT" }.Select(n => received[n]));
            Assert.Equal(new[] { "C1", "C2" }, received["V_CNSNO"]);
            Assert.Equal(new[] { "K1", "K2" }, received["V_CCD"]);
            Assert.Equal(new[] { 40, 50.5 }, received["V_AMT"]);
        }

        [Fact]
        public void TdsOfAVendorAndOfADocument()
        {
            OracleStandIn.Register("CP_LCL_PAYMENT.DATA_TDS", call =>
            {
                // V_INPUT joins the five identifying inputs with slashes and is expected back as
                // Status_Code.
                call["V_INPUT"] = $"{call["LGNBRN"]}/{call["V_VNDRCD"]}/{call["V_PAYTO"]}/{call["V_LCLDT"]}/{call["DIVCD"]}";
                // V_OUTPUT is balance plus hand plus other minus deduction, so 100 + 20 + 5 - 25 =
                // 100, which is returned as Status_Message.
                call["V_OUTPUT"] = ((double)call["V_BALAMT"] + (double)call["V_HANDAMT"] + (double)call["V_OTHAMT"] - (double)call["V_DEDAMT"]).ToString();
                return null;
            });
            // P_TDS is the length of the four inputs concatenated: 'L' + 'BOM' + 'O' + '123' is 8
            // characters.
            OracleStandIn.Register("cp_lcl_payment.GET_TDS", call => { call["P_TDS"] = $"{call["V_DOCTYP"]}{call["V_DOCBRN"]}{call["V_PAYTO"]}{call["V_DOCNO"]}".Length; return null; });

            var tds = repository.LCLFinalPaymentTdsData(new LCLFinalPaymentTdsDataRequestVM { LoginBranchCode = "BOM", VendorCode = 77, PayTo = "O", LclDate = "01-12-2026", BalAmount = 100, HandAmount = 20, OtherAmount = 5, DeductionAmount = 25, DivisionCode = 1 });
            var table = repository.LCLFinalPaymentTdsDataList(new LCLFinalPaymentTdsDataListRequestVM { DocType = "L", DocBranchCode = "BOM", PayTo = "O", DocNo = "123" });

            Assert.Equal(("BOM/77/O/01-12-2026/1", "100"), (tds.Status_Code, tds.Status_Message));
            // The TDS list returns a one-column table named Tds that holds this output.
            Assert.Equal(("Tds", "8"), (table.Columns[0].ColumnName, table.Rows[0][0]));
        }

        [Fact]
        public void MessagesAndNoRows()
        {
            // Each handler sets MSG to 'No ' plus the name it was called under, so the assertions
            // also show which procedure name each method uses.
            foreach (var name in new[] { "ACC_CODE", "SUPP_DTL", "GRID_POPUP", "BTN_SUBMIT", "SHOW_DATA", "DATA_TDS", "GET_TDS" })
                OracleStandIn.Register("CP_LCL_PAYMENT." + name, call => { call["MSG"] = "No " + call.Name; return null; });

            Assert.Equal("No CP_LCL_PAYMENT.ACC_CODE", repository.LCLFinalPaymentAccountCodeList(new LCLFinalPaymentAccountCodeRequestVM()).Error.Status_Message);
            Assert.Equal("No CP_LCL_PAYMENT.SUPP_DTL", repository.LCLFinalPaymentgetSupplierInvoiceDetailList(new LCLFinalPaymentgetSupplierInvoiceDetailRequestVM()).Error.Status_Message);
            Assert.Equal("No cp_lcl_payment.GRID_POPUP", repository.LCLFinalPaymentPopUpDataList(new LCLFinalPaymentPopUpDataListRequestVM()).Rows[0]["Status_Message"]);
            Assert.Equal("No CP_LCL_PAYMENT.BTN_SUBMIT", repository.LCLFinalPaymentSaveData(new LCLFinalPaymentSaveDataRequestVM()).Status_Message);
            // SHOW_DATA with a message yields an empty table rather than a Status_Message row.
            Assert.Equal(0, repository.LCLFinalPaymentShowDataList(new LCLFinalPaymentShowDataRequestVM()).Rows.Count);
            var tds = repository.LCLFinalPaymentTdsData(new LCLFinalPaymentTdsDataRequestVM());
            // When a message comes back, the TDS call reports ERROR as its code.
            Assert.Equal(("ERROR", "No CP_LCL_PAYMENT.DATA_TDS"), (tds.Status_Code, tds.Status_Message));
            Assert.Equal("No cp_lcl_payment.GET_TDS", repository.LCLFinalPaymentTdsDataList(new LCLFinalPaymentTdsDataListRequestVM()).Rows[0]["Status_Message"]);

            // Empty cursors replace the message handlers to cover the no-row cases.
            OracleStandIn.Register("CP_LCL_PAYMENT.SUPP_DTL", call => new[] { Array.Empty<object>().Select(_ => new { CGST_AMOUNT = "" }) });
            OracleStandIn.Register("cp_lcl_payment.GRID_POPUP", call => new[] { Array.Empty<object>().Select(_ => new { CNS = "" }) });
            var unverified = repository.LCLFinalPaymentgetSupplierInvoiceDetailList(new LCLFinalPaymentgetSupplierInvoiceDetailRequestVM { InvoiceDate = "01-12-2026", TotalGSTAmount = "" });
            // With no row the invoice detail is null, but strResult is still built.
            Assert.Null(unverified.lCLFinalPaymentgetSupplierInvoiceDetail);
            // Without a row, the overall part is SUCCESS and the labels read unverified.
            Assert.StartsWith("SUCCESS|UnVerified-&#1138-red|UnVerified-&#1138-red||Please Note", unverified.strResult);
            // An empty pop-up cursor gives zero rows rather than a message row.
            Assert.Equal(0, repository.LCLFinalPaymentPopUpDataList(new LCLFinalPaymentPopUpDataListRequestVM()).Rows.Count);
        }
    }
}
