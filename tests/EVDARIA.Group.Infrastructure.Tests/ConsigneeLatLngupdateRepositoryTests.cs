/*
 * Checks the consignee latitude/longitude repository against CP_CNEE_LAT_LONG procedures. The Key
 * helper registers a one-row cursor whose KEY echoes chosen inputs joined by '|', then calls a
 * repository method and returns that KEY. Each one-line test therefore states which request fields
 * feed which inputs, and in what order. The submit test shows list items sent as array inputs, and
 * the last test covers MSG, empty cursors and thrown exceptions.
 */
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ConsigneeLatLngupdateRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ConsigneeLatLngupdateRepositoryTests : RepositoryTests<IConsigneeLatLngupdateRepository>
    {
        // Registers the procedure with one row computed from the inputs named, and returns that row's KEY as the table gives it back.
        private static string Key(string procedure, string[] inputs, Func<DataTable> call)
        {
            OracleStandIn.Register("CP_CNEE_LAT_LONG." + procedure, c => new[] { new[] { new { KEY = Inputs(c, inputs), LAT = "19.07" } } });
            var table = call();
            // Checking the fixed LAT value confirms that columns besides KEY are also copied into
            // the table.
            Assert.Equal("19.07", table.Rows[0]["LAT"]);
            // Single fails the test unless the table holds exactly one row.
            return (string)table.Rows.Cast<DataRow>().Single()["KEY"];
        }

        /// <summary>
        /// roleType, divisionCode and regionCode feed ROLE_TYP, DIVCD and V_REGN, and the integer 4
        /// appears as "4".
        /// </summary>
        [Fact]
        public void LoadData() => Assert.Equal("A|4|W", Key("LOAD_DATA", new[] { "ROLE_TYP", "DIVCD", "V_REGN" },
            () => repository.getConsigneeLatLngupdateLoadData(new ConsigneeLatLngupdateLoadReq { roleType = "A", divisionCode = 4, regionCode = "W" })));

        [Fact]
        public void RegionData() => Assert.Equal("W|4", Key("RGN_DATA", new[] { "V_REGN", "DIVCD" },
            () => repository.getConsigneeLatLngupdateRegionData(new ConsigneeLatLngupdateRegionReq { regionCode = "W", divisionCode = 4 })));

        [Fact]
        public void AccountCentreData() => Assert.Equal("4|W|A1", Key("ACNT_DATA", new[] { "DIVCD", "V_REGN", "V_ACNTR" },
            () => repository.getConsigneeLatLngupdateAcCenterData(new ConsigneeLatLngupdateAcCenterReq { divisionCode = 4, regionCode = "W", acCenter = "A1" })));

        /// <summary>
        /// rblType goes to TYP, dropDownCust to V_CCD and dropDownCustomer to V_CUSTOMER.
        /// </summary>
        [Fact]
        public void CustomerDropDownData() => Assert.Equal("C|C1|CN1", Key("DRP_CUST", new[] { "TYP", "V_CCD", "V_CUSTOMER" },
            () => repository.getConsigneeLatLngupdateDropDownCustData(new ConsigneeLatLngupdateCustReq { rblType = "C", dropDownCust = "C1", dropDownCustomer = "CN1" })));

        [Fact]
        public void BranchData() => Assert.Equal("BOM", Key("BRN_DATA", new[] { "V_BRN" },
            () => repository.getConsigneeLatLngupdateBranchData(new ConsigneeLatLngupdatebranchReq { branchCode = "BOM" })));

        /// <summary>
        /// serchvlu feeds V_SRC_VLUE, after SEARCH_TYP and V_BRN.
        /// </summary>
        [Fact]
        public void SearchData() => Assert.Equal("N|BOM|acme", Key("TXT_SEARCH", new[] { "SEARCH_TYP", "V_BRN", "V_SRC_VLUE" },
            () => repository.getConsigneeLatLngupdateSearchData(new ConsigneeLatLngupdateSearchReq { rblType = "N", branchCode = "BOM", serchvlu = "acme" })));

        [Fact]
        public void SubmitSendsTheCoordinatesAsArrays()
        {
            string saved = null;
            // V_LAT_L, V_LONG_L and V_CUSTOMER receive one value per submitReqLists item, rendered
            // comma-joined in the expected string. The other inputs are single values.
            OracleStandIn.Register("CP_CNEE_LAT_LONG.BTN_SUBMIT", c => { saved = Inputs(c, "TYP", "V_CCD", "V_LAT_L", "V_LONG_L", "V_CUSTOMER", "LGNUSR", "V_LAT", "V_LONG"); return null; });

            var result = repository.ConsigneeLatLngupdateSubmitData(new ConsigneeLatLngupdateSubmitReq
            {
                roleType = "A", dropDownCust = "C1", loginUser = "U1", LATITUDE = "19.0", LONGITUDE = "72.8",
                submitReqLists = new() { new() { V_LAT_L = "19.1", V_LONG_L = "72.9", V_CUSTOMER = "CN1" }, new() { V_LAT_L = "18.5", V_LONG_L = "73.8", V_CUSTOMER = "CN2" } },
            });

            // Two items give 19.1,18.5 for V_LAT_L. LATITUDE and LONGITUDE feed V_LAT and V_LONG,
            // and loginUser feeds LGNUSR.
            Assert.Equal("A|C1|19.1,18.5|72.9,73.8|CN1,CN2|U1|19.0|72.8", saved);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessageNoRowsAndFailures()
        {
            // MSG wins over the returned row: the table comes back with only a Status_Message
            // column holding the message, and the KEY row is dropped.
            OracleStandIn.Register("CP_CNEE_LAT_LONG.BRN_DATA", c => { c["MSG"] = "No branch " + c["V_BRN"]; return new[] { new[] { new { KEY = "X" } } }; });
            OracleStandIn.Register("CP_CNEE_LAT_LONG.RGN_DATA", c => new[] { Array.Empty<object>().Select(_ => new { KEY = "" }) });
            OracleStandIn.Register("CP_CNEE_LAT_LONG.BTN_SUBMIT", c => { c["MSG"] = "Not saved"; return null; });
            // The test expects this exception to escape getConsigneeLatLngupdateSearchData.
            OracleStandIn.Register("CP_CNEE_LAT_LONG.TXT_SEARCH", c => throw new InvalidOperationException("ORA-06502"));

            var branch = repository.getConsigneeLatLngupdateBranchData(new ConsigneeLatLngupdatebranchReq { branchCode = "DEL" });

            Assert.Equal("Status_Message", branch.Columns.Cast<DataColumn>().Single().ColumnName);
            Assert.Equal("No branch DEL", branch.Rows[0][0]);
            Assert.Equal(0, repository.getConsigneeLatLngupdateRegionData(new ConsigneeLatLngupdateRegionReq()).Rows.Count);
            Assert.Equal("Not saved", repository.ConsigneeLatLngupdateSubmitData(new ConsigneeLatLngupdateSubmitReq()).Status_Message);
            Assert.Throws<InvalidOperationException>(() => repository.getConsigneeLatLngupdateSearchData(new ConsigneeLatLngupdateSearchReq()));
        }
    }
}
