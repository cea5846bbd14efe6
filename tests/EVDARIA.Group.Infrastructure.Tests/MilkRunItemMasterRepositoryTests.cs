/*
 * Tests the milk-run item master repository through handlers registered for the CP_MILK_RUN_MAST
 * procedures. Each lookup maps one cursor into a list and echoes its inputs, so the expected
 * strings check the binding, including the integer CustomerCode. The save test records the
 * parameters of BTN_SUBMIT to show the item list travelling as one array per field. The last test
 * shows a MSG output replacing the rows of each procedure, and a thrown exception reaching the
 * caller.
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
    public class MilkRunItemMasterRepositoryTests : RepositoryTests<IMilkRunItemMasterRepository>
    {
        [Fact]
        public void BranchSupplierCustomerAndItemLists()
        {
            // Each handler builds a column from its inputs. For example, V_BRN "BOM" plus "01"
            // gives the expected CUSTCD "BOM01".
            OracleStandIn.Register("CP_MILK_RUN_MAST.LOAD_DATA", c => new[] { new[] { new { CUSTCD = c["V_BRN"] + "01", CUSTNM = "First" } } });
            OracleStandIn.Register("CP_MILK_RUN_MAST.DRPCUST", c => new[] { new[] { new { SUPPCD = Inputs(c, "V_BRN", "V_CCD"), SUPPNM = "Supplier" } } });
            OracleStandIn.Register("CP_MILK_RUN_MAST.GET_CUST", c => new[] { new[] { new { CUSTCD = "C1", CUSTNM = "Cust", BRNCD = Inputs(c, "V_BRN", "LGNBRN") } } });
            OracleStandIn.Register("CP_MILK_RUN_MAST.TXT_ITEM", c => new[] { new[] { new { ITEMCODE = c["V_TXT_ITEM"] + "1", DESCRIPTION = Inputs(c, "V_BRN", "V_CCD"), SUPPCD = c["V_SUPP"] } } });
            // DRP_SUPP puts DRP_OLD into ITEMCODE, so the expected "Y" checks that OldRecord is
            // bound to it.
            OracleStandIn.Register("CP_MILK_RUN_MAST.DRP_SUPP", c => new[] { new[] { new { ITEMCODE = c["DRP_OLD"], DESCRIPTION = Inputs(c, "V_BRN", "V_CCD"), SUPPCD = c["V_SUPP"] } } });

            Assert.Equal("BOM01", repository.MilkRunItemMasterBranchDataList(new MilkRunItemMasterBranchDataRequestVM { BranchCode = "BOM" }).milkRunItemMasterBranchDatas.Single().CUSTCD);
            // CustomerCode is a number here, and "BOM|42" shows its value reaching V_CCD.
            Assert.Equal("BOM|42", repository.MilkRunItemMasterSupplierDataList(new MilkRunItemMasterSupplierDataRequestVM { BranchCode = "BOM", CustomerCode = 42 }).milkRunItemMasterSupplierDatas.Single().SUPPCD);
            Assert.Equal("BOM|DEL", repository.MilkRunItemMasterGetCustomer(new MilkRunItemMasterGetCustomerRequestVM { BranchCode = "BOM", LoginBranchCode = "DEL" }).milkRunItemMasterGetCustomerDatas.Single().BRNCD);
            var item = repository.MilkRunItemMasterWagesDataItemList(new MilkRunItemMasterWagesDataItemRequestVM { Supplier = "S1", ItemCodeLike = "BOLT", BranchCode = "BOM", CustomerCode = "C1" }).milkRunItemMasterWagesDatas.Single();
            Assert.Equal(("BOLT1", "BOM|C1", "S1"), (item.ITEMCODE, item.DESCRIPTION, item.SUPPCD));
            var old = repository.MilkRunItemMasterWagesDataList(new MilkRunItemMasterWagesDataRequestVM { Supplier = "S2", OldRecord = "Y", BranchCode = "DEL", CustomerCode = "C2" }).milkRunItemMasterWagesDatas.Single();
            Assert.Equal(("Y", "DEL|C2", "S2"), (old.ITEMCODE, old.DESCRIPTION, old.SUPPCD));
        }

        [Fact]
        public void SaveSendsEachItemColumnAsAnArray()
        {
            string seen = null;
            OracleStandIn.Register("CP_MILK_RUN_MAST.BTN_SUBMIT", c =>
            {
                // V_SUPP, V_BRN, V_CCD and LGNUSR are read first. The other 23 names show up in
                // the expected string as one comma-joined pair per item field.
                seen = Inputs(c, "V_SUPP", "V_BRN", "V_CCD", "LGNUSR", "V_GRP", "V_ItemCode", "V_DISC", "V_PKG", "V_WTUOM", "V_VolUOM", "V_BATCHNO", "V_BATCHDT", "V_EFFECTFRM", "V_EFFECTTO",
                    "V_NETWT", "V_GRWT", "V_LNGTH", "V_WIDTH", "V_HIGH", "V_PackCode", "V_CMT", "V_SKU_MODEL", "V_SKU_DOCK_CODE", "V_ITEM_VALUE", "V_IsValid", "V_STACKABLE", "V_FLAG");
                return null;
            });
            // The two items differ by i, so the order of each array is visible. NetWeight i and
            // GrWeight i + 1 give "1,2" and "2,3", and ItemValue 100 * i gives "100,200".
            var items = new[] { 1, 2 }.Select(i => new MilkRunItemMasterSaveData
            {
                ItemGroupCode = "G" + i, ItemCode = "I" + i, Description = "D" + i, Pkg = "P" + i, WeightUom = "KG", VolumeUom = "M3", Batchno = "B" + i, BatchDate = "01-12-2026",
                EffectFrom = "01-12-2026", EffectTo = "31-12-2026", NetWeight = i, GrWeight = i + 1, Length = 3, Width = 4, high = 5, PackCode = "PK", CMT = 0.5, SkuModel = "M", SkuDockCode = "DK",
                ItemValue = 100 * i, Isvalid = "Y", Stackable = 1, Flag = "N",
            }).ToList();

            var result = repository.MilkRunItemMasterSaveData(new MilkRunItemMasterSaveDataRequestVM { Supplier = "S1", Branch = "BOM", CustomerCode = "C1", LoginUser = "u", milkRunItemMasterSaveDatas = items });

            Assert.Null(result.Status_Message);
            // The expected string fixes the mapping of each field: CMT 0.5 arrives as "0.5",
            // Description arrives in V_DISC, and high arrives in V_HIGH.
            Assert.Equal("S1|BOM|C1|u|G1,G2|I1,I2|D1,D2|P1,P2|KG,KG|M3,M3|B1,B2|01-12-2026,01-12-2026|01-12-2026,01-12-2026|31-12-2026,31-12-2026|1,2|2,3|3,3|4,4|5,5|PK,PK|0.5,0.5|M,M|DK,DK|100,200|Y,Y|1,1|N,N", seen);
        }

        [Fact]
        public void MessageFromTheProcedureIsReturned()
        {
            // Each handler returns a row as well as setting MSG, so the tests show the message
            // winning over any rows. name is captured on each pass, which gives each procedure its
            // own "no ..." text.
            foreach (var name in new[] { "LOAD_DATA", "DRPCUST", "TXT_ITEM", "DRP_SUPP", "BTN_SUBMIT", "GET_CUST" })
                OracleStandIn.Register("CP_MILK_RUN_MAST." + name, c => { c["MSG"] = "no " + name; return new[] { new[] { new { CUSTCD = "x" } } }; });

            var branch = repository.MilkRunItemMasterBranchDataList(new MilkRunItemMasterBranchDataRequestVM());
            Assert.Equal("no LOAD_DATA", branch.Error.Status_Message);
            // With MSG set, the list is expected to be null even though a row was returned.
            Assert.Null(branch.milkRunItemMasterBranchDatas);
            Assert.Equal("no DRPCUST", repository.MilkRunItemMasterSupplierDataList(new MilkRunItemMasterSupplierDataRequestVM()).Error.Status_Message);
            Assert.Equal("no TXT_ITEM", repository.MilkRunItemMasterWagesDataItemList(new MilkRunItemMasterWagesDataItemRequestVM()).Error.Status_Message);
            Assert.Equal("no DRP_SUPP", repository.MilkRunItemMasterWagesDataList(new MilkRunItemMasterWagesDataRequestVM()).Error.Status_Message);
            Assert.Equal("no BTN_SUBMIT", repository.MilkRunItemMasterSaveData(new MilkRunItemMasterSaveDataRequestVM()).Status_Message);
            Assert.Equal("no GET_CUST", repository.MilkRunItemMasterGetCustomer(new MilkRunItemMasterGetCustomerRequestVM()).Error.Status_Message);

            // Registering GET_CUST again replaces the message handler. This call therefore reaches
            // the throwing handler, and the exception must not be caught.
            OracleStandIn.Register("CP_MILK_RUN_MAST.GET_CUST", c => throw new InvalidOperationException("ORA-01403"));
            Assert.Throws<InvalidOperationException>(() => repository.MilkRunItemMasterGetCustomer(new MilkRunItemMasterGetCustomerRequestVM()));
        }
    }
}
