using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.SRSWorkOrderCreationRequestVM;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SRSWorkOrderCreationRepositoryTests : RepositoryTests<ISRSWorkOrderCreationRepository>
    {
        [Fact]
        public void BatteryItemsAndJobs()
        {
            // BAT_NO is set to the length of ITMCD, so "BAT12" gives 5.
            OracleStandIn.Register("cp_srs_work_order_creation.GET_BAT_NO", c => { c["BAT_NO"] = ((string)c["ITMCD"]).Length; return null; });
            // SRNO is numeric in the request and returned as text, so "3" in the row proves it was
            // passed. ITMCD appends "-I" to JOBCD.
            OracleStandIn.Register("CP_SRS_WORK_ORDER_CREATION.GET_ITEM_DTL", c => new[] { new[] { new { SRNO = c["SRNO"].ToString(), ITMCD = c["JOBCD"] + "-I", ITMNM = "Filter" } } });
            OracleStandIn.Register("CP_SRS_WORK_ORDER_CREATION.GET_JOBDTL", c => new[] { new[] { new { JOBCD = c["LGNBRN"] + "/J1", JOBNM = "Service" } } });

            var battery = repository.GetSRSWorkOrderBatteryData(new SWOCBattaryNos { ITMCD = "BAT12" });
            Assert.Equal((5, "SUCCESS", "200"), (battery.BAT_NO, battery.Error.Status_Message, battery.Error.Status_Code));
            var item = repository.GetSRSWorkOrderItemData(new SWOCItemDetail { SRNO = 3, JOBCD = "J9" });
            Assert.Equal(("3", "J9-I", "200"), (item.sWOCItemDatas.Single().SRNO, item.sWOCItemDatas.Single().ITMCD, item.Error.Status_Code));
            // JOBCD is derived from LGNBRN, so "BOM/J1" proves the login branch is sent.
            Assert.Equal("BOM/J1", repository.GetSRSWorkOrderJobData(new SWOCJobDetail { LGNBRN = "BOM" }).sWOCJobDatas.Single().JOBCD);
        }

        [Fact]
        public void LorryTyreAndVendorReadEachCursor()
        {
            // There are three cursors, in order: mechanics, the vehicle, and suppliers. The result
            // maps them to sWOCLorryMDatas, sWOCLorryVDatas and sWOCLorrySDatas.
            OracleStandIn.Register("CP_SRS_WORK_ORDER_CREATION.GET_LRYDTL", c => new object[]
            {
                new[] { new { MECCD = "M1", MECNAME = "Mechanic of " + c["LGNBRN"] } },
                new[] { new { LRYNO = c["LRYNO"], MODEL = "1618" } },
                new[] { new { SUPCD = "S1", SUPNM = "Supplier" }, new { SUPCD = "S2", SUPNM = "Other" } },
            });
            OracleStandIn.Register("CP_SRS_WORK_ORDER_CREATION.GET_TYREDTL", c =>
            {
                // TOTAMT is a numeric output read back as 1234.5. It comes beside four cursors:
                // brands, models, types and item details.
                c["TOTAMT"] = 1234.5;
                return new object[]
                {
                    new[] { new { TYRBRND = "MRF" } }, new[] { new { TYRMDL = c["ITMGRP"] } }, new[] { new { TYRTYP = "Radial" } },
                    new[] { new { ITMCD = c["ITMCD"], ITMNM = c["BRNCD"], AMT = "1234.5" } },
                };
            });
            // The V_ADD output derives from LRYNO and the row from VNDCD and JOBCD, so all three
            // inputs are covered.
            OracleStandIn.Register("CP_SRS_WORK_ORDER_CREATION.GET_VNDR_DTL", c => { c["V_ADD"] = "Road 1, " + c["LRYNO"]; return new[] { new[] { new { VNDCD = c["VNDCD"], VNDNM = c["JOBCD"] } } }; });

            var lorry = repository.GetSRSWorkOrderLorryData(new SWOCLorryDetail { LGNBRN = "BOM", LRYNO = "MH01" });
            Assert.Equal("Mechanic of BOM", lorry.sWOCLorryMDatas.Single().MECNAME);
            Assert.Equal("MH01", lorry.sWOCLorryVDatas.Single().LRYNO);
            // Both supplier rows must come back, in cursor order.
            Assert.Equal(new[] { "S1", "S2" }, lorry.sWOCLorrySDatas.Select(s => s.SUPCD));
            var tyre = repository.GetSRSWorkOrderTyreData(new SWOCTyreDetail { BRNCD = "BOM", ITMGRP = "TYRE", ITMCD = "T1" });
            // TYRMDL echoes ITMGRP and ITMNM echoes BRNCD, proving those inputs reach the tyre
            // procedure.
            Assert.Equal((1234.5, "MRF", "TYRE", "Radial"), (tyre.TOTAMT, tyre.sWOCTyreBRNDatas.Single().TYRBRND, tyre.sWOCTyreMDLDatas.Single().TYRMDL, tyre.sWOCTyreTYPDatas.Single().TYRTYP));
            Assert.Equal(("T1", "BOM"), (tyre.sWOCTyreDTLDatas.Single().ITMCD, tyre.sWOCTyreDTLDatas.Single().ITMNM));
            var vendor = repository.GetSRSWorkOrderVendorData(new SWOCVendorDetail { VNDCD = "V1", LRYNO = "MH01", JOBCD = "J1" });
            Assert.Equal(("Road 1, MH01", "V1", "J1"), (vendor.V_ADD, vendor.sWOCVendorDatas.Single().VNDCD, vendor.sWOCVendorDatas.Single().VNDNM));
        }

        [Fact]
        public void SaveSendsHeaderAndBothItemLists()
        {
            string seen = null;
            OracleStandIn.Register("cp_srs_work_order_creation.SAVE_WO", c =>
            {
                // Lists the header fields first, then the SWOCSaveData fields, then the
                // SWOCSaveData2 fields. With one row in each list, the expected string has one
                // value per name.
                seen = Inputs(c, "LGNBRN", "LRYNO", "JOBBRN", "JOBDT", "DIVCD", "WO_DATE", "PUSER", "VNDCD", "MECHANIC", "LABRFLAG", "ITMCD", "APPQTY", "APPRATE", "SRNO", "APPAMT", "LABAMT", "BATTRYNO", "BATTEXPDT",
                    "ITMGRP", "BAT_HDI", "NEWTYRENO", "NEWTYREPOSITION", "OLDTYRENO", "OLDTYREBRAND", "OLDTYREMODEL", "OLDTYRETYPE", "REASON");
                // There are three outputs: PKPS_NO built from LRYNO, the numeric BATVLT, and
                // ERRMSG.
                c["PKPS_NO"] = "WO/" + c["LRYNO"];
                c["BATVLT"] = 12.6;
                c["ERRMSG"] = "Record Saved";
                return null;
            });
            var save = new SWOCSave
            {
                LGNBRN = "BOM", LRYNO = "MH01", JOBBRN = "PNQ", JOBDT = "01-12-2026", DIVCD = 4, WO_DATE = "02-12-2026", PUSER = "u", VNDCD = "V1", MECHANIC = "M1",
                sWOCSaveDatas = new List<SWOCSaveData> { new SWOCSaveData { LABRFLAG = "Y", ITMCD = "I1", APPQTY = 2, APPRATE = 10.5, SRNO = 1, APPAMT = 21, LABAMT = 5, BATTRYNO = "B1", BATTEXPDT = "01-12-2028" } },
                sWOCSaveData2s = new List<SWOCSaveData2> { new SWOCSaveData2 { ITMGRP = "TYRE", BAT_HDI = "H", NEWTYRENO = "N1", NEWTYREPOSITION = "FL", OLDTYRENO = "O1", OLDTYREBRAND = "MRF", OLDTYREMODEL = "M", OLDTYRETYPE = "R", REASON = "Worn" } },
            };

            var result = repository.SaveSRSWorkOrderCreation(save);

            // DIVCD 4, APPQTY 2, APPRATE 10.5 and SRNO 1 are numbers, and they appear in their
            // plain text form.
            Assert.Equal("BOM|MH01|PNQ|01-12-2026|4|02-12-2026|u|V1|M1|Y|I1|2|10.5|1|21|5|B1|01-12-2028|TYRE|H|N1|FL|O1|MRF|M|R|Worn", seen);
            // The ERRMSG "Record Saved" comes back as the status message with code 200, not 202.
            Assert.Equal(("WO/MH01", 12.6, "Record Saved", "200"), (result.PKPS_NO, result.BATVLT, result.Error.Status_Message, result.Error.Status_Code));
        }

        [Fact]
        public void ErrorMessagesGiveCode202()
        {
            foreach (var name in new[] { "GET_BAT_NO", "GET_ITEM_DTL", "GET_JOBDTL", "GET_LRYDTL", "GET_TYREDTL", "GET_VNDR_DTL", "SAVE_WO" })
                OracleStandIn.Register("CP_SRS_WORK_ORDER_CREATION." + name, c => { c["ERRMSG"] = "bad " + name; return null; });

            var errors = new[]
            {
                repository.GetSRSWorkOrderBatteryData(new SWOCBattaryNos()).Error, repository.GetSRSWorkOrderItemData(new SWOCItemDetail()).Error,
                repository.GetSRSWorkOrderJobData(new SWOCJobDetail()).Error, repository.GetSRSWorkOrderLorryData(new SWOCLorryDetail()).Error,
                repository.GetSRSWorkOrderTyreData(new SWOCTyreDetail()).Error, repository.GetSRSWorkOrderVendorData(new SWOCVendorDetail()).Error,
                repository.SaveSRSWorkOrderCreation(new SWOCSave()).Error,
            };

            // Error messages are compared in call order, one per procedure.
            Assert.Equal(new[] { "GET_BAT_NO", "GET_ITEM_DTL", "GET_JOBDTL", "GET_LRYDTL", "GET_TYREDTL", "GET_VNDR_DTL", "SAVE_WO" }.Select(n => "bad " + n), errors.Select(e => e.Status_Message));
            Assert.All(errors, e => Assert.Equal("202", e.Status_Code));
            // This extra call checks that an ERRMSG leaves the item list null.
            Assert.Null(repository.GetSRSWorkOrderItemData(new SWOCItemDetail()).sWOCItemDatas);
        }
    }
}
