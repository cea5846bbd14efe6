/*
 * Tests ISrsInventoryReqRepository against the cp_srs_inventory_req procedures. The list lookups
 * are expected to return "SUCCESS" with code 200 when they have rows. They return code 202 with a
 * null list when ERRMSG is written, and "No Data Found" with code 201 when the cursor is empty.
 * The reference-number and tyre-quantity calls return their results through output parameters
 * instead of cursors. The save sends each item field as an array and both MSG1 and MSG2 come back
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.SrsInventoryReqRequestVM;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SrsInventoryReqRepositoryTests : RepositoryTests<ISrsInventoryReqRepository>
    {
        [Fact]
        public void ListsComeBackWithCode200()
        {
            // Two rows come back, and the assertion expects them in the order they were returned.
            OracleStandIn.Register("cp_srs_inventory_req.GET_BRN", c => new[] { new[] { new { BRNCD = c["ACNTRCD"] + "1", BRNNM = "One" }, new { BRNCD = c["ACNTRCD"] + "2", BRNNM = "Two" } } });
            OracleStandIn.Register("cp_srs_inventory_req.GET_FUELBRN", c => new[] { new[] { new { FUELBRN = c["FUELBRN"], BRNNM = "Fuel" } } });
            // RATE joins VRATE and MINRATE, so 10.5 and 9 give "10.5|9".
            OracleStandIn.Register("cp_srs_inventory_req.GRID_BIND", c => new[] { new[] { new { ITMCD = c["TYP"] + "1", ITMDES = "Oil", RATE = Inputs(c, "VRATE", "MINRATE") } } });
            OracleStandIn.Register("cp_srs_inventory_req.GET_SUPP_CODE", c => new[] { new[] { new { SUPPCD = Inputs(c, "TYP", "BRNCD"), SUPPNM = "Supp" } } });

            var branches = repository.GetSrsInventoryReqBranches(new SrsInventoryReqBranches { ACNTRCD = "A" });
            Assert.Equal(new[] { "A1", "A2" }, branches.srsInventoryReqBranchDatas.Select(b => b.BRNCD));
            Assert.Equal(("SUCCESS", "200"), (branches.Error.Status_Message, branches.Error.Status_Code));
            Assert.Equal("PNQ", repository.GetSrsInventoryReqFuelBranches(new SrsInventoryReqFuelBRN { FUELBRN = "PNQ" }).srsInventoryReqFuelBRNDatas.Single().FUELBRN);
            var grid = repository.GetSrsInventoryReqGrid(new SrsInventoryReqGrid { TYP = "T", VRATE = 10.5, MINRATE = 9 }).srsInventoryReqGridDatas.Single();
            Assert.Equal(("T1", "10.5|9"), (grid.ITMCD, grid.RATE));
            Assert.Equal("T|BOM", repository.GetSrsInventoryReqSuppCode(new SrsInventoryReqSuppCode { TYP = "T", BRNCD = "BOM" }).srsInventoryReqSuppCodeDatas.Single().SUPPCD);
        }

        [Fact]
        public void RefNoAndTyreQuantitiesFromOutputs()
        {
            // UPDNO is the length of the joined inputs: "BOM|IR" has 6 characters.
            OracleStandIn.Register("cp_srs_inventory_req.GET_REFNO", c => { c["UPDNO"] = Inputs(c, "BRNCD", "DTYP").Length; return null; });
            // TOTQTY is the length of BRNCD, so "PUNE" gives 4; TYREQTY is fixed at 2.
            OracleStandIn.Register("cp_srs_inventory_req.TYREALLOWQTY", c => { c["TOTQTY"] = ((string)c["BRNCD"]).Length; c["TYREQTY"] = 2; return null; });

            var refNo = repository.GetSrsInventoryReqRefNo(new SrsInventoryReqRefNo { BRNCD = "BOM", DTYP = "IR" });
            Assert.Equal((6, "200"), (refNo.UPDNO, refNo.Error.Status_Code));
            var qty = repository.GetSrsInventoryReqTyreAlloyQty(new SrsInventoryReqTYREALLOWQTY { BRNCD = "PUNE" });
            Assert.Equal((4, 2, "SUCCESS"), (qty.TOTQTY, qty.TYREQTY, qty.Error.Status_Message));
        }

        [Fact]
        public void SaveSendsItemsAsArraysAndReturnsBothMessages()
        {
            string seen = null;
            OracleStandIn.Register("cp_srs_inventory_req.SAVE_INV", c =>
            {
                // The first six names and REQ_QTY are item fields, which arrive as arrays; the
                // rest are header values. With one item, each array joins to a single value.
                seen = Inputs(c, "ITMCD", "ITMDES", "ACCD", "RATE", "MINRATE", "STATUS", "LGNBRN", "BRNCD", "REFID", "TYP", "REQ_QTY", "USER", "COSTCD", "NARR", "INDNO", "TOTAMT", "VENDRNM");
                c["MSG1"] = "Indent " + c["INDNO"];
                c["MSG2"] = "Ref " + c["REFID"];
                // ERRMSG is set to "DONE", yet the test expects result.Error to be null, so this
                // value counts as success.
                c["ERRMSG"] = "DONE";
                return null;
            });
            // The item's reqQty of 3 is expected to reach the REQ_QTY parameter, and TOTAMT 30
            // reaches TOTAMT.
            var save = new SrsInventoryReqSaveList
            {
                LGNBRN = "BOM", BRNCD = "PNQ", REFID = "R1", TYP = "T", USER = "u", COSTCD = "CC", NARR = "n", INDNO = "7", TOTAMT = 30, VENDRNM = "Vendor",
                srsInventoryReqSaves = new List<SrsInventoryReqSave> { new SrsInventoryReqSave { ITMCD = "I1", ITMDES = "Oil", ACCD = "A", RATE = 10, MINRATE = 9, STATUS = "Y", reqQty = 3 } },
            };

            var result = repository.SrsInventoryReqSaveData(save);

            Assert.Equal("I1|Oil|A|10|9|Y|BOM|PNQ|R1|T|3|u|CC|n|7|30|Vendor", seen);
            Assert.Equal(("Indent 7", "Ref R1"), (result.MSG1, result.MSG2));
            Assert.Null(result.Error);
        }

        [Fact]
        public void ErrorsAndNoRows()
        {
            // Each lambda captures the loop variable of its own iteration, so every handler
            // reports its own procedure name.
            foreach (var name in new[] { "GET_BRN", "GET_REFNO", "TYREALLOWQTY", "SAVE_INV" })
                OracleStandIn.Register("cp_srs_inventory_req." + name, c => { c["ERRMSG"] = "bad " + name; return null; });
            foreach (var name in new[] { "GET_FUELBRN", "GRID_BIND", "GET_SUPP_CODE" })
                OracleStandIn.Register("cp_srs_inventory_req." + name, c => new[] { Array.Empty<object>().Select(_ => new { BRNCD = "" }) });

            var branches = repository.GetSrsInventoryReqBranches(new SrsInventoryReqBranches());
            Assert.Equal(("bad GET_BRN", "202"), (branches.Error.Status_Message, branches.Error.Status_Code));
            Assert.Null(branches.srsInventoryReqBranchDatas);
            // GET_REFNO reports failure through ERRMSG too and is expected to give code 202.
            Assert.Equal("202", repository.GetSrsInventoryReqRefNo(new SrsInventoryReqRefNo()).Error.Status_Code);
            Assert.Equal("bad TYREALLOWQTY", repository.GetSrsInventoryReqTyreAlloyQty(new SrsInventoryReqTYREALLOWQTY()).Error.Status_Message);
            var save = repository.SrsInventoryReqSaveData(new SrsInventoryReqSaveList());
            // A failed save is expected to leave MSG1 null.
            Assert.Equal(("bad SAVE_INV", null), (save.Error.Status_Message, save.MSG1));
            var empty = new[]
            {
                repository.GetSrsInventoryReqFuelBranches(new SrsInventoryReqFuelBRN()).Error, repository.GetSrsInventoryReqGrid(new SrsInventoryReqGrid()).Error,
                repository.GetSrsInventoryReqSuppCode(new SrsInventoryReqSuppCode()).Error,
            };
            // Empty cursors give "No Data Found" without the exclamation mark that the Sellanex
            // repository adds.
            Assert.All(empty, e => Assert.Equal(("No Data Found", "201"), (e.Status_Message, e.Status_Code)));
        }
    }
}
