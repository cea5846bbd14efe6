/*
 * Tests the driver payment repository against handlers of the CP_TCS_FLT_DRIVER package. Each
 * lookup handler echoes chosen inputs into a row, so the assertion proves which request field fed
 * which input and that columns fill properties of the same name. The save test checks that header
 * fields are sent once and vouchers as parallel arrays. The final test covers a MSG output, an
 * empty cursor, a save message and an exception that is not caught.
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
    public class DriverPaymentRepositoryTests : RepositoryTests<IDriverPaymentRepository>
    {
        [Fact]
        public void BankCodes()
        {
            // BNKCD echoes both inputs, so SBI|BOM shows that BankCode feeds V_BNKCD and
            // BranchCode feeds V_BRN.
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.BNK_CODE", c => new[] { new[] { new { BNKCD = Inputs(c, "V_BNKCD", "V_BRN"), BNKNM = "State Bank" } } });

            var row = repository.DriverPaymentBankCode(new DriverPaymentBankCodeRequestVM { BankCode = "SBI", BranchCode = "BOM" }).driverPaymentBankCodes.Single();

            Assert.Equal(("SBI|BOM", "State Bank"), (row.BNKCD, row.BNKNM));
        }

        [Fact]
        public void GridOfVouchers()
        {
            // CustomerCode reaches the procedure as V_CCD, and the other two columns show that
            // fixed row values pass through unchanged.
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.GRID_DATA", c => new[] { new[] { new { RFID = Inputs(c, "V_CCD", "V_BRN"), VOUNO = "11", VOUDT = "01-12-2026" } } });

            var row = repository.DriverPaymentBindGridData(new DriverPaymentBindGridDataRequestVM { CustomerCode = "C1", BranchCode = "BOM" }).driverPaymentBindGridDatas.Single();

            Assert.Equal(("C1|BOM", "11", "01-12-2026"), (row.RFID, row.VOUNO, row.VOUDT));
        }

        [Fact]
        public void BranchDropDown()
        {
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.DRP_BRN", c => new[] { new[] { new { BRNCD = Inputs(c, "V_BRN"), BRNNM = "Mumbai" } } });

            var row = repository.DriverPaymentDrpBranch(new DriverPaymentDrpBranchRequestVM { BranchCode = "BOM" }).driverPaymentDrpBranches.Single();

            Assert.Equal(("BOM", "Mumbai"), (row.BRNCD, row.BRNNM));
        }

        [Fact]
        public void ExportData()
        {
            // ACNTRCD echoes V_ACNTR on its own, so the second value of the tuple proves the
            // account code is not dropped after the region.
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.BTN_EXPORT", c => new[] { new[] { new { RGNCD = Inputs(c, "V_REGN", "V_ACNTR"), ACNTRCD = c["V_ACNTR"], VOUNO = "11" } } });

            var row = repository.DriverPaymentExportData(new DriverPaymentExportDataRequestVM { RegionCode = "W", AcntrCode = "A1" }).driverPaymentExportDatas.Single();

            Assert.Equal(("W|A1", "A1", "11"), (row.RGNCD, row.ACNTRCD, row.VOUNO));
        }

        [Fact]
        public void PayModeAccounts()
        {
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.PAY_MODE", c => new[] { new[] { new { BNKCD = Inputs(c, "V_PAYMODE", "V_BRN"), BANKACNO = "0042" } } });

            var row = repository.DriverPaymentPayMode(new DriverPaymentPayModeRequestVM { PayMode = "NEFT", BranchCode = "BOM" }).driverPaymentPayModes.Single();

            Assert.Equal(("NEFT|BOM", "0042"), (row.BNKCD, row.BANKACNO));
        }

        [Fact]
        public void SaveSendsTheVouchersAsArrays()
        {
            string saved = null;
            // Header inputs come first, then the three per-voucher arrays, which Inputs joins with
            // commas.
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.BTN_SUBMIT", c => { saved = Inputs(c, "V_TRANTYP", "V_CHQNO", "V_BRN", "LGNUSR", "V_PAYMD", "V_BNKCD", "V_BANKACNO", "V_CHQDT", "V_RFID", "V_VOUNO", "V_VOUDT"); return null; });

            var result = repository.DriverPaymentSaveData(new DriverPaymentSaveDataRequestVM
            {
                TransType = "P", ChqNo = "Q1", Brn = "BOM", LoginUser = "U1", PayMode = "NEFT", BankCode = "SBI", BankAcNo = "0042", ChqDate = "05-12-2026",
                driverPaymentSaveDatas = new() { new() { RefId = "R1", VoucherNo = 11, VoucherDate = "01-12-2026" }, new() { RefId = "R2", VoucherNo = 12, VoucherDate = "02-12-2026" } },
            });

            // The two vouchers become R1,R2, 11,12 and two dates, in list order; the int voucher
            // numbers arrive as their text.
            Assert.Equal("P|Q1|BOM|U1|NEFT|SBI|0042|05-12-2026|R1,R2|11,12|01-12-2026,02-12-2026", saved);
            // No MSG output is written, so a successful save reports a null status message.
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessageNoRowsAndFailures()
        {
            // A handler that sets MSG and returns no cursor gives a null branch list, with the
            // message in Error.
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.DRP_BRN", c => { c["MSG"] = "No branch " + c["V_BRN"]; return null; });
            // Selecting from an empty array gives a cursor with a BNKCD column but no rows, which
            // the repository reports as No Data Found.
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.PAY_MODE", c => new[] { Array.Empty<object>().Select(_ => new { BNKCD = "" }) });
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.BTN_SUBMIT", c => { c["MSG"] = "Cheque used"; return null; });
            // The bank code lookup throws, and the assertion at the end shows that the repository
            // lets the exception escape.
            OracleStandIn.Register("CP_TCS_FLT_DRIVER.BNK_CODE", c => throw new InvalidOperationException("ORA-00001"));

            var branches = repository.DriverPaymentDrpBranch(new DriverPaymentDrpBranchRequestVM { BranchCode = "DEL" });
            var payModes = repository.DriverPaymentPayMode(new DriverPaymentPayModeRequestVM());

            Assert.Equal("No branch DEL", branches.Error.Status_Message);
            Assert.Null(branches.driverPaymentDrpBranches);
            Assert.Equal("No Data Found", payModes.Error.Status_Message);
            Assert.Null(payModes.driverPaymentPayModes);
            Assert.Equal("Cheque used", repository.DriverPaymentSaveData(new DriverPaymentSaveDataRequestVM()).Status_Message);
            Assert.Throws<InvalidOperationException>(() => repository.DriverPaymentBankCode(new DriverPaymentBankCodeRequestVM()));
        }
    }
}
