/*
 * Tests ISrsItemMasterRepository against the CP_SRS_ITEM_MASTER procedures. Page load returns the
 * next item code as an output and the item groups as a cursor. FILL_GRID returns two cursors in a
 * fixed order, the grid and then the item codes, along with HAS_ROW flags. Save binds scalar
 * fields plus one array per column of the update rows. The show, export and group-code lookups
 * each echo two inputs. A MSG from save or FILL_GRID is expected as code 202 and leaves the lists
 * null, while an exception thrown by the procedure is expected to reach the caller.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.SrsItemMasterRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SrsItemMasterRepositoryTests : RepositoryTests<ISrsItemMasterRepository>
    {
        [Fact]
        public void PageLoadGivesTheNextItemCodeAndTheGroups()
        {
            // O_ITEM_CD is written as a double, and the result is expected to hold 41.0 unchanged.
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.PAGE_LOAD", c => { c["O_ITEM_CD"] = 41.0; return new[] { new[] { new { ITEM_GRPCD = "G1", ITEM_GRPNM = "Tyres" } } }; });

            // Page load takes no request, so no inputs are bound.
            var result = repository.SrsItemMasterPageLoad();

            Assert.Equal(41.0, result.O_ITEM_CD);
            Assert.Equal(("G1", "Tyres"), (result.srsItemMasterPageLoadLists.Single().ITEM_GRPCD, result.srsItemMasterPageLoadLists[0].ITEM_GRPNM));
            // Error is present even on success, with a null message.
            Assert.Null(result.Error.Status_Message);
        }

        [Fact]
        public void GroupCodeFillsTheGridAndTheItemCodes()
        {
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.FILL_GRID", c =>
            {
                // Both HAS_ROW flags are set here; in the second call below only the item-code
                // flag is set, and the grid list comes back null.
                c["HAS_ROW_GRID_DATA"] = 1.0;
                c["HAS_ROW_ITEM_CODE_DATA"] = 2.0;
                // The grid row's ITEM_GRPCD joins P_ITEM_GRPCD and P_ITEM_CD, giving "G1|7". The
                // second cursor holds two item rows.
                return new object[] { new[] { new { ITEM_GRPCD = Inputs(c, "P_ITEM_GRPCD", "P_ITEM_CD"), ITEM_CD = "7" } }, new[] { new { ITEM_CD = "7", ITEM_DESC = "A" }, new { ITEM_CD = "8", ITEM_DESC = "B" } } };
            });

            var result = repository.SrsItemMasterOnChangeItemGrpCode(new SrsItemMasterRequestOnItemGrpCode { P_ITEM_GRPCD = "G1", P_ITEM_CD = "7" });

            Assert.Equal("G1|7", result.srsItemMasterOnItemGrpCodeLists.Single().ITEM_GRPCD);
            Assert.Equal(new[] { "A", "B" }, result.srsItemMasterOnItemCodeLists.Select(i => i.ITEM_DESC));

            // An empty grid still comes first: the item codes are read from the second cursor.
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.FILL_GRID", c =>
            {
                c["HAS_ROW_ITEM_CODE_DATA"] = 1.0;
                return new object[] { new[] { new { ITEM_GRPCD = "G1", ITEM_CD = "7" } }.Take(0), new[] { new { ITEM_CD = "8", ITEM_DESC = "B" } } };
            });
            // P_ITEM_CD is left unset; only the item-code list is expected to be filled.
            var codesOnly = repository.SrsItemMasterOnChangeItemGrpCode(new SrsItemMasterRequestOnItemGrpCode { P_ITEM_GRPCD = "G1" });
            Assert.Equal((null, "B"), (codesOnly.srsItemMasterOnItemGrpCodeLists, codesOnly.srsItemMasterOnItemCodeLists.Single().ITEM_DESC));
        }

        [Fact]
        public void SaveSendsTheUpdatedItemsAsArrays()
        {
            string saved = null;
            // Twenty inputs are joined: fifteen scalar P_ fields, then five V_ arrays built from
            // the update rows.
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.SAVE_DATA", c => { saved = Inputs(c, "P_RDO", "P_TXT_ITEMCD", "P_TXT_ITEMDECS", "P_ITEM_GRPCD", "P_ITEM_CAT", "P_ACCOUNTCD", "P_STATUS", "P_EXPIRE_DATE", "P_LGNUSR", "P_LGNBRN", "P_RATE", "P_TXT_LABOURCHRG", "P_GSTRT", "P_BATTERY", "P_SAC_HSN", "V_ITEM_CODE", "V_RATE", "V_LABOUR_CHARGE", "V_GST_RATE", "V_SAC_HSN"); return null; });

            // The two update rows become parallel arrays, so V_ITEM_CODE reads "7,8" and V_RATE
            // reads "11,12".
            var result = repository.SrsItemMasterOnSave(new SrsItemMasterRequestOnSave
            {
                P_RDO = "U", P_TXT_ITEMCD = "7", P_TXT_ITEMDECS = "Tube", P_ITEM_GRPCD = "G1", P_ITEM_CAT = "C", P_ACCOUNTCD = "AC", P_STATUS = "A", P_EXPIRE_DATE = "31-12-2027", P_LGNUSR = "U1", P_LGNBRN = "BOM",
                P_RATE = "10", P_TXT_LABOURCHRG = "2", P_GSTRT = "18", P_BATTERY = "N", P_SAC_HSN = "4011",
                srsItemMasterRequestUpdates = new() { new() { V_ITEM_CODE = 7, V_RATE = "11", V_LABOUR_CHARGE = "3", V_GST_RATE = "18", V_SAC_HSN = "4012" }, new() { V_ITEM_CODE = 8, V_RATE = "12", V_LABOUR_CHARGE = "4", V_GST_RATE = "5", V_SAC_HSN = "4013" } },
            });

            Assert.Equal("U|7|Tube|G1|C|AC|A|31-12-2027|U1|BOM|10|2|18|N|4011|7,8|11,12|3,4|18,5|4012,4013", saved);
            // A save with no MSG is expected to leave Status_Code null, unlike the lookups
            // elsewhere that report "200".
            Assert.Null(result.Status_Code);
        }

        [Fact]
        public void UpdateShowData()
        {
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.UPD_SHOW_DATA", c => new[] { new[] { new { ITEM_CD = Inputs(c, "P_RADIO", "P_TXT_SEARCH"), ITEM_DESC = "Tube" } } });

            var row = repository.SrsItemMasterOnChangeUpdShowData(new SrsItemMasterUpdateShowDataMethod { P_RADIO = "D", P_TXT_SEARCH = "tu" }).srsItemMasterUpdShowDataLists.Single();

            Assert.Equal(("D|tu", "Tube"), (row.ITEM_CD, row.ITEM_DESC));
        }

        [Fact]
        public void UpdateExportDataAndGroupCodeShow()
        {
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.UPD_EXPORT_DATA", c => new[] { new[] { new { ITEM_GRPCD = "E:" + Inputs(c, "P_ITEM_GROUP_CODE", "P_ITEM_CODE"), ITEM_CD = c["P_ITEM_CODE"] } } });
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.GROUP_CODE_SHOW", c => new[] { new[] { new { ITEM_GRPCD = "S:" + Inputs(c, "P_ITEM_GROUP_CODE", "P_ITEM_CODE"), ITEM_CD = c["P_ITEM_CODE"] } } });

            var export = repository.SrsItemMasterOnChangeUpdExportData(new SrsItemMasterUpdateExportDataMethod { P_ITEM_GROUP_CODE = "G1", P_ITEM_CODE = "7" }).srsItemMasterUpdExportDataLists.Single();
            var show = repository.SrsItemMasterGroupCodeShow(new SrsItemMasterGroupCodeShowMethod { P_ITEM_GROUP_CODE = "G2", P_ITEM_CODE = "8" }).srsItemMasterGroupCodeShowLists.Single();

            Assert.Equal(("E:G1|7", "7"), (export.ITEM_GRPCD, export.ITEM_CD));
            Assert.Equal(("S:G2|8", "8"), (show.ITEM_GRPCD, show.ITEM_CD));
        }

        [Fact]
        public void MessagesDefaultArraysAndFailures()
        {
            string saved = null;
            // With an empty request, the expected capture is "1|": V_ITEM_CODE arrives as 1 and
            // V_RATE as empty, even though no update rows were given.
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.SAVE_DATA", c => { saved = Inputs(c, "V_ITEM_CODE", "V_RATE"); c["MSG"] = "Item exists"; return null; });
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.FILL_GRID", c => { c["MSG"] = "No group " + c["P_ITEM_GRPCD"]; return null; });
            // This failure is expected to propagate, which Assert.Throws checks at the end.
            OracleStandIn.Register("CP_SRS_ITEM_MASTER.UPD_SHOW_DATA", c => throw new InvalidOperationException("ORA-01722"));

            var save = repository.SrsItemMasterOnSave(new SrsItemMasterRequestOnSave());
            var grid = repository.SrsItemMasterOnChangeItemGrpCode(new SrsItemMasterRequestOnItemGrpCode { P_ITEM_GRPCD = "G9" });

            Assert.Equal(("1|", "Item exists", "202"), (saved, save.Status_Message, save.Status_Code));
            Assert.Equal(("No group G9", "202"), (grid.Error.Status_Message, grid.Error.Status_Code));
            // When FILL_GRID writes MSG, the grid list is expected to stay null.
            Assert.Null(grid.srsItemMasterOnItemGrpCodeLists);
            Assert.Throws<InvalidOperationException>(() => repository.SrsItemMasterOnChangeUpdShowData(new SrsItemMasterUpdateShowDataMethod()));
        }
    }
}
