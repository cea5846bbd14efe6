/*
 * Checks the OBL item-master repository against the CP_OBL_ITEM_MAST procedures: branch and
 * customer lookups, item data, wages and search lists, and item submission. Handlers echo the
 * inputs they receive into result columns, so each assertion shows which request field reached
 * which parameter. The submit test captures the call to show that the item list goes out as one
 * array per field, with strings for text and doubles for measures. The last test covers MSG
 * outputs, an empty cursor and an exception from a procedure.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class OBLItemMasterRepositoryTests : RepositoryTests<IOBLItemMasterRepository>
    {
        [Fact]
        public void BranchesAndCustomers()
        {
            // The handler echoes V_BRN back as BRNCD, so the expected PN proves BranchCode was
            // bound to V_BRN.
            OracleStandIn.Register("CP_OBL_ITEM_MAST.LOAD_DATA", call => new[] { new[] { new { BRNCD = (string)call["V_BRN"], BRNNM = "Pune" } } });
            // CUSTNM combines V_BRN and LGNBRN, which shows that BranchCode and LoginBranch each
            // reached their own parameter.
            OracleStandIn.Register("CP_OBL_ITEM_MAST.GET_CUST", call => new[] { new[] { new { CUSTCD = "C1", CUSTNM = $"{call["V_BRN"]} for {call["LGNBRN"]}" } } });

            var branch = repository.OBLItemMasterGetBranchCodeList(new OBLItemMasterGetBranchCodeRequestVM { BranchCode = "PN" }).oBLItemMasterGetBranchCodes.Single();
            var customer = repository.OBLItemMasterGetCustomerList(new OBLItemMasterGetCustomerRequestVM { BranchCode = "PN", LoginBranch = "HO" }).oBLItemMasterGetCustomers.Single();

            Assert.Equal(("PN", "Pune"), (branch.BRNCD, branch.BRNNM));
            Assert.Equal(("C1", "PN for HO"), (customer.CUSTCD, customer.CUSTNM));
        }

        [Fact]
        public void ItemsOfACustomer()
        {
            // ItemCode reaches V_PREFIX and CustomerCode reaches V_CON_KEY. The handler appends 01
            // to the prefix, giving IT01.
            OracleStandIn.Register("CP_OBL_ITEM_MAST.GET_DATA", call => new[] { new[] { new { ICD = call["V_PREFIX"] + "01", DESC = "of " + call["V_CON_KEY"] } } });

            var row = repository.OBLItemMasterGetDataList(new OBLItemMasterGetDataRequestVM { CustomerCode = "C1", ItemCode = "IT" }).oBLItemMasterGetDatas.Single();

            Assert.Equal(("IT01", "of C1"), (row.ICD, row.DESC));
        }

        [Fact]
        public void WagesAndSearch()
        {
            OracleStandIn.Register("CP_OBL_ITEM_MAST.DRPCUST_DATA", call => new[] { new[] { new { GCD = "G1", ICD = $"{call["V_BRN"]}/{call["V_CCD"]}", DESC = "wages" } } });
            OracleStandIn.Register("CP_OBL_ITEM_MAST.BTN_SEARCH", call => new[] { new[] { new { GCD = "G2", ICD = $"{call["V_BRN"]}/{call["V_CCD"]}/{call["V_ICD"]}", DESC = "found" } } });

            var wages = repository.OBLItemMasterDtWagesList(new OBLItemMasterDtWagesRequestVM { BranchCode = "PN", CustomerCode = 1001 }).oBLItemMasterDtWages.Single();
            // Search results land in oBLItemMasterDtWages, the same list property that the wages
            // call fills.
            var found = repository.OBLItemMasterSearchList(new OBLItemMasterSearchRequestVM { BranchCode = "PN", CustomerCode = 1001, ItemCode = "IT01" }).oBLItemMasterDtWages.Single();

            Assert.Equal(("G1", "PN/1001", "wages"), (wages.GCD, wages.ICD, wages.DESC));
            Assert.Equal(("G2", "PN/1001/IT01"), (found.GCD, found.ICD));
        }

        [Fact]
        public void SubmitSendsTheItemsAsArrays()
        {
            string seen = null;
            OracleStandIn.Register("CP_OBL_ITEM_MAST.BTN_SUBMIT", call =>
            {
                // These casts fail unless text fields arrive as string[] and measure fields as
                // double[]. Each array is joined with commas in item order.
                seen = $"{call["V_BRN"]}|{call["V_CCD"]}|{call["LGNUSR"]}|"
                    + string.Join("|", new[] { "V_FLAG", "V_GCD", "V_ICD", "V_DESC", "V_FROMDT", "V_TODT" }.Select(n => string.Join(",", (string[])call[n]))) + "|"
                    + string.Join("|", new[] { "V_NWGHT", "V_LENGTH", "V_WIDTH", "V_HIGHT", "V_FO", "V_RO", "V_WB", "V_GC" }.Select(n => string.Join(",", (double[])call[n])));
                return null;
            });

            var result = repository.OBLItemMasterSaveData(new OBLItemMasterSaveDataRequestVM { Brn = "PN", CustomerCode = 1001, LoginUser = "U1", oBLItemMasterSaveDatas = new()
            {
                new() { Flag = "I", ItemGroupCode = "G1", ItemCode = "IT01", Desc = "box", FromDate = "01-12-2026", ToDate = "31-12-2026", NetWeight = 1, Length = 2, Width = 3, Hight = 4, Fo = 5, Ro = 6, Wb = 7, Gc = 8 },
                new() { Flag = "U", ItemGroupCode = "G2", ItemCode = "IT02", Desc = "bag", FromDate = "02-12-2026", ToDate = "30-12-2026", NetWeight = 1.5, Length = 2.5, Width = 3.5, Hight = 4.5, Fo = 5.5, Ro = 6.5, Wb = 7.5, Gc = 8.5 },
            } });

            // Every field lists the first item's value and then the second's, for example V_FLAG
            // as I,U and V_NWGHT as 1,1.5.
            Assert.Equal("PN|1001|U1|I,U|G1,G2|IT01,IT02|box,bag|01-12-2026,02-12-2026|31-12-2026,30-12-2026|1,1.5|2,2.5|3,3.5|4,4.5|5,5.5|6,6.5|7,7.5|8,8.5", seen);
            // The handler sets no MSG, so Status_Message stays null.
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessagesNoRowsAndFailure()
        {
            // Sets the MSG output and returns no cursor.
            OracleStandIn.Register("CP_OBL_ITEM_MAST.LOAD_DATA", call => { call["MSG"] = "Unknown branch " + call["V_BRN"]; return null; });
            OracleStandIn.Register("CP_OBL_ITEM_MAST.BTN_SUBMIT", call => { call["MSG"] = "Item exists"; return null; });
            // Returns one cursor with no rows.
            OracleStandIn.Register("CP_OBL_ITEM_MAST.BTN_SEARCH", call => new[] { Array.Empty<object>().Select(_ => new { ICD = "" }) });
            OracleStandIn.Register("CP_OBL_ITEM_MAST.GET_DATA", call => throw new InvalidOperationException("ORA-00942"));

            var branches = repository.OBLItemMasterGetBranchCodeList(new OBLItemMasterGetBranchCodeRequestVM { BranchCode = "XX" });
            var search = repository.OBLItemMasterSearchList(new OBLItemMasterSearchRequestVM());

            Assert.Equal("Unknown branch XX", branches.Error.Status_Message);
            // A MSG output fills Error and leaves the data list null.
            Assert.Null(branches.oBLItemMasterGetBranchCodes);
            Assert.Equal("Item exists", repository.OBLItemMasterSaveData(new OBLItemMasterSaveDataRequestVM()).Status_Message);
            // An empty cursor gives an empty list with no Error, unlike the null list returned
            // when MSG is set.
            Assert.Empty(search.oBLItemMasterDtWages);
            Assert.Null(search.Error);
            // An exception thrown by the procedure is not caught by the repository.
            Assert.Throws<InvalidOperationException>(() => repository.OBLItemMasterGetDataList(new OBLItemMasterGetDataRequestVM()));
        }
    }
}
