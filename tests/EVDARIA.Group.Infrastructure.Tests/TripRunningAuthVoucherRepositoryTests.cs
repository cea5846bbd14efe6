/*
 * Tests the trip running authorisation voucher repository against three groups of procedures:
 * CP_TEV_IBL_OBL, cp_erav_pkg and CP_DYNAMIC_ROUTE. It also runs SQL command texts that
 * SqlCommands builds. Echo and Save register handlers that report the named inputs, through a
 * returned IN column or through the saved dictionary. Cursors lets one handler return several
 * cursors. The asserts check parameter binding, cursor-to-list mapping, output parameters, and
 * what happens on messages, empty cursors, unregistered commands and exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.TripRunningAuthVoucherDRouteRequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ViewModel;
using Oracle.ManagedDataAccess.Client;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using Cln = EVDARIA.Group.Common.RequestModel.TripRunningAuthVoucherDRouteCln;
using Way = EVDARIA.Group.Common.RequestModel.TripRunningAuthVoucherDRouteWaySeq;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class TripRunningAuthVoucherRepositoryTests : RepositoryTests<ITripRunningAuthVoucherRepository>
    {
        // The named inputs as the procedure received them, joined with "/" (an array's items with ",").
        private static string In(OracleCall call, params string[] names) =>
            string.Join("/", names.Select(n => call[n] is Array a ? string.Join(",", a.Cast<object>()) : call[n]));

        // A procedure whose one cursor has one row: its named inputs, in column IN.
        private static void Echo(string name, params string[] inputs) =>
            OracleStandIn.Register(name, c => new[] { new[] { new { IN = In(c, inputs) } } });

        // A procedure that keeps its named inputs in saved[name] and returns no cursor.
        private readonly Dictionary<string, string> saved = new Dictionary<string, string>();
        /// <summary>
        /// xUnit creates a new instance for each test, so saved starts empty in each test and holds
        /// only the procedures that ran in it.
        /// </summary>
        private void Save(string name, params string[] inputs) => OracleStandIn.Register(name, c => { saved[name] = In(c, inputs); return null; });

        /// <summary>
        /// Cursors puts cursors of different anonymous types in one array. Their order is the order
        /// in which the repository fills its lists.
        /// </summary>
        private static object[] Cursors(params IEnumerable[] cursors) => cursors;

        [Fact]
        public void SelectionScreensReadTheirCursors()
        {
            // SHOW_BRNSEL answers three cursors: fleets, banks and branches. Each one echoes
            // different inputs, so a list filled from the wrong cursor would fail its assert.
            OracleStandIn.Register("CP_TEV_IBL_OBL.SHOW_BRNSEL", c => Cursors(
                new[] { new { FLTNO = In(c, "DIV", "LGNBRN", "BRNCD", "ACNTRCD", "SERTYP"), FLTBRN = "F" } },
                new[] { new { BNKCD = In(c, "ACNTRCD"), BNKACNO = "1" } }, new[] { new { BRNCD = In(c, "BRNCD"), BRNNM = "N" } }));
            OracleStandIn.Register("CP_TEV_IBL_OBL.SHOW_FLTSEL", c => Cursors(
                new[] { new { VEHNO = In(c, "DIV", "FLTNO", "BRNCD"), LAT = "1" } }, new[] { new { FLTNO = In(c, "FLTNO"), MODEL = "M" } }));
            // SHOW_OBL answers six cursors, each with one distinct value, so each of the six lists
            // can be checked separately.
            OracleStandIn.Register("CP_TEV_IBL_OBL.SHOW_OBL", c => Cursors(new[] { new { VEHNO = In(c, "FLTNO", "FLTBRN", "VEHNO") } },
                new[] { new { TYRNO = "T1" } }, new[] { new { INSPDT = "D1" } }, new[] { new { DRVRNM = "A" } }, new[] { new { CLEANERNM = "B" } }, new[] { new { FLTBRN = "S" } }));

            var branch = repository.getTripRunningAuthVoucherBranchSelection(new TripRunningAuthVoucherBranchSelectionRequestVM { divisionCode = "1", loginBranch = "BOM", branchCode = "DEL", acCntrCode = "AC", serviceType = "F" });
            var fleet = repository.getTripRunningAuthVoucherFleetSelection(new TripRunningAuthVoucherFleetSelectionRequestVM { divisionCode = "1", fleetNumber = "FL9", branchCode = "DEL" });
            var obl = repository.getTripRunningAuthVoucherShowOBL(new TripRunningAuthVoucherShowOBLRequestVM { fleetNumber = "FL9", fleetBranch = "DEL", vehNumber = "MH01" });

            Assert.Null(branch.Error);
            Assert.Equal(("1/BOM/DEL/AC/F", "AC", "DEL"), (branch.branchSelectionFleetDtls.Single().FLTNO, branch.branchSelectionBankDtls.Single().BNKCD, branch.branchSelectionBrnDtls.Single().BRNCD));
            Assert.Equal(("1/FL9/DEL", "FL9", "M"), (fleet.fleetSelectionGPSDatas.Single().VEHNO, fleet.fleetSelectionVehDatas[0].FLTNO, fleet.fleetSelectionVehDatas[0].MODEL));
            Assert.Equal("FL9/DEL/MH01", obl.voucherShowOBLVehDtls.Single().VEHNO);
            // The values "T1 D1 A B S" come, in order, from cursors two to six.
            Assert.Equal("T1 D1 A B S", string.Join(" ", obl.voucherShowOBLTyrInspDtls[0].TYRNO, obl.voucherShowOBLVehInspDtls[0].INSPDT,
                obl.voucherShowOBLNameDtl1s[0].DRVRNM, obl.voucherShowOBLNameDtl2s[0].CLEANERNM, obl.voucherShowOBLstockVehDtls[0].FLTBRN));
        }

        [Fact]
        public void DriversChallansFuelAndGps()
        {
            OracleStandIn.Register("cp_tev_ibl_obl.SHOW_DRIVER", c => Cursors(new[] { new { DRVRCD = In(c, "FLTBRN", "DRVRCD1") } }, new[] { new { DRVRCD = In(c, "DRVRCD2"), LICNO = "L" } }));
            // This cursor has two rows; the assert shows they are kept in order.
            OracleStandIn.Register("cp_tev_ibl_obl.SHOW_IBLCLN", c => new[] { new[] { new { CLNNO = In(c, "LGNBRN", "BRNCD", "LRYNO") }, new { CLNNO = "2" } } });
            OracleStandIn.Register("cp_tev_ibl_obl.SHOW_OBLCLN", c => new[] { new[] { new { CLNNO = In(c, "LGNBRN", "BRNCD", "LRYNO", "FLTNO"), FLTNO = "F" } } });
            // The handler sets the FUEL_MA_FLAG output and also returns a cursor; MaFlag takes the
            // flag and fuelInfoList takes the rows.
            OracleStandIn.Register("CP_TEV_IBL_OBL.GET_FUEL_INFO_MA", c => { c["FUEL_MA_FLAG"] = "A"; return new[] { new[] { new { FUELBRN = In(c, "FLEETNO", "FCITY", "TCITY", "DOCBRN", "DOCTYP") } } }; });
            OracleStandIn.Register("CP_TEV_IBL_OBL.GET_FUEL_INFO", c => new[] { new[] { new { FUELBRN = In(c, "DIVCD", "FLEETNO", "FCITY", "TCITY"), FUELLTRS = "90" } } });
            // GET_GPS answers two cursors: vehicle positions and pending vouchers.
            OracleStandIn.Register("cp_tev_ibl_obl.GET_GPS", c => Cursors(new[] { new { VEHNO = In(c, "FLEETNO"), LOC = "PUNE" } }, new[] { new { VOUNO = "V7" } }));

            var drivers = repository.getTripRunningAuthVoucherDriverData(new TripRunningAuthVoucherDriverDataRequestVM { fleetBranch = "DEL", driverCd1 = "D1", driverCd2 = "D2" });
            var ibl = repository.getTripRunningAuthVoucherIBLChallanData(new TripRunningAuthVoucherIBLChallanRequestVM { loginBranch = "BOM", branchCode = "DEL", lorryNo = "L1" });
            var obl = repository.getTripRunningAuthVoucherOBLChallanData(new TripRunningAuthVoucherOBLChallanRequestVM { loginBranch = "BOM", branchCode = "DEL", lorryNo = "L1", fleetNo = "F9" });
            var fuel = repository.getTripRunningAuthVoucherFuelInfoData(new TripRunningAuthVoucherFuelRequestVM { fleetNo = "F9", fromCity = "A", toCity = "B", docBranch = "DEL", docType = "T" });
            var ccs = repository.getTripRunningAuthVoucherFuelInfoCCS(new TripRunningAuthVoucherFuelInfoCCSRequestVM { divisionCode = "6", fleetNo = "F9", fromCity = "A", toCity = "B" });
            var gps = repository.getTripRunningAuthVoucherGPSData(new TripRunningAuthVoucherGPSRequestVM { fleetNo = "F9" });

            Assert.Equal(("DEL/D1", "D2", "L"), (drivers.voucherDriverDataResp1s.Single().DRVRCD, drivers.voucherDriverDataResp2s[0].DRVRCD, drivers.voucherDriverDataResp2s[0].LICNO));
            Assert.Equal(new[] { "BOM/DEL/L1", "2" }, ibl.voucherIBLChallans.Select(r => r.CLNNO));
            Assert.Equal(("BOM/DEL/L1/F9", "F"), (obl.voucherOBLChallans.Single().CLNNO, obl.voucherOBLChallans[0].FLTNO));
            Assert.Equal(("F9/A/B/DEL/T", "A"), (fuel.fuelInfoList.Single().FUELBRN, fuel.MaFlag));
            Assert.Equal(("6/F9/A/B", "90"), (ccs.voucherFuelInfoCCs.Single().FUELBRN, ccs.voucherFuelInfoCCs[0].FUELLTRS));
            Assert.Equal(("F9", "PUNE", "V7"), (gps.authVoucherGPs.Single().VEHNO, gps.authVoucherGPs[0].LOC, gps.authVoucherGPSPendingTEVs.Single().VOUNO));
        }

        [Fact]
        public void TablesOfOneCursor()
        {
            // Each of these fourteen procedures answers one row whose IN column lists its named
            // inputs.
            Echo("CP_TEV_IBL_OBL.GET_DISTRICT", "CITY");
            Echo("CP_TEV_IBL_OBL.GET_PIN", "CITY", "DIST", "STCD");
            Echo("CP_TEV_IBL_OBL.GET_DLYDTL", "BRNCD", "NEXTBRN");
            Echo("CP_TEV_IBL_OBL.GET_BANKDTL", "ACNTRCD");
            Echo("CP_TEV_IBL_OBL.GET_BANKACNO", "ACNTRCD", "BANKACCD");
            Echo("CP_TEV_IBL_OBL.FUEL_BRN_CHNG", "FUELBRN", "DIV_CODE", "FRMCITY", "TOCITY");
            Echo("CP_TEV_IBL_OBL.ERAVSUGGEST", "BKGBRN", "FRMCITY", "FRMSTATE", "FRMDIST", "FRMPIN", "TOCITY", "FLTBRN", "BODY");
            Echo("CP_TEV_IBL_OBL.GET_TOLLDTL", "ROUTID", "MODETYP");
            Echo("CP_TEV_IBL_OBL.GET_ENRDTL", "FLEETNO", "VOUDT", "FRMCITY", "TOCITY", "MODETYP");
            Echo("CP_TEV_IBL_OBL.SHOW_IDCLN", "BRNCD", "LRYNO");
            Echo("CP_TEV_IBL_OBL.GET_TOCITY_ID", "DIVCD", "TOBRN");
            Echo("cp_tev_ibl_obl.GET_IDFUEL_INFO", "DIVCD");
            Echo("cp_tev_ibl_obl.IDTEV_PAID_BRANCH", "DIVCD", "FLEETBRN", "DPRBRANCH");
            Echo("cp_tev_ibl_obl.GET_FUEL_BRN", "DIVCD", "FCITY", "TCITY");

            // The calls are listed in the same order as the Echo registrations, and the assert's
            // expected values follow that order.
            var tables = new[]
            {
                repository.getTripRunningAuthVoucherDistrictData(new TripRunningAuthVoucherDistrictRequestVM { city = "PUNE" }),
                repository.getTripRunningAuthVoucherPinData(new TripRunningAuthVoucherPinRequestVM { city = "PUNE", dist = "D", stCd = "MH" }),
                repository.getTripRunningAuthVoucherDlyData(new TripRunningAuthVoucherDlyRequestVM { branchCd = "DEL", nextBranch = "BOM" }),
                repository.getTripRunningAuthVoucherBankDtl(new TripRunningAuthVoucherBankDtlRequestVM { acCntrCode = "AC" }),
                repository.getTripRunningAuthVoucherBankAccNoDtl(new TripRunningAuthVoucherBankAcNoDtlRequestVM { acCntrCode = "AC", bankAcCode = "B1" }),
                repository.getTripRunningAuthVoucherFuelBrnDtl(new TripRunningAuthVoucherFuelBrnDtlRequestVM { fuelBranch = "FB", divisionCode = "1", fromCity = "A", toCity = "B" }),
                repository.getTripRunningAuthVoucherERAVSuggestDtl(new TripRunningAuthVoucherERAVSuggestRequestVM { bkgBranch = "DEL", fromCity = "A", fromState = "S", fromDist = "D", fromPIN = 411001, toCity = "B", fleetBrn = "F", body = "OPEN" }),
                repository.getTripRunningAuthVoucherTollData(new TripRunningAuthVoucherTollRequestVM { routId = "R1", modeType = "C" }),
                repository.getTripRunningAuthVoucherEnrouteData(new TripRunningAuthVoucherEnrouteRequestVM { fleetNo = "F9", VoucherDt = "01-12-2026", fromCity = "A", toCity = "B", modeType = "C" }),
                repository.TripRunningAuthVoucherIdCln(new TripRunningAuthVoucherIdClnRequestVM { BranchCode = "DEL", LorryNo = "L1" }),
                repository.TripRunningAuthVoucherToCity(new TripRunningAuthVoucherToCityRequestVM { divCode = "1", ToBranchCode = "BOM" }),
                repository.TripRunningAuthVoucherIdFuelInfo(new TripRunningAuthVoucherIdFuelInfoRequestVM { DivisionCode = "1" }),
                repository.TripRunningAuthVoucherIdTevPaidBranch(new TripRunningAuthVoucherIdTevPaidBranchRequestVM { DivCode = "1", FleetBranch = "F", BranchCode = "DEL" }),
                repository.TripRunningAuthVoucherGetFuelBranch(new TripRunningAuthVoucherGetFuelBranchRequestVM { DivCode = "1", Fcity = "A", Tcity = "B" }),
            };

            // The numeric fromPIN 411001 appears as "411001". GET_IDFUEL_INFO binds only DIVCD, so
            // it gives just "1".
            Assert.Equal(new[] { "PUNE", "PUNE/D/MH", "DEL/BOM", "AC", "AC/B1", "FB/1/A/B", "DEL/A/S/D/411001/B/F/OPEN", "R1/C", "F9/01-12-2026/A/B/C", "DEL/L1", "1/BOM", "1", "1/F/DEL", "1/A/B" },
                tables.Select(t => t.Rows.Cast<DataRow>().Single()["IN"]));
        }

        [Fact]
        public void TablesOfChallanLists()
        {
            // SHOWBTN receives fleetNo as one value and each field of the request list as an
            // array.
            Echo("CP_TEV_IBL_OBL.SHOWBTN", "FLTNO", "V_CITY", "V_CLNNO", "V_FRMBRN", "V_CLNDT", "V_TOBRN");
            Echo("CP_TEV_IBL_OBL.HANDLOADADVTEMPCAL", "FLTNO", "TEMPREFID", "BRNCD", "DLYBRN", "FLTBRN", "CITY", "VOUDT", "FRMBRN", "TOBRN", "CLNDT", "CLNNO", "SDLDT", "ACTWGT");

            var showBtn = repository.getTripRunningAuthVoucherShowBtn(new TripRunningAuthVoucherShowBtnRequestVM { fleetNo = "F9", voucherShowBtnReqLists = new()
            {
                new() { V_CITY = "A", V_CLNNO = "C1", V_FRMBRN = "DEL", V_CLNDT = "01", V_TOBRN = "BOM" }, new() { V_CITY = "B", V_CLNNO = "C2", V_FRMBRN = "DEL", V_CLNDT = "02", V_TOBRN = "PNQ" },
            } });
            var loadAdvice = repository.getTripRunningAuthVoucherHandLoadAdvTempDtl(new TripRunningAuthVoucherLoadAdvTempRequestVM { fleetNo = "F9", tempRefId = "T", branchCode = "DEL", dlyBranch = "BOM",
                fleetBranch = "F", city = "A", voucherDt = "03", voucherLoadAdvTempReqLists = new() { new() { SDLDT = "04", CLNDT = "01", CLNNO = "C1", FRMBRN = "DEL", TOBRN = "BOM", ACTWGT = 7 } } });

            // The two list items give "A,B", "C1,C2", "DEL,DEL", "01,02" and "BOM,PNQ"; a repeated
            // value such as DEL stays repeated.
            Assert.Equal("F9/A,B/C1,C2/DEL,DEL/01,02/BOM,PNQ", showBtn.Rows[0]["IN"]);
            // A list with one item gives one-element arrays, so its values show without commas.
            Assert.Equal("F9/T/DEL/BOM/F/A/03/DEL/BOM/01/C1/04/7", loadAdvice.Rows[0]["IN"]);
        }

        [Fact]
        public void OutputsOfCostAndTripProcedures()
        {
            OracleStandIn.Register("cp_tev_ibl_obl.GET_COST", c =>
            {
                c["REFR_FUEL"] = In(c, "FLTNO", "VEHNO", "MODEL", "FRMCITY", "TOCITY", "MAX_KM", "CLNNO", "CLNBRN", "CLNDT");
                // The six outputs get 10 to 15 in this order, so the assert catches any two
                // outputs read into each other's properties.
                foreach (var (name, i) in new[] { "TOLLCASH", "CASHTOLL", "FASTTAGTOLL", "FASTAG_AMT", "TRIPCOST", "REVENUE" }.Select((n, i) => (n, i))) c[name] = 10.0 + i;
                return null;
            });
            OracleStandIn.Register("cp_tev_ibl_obl.EMP_TRIP_DTL", c =>
            {
                // MAXKM goes in as 300 and comes back as 301, which proves it is bound as an
                // input-output parameter and read back after the call.
                c["MAXKM"] = (double)c["MAXKM"] + 1;
                // KMPL is 4.5 only when all six inputs arrive in this order, and 0 otherwise.
                c["KMPL"] = In(c, "FRMBRN", "TOBRN", "FLTNO", "FLTBRN", "LDFLAG", "TO_CITY") == "A/B/F9/F/L/C" ? 4.5 : 0;
                c["OFLV"] = 3.0;
                return null;
            });
            OracleStandIn.Register("cp_tev_ibl_obl.HAPPYCCARDTL", c => { c["CASHCARDNO"] = In(c, "DRVR1", "FLTBRN"); c["REC_AMT"] = 500.0; c["REC_PER"] = 5.0; return null; });
            // DSL_RATE is 92.5 only for branch DEL, voucher date "01" and cost code CC.
            OracleStandIn.Register("cp_tev_ibl_obl.GET_VENDOR_RATE_DSL", c => { c["DSL_RATE"] = In(c, "BRNCD", "VOUDATE", "COSTCODE") == "DEL/01/CC" ? 92.5 : 0; return null; });
            // CCSCORE_DTL answers both through outputs (balance and trip count) and through a
            // cursor.
            OracleStandIn.Register("cp_tev_ibl_obl.CCSCORE_DTL", c => { c["BALANCE_AMT"] = 75.0; c["US_TRPCNT"] = 2.0; return new[] { new[] { new { FLTNO = In(c, "FLTNO"), AMT = "75" } } }; });

            var cost = repository.getTripRunningAuthVoucherCostData(new TripRunningAuthVoucherCostRequestVM { fleetNo = "F9", vehNo = "V", model = "M", fromCity = "A", toCity = "B", maxKM = 300,
                voucherCostReqLists = new() { new() { CLNNO = "C1", CLNBRN = "DEL", CLNDT = "01" }, new() { CLNNO = "C2", CLNBRN = "BOM", CLNDT = "02" } } });
            var trip = repository.getTripRunningAuthVoucherEmpTripDtl(new TripRunningAuthVoucherEmpTripDtlRequestVM { fromBrn = "A", toBrn = "B", fleetNo = "F9", fleetBrn = "F", ldFlag = "L", toCity = "C", MAXKM = 300 });
            var happyCar = repository.getTripRunningAuthVoucherHappyCarData(new TripRunningAuthVoucherHappyCarRequestVM { driverCode = "D1", fleetbranch = "F" });
            var rate = repository.getTripRunningAuthVoucherVendorRateDSL(new TripRunningAuthVoucherVendorRateDSLRequestVM { branchCode = "DEL", voudate = "01", costCode = "CC" });
            var core = repository.getTripRunningAuthVoucherCCSCoreData(new TripRunningAuthVoucherCCSCoreRequestVM { fleetNo = "F9" });

            Assert.Equal("F9/V/M/A/B/300/C1,C2/DEL,BOM/01,02", cost.REFR_FUEL);
            Assert.Equal(new[] { 10.0, 11, 12, 13, 14, 15 }, new[] { cost.TOLLCASH, cost.CASHTOLL, cost.FASTTAGTOLL, cost.FASTAG_AMT, cost.TRIPCOST, cost.REVENUE });
            // On success the trip Error object exists, but its message is null.
            Assert.Equal((301.0, 4.5, 3.0, null), (trip.MAXKM, trip.KMPL, trip.OFLV, trip.Error.Status_Message));
            Assert.Equal(("D1/F", 500.0, 5.0), (happyCar.CASHCARDNO, happyCar.REC_AMT, happyCar.REC_PER));
            Assert.Equal(92.5, rate.DSL_RATE);
            Assert.Equal(("F9", 75.0, 2.0), (core.tripRunningAuthVoucherCCs.Single().FLTNO, core.BALANCE_AMT, core.US_TRPCNT));
        }

        [Fact]
        public void EstimateProceedAndIblButton()
        {
            // GET_ESTIMATE sets MSG to "DONE", sets the MaxKM and ROTID outputs, and returns a
            // cursor of its inputs.
            OracleStandIn.Register("cp_tev_ibl_obl.GET_ESTIMATE", c =>
            {
                c["MSG"] = "DONE";
                c["MaxKM"] = 410.0;
                c["ROTID"] = 8.0;
                return new[] { new[] { new { DEFCD = In(c, "DIVCD", "FRMBRN", "TOBRN", "FLTNO", "FLTBRN", "flag", "TOCITY", "FMSTATE", "FMDISTRICT", "FMPINCODE", "TOSTATE", "TODISTRICT", "TOPINCODE", "ROUTE_REFID") } } };
            });
            OracleStandIn.Register("CP_TEV_IBL_OBL.ERVPROCEED", c => Cursors(new[] { new { BRNCD = In(c, "DIVCD", "BRNCD", "FRMCITY", "TOCITY", "NEXTBKGBRN", "ERAVTOBRANCH") } }, new[] { new { PAIDBRN = "P" } }));
            OracleStandIn.Register("CP_TEV_IBL_OBL.SHOWBTN_IBL", c => new[] { new[] { new { CLNNO = In(c, "FLTNO", "LGNBRN", "BRNCD", "PICK_NO", "V_CLNNO", "V_FRMBRN", "V_CLNDT", "V_TOBRN") } } });

            var estimate = repository.getTripRunningAuthVoucherEstimateData(new TripRunningAuthVoucherEstimateRequestVM { divisionCode = "1", fromBranch = "A", toBranch = "B", fleetNo = 9, fleetBranch = "F",
                flag = "Y", toCity = "C", fmState = "S", fmDist = "D", fmPinCode = 1, toState = "T", toDist = "E", toPinCode = 2, ROUTE_REFID = "R" });
            var proceed = repository.getTripRunningAuthVoucherERVProceed(new TripRunningAuthVoucherERVProceedRequestVM { divisionCode = "1", branchCode = "DEL", fromCity = "A", toCity = "B", nextBkgBrn = "N", eravToBrn = "E" });
            var ibl = repository.getTripRunningAuthVoucherShowBtnIBLData(new TripRunningAuthVoucherShowBtnIBLRequestVM { fleetNo = "F9", loginBranch = "BOM", branchCode = "DEL", pickNo = "P1",
                voucherShowBtnIBLReqlists = new() { new() { V_CLNNO = "C1", V_FRMBRN = "DEL", V_CLNDT = "01", V_TOBRN = "BOM" } } });

            Assert.Equal("1/A/B/9/F/Y/C/S/D/1/T/E/2/R", estimate.tripRunningAuthVoucherDefListData.Single().DEFCD);
            // With MSG "DONE" Error stays null, while the message test further down gets an Error
            // from "No route".
            Assert.Equal((410.0, 8.0, null), (estimate.maxKm, estimate.rotId, estimate.Error));
            Assert.Equal(("1/DEL/A/B/N/E", "P"), (proceed.voucherERVProceedDtls.Single().BRNCD, proceed.voucherERVProceedpaids.Single().PAIDBRN));
            Assert.Equal("F9/BOM/DEL/P1/C1/DEL/01/BOM", ibl.voucherShowBtnIBLs.Single().CLNNO);
        }

        [Fact]
        public void SavesAndChecksPassTheVoucher()
        {
            // Each Save handler records the inputs listed here under the procedure's name.
            Save("CP_TEV_IBL_OBL.SAVE_TEV", "LGNBRN", "FRMBRN", "WGT", "FLTNO", "FUELADJ", "DRVR1", "TPROUT", "ERAVRREFID", "DRYRUN", "MINTEMP", "FUEL_REF");
            Save("cp_erav_pkg.FINAL_SUBMIT", "ERAV_FLG", "TYPE", "FRMBRN", "VOUNO", "PAIDBRN", "VEHEXITDATE", "ITEMCD", "SUPPCD");
            Save("CP_TEV_IBL_OBL.SAVE_RAIL_TEV", "LGNBRN", "CLNNO", "SHDLYDT", "RAILBRN", "TPROUT", "TOLL_FASTAG");
            Save("cp_erav_pkg.BTN_SUBMIT_CHK", "FLTBRN", "DRVR1", "FLTNO", "TOBRN");
            Save("cp_tev_ibl_obl.SAVE_CHK", "FLTBRN", "DRVR1", "FLTNO", "TOBRN");
            // The same voucher goes to SAVE_TEV, FINAL_SUBMIT and BTN_SUBMIT_CHK, which each read
            // different fields of it.
            var voucher = new TripRunningAuthVoucherSaveTevRequestVM { loginBrn = "BOM", fleetNo = "F9", fuelAdj = 2, driverCode1 = "D1", TPROUT = "R", ERAVRefId = "E", DRYRUN = "N", MINTEMP = -5,
                FUEL_REF = "FR", ERAVFlag = "Y", Type = "T", ERVfromBranch = "DEL", ERVvoucherNo = 77, paidbrn = "P", vehDateTime = "01-12-2026 10:00", itemCode = "I", suppCode = "S",
                fleetBranch = "F", ERVnextBkgBrn = "NB", saveTevReqs = new() { new() { FRMBRN = "DEL", WGT = 9 }, new() { FRMBRN = "AGR", WGT = 3 } } };

            var results = new[]
            {
                repository.TripRunningAuthVoucherSaveTev(voucher),
                repository.TripRunningAuthVoucherTEVAutoERAVFinalSave(voucher),
                repository.TripRunningAuthVoucherSaveRailTev(new TripRunningAuthVoucherSaveRailTevRequestVM { loginBrn = "BOM", railbrn = "R", TPROUT = 4, tollFasTag = 6,
                    saveRailTevReqs = new() { new() { CLNNO = "C1", SHDLYDT = "02" } } }),
                repository.TripRunningAuthVoucherTEVAutoERAVSubmitCheck(voucher),
                repository.TripRunningAuthVoucherSaveCheck(new TripRunningAuthVoucherSaveCheckRequestVM { fleetBranch = "F", driver1 = "D1", fleetNo = "F9", toBranch = "B" }),
            };

            Assert.All(results, r => Assert.Null(r.Status_Message));
            // saveTevReqs gives "DEL,AGR" and "9,3", and MINTEMP -5 keeps its sign.
            Assert.Equal("BOM/DEL,AGR/9,3/F9/2/D1/R/E/N/-5/FR", saved["CP_TEV_IBL_OBL.SAVE_TEV"]);
            // ERVfromBranch is bound as FRMBRN and ERVvoucherNo 77 as VOUNO.
            Assert.Equal("Y/T/DEL/77/P/01-12-2026 10:00/I/S", saved["cp_erav_pkg.FINAL_SUBMIT"]);
            Assert.Equal("BOM/C1/02/R/4/6", saved["CP_TEV_IBL_OBL.SAVE_RAIL_TEV"]);
            // BTN_SUBMIT_CHK receives ERVnextBkgBrn "NB" as TOBRN, whereas SAVE_CHK receives its
            // own toBranch "B".
            Assert.Equal("F/D1/F9/NB", saved["cp_erav_pkg.BTN_SUBMIT_CHK"]);
            Assert.Equal("F/D1/F9/B", saved["cp_tev_ibl_obl.SAVE_CHK"]);
        }

        [Fact]
        public void DynamicRouteIsFetchedAndInserted()
        {
            OracleStandIn.Register("CP_DYNAMIC_ROUTE.FETCH_ORG_DSTN", c =>
            {
                // ROUTE_REFID is an output built from the fleet number and the challan list's
                // three arrays.
                c["ROUTE_REFID"] = In(c, "P_FLEETNO", "D_CLNNO", "D_CLNBR", "D_CLNDT");
                c["KMS"] = "120";
                // V_WAY_SEQ_NO arrives as a double array; 1 + 2 gives the 3.0 in the assert.
                return new[] { new[] { new { V_CITY = In(c, "V_CITY", "V_PINCODE", "V_LATITUDE", "V_LONGITUDE"), V_WAY_SEQ_NO = (double)((double[])c["V_WAY_SEQ_NO"]).Sum() } } };
            });
            OracleStandIn.Register("CP_DYNAMIC_ROUTE.INS_ROUTE_DTL", c =>
            {
                // The whole insert request comes back through the O_WAY_ROUTE_ID output.
                c["O_WAY_ROUTE_ID"] = In(c, "V_DIVCD", "V_LGNBRN", "V_LGNUSR", "V_SEQ_TYPE", "V_ROUTEID", "V_BODY_TYPE", "V_CITY", "V_PINCODE", "V_LATITUDE", "V_LONGITUDE", "V_WAY_SEQ_NO", "V_WAY_SEQ_KM", "V_TOTKM");
                return null;
            });
            var ways = new List<Way> { new() { V_CITY = "A", V_PINCODE = "1", V_LATITUDE = "18", V_LONGITUDE = "73", V_WAY_SEQ_NO = 1, V_WAY_SEQ_KM = 0 }, new() { V_CITY = "B", V_PINCODE = "2", V_LATITUDE = "19", V_LONGITUDE = "72", V_WAY_SEQ_NO = 2, V_WAY_SEQ_KM = 150 } };

            var route = repository.TripRunningAuthVoucherGetDRoute(new TripRunningAuthVoucherDRouteRequestModel { P_FLEETNO = "F9", tripRunningAuthVoucherDRouteClnLists = new() { new Cln { D_CLNNO = "C1", D_CLNBR = "DEL", D_CLNDT = "01" } }, tripRunningAuthVoucherDRouteResends = ways });
            var inserted = repository.TripRunningAuthVoucherInsertDRoute(new TripRunningAuthVoucherDRouteInsert { V_DIVCD = "1", V_LGNBRN = "BOM", V_LGNUSR = "U", V_SEQ_TYPE = "S", V_BODY_TYPE = "B", V_TOTKM = 150, tripRunningAuthVoucherDRouteInsertList = ways });

            // KMS comes back as the string "120", and Error is null on success.
            Assert.Equal(("F9/C1/DEL/01", "120", null), (route.ROUTE_REFID, route.KMS, route.Error));
            Assert.Equal(("A,B/1,2/18,19/73,72", 3.0), (route.tripRunningAuthVoucherDRouteGetSeqs.Single().V_CITY, route.tripRunningAuthVoucherDRouteGetSeqs[0].V_WAY_SEQ_NO));
            // V_ROUTEID is empty because the insert request never sets it; V_WAY_SEQ_KM 0 and 150
            // give "0,150".
            Assert.Equal("1/BOM/U/S//B/A,B/1,2/18,19/73,72/1,2/0,150/150", inserted.O_WAY_ROUTE_ID);
            // Unlike the fetch, the insert returns an Error object with a null message on success.
            Assert.Null(inserted.Error.Status_Message);
        }

        [Fact]
        public void CommandTextsRunWithTheirBindVariables()
        {
            var btn = new TripRunningAuthVoucherShowBtnRequestVM.TripRunningAuthVoucherShowBtnReqList { V_CITY = "A", V_CLNNO = "C1", V_FRMBRN = "DEL", V_CLNDT = "01-12-2026", V_TOBRN = "BOM" };
            var iblLine = new TripRunningAuthVoucherShowBtnIBLRequestVM.TripRunningAuthVoucherShowBtnIBLReqlist { V_CLNNO = "C1", V_FRMBRN = "DEL", V_CLNDT = "01-12-2026", V_TOBRN = "BOM" };
            var cost = new TripRunningAuthVoucherCostRequestVM { TripRunningAuthVoucherCostReqLists = new() { new() { CLNNO = "C1", CLNBRN = "DEL", CLNDT = "01" }, new() { CLNNO = "C2", CLNBRN = "DEL", CLNDT = "01" } } };
            var loadAdvice = new TripRunningAuthVoucherLoadAdvTempRequestVM { TripRunningAuthVoucherLoadAdvTempReqLists = new() { new() { SDLDT = "02", CLNDT = "01", CLNNO = "C1", FRMBRN = "DEL", TOBRN = "BOM", ACTWGT = 4 }, new() { SDLDT = "02", CLNDT = "01", CLNNO = "C2", FRMBRN = "DEL", TOBRN = "BOM", ACTWGT = 5 } } };
            var railTev = new TripRunningAuthVoucherSaveRailTevRequestVM { TripRunningAuthVoucherSaveRailTevReqLists = new() { new() { FRMBRN = "DEL", TOBRN = "BOM", CLNNO = "C1", CLNDT = "01", SHDLYDT = "02", WGT = 6 } } };
            var tev = new TripRunningAuthVoucherSaveTevRequestVM { TripRunningAuthVoucherSaveTevReqLists = new() { new() { FRMBRN = "DEL", TOBRN = "BOM", CLNNO = "C3", CLNDT = "01", SHDLYDT = "03", WGT = 2 }, new() { FRMBRN = "DEL", TOBRN = "BOM", CLNNO = "C4", CLNDT = "01", SHDLYDT = "03", WGT = 1 } } };
            var challans = new TripRunningAuthVoucherDRouteClnRequestVM { TripRunningAuthVoucherDRouteClnLists = new() { new() { D_CLNNO = "C1", D_CLNBR = "DEL", D_CLNDT = "01" } } };
            var ways = new List<Way> { new() { V_CITY = "A", V_PINCODE = "1", V_LATITUDE = "18", V_LONGITUDE = "73", V_WAY_SEQ_NO = 1, V_WAY_SEQ_KM = 10 }, new() { V_CITY = "B", V_PINCODE = "2", V_LATITUDE = "19", V_LONGITUDE = "72", V_WAY_SEQ_NO = 2, V_WAY_SEQ_KM = 20 } };
            // Command texts from SqlCommands are the registration keys, so the repository's call
            // must produce exactly the same text from the same values.
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherShowBtnReq(btn), c => new[] { new[] { new { CLNNO = "C1", CITY = "A" } } });
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherIBLFUNINCHARGECHECK(iblLine), c => new[] { new[] { new { INCHARGE = "EMP7" } } });
            // The handler always answers one row. The assert shows CLNNO bound as the array
            // "C1,C2", while CLNBR and CLNDT show one value each.
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherRailCostReq(cost), c => new[] { new[] { new { CLNNO = In(c, "CLNNO", "CLNBR", "CLNDT"), RAILCOST = 100.0 } } });
            // ACTWGT is cast to double, and the assert expects 9, which is 4 + 5 from the two
            // items, while CLNNO arrives as "C1,C2".
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherLoadAdvTempReq(), c => new[] { new[] { new { CLNNO = In(c, "SDLDT", "CLNDT", "CLNNO", "FRMBRN", "TOBRN"), ACTWGT = (double)c["ACTWGT"] } } });
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherTevRailTemplateRequest(railTev), c => new[] { new[] { new { CLNNO = In(c, "FRMBRN", "TOBRN", "CLNNO", "CLNDT", "SDLDT"), WGT = (double)c["WGT"] } } });
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherTevTemplateRequest(), c => new[] { new[] { new { CLNNO = In(c, "FRMBRN", "TOBRN", "CLNNO", "CLNDT", "SDLDT"), WGT = (double)c["WGT"] } } });
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherDRouteRailClnReq(challans), c => new[] { new[] { new { D_CLNNO = In(c, "CLNNO", "CLNBR", "CLNDT"), V_CITY = "A" } } });
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherDRouteRailRsend(), c => new[] { new[] { new { V_CITY = In(c, "V_CITY", "V_PINCODE", "V_LATITUDE", "V_LONGITUDE", "V_WAY_SEQ_NO", "V_WAY_SEQ_KM") } } });
            OracleStandIn.Register(SqlCommands.TripRunningAuthVoucherDRouteRailInsert(), c => new[] { new[] { new { V_CITY = In(c, "V_CITY", "V_PINCODE", "V_LATITUDE", "V_LONGITUDE"), V_WAY_SEQ_NO = (double)c["V_WAY_SEQ_NO"], V_WAY_SEQ_KM = (double)c["V_WAY_SEQ_KM"] } } });

            Assert.Equal("A", repository.ShowBtnRep(btn).Single().CITY);
            Assert.Equal("EMP7", repository.ShowBtnIBLIncharge(iblLine));
            Assert.Equal(("C1,C2/DEL/01", 100.0), repository.RailCostRep(cost).Select(r => (r.CLNNO, r.RAILCOST)).Single());
            Assert.Equal(("02/01/C1,C2/DEL/BOM", 9.0), repository.TripRunningAuthVoucherLoadAdvTempRep(loadAdvice).Select(r => (r.CLNNO, r.ACTWGT)).Single());
            // The single rail item gives WGT 6.0 and plain values.
            Assert.Equal(("DEL/BOM/C1/01/02", 6.0), repository.TripRunningAuthVoucherSaveTevRailRep(railTev).Select(r => (r.CLNNO, r.WGT)).Single());
            // Two items give CLNNO "C3,C4" and WGT 2 + 1 = 3.
            Assert.Equal(("DEL/BOM/C3,C4/01/03", 3.0), repository.TripRunningAuthVoucherSaveTevRep(tev).Select(r => (r.CLNNO, r.WGT)).Single());
            Assert.Equal("C1/DEL/01", repository.TripRunningAuthVoucherDRouteReportCnl(challans).Single().D_CLNNO);
            // Sequence numbers 1 + 2 give 3 and way kilometres 10 + 20 give 30, while city, pin
            // and coordinates arrive as arrays.
            Assert.Equal("A,B/1,2/18,19/73,72/3/30", repository.TripRunningAuthVoucherDRouteReportResend(new TripRunningAuthVoucherDRouteResendRequestVM { TripRunningAuthVoucherDRouteResendLists = ways }).Single().V_CITY);
            var insert = repository.TripRunningAuthVoucherDRouteReportInsert(new TripRunningAuthVoucherDRouteInsertRequestVM { TripRunningAuthVoucherDRouteInsertLists = ways }).Single();
            Assert.Equal(("A,B/1,2/18,19/73,72", 3.0, 30.0), (insert.V_CITY, insert.V_WAY_SEQ_NO, insert.V_WAY_SEQ_KM));
        }

        [Fact]
        public void MessageFromTheProcedureFillsError()
        {
            // Each of these procedures reports failure through ERRMSG, echoing one input so the
            // message can be traced to its request.
            foreach (var (name, input) in new[] { ("CP_TEV_IBL_OBL.SHOW_BRNSEL", "BRNCD"), ("CP_TEV_IBL_OBL.GET_DISTRICT", "CITY"), ("cp_tev_ibl_obl.HAPPYCCARDTL", "DRVR1"), ("cp_tev_ibl_obl.SAVE_CHK", "FLTBRN"), ("cp_tev_ibl_obl.GET_COST", "FLTNO") })
                OracleStandIn.Register(name, c => { c["ERRMSG"] = "Refused for " + c[input]; return null; });
            // KMPL is set together with the message, so the trip result still carries it.
            OracleStandIn.Register("cp_tev_ibl_obl.EMP_TRIP_DTL", c => { c["ERRMSG"] = "Refused"; c["KMPL"] = 4.0; return null; });
            OracleStandIn.Register("cp_tev_ibl_obl.GET_ESTIMATE", c => { c["MSG"] = "No route"; return null; });
            OracleStandIn.Register("CP_DYNAMIC_ROUTE.INS_ROUTE_DTL", c => { c["EMSG"] = "Route exists"; return null; });
            OracleStandIn.Register("CP_TEV_IBL_OBL.GET_FUEL_INFO_MA", c => { c["FUEL_MA_FLAG"] = "M"; return new[] { new[] { new { FUELBRN = "X" } } }; });

            Assert.Equal("Refused for DEL", repository.getTripRunningAuthVoucherBranchSelection(new TripRunningAuthVoucherBranchSelectionRequestVM { branchCode = "DEL" }).Error.Status_Message);
            var table = repository.getTripRunningAuthVoucherDistrictData(new TripRunningAuthVoucherDistrictRequestVM { city = "PUNE" });
            // On a message, the district table has a single Status_Message column whose first cell
            // is the text.
            Assert.Equal(("Status_Message", "Refused for PUNE"), (table.Columns.Cast<DataColumn>().Single().ColumnName, table.Rows[0][0]));
            Assert.Equal("Refused for D1", repository.getTripRunningAuthVoucherHappyCarData(new TripRunningAuthVoucherHappyCarRequestVM { driverCode = "D1" }).Error.Status_Message);
            Assert.Equal("Refused for F", repository.TripRunningAuthVoucherSaveCheck(new TripRunningAuthVoucherSaveCheckRequestVM { fleetBranch = "F" }).Status_Message);
            var trip = repository.getTripRunningAuthVoucherEmpTripDtl(new TripRunningAuthVoucherEmpTripDtlRequestVM());
            Assert.Equal(("Refused", 4.0), (trip.Error.Status_Message, trip.KMPL));
            var cost = repository.getTripRunningAuthVoucherCostData(new TripRunningAuthVoucherCostRequestVM { fleetNo = "F9" });
            // REFR_FUEL stays null when GET_COST gives a message.
            Assert.Equal(("Refused for F9", null), (cost.Error.Status_Message, cost.REFR_FUEL));
            Assert.Equal("No route", repository.getTripRunningAuthVoucherEstimateData(new TripRunningAuthVoucherEstimateRequestVM()).Error.Status_Message);
            // CP_DYNAMIC_ROUTE answers through EMSG, not ERRMSG or MSG.
            Assert.Equal("Route exists", repository.TripRunningAuthVoucherInsertDRoute(new TripRunningAuthVoucherDRouteInsert()).Error.Status_Message);
            var fuel = repository.getTripRunningAuthVoucherFuelInfoData(new TripRunningAuthVoucherFuelRequestVM());
            // With FUEL_MA_FLAG "M" the cursor row is not mapped and no Error is set, whereas flag
            // "A" earlier produced rows.
            Assert.Equal(("M", null, null), (fuel.MaFlag, fuel.fuelInfoList, fuel.Error));
        }

        [Fact]
        public void NoRowsAndFailures()
        {
            // none is an empty sequence with CLNNO and V_CITY columns.
            var none = Array.Empty<object>().Select(_ => new { CLNNO = "", V_CITY = "" });
            OracleStandIn.Register("cp_tev_ibl_obl.SHOW_IBLCLN", c => new[] { none });
            OracleStandIn.Register("cp_tev_ibl_obl.SHOW_OBLCLN", c => new[] { none });
            OracleStandIn.Register("CP_DYNAMIC_ROUTE.FETCH_ORG_DSTN", c => { c["ROUTE_REFID"] = "R"; return new[] { none }; });
            OracleStandIn.Register("CP_TEV_IBL_OBL.GET_PIN", c => new[] { none });
            OracleStandIn.Register("cp_tev_ibl_obl.GET_GPS", c => throw new InvalidOperationException("ORA-00054: resource busy"));

            Assert.Equal("No Data Found", repository.getTripRunningAuthVoucherIBLChallanData(new TripRunningAuthVoucherIBLChallanRequestVM()).Error.Status_Message);
            Assert.Equal("No Data Found", repository.getTripRunningAuthVoucherOBLChallanData(new TripRunningAuthVoucherOBLChallanRequestVM()).Error.Status_Message);
            var route = repository.TripRunningAuthVoucherGetDRoute(new TripRunningAuthVoucherDRouteRequestModel());
            // An empty route cursor gives "No Data Found" and a null ROUTE_REFID, even though the
            // output was set.
            Assert.Equal(("No Data Found", null), (route.Error.Status_Message, route.ROUTE_REFID));
            // An empty cursor gives a DataTable with zero rows, not an error.
            Assert.Equal(0, repository.getTripRunningAuthVoucherPinData(new TripRunningAuthVoucherPinRequestVM()).Rows.Count);
            // The exception from GET_GPS reaches the caller unchanged.
            Assert.Equal("ORA-00054: resource busy", Assert.Throws<InvalidOperationException>(() => repository.getTripRunningAuthVoucherGPSData(new TripRunningAuthVoucherGPSRequestVM())).Message);
            var unknown = new TripRunningAuthVoucherShowBtnRequestVM.TripRunningAuthVoucherShowBtnReqList { V_CLNNO = "NOT-REGISTERED" };
            // This item's command text was never registered, and the call raises OracleException.
            Assert.Throws<OracleException>(() => repository.ShowBtnRep(unknown));
        }
    }
}
