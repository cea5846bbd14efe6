/*
 * Tests the ChallanToTEV repository over the CP_TCS_ADD_CHALLAN package: three branch lists, fleet
 * data in three cursors, challan, grid and show data, and a submit that passes the challan rows as
 * parallel arrays. Handlers echo their inputs into returned columns, so the expected values tie
 * each request property to a parameter name. The last test covers MSG outputs, empty cursors and
 * exceptions.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ChallanToTEVRepositoryTests : RepositoryTests<IChallanToTEVRepository>
    {
        /// <summary>
        /// Registers a handler that returns one row: BRNCD joins the named inputs with "/", and
        /// BRNNM is the procedure name, so each result also shows which procedure ran.
        /// </summary>
        private static void Branches(string procedure, params string[] inputs) =>
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN." + procedure, call => new[] { new[] { new { BRNCD = string.Join("/", inputs.Select(n => call[n])), BRNNM = procedure } } });

        [Fact]
        public void BranchListsOfThreeProcedures()
        {
            Branches("ACNTR_DATA", "V_REGN", "V_ACNTR");
            Branches("BRN_DATA", "V_ACNTR");
            // LOAD_DATA reads four inputs, so "A/W/AC1/PN" maps RoleType, RegionCode, AcntrCode
            // and BranchCode to ROLE_TYP, V_REGN, V_ACNTR and V_BRN.
            Branches("LOAD_DATA", "ROLE_TYP", "V_REGN", "V_ACNTR", "V_BRN");
            var request = new ChallanToTEVBranchDataRequestVM { RoleType = "A", RegionCode = "W", AcntrCode = "AC1", BranchCode = "PN" };

            var acntr = repository.ChallanToTEVAnctrDataList(request).challanToTEVBranchDatas.Single();
            var branch = repository.ChallanToTEVBranchDataList(request).challanToTEVBranchDatas.Single();
            var load = repository.ChallanToTEVLoadBranchDataList(request).challanToTEVBranchDatas.Single();

            Assert.Equal(("W/AC1", "ACNTR_DATA"), (acntr.BRNCD, acntr.BRNNM));
            // BRN_DATA is registered to read only V_ACNTR, so its BRNCD is just the account code.
            Assert.Equal(("AC1", "BRN_DATA"), (branch.BRNCD, branch.BRNNM));
            Assert.Equal(("A/W/AC1/PN", "LOAD_DATA"), (load.BRNCD, load.BRNNM));
        }

        [Fact]
        public void FleetDataInThreeCursors()
        {
            // The first cursor echoes V_FLTNO_I and the other two echo V_FLTNO, so FleetNoI and
            // FleetNo feed different parameters; the cursors map to the P, R and S lists in that
            // order.
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.FLEET_DATA", call => new[]
            {
                new[] { new { FLTNO = call["V_FLTNO_I"], VEHNO = "P" } }, new[] { new { FLTNO = call["V_FLTNO"], VEHNO = "R" } }, new[] { new { FLTNO = call["V_FLTNO"], VEHNO = "S" } },
            });

            var result = repository.ChallanToTEVFleetDataList(new ChallanToTEVFleetDataRequestVM { FleetNoI = "F1", FleetNo = "F2" });

            Assert.Equal(("F1", "P"), (result.challanToTEVFleetDataPs.Single().FLTNO, result.challanToTEVFleetDataPs[0].VEHNO));
            Assert.Equal(("F2", "R"), (result.challanToTEVFleetDataRs.Single().FLTNO, result.challanToTEVFleetDataRs[0].VEHNO));
            Assert.Equal("S", result.challanToTEVFleetDataS.Single().VEHNO);
        }

        [Fact]
        public void ChallanGridAndShowData()
        {
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.CLN_DATA", call => new[] { new[] { new { CLNBRN = call["V_CLNBRN"], CLNNO = call["V_CLNNO"], CLNDT = call["V_CLNDT"] } } });
            // CLNNO is built from V_BRN, showing that BranchCode reaches V_BRN for the grid.
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.GRID_DATA", call => new[] { new[] { new { FLTNO = call["V_FLTNO"], CLNNO = call["V_BRN"] + "/1", CLNDT = "01-12-2026" } } });
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.SHOW_DATA", call => new[] { new[] { new { FLTNO = call["V_FLTNO"], TEVNO = "TEV/" + call["V_BRN"] } } });
            // The same grid request object serves both GRID_DATA and SHOW_DATA.
            var grid = new ChallanToTEVGridDataRequestVM { FleetNo = "F2", BranchCode = "PN" };

            var challan = repository.ChallanToTEVChallanDataList(new ChallanToTEVChallanDataRequestVM { ChallanBranch = "PN", ChallanNo = "C7", ChallanDate = "01-12-2026" }).challanToTEVChallanDatas.Single();
            var row = repository.ChallanToTEVGridDataList(grid).challanToTEVGridDatas.Single();
            var show = repository.ChallanToTEVshowDataList(grid).challanToTEVshowDatas.Single();

            Assert.Equal(("PN", "C7", "01-12-2026"), (challan.CLNBRN, challan.CLNNO, challan.CLNDT));
            Assert.Equal(("F2", "PN/1"), (row.FLTNO, row.CLNNO));
            Assert.Equal(("F2", "TEV/PN"), (show.FLTNO, show.TEVNO));
        }

        [Fact]
        public void SubmitSendsTheChallansAsArrays()
        {
            string seen = null;
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.BTN_SUBMIT", call =>
            {
                // The four text columns are cast to string[] and V_ACTWT to double[], each joined
                // with ","; the casts throw if the repository binds those parameters as any other
                // type.
                seen = $"{call["V_SBMT"]}|{call["V_TEVNO"]}|" + string.Join("|", new[] { "V_CLNBRN", "V_CLNDT", "V_CLNNO", "V_SCHDT" }.Select(n => string.Join(",", (string[])call[n])))
                    + "|" + string.Join(",", (double[])call["V_ACTWT"]);
                return null;
            });

            var result = repository.ChallanToTEVsaveData(new ChallanToTEVsaveDataRequestVM { SubmitFlag = "Y", Tevno = "T1", challanToTEVsaveDatas = new()
            {
                new() { ClnBrn = "PN", ClnDate = "01-12-2026", ClnNo = "C7", ScheduleDate = "02-12-2026", ActualWt = 1.5 },
                new() { ClnBrn = "NS", ClnDate = "03-12-2026", ClnNo = "C8", ScheduleDate = "04-12-2026", ActualWt = 2 },
            } });

            // Each array holds the two rows in request order, e.g. ActualWt 1.5 and 2 give
            // "1.5,2".
            Assert.Equal("Y|T1|PN,NS|01-12-2026,03-12-2026|C7,C8|02-12-2026,04-12-2026|1.5,2", seen);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessageNoRowsAndFailure()
        {
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.BRN_DATA", call => { call["MSG"] = "No branch under " + call["V_ACNTR"]; return null; });
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.FLEET_DATA", call => { call["MSG"] = "Fleet not found"; return null; });
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.BTN_SUBMIT", call => { call["MSG"] = "TEV closed"; return null; });
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.GRID_DATA", call => new[] { Array.Empty<object>().Select(_ => new { FLTNO = "" }) });
            OracleStandIn.Register("CP_TCS_ADD_CHALLAN.SHOW_DATA", call => throw new InvalidOperationException("ORA-01403"));

            var branches = repository.ChallanToTEVBranchDataList(new ChallanToTEVBranchDataRequestVM { AcntrCode = "AC9" });
            var fleet = repository.ChallanToTEVFleetDataList(new ChallanToTEVFleetDataRequestVM());
            var grid = repository.ChallanToTEVGridDataList(new ChallanToTEVGridDataRequestVM());

            Assert.Equal("No branch under AC9", branches.Error.Status_Message);
            // A MSG from a list procedure leaves that list null.
            Assert.Null(branches.challanToTEVBranchDatas);
            Assert.Equal("Fleet not found", fleet.Error.Status_Message);
            Assert.Null(fleet.challanToTEVFleetDataPs);
            // A default request, with no rows set here, still reaches BTN_SUBMIT and returns its
            // MSG as the status message.
            Assert.Equal("TEV closed", repository.ChallanToTEVsaveData(new ChallanToTEVsaveDataRequestVM()).Status_Message);
            // A single empty cursor gives "No Data Found" for the grid.
            Assert.Equal("No Data Found", grid.Error.Status_Message);
            // The exception from SHOW_DATA propagates unchanged.
            Assert.Throws<InvalidOperationException>(() => repository.ChallanToTEVshowDataList(new ChallanToTEVGridDataRequestVM()));
        }
    }
}
