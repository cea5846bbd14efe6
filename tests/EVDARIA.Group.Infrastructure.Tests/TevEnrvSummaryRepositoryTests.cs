/*
 * Tests the CP_TEV_ENRV_SMRY repository: five list reads, a reference-number output and a voucher
 * save. Each handler returns its inputs through Calls.Inputs, which joins values with '|' and
 * array items with ','. The asserts therefore check both how request properties map to procedure
 * parameters and how cursor columns map to row properties. The last test covers the message,
 * empty-cursor and exception paths.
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
    public class TevEnrvSummaryRepositoryTests : RepositoryTests<ITevEnrvSummaryRepository>
    {
        [Fact]
        public void AccountCentres()
        {
            // ACNTRCD carries the V_REGN and V_ACNTR values received.
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.ACNTR_DATA", c => new[] { new[] { new { ACNTRCD = Inputs(c, "V_REGN", "V_ACNTR"), ACNTRNM = "Acc" } } });

            var row = repository.TevEnrvSummaryAnctrDataList(new TevEnrvSummaryAnctrDataRequestVM { RegionCode = "W", AcntrCode = "A1" }).tevEnrvSummaryAnctrDatas.Single();

            Assert.Equal(("W|A1", "Acc"), (row.ACNTRCD, row.ACNTRNM));
        }

        [Fact]
        public void SummaryOfAFleet()
        {
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.BIND_SMRY", c => new[] { new[] { new { FLTNO = Inputs(c, "V_FLTNO", "V_FRMDT", "V_TODT"), VOUNO = "11", VOUDT = c["V_TODT"] } } });

            // FltNo is numeric: 42 comes back as "42". VOUDT echoes V_TODT to show that the
            // to-date is bound separately from the from-date.
            var row = repository.TevEnrvSummaryBindSmDataList(new TevEnrvSummaryBindDataRequestVM { FltNo = 42, FromDate = "01-12-2026", ToDate = "05-12-2026" }).tevEnrvSummaryBindDatas.Single();

            Assert.Equal(("42|01-12-2026|05-12-2026", "11", "05-12-2026"), (row.FLTNO, row.VOUNO, row.VOUDT));
        }

        [Fact]
        public void Branches()
        {
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.BRN_DATA", c => new[] { new[] { new { BRNCD = Inputs(c, "V_BRN"), BRNNM = "Mumbai" } } });

            var row = repository.TevEnrvSummaryBranchDataList(new TevEnrvSummaryBranchDataRequestVM { BranchCode = "BOM" }).tevEnrvSummaryBranchDatas.Single();

            Assert.Equal(("BOM", "Mumbai"), (row.BRNCD, row.BRNNM));
        }

        [Fact]
        public void DataOfAFleet()
        {
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.BIND_DATA", c => new[] { new[] { new { FLTNO = Inputs(c, "V_FLTNO"), VEHNO = "MH01" } } });

            var row = repository.TevEnrvSummaryDataList(new TevEnrvSummaryDataRequestVM { FleetNo = 42 }).tevEnrvSummaryDatas.Single();

            Assert.Equal(("42", "MH01"), (row.FLTNO, row.VEHNO));
        }

        [Fact]
        public void ReferenceNumberComesBackAsTheStatusCode()
        {
            // GET_REFNO answers through the PCKUP_STNO output and returns no cursor.
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.GET_REFNO", c => { c["PCKUP_STNO"] = "REF/" + Inputs(c, "V_BRN", "V_FLG"); return null; });

            var result = repository.TevEnrvSummaryGetRefNo(new TevEnrvSummaryGetRefNoRequestVM { BranchCode = "BOM", Flag = "N" });

            // The output value is placed in Status_Code, not in a row.
            Assert.Equal("REF/BOM|N", result.Status_Code);
            // When MSG is not set, the message stays null.
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void Regions()
        {
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.REGN_DATA", c => new[] { new[] { new { RGNCD = Inputs(c, "V_REGN"), RGNNM = "West" } } });

            var row = repository.TevEnrvSummaryRegionDataList(new TevEnrvSummaryRegionDataRequestVM { RegionCode = "W" }).tevEnrvSummaryRegionDatas.Single();

            Assert.Equal(("W", "West"), (row.RGNCD, row.RGNNM));
        }

        [Fact]
        public void SaveSendsTheVouchersAsArrays()
        {
            string saved = null;
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.BTN_SUBMIT", c => { saved = Inputs(c, "V_VOUTYP", "V_SMRYNO", "V_SMRYDT", "V_FLTNO", "V_BRN", "V_VOUNO", "V_RFID", "LGNUSR", "LGNBRN"); return null; });

            // Scalar fields are sent once; each voucher field is sent as an array with one item
            // per voucher.
            var result = repository.TevEnrvSummarySaveData(new TevEnrvSummarySaveDataRequestVM
            {
                SummaryNo = 5, SummaryDate = "05-12-2026", BranchCode = "BOM", LoginUser = "U1", LoginBranch = "PNQ",
                tevEnrvSummarySaveDatas = new() { new() { VoucherType = "T", FltNo = 42, VoucherNo = 11, RefId = "R1" }, new() { VoucherType = "E", FltNo = 43, VoucherNo = 12, RefId = "R2" } },
            });

            // The two vouchers give "T,E", "42,43", "11,12" and "R1,R2", while SummaryNo 5, the
            // branch and the login values appear once.
            Assert.Equal("T,E|5|05-12-2026|42,43|BOM|11,12|R1,R2|U1|PNQ", saved);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            // Both PCKUP_STNO and MSG are set here; the assert that follows shows the message is
            // kept and Status_Code stays null.
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.GET_REFNO", c => { c["PCKUP_STNO"] = "REF/1"; c["MSG"] = "No series for " + c["V_BRN"]; return null; });
            // A message with no cursor becomes Error, and the region list is left null.
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.REGN_DATA", c => { c["MSG"] = "Region closed"; return null; });
            // An empty cursor with a BRNCD column is reported as "No Data Found".
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.BRN_DATA", c => new[] { Array.Empty<object>().Select(_ => new { BRNCD = "" }) });
            // The save throws; the last assert shows that TevEnrvSummarySaveData lets the
            // exception through, even for an empty request.
            OracleStandIn.Register("CP_TEV_ENRV_SMRY.BTN_SUBMIT", c => throw new InvalidOperationException("ORA-00001"));

            var refNo = repository.TevEnrvSummaryGetRefNo(new TevEnrvSummaryGetRefNoRequestVM { BranchCode = "DEL" });
            var regions = repository.TevEnrvSummaryRegionDataList(new TevEnrvSummaryRegionDataRequestVM());
            var branches = repository.TevEnrvSummaryBranchDataList(new TevEnrvSummaryBranchDataRequestVM());

            Assert.Equal(("No series for DEL", null), (refNo.Status_Message, refNo.Status_Code));
            Assert.Equal("Region closed", regions.Error.Status_Message);
            Assert.Null(regions.tevEnrvSummaryRegionDatas);
            Assert.Equal("No Data Found", branches.Error.Status_Message);
            Assert.Null(branches.tevEnrvSummaryBranchDatas);
            Assert.Throws<InvalidOperationException>(() => repository.TevEnrvSummarySaveData(new TevEnrvSummarySaveDataRequestVM()));
        }
    }
}
