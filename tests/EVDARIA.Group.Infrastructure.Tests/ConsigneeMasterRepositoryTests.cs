/*
 * Checks the consignee master repository against CP_CNEE_MAST procedures. Load and detail calls
 * map several cursors onto typed lists, six lookup methods return the first cursor as a DataTable,
 * and the submit call returns the procedure's MSG. The Table helper echoes named inputs into a KEY
 * column, so assertions show which request field feeds which input. The pairing of methods with
 * procedures does not follow their names: getConsineeMasterPinCodeData, for one, calls STATE_DATA.
 * The last test covers MSG outputs, an empty cursor and a submit with no message.
 */
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ConsigneeMasterRepositoryTests : RepositoryTests<IConsigneeMasterRepository>
    {
        // The procedure answers one cursor of one row, KEY = its inputs joined by '|'.
        private static void Table(string name, params string[] inputs) =>
            OracleStandIn.Register("CP_CNEE_MAST." + name, c => new[] { new[] { new { KEY = Inputs(c, inputs), NAME = name } } });

        [Fact]
        public void LoadAndConsigneeDetailReadEachCursor()
        {
            // The three LOAD_DATA cursors map in order to resLoadBrns, resLoadStates and
            // resLoadPinCodes.
            OracleStandIn.Register("CP_CNEE_MAST.LOAD_DATA", c => new object[]
            {
                new[] { new { BRNCD = "BOM", BRNNM = "Mumbai" } }, new[] { new { STATECD = "MH", STATENM = "Maharashtra" } }, new[] { new { PINCODE = "400001", CITY = "Mumbai" } },
            });
            // The integer cneeCode reaches V_CCD and is turned into text here. The two cursors map
            // to resCneedatas and resCityDatas.
            OracleStandIn.Register("CP_CNEE_MAST.TXT_CNEE", c => new object[]
            {
                new[] { new { CNEECD = c["V_CCD"].ToString(), CNEENM = "Cnee of " + c["V_BRN"], CNEEADD = "Road 1" } }, new[] { new { CITY = "Pune", STATE = "MH" } },
            });

            var load = repository.getConsineeMasterResLoadData(new ConsineeMasterResLoadReq());
            Assert.Equal(("BOM", "MH", "400001"), (load.resLoadBrns.Single().BRNCD, load.resLoadStates.Single().STATECD, load.resLoadPinCodes.Single().PINCODE));
            var detail = repository.getConsineeMasterCneeDtl(new ConsineeMasterCneeDtlReq { branchCode = "PNQ", cneeCode = 1234 });
            Assert.Equal(("1234", "Cnee of PNQ", "Pune"), (detail.resCneedatas.Single().CNEECD, detail.resCneedatas.Single().CNEENM, detail.resCityDatas.Single().CITY));
        }

        [Fact]
        public void TablesComputedFromTheirInputs()
        {
            // Each registration pairs with one assertion below. GET_CNEE backs
            // getConsineeMasterCneeCode, with branchData as V_LGNNAME. CNEE_PIN backs
            // getConsineeMasterLatLongData, RBL_TYP backs getConsineeMasterRbTypeData, CITY_DATA
            // backs getConsineeMasterStateData, STATE_DATA backs getConsineeMasterPinCodeData, and
            // BRN_DATA backs getConsineeMasterCityData.
            Table("GET_CNEE", "V_LGNNAME");
            Table("CNEE_PIN", "V_CITY", "V_PIN");
            Table("RBL_TYP", "V_TYP", "V_BRN");
            Table("CITY_DATA", "V_CITY", "V_BRN");
            Table("STATE_DATA", "V_CITY", "V_STATE", "V_BRN");
            Table("BRN_DATA", "V_BRN");

            DataRow Row(DataTable table) => table.Rows.Cast<DataRow>().Single();
            Assert.Equal("BOM", Row(repository.getConsineeMasterCneeCode(new ConsineeMasterCneeCodeReq { branchData = "BOM" }))["KEY"]);
            Assert.Equal("Pune|411001", Row(repository.getConsineeMasterLatLongData(new ConsineeMasterLatLongDataReq { city = "Pune", pinCode = "411001" }))["KEY"]);
            Assert.Equal("N|BOM", Row(repository.getConsineeMasterRbTypeData(new ConsineeMasterRbTypeReq { rType = "N", branch = "BOM" }))["KEY"]);
            Assert.Equal("Pune|PNQ", Row(repository.getConsineeMasterStateData(new ConsineeMasterStateReq { city = "Pune", branch = "PNQ" }))["KEY"]);
            var pin = Row(repository.getConsineeMasterPinCodeData(new ConsineeMasterPinCodeReq { city = "Pune", state = "MH", branch = "PNQ" }));
            // The NAME column confirms which procedure answered the pin-code lookup.
            Assert.Equal(("Pune|MH|PNQ", "STATE_DATA"), (pin["KEY"], pin["NAME"]));
            Assert.Equal("DEL", Row(repository.getConsineeMasterCityData(new ConsineeMasterCityReq { branch = "DEL" }))["KEY"]);
        }

        [Fact]
        public void SubmitSendsEveryField()
        {
            OracleStandIn.Register("CP_CNEE_MAST.BTN_SUBMIT", c =>
            {
                // MSG echoes all seventeen inputs, so Status_Message shows their full order.
                // V_TOLONG and V_FRMLONG come between V_FRMLAT and V_TOLAT.
                c["MSG"] = Inputs(c, "V_RTYPE", "V_BRN", "V_CNEECD", "V_CNEE_NM", "V_CNEE_ADD", "V_CITY", "V_STATE", "V_PIN", "V_CONTACT", "V_REGIS", "V_FRMLAT", "V_TOLONG", "V_FRMLONG", "V_TOLAT", "LGNUSR", "LGNBRN", "V_GST");
                return null;
            });
            var submit = new ConsineeMasterSubmitReq
            {
                rblType = "N", Branch = "BOM", cneeCode = 7, cneeName = "Acme", cneeAddress = "Road 1", cneeCity = "Mumbai", cneeState = "MH", cneePIN = 400001, cneeContactNo = 9800000000,
                cneeRegisNo = "R1", cneefromLat = "19.0", cneeToLong = "72.9", cneeFromlong = "72.8", cneeToLat = "19.1", loginUser = "u", loginBranch = "BOM", GSTIN = "27AAA",
            };

            // The numeric cneeCode, cneePIN and cneeContactNo appear as plain digits. V_FRMLAT,
            // V_TOLONG, V_FRMLONG and V_TOLAT take cneefromLat, cneeToLong, cneeFromlong and
            // cneeToLat.
            Assert.Equal("N|BOM|7|Acme|Road 1|Mumbai|MH|400001|9800000000|R1|19.0|72.9|72.8|19.1|u|BOM|27AAA", repository.ConsineeMasterSubmitData(submit).Status_Message);
        }

        [Fact]
        public void MessageAndNoRows()
        {
            foreach (var name in new[] { "LOAD_DATA", "TXT_CNEE", "GET_CNEE", "CNEE_PIN", "RBL_TYP", "CITY_DATA", "STATE_DATA", "BRN_DATA" })
                OracleStandIn.Register("CP_CNEE_MAST." + name, c => { c["MSG"] = "no " + name; return new[] { new[] { new { KEY = "x" } } }; });

            var load = repository.getConsineeMasterResLoadData(new ConsineeMasterResLoadReq());
            Assert.Equal("no LOAD_DATA", load.Error.Status_Message);
            // With MSG written, the load lists stay null.
            Assert.Null(load.resLoadBrns);
            Assert.Equal("no TXT_CNEE", repository.getConsineeMasterCneeDtl(new ConsineeMasterCneeDtlReq()).Error.Status_Message);
            var tables = new[]
            {
                repository.getConsineeMasterCneeCode(new ConsineeMasterCneeCodeReq()), repository.getConsineeMasterLatLongData(new ConsineeMasterLatLongDataReq()),
                repository.getConsineeMasterRbTypeData(new ConsineeMasterRbTypeReq()), repository.getConsineeMasterStateData(new ConsineeMasterStateReq()),
                repository.getConsineeMasterPinCodeData(new ConsineeMasterPinCodeReq()), repository.getConsineeMasterCityData(new ConsineeMasterCityReq()),
            };
            Assert.Equal(new[] { "GET_CNEE", "CNEE_PIN", "RBL_TYP", "CITY_DATA", "STATE_DATA", "BRN_DATA" }.Select(n => "no " + n), tables.Select(t => t.Rows[0]["Status_Message"]));
            Assert.All(tables, t => Assert.Equal("Status_Message", t.Columns.Cast<DataColumn>().Single().ColumnName));

            // Registering BRN_DATA again must replace the earlier handler for this empty cursor to
            // reach getConsineeMasterCityData, giving zero rows.
            OracleStandIn.Register("CP_CNEE_MAST.BRN_DATA", c => new[] { Array.Empty<object>().Select(_ => new { KEY = "" }) });
            Assert.Equal(0, repository.getConsineeMasterCityData(new ConsineeMasterCityReq()).Rows.Count);
            OracleStandIn.Register("CP_CNEE_MAST.BTN_SUBMIT", c => null);
            // No cursors and no MSG leave Status_Message null.
            Assert.Null(repository.ConsineeMasterSubmitData(new ConsineeMasterSubmitReq()).Status_Message);
        }
    }
}
