/*
 * Checks that the bad-GPS entry repository passes request fields to the CP_VEH_BAD_GPS procedures
 * and maps their result sets. Each handler builds rows from anonymous objects, often putting
 * Inputs(...) of the call into a column, so the assertion shows which request fields reached which
 * parameters and in what order. The save test shows a list of events flattened into one array per
 * field, and the grid test shows two result sets mapped to two lists. The last test covers a
 * lookup message, a save message and a thrown failure.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.VehicleBadGPSEntryRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class VehicleBadGPSEntryRepositoryTests : RepositoryTests<IVehicleBadGPSEntryRepository>
    {
        [Fact]
        public void BranchesOfARegion()
        {
            // A handler returns an array of result sets, each an array of rows; here there is one
            // set with one row.
            OracleStandIn.Register("CP_VEH_BAD_GPS.GET_BRN", c => new[] { new[] { new { BRNCD = Inputs(c, "DIVCD", "RGNCD"), BRNNM = "Mumbai" } } });

            var row = repository.getVehicleBadGPSEntryBrnDtlData(new VehicleBadGPSEntryReqBrnDtl { divCode = 4, regionCode = "W" }).entryBrnDtls.Single();

            // divCode 4 and region W come back as 4|W, which confirms DIVCD is bound before RGNCD.
            Assert.Equal(("4|W", "Mumbai"), (row.BRNCD, row.BRNNM));
        }

        [Fact]
        public void VehicleTypes()
        {
            OracleStandIn.Register("CP_VEH_BAD_GPS.GET_VEHTYP", c => new[] { new[] { new { BDYTYP = Inputs(c, "DIVCD"), BDYTYPNM = "Trailer" } } });

            var row = repository.getVehicleBadGPSEntryVehTypeData(new VehicleBadGPSEntryReqVehType { divCode = 6 }).entryVehTypes.Single();

            Assert.Equal(("6", "Trailer"), (row.BDYTYP, row.BDYTYPNM));
        }

        [Fact]
        public void ShowButton()
        {
            // All six filter inputs are echoed into VEHNO, and FLTBRN is echoed on its own to
            // check that it maps to its own column.
            OracleStandIn.Register("CP_VEH_BAD_GPS.SHOWBTN", c => new[] { new[] { new { VEHNO = Inputs(c, "TYP", "DIVCD", "LGNBRN", "RGNCD", "FLTBRN", "VEHNO"), FLTBRN = c["FLTBRN"] } } });

            var row = repository.getVehicleBadGPSEntryShowData(new VehicleBadGPSEntryReqShow { type = "V", divCode = 4, loginBrn = "BOM", regionCode = "W", fleetBrn = "PNQ", vehNo = "MH01" }).entryShows.Single();

            Assert.Equal(("V|4|BOM|W|PNQ|MH01", "PNQ"), (row.VEHNO, row.FLTBRN));
        }

        [Fact]
        public void StatesAndDistricts()
        {
            // Two rows in one set; the assertion checks that their order is kept.
            OracleStandIn.Register("CP_VEH_BAD_GPS.GET_STATE", c => new[] { new[] { new { STATECD = "27", STATENM = "Maharashtra" }, new { STATECD = "29", STATENM = "Karnataka" } } });
            // DIST is the state code plus 01, so 27 gives 2701.
            OracleStandIn.Register("CP_VEH_BAD_GPS.GET_DIST", c => new[] { new[] { new { DIST = Inputs(c, "STATECD") + "01", DISTNM = "Pune" } } });

            var states = repository.getVehicleBadGPSEntryStateData(new VehicleBadGPSEntryReqState()).entryStates;
            var district = repository.getVehicleBadGPSEntryDistrictData(new VehicleBadGPSEntryReqDistrict { stateCode = "27" }).entryDistricts.Single();

            Assert.Equal(new[] { "Maharashtra", "Karnataka" }, states.Select(s => s.STATENM));
            Assert.Equal(("2701", "Pune"), (district.DIST, district.DISTNM));
        }

        [Fact]
        public void SaveSendsTheEventsAsArrays()
        {
            string saved = null;
            // Per the expected text below, single inputs are joined with '|' and the elements of
            // an array input with ','.
            OracleStandIn.Register("CP_VEH_BAD_GPS.BTNSAVE", c => { saved = Inputs(c, "PUSER", "FLTBRN", "VEHNO", "DOCTYP", "DOCBRN", "DOCNO", "DOCDATE", "STATECD", "DIST", "LOC", "EVNTTYP", "EVNTDT"); return null; });

            var result = repository.VehicleBadGPSEntrySaveData(new VehicleBadGPSEntryReqSave
            {
                user = "U1", fleetBrn = "PNQ",
                reqSaveLists = new()
                {
                    new() { VEHNO = "MH01", DOCTYP = "T", DOCBRN = "BOM", DOCNO = "1", DOCDATE = "01-12-2026", STATECD = "27", DIST = "2701", LOC = "Hadapsar", EVNTTYP = "E", EVNTDT = "02-12-2026" },
                    new() { VEHNO = "MH02", DOCTYP = "T", DOCBRN = "BOM", DOCNO = "2", DOCDATE = "03-12-2026", STATECD = "29", DIST = "2901", LOC = "Hosur", EVNTTYP = "G", EVNTDT = "04-12-2026" },
                },
            });

            // Both events go in one call: each per-event field becomes an array in list order, for
            // example VEHNO as MH01,MH02, while user and fleet branch stay single values.
            Assert.Equal("U1|PNQ|MH01,MH02|T,T|BOM,BOM|1,2|01-12-2026,03-12-2026|27,29|2701,2901|Hadapsar,Hosur|E,G|02-12-2026,04-12-2026", saved);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void GridViewGivesTwoLists()
        {
            // The first result set feeds entryGridViewData1s and the second feeds
            // entryGridViewData2s, so the order of the sets matters.
            OracleStandIn.Register("CP_VEH_BAD_GPS.GRIDVIEW", c => new object[] { new[] { new { REFID = Inputs(c, "REFID", "DOCTYP", "EVNTTYP"), DOCTYP = c["DOCTYP"] } }, new[] { new { REFID = c["REFID"], EVNTTYP = c["EVNTTYP"] } } });

            var result = repository.VehicleBadGPSEntryGridViewData(new VehicleBadGPSEntryReqGridView { refId = "R1", docTyp = "T", evntTyp = "E" });

            Assert.Equal(("R1|T|E", "T"), (result.entryGridViewData1s.Single().REFID, result.entryGridViewData1s[0].DOCTYP));
            Assert.Equal(("R1", "E"), (result.entryGridViewData2s.Single().REFID, result.entryGridViewData2s[0].EVNTTYP));
        }

        [Fact]
        public void MessagesAndFailures()
        {
            // This package reports messages through ERRMSG, not MSG.
            OracleStandIn.Register("CP_VEH_BAD_GPS.GET_DIST", c => { c["ERRMSG"] = "No district in " + c["STATECD"]; return null; });
            OracleStandIn.Register("CP_VEH_BAD_GPS.BTNSAVE", c => { c["ERRMSG"] = "Duplicate event"; return null; });
            OracleStandIn.Register("CP_VEH_BAD_GPS.GRIDVIEW", c => throw new InvalidOperationException("ORA-00942"));

            var districts = repository.getVehicleBadGPSEntryDistrictData(new VehicleBadGPSEntryReqDistrict { stateCode = "99" });

            Assert.Equal("No district in 99", districts.Error.Status_Message);
            // When a message is set, the district list stays null.
            Assert.Null(districts.entryDistricts);
            Assert.Equal("Duplicate event", repository.VehicleBadGPSEntrySaveData(new VehicleBadGPSEntryReqSave()).Status_Message);
            // The exception thrown by GRIDVIEW is expected to reach the caller.
            Assert.Throws<InvalidOperationException>(() => repository.VehicleBadGPSEntryGridViewData(new VehicleBadGPSEntryReqGridView()));
        }
    }
}
