/*
 * Tests the repository for empty running authorisation vouchers by registering, for each
 * cp_erav_pkg procedure, a handler that reads the call's named inputs, sets outputs and returns
 * cursors, then calling the matching repository method and checking its result. Most handlers echo
 * their inputs into a row or an output, so one assertion shows both which request field was bound
 * to which parameter name and how the result was mapped back. The tests cover table lookups,
 * scalar outputs, submissions, multi-cursor lists, and the message, empty-cursor and exception
 * paths. Each handler is registered before the repository call that runs that procedure.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.EmptyRunningAuthVoucherRequestVM;

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>
    /// The base class supplies repository, the instance under test that every test calls.
    /// </summary>
    public class EmptyRunningAuthVoucherRepositoryTests : RepositoryTests<IEmptyRunningAuthVoucherRepository>
    {
        // The named inputs of a call as "a|b|c".
        private static string In(OracleCall call, string names) => string.Join("|", names.Split(' ').Select(n => call[n]));

        /// <summary>
        /// Adds the package prefix so tests can pass bare procedure names; the failure test reads
        /// the full prefixed name back through c.Name.
        /// </summary>
        private static void Register(string proc, Func<OracleCall, IEnumerable> handler) => OracleStandIn.Register("cp_erav_pkg." + proc, handler);

        // A procedure whose one cursor has a row with the inputs it received, and a second row.
        private static object Table(string proc, string inputs, Func<DataTable> call)
        {
            // Returns one cursor with two rows. The second row repeats the first row's property
            // names and types so both anonymous objects share one type and fit in one array. Its
            // INPUTS is empty because only the first row carries the echoed inputs.
            Register(proc, c => new[] { new[] { new { INPUTS = In(c, inputs), N = 1 }, new { INPUTS = "", N = 2 } } });
            var table = call();
            // Checks that both rows arrive in order, so a lookup that kept only the first row or
            // reordered the rows would fail here.
            Assert.Equal(new[] { 1, 2 }, table.Rows.Cast<DataRow>().Select(r => (int)r["N"]));
            // Gives the caller the echoed inputs. For example, GET_TOLLINFO with modeType R,
            // fromCity BOM and toCity DEL yields "R|BOM|DEL" under MODETYP FRMCITY TOCITY.
            return table.Rows[0]["INPUTS"];
        }

        [Fact]
        public void LookupsComeBackAsTables()
        {
            Assert.Equal("R|BOM|DEL", Table("GET_TOLLINFO", "MODETYP FRMCITY TOCITY", () => repository.getEmptyRunningAuthVoucherTollInfo(new EmptyRunningAuthVoucherReqTollInfo { modeType = "R", fromCity = "BOM", toCity = "DEL" })));
            Assert.Equal("P|F1", Table("PREFIVETRIP", "TYP FLTNO", () => repository.getEmptyRunningAuthVoucherPREFIVETRIP(new EmptyRunningAuthVoucherReqPREFIVETRIP { Type = "P", fleetNo = "F1" })));
            Assert.Equal("1|D|PUNE", Table("GET_DIST", "DIVCD TYP VCITY", () => repository.getEmptyRunningAuthVoucherDistrictData(new EmptyRunningAuthVoucherReqDistrict { divisionCode = "1", Type = "D", City = "PUNE" })));
            Assert.Equal("WEST", Table("GET_BRN", "CNTR", () => repository.getEmptyRunningAuthVoucherBranchData(new EmptyRunningAuthVoucherReqBranch { controlling = "WEST" })));
            Assert.Equal("BOM", Table("GET_FLEETNO", "BRNCD", () => repository.getEmptyRunningAuthVoucherFleetNumerData(new EmptyRunningAuthVoucherReqFleetNumber { branchCode = "BOM" })));
            Assert.Equal("9", Table("NEXTBKGBRN", "DIVCD", () => repository.getEmptyRunningAuthVoucherNextBkgBranchData(new EmptyRunningAuthVoucherReqNextBkgBranch { divCode = "9" })));
            Assert.Equal("F|FB|BOM|DEL|1", Table("FUEL_BRN_CHNG", "TYP FUELBRN FCITY TCITY DIVCD", () => repository.getEmptyRunningAuthVoucherFuelBrnData(new EmptyRunningAuthVoucherReqFuelBrn { type = "F", fuelBRN = "FB", fromCity = "BOM", toCity = "DEL", divisionCode = "1" })));
            Assert.Equal("MH01", Table("GET_FITNESSALERT", "VEHNO", () => repository.getEmptyRunningAuthVoucherFitnessAlertData(new EmptyRunningAuthVoucherReqFitnessAlert { vehNumber = "MH01" })));
            Assert.Equal("F2", Table("CHK_ERAVALLOWED", "FLTNO", () => repository.getEmptyRunningAuthVoucherERAVAllowedData(new EmptyRunningAuthVoucherReqERAVAllowed { fleetNumber = "F2" })));
            Assert.Equal("1|P|27|PUNE|HADAPSAR", Table("GET_AREA_PINCODE", "DIVCD TYP STATECD DIST VCITY", () => repository.getEmptyRunningAuthVoucherPINCODEData(new EmptyRunningAuthVoucherReqPINCODE { divisionCode = "1", Type = "P", stateCode = "27", District = "PUNE", City = "HADAPSAR" })));
            Assert.Equal("1|BOM|W|C", Table("REFIDAPPROVAL", "DIVCD BRNCD RGNCD CNTRCD", () => repository.getEmptyRunningAuthVoucherRefIdApprovalData(new EmptyRunningAuthVoucherReqRefIdApproval { divCode = "1", brnCode = "BOM", regnCode = "W", cntrCode = "C" })));
            Assert.Equal("NB", Table("GET_CITY", "NEXTBKGBRN", () => repository.getEmptyRunningAuthVoucherCityData(new EmptyRunningAuthVoucherReqCity { nextBkgBranch = "NB" })));
        }

        [Fact]
        public void ValuesComeBackFromOutputs()
        {
            // Returning null yields no cursors, so everything the repository reports has to come
            // from the three outputs set here.
            Register("HAPPYCCARDTL", c => { c["CASHCARDNO"] = "CARD-" + In(c, "DRVR1 FLTBRN"); c["REC_AMT"] = 500.0; c["REC_PER"] = 10.0; return null; });
            // UPDNO is derived from two inputs: dType "40" parses to 40 and "BOM" has length 3,
            // giving the 43 checked below.
            Register("GET_REFNO", c => { c["UPDNO"] = double.Parse((string)c["DTYP"]) + ((string)c["BRNCD"]).Length; return null; });
            Register("GET_TOLLDTL", c =>
            {
                var model = double.Parse((string)c["MODEL"]);
                // With model "100" the outputs are 100, 200 and 300. FTAGAMT is the length of "F1"
                // plus "PUNE", which is 6, so it proves that fleetNo and city were both bound.
                c["TOLLCASH"] = model; c["CASH_TOLL_AMT"] = model * 2; c["TOLLAMT"] = model * 3; c["FTAGAMT"] = ((string)c["FLTNO"] + c["CITY"]).Length;
                return null;
            });
            // The rate is nonzero only when branch, date and cost code all match exactly, so 92.5
            // also shows that the date string is passed through unchanged.
            Register("GET_VENDOR_RATE_DSL", c => { c["DSL_RATE"] = In(c, "BRNCD VOUDATE COSTCODE") == "BOM|01-12-2026|CC1" ? 92.5 : 0; return null; });

            var happay = repository.getEmptyRunningAuthVoucherDriverHappayCardInfo(new EmptyRunningAuthVoucherHappayInfo { DRVR1 = "D1", FLTBRN = "BOM" });
            Assert.Equal(("CARD-D1|BOM", 500.0, 10.0), (happay.CASHCARDNO, happay.REC_AMT, happay.REC_PER));
            Assert.Equal(43, repository.getEmptyRunningAuthVoucherRefNumber(new EmptyRunningAuthVoucherReqRefNumber { branchCode = "BOM", dType = "40" }).UPDNO);
            var toll = repository.getEmptyRunningAuthVoucherTollData(new EmptyRunningAuthVoucherReqToll { fleetNo = "F1", model = "100", city = "PUNE" });
            Assert.Equal((100.0, 200.0, 300.0, 6.0), (toll.TOLLCASH, toll.CASH_TOLL_AMT, toll.TOLLAMT, toll.FTAGAMT));
            Assert.Equal(92.5, repository.getEmptyRunningAuthVoucherVendorRateDSL(new EmptyRunningAuthVoucherReqRateDSL { branchCode = "BOM", vouDate = "01-12-2026", costCode = "CC1" }).DSL_RATE);
        }

        [Fact]
        public void SubmissionsSendTheirInputs()
        {
            // Each handler appends its inputs after a slash, so the final string shows which
            // procedures ran, in what order, and with which values.
            string seen = null;
            Register("TEVENRV_APP_REJ", c => { seen = In(c, "FLAG REFID VOUNO VOUDT VOUTYP BRNCD"); return null; });
            Register("BTN_SUBMIT_CHK", c => { seen += "/" + In(c, "FLTBRN DRVR1 FLTNO TOBRN"); return null; });
            Register("FINAL_SUBMIT", c => { seen += "/" + In(c, "ERAV_FLG DIVCD TOLL_FASTAG VOUNO FLTNO USER LAT FRMPIN ACTQTY3 P_EST_DEF_AMT_1 FUEL_REF"); return null; });

            // A submission whose procedure sets no ERRMSG reports a null Status_Message.
            Assert.Null(repository.EmptyRunningAuthVoucherTEVAppRej(new EmptyRunningAuthVoucherReqTEVAppRej { flag = "A", refId = "R1", vouNo = "V1", vouDate = "D", vouType = "T", branchCode = "BOM" }).Status_Message);
            Assert.Null(repository.EmptyRunningAuthVoucherSubmitCheck(new EmptyRunningAuthVoucherReqSubmitCheck { fleetBranch = "BOM", driver1 = "D1", fleetNo = "F1", toBranch = "DEL" }).Status_Message);
            Assert.Null(repository.EmptyRunningAuthVoucherFinalSubmit(new EmptyRunningAuthVoucherReqFinalSubmit
            {
                ERAVFlag = "Y", divisionCode = "1", tollFasTag = 250, voucherNo = 77, fleetNo = "F1", User = "U1", LAT = 19, fromPIN = 400001, actQty3 = 3, P_EST_DEF_AMT_1 = 120, FUEL_REF = "FR",
            }).Status_Message);
            // Numeric request fields such as tollFasTag 250 and fromPIN 400001 show up as their
            // plain text forms after In joins them.
            Assert.Equal("A|R1|V1|D|T|BOM/BOM|D1|F1|DEL/Y|1|250|77|F1|U1|19|400001|3|120|FR", seen);
        }

        [Fact]
        public void ListsComeFromTheirCursors()
        {
            Register("GET_DEF_INFO", c => new[] { new[] { new { DEF_SUPP = In(c, "DIVCD FLEETNO FCITY TCITY DOCBRN DOCTYP"), EST_DEF_LTS = 5.0, EST_DEF_AMT = 450.0 } } });
            Register("APP_REJ_MAIL", c => new[] { new[] { new { REFID = c["REFID"], MAILID = c["REFID"] + "@example.com" } } });
            // Two cursors: the first fills the driver details list and the second fills the
            // voucher details list, so cursor order decides which list gets which rows.
            Register("TEVENRV_VOUAPPRVL", c => new IEnumerable[] { new[] { new { DRVRCD = In(c, "VOUTYP VOUNO VOUDT BRNCD REFID"), DRVRNM = "Ram" } }, new[] { new { VOUNO = c["VOUNO"], VOUDT = c["VOUDT"] } } });
            // DRVRCD1 and DRVRCD2 land in separate cursors. The assertion below ties the first
            // cursor to voucherDriver1s and the second to voucherDriver2s.
            Register("SHOW_DRIVER", c => new IEnumerable[] { new[] { new { DRVRCD = c["DRVRCD1"], DRVRNM = c["FLTBRN"] } }, new[] { new { DRVRCD = c["DRVRCD2"], DRVRNM = c["FLTBRN"] } } });

            var def = repository.getEmptyRunningAuthVoucherDefInfoData(new EmptyRunningAuthVoucherDefInfo { divisionCode = "1", fleetNo = "F1", fromCity = "BOM", toCity = "DEL", docBrn = "B", docType = "T" }).voucherDefInfos.Single();
            Assert.Equal(("1|F1|BOM|DEL|B|T", 5.0, 450.0), (def.DEF_SUPP, def.EST_DEF_LTS, def.EST_DEF_AMT));
            Assert.Equal("R7@example.com", repository.getEmptyRunningAuthVoucherAppRejMAILData(new EmptyRunningAuthVoucherReqMail { refId = "R7" }).voucherAppRejMAILs.Single().MAILID);
            var tev = repository.getEmptyRunningAuthVoucherTEVVouApproval(new EmptyRunningAuthVoucherReqTEVVouApproval { vouType = "T", vouNo = "V1", vouDate = "D", branchCode = "BOM", refId = "R1" });
            Assert.Equal(("T|V1|D|BOM|R1", "V1", "D"), (tev.voucherTEVVouAppDriverDtls.Single().DRVRCD, tev.voucherTEVVouAppVouDtls.Single().VOUNO, tev.voucherTEVVouAppVouDtls[0].VOUDT));
            var drivers = repository.getEmptyRunningAuthVoucherDriverData(new EmptyRunningAuthVoucherReqDriver { fleetBranch = "BOM", driverCode1 = "D1", driverCode2 = "D2" });
            Assert.Equal(("D1", "D2", "BOM"), (drivers.voucherDriver1s.Single().DRVRCD, drivers.voucherDriver2s.Single().DRVRCD, drivers.voucherDriver2s[0].DRVRNM));
        }

        [Fact]
        public void FleetSelectionFillsItsNineLists()
        {
            Register("SHOW_FLTSEL", c =>
            {
                var key = In(c, "DIVCD ACNTR BRNCD FLTNO FLTBRN VEHNO");
                // Nine cursors in a fixed order. The assertions map them in turn to the branch,
                // fleet, pay branch, fuel branch, cleaner, stock, bank, pending and GPS lists.
                return new IEnumerable[]
                {
                    new[] { new { BRNCD = key, BRNNM = "Branch" } }, new[] { new { FLTNO = c["FLTNO"], VEHNO = c["VEHNO"] } }, new[] { new { BRNCD = "PAY", BRNNM = "" } },
                    new[] { new { BRNCD = "FUEL", BRNNM = "" } }, new[] { new { CLNRCD = "CL1", CLNRNM = "" } }, new[] { new { ITEMCD = "I1", QTY = 4.0 } },
                    new[] { new { ACNO = "AC1", BANKNM = "" } }, new[] { new { VOUNO = "V1", VOUDT = "" } }, new[] { new { LAT = 19.5, LNG = 72.5, LOC = c["BRNCD"] } },
                };
            });

            var show = repository.getEmptyRunningAuthVoucherShowData(new EmptyRunningAuthVoucherReqShowData { divisionCode = "1", acCntr = "W", branchCode = "BOM", fleetNo = "F1", fleetBranch = "FB", vehNo = "MH01" });

            Assert.Equal(("1|W|BOM|F1|FB|MH01", "MH01", "PAY", "FUEL"), (show.voucherBrnDtls.Single().BRNCD, show.voucherFleetDtls.Single().VEHNO, show.voucherPayBrnDtls.Single().BRNCD, show.voucherFuelBrnDtls.Single().BRNCD));
            Assert.Equal(("CL1", 4.0, "AC1", "V1"), (show.voucherCleanerDtls.Single().CLNRCD, show.voucherStockDtls.Single().QTY, show.voucherBankDtls.Single().ACNO, show.voucherPendingDtls.Single().VOUNO));
            // LOC echoes BRNCD, so "BOM" shows that the last cursor was read into voucherGPSDtls.
            Assert.Equal((19.5, "BOM"), (show.voucherGPSDtls.Single().LAT, show.voucherGPSDtls[0].LOC));
        }

        [Fact]
        public void ApproveRejectScreenFillsItsListsAndFlag()
        {
            Register("APP_REJ_SHOW", c =>
            {
                // This procedure both sets an output and returns cursors. The test checks that
                // DSLFLG and the four lists are all read from the same call.
                c["DSLFLG"] = "Y-" + c["FLEETREF"];
                return new IEnumerable[]
                {
                    new[] { new { BRNCD = c["DIVCD"], BRNNM = "" } }, new[] { new { FLEETREF = c["FLEETREF"], FLTNO = "F1" } },
                    new[] { new { BRNCD = "FUEL", BRNNM = "" } }, new[] { new { SUPPCD = "S1", ITEMCD = "I1", QTY = 2.0 } },
                };
            });

            var show = repository.getEmptyRunningAuthVoucherAppRejShowData(new EmptyRunningAuthVoucherReqAppRejShowData { divCode = "1", fleetRef = "FR9" });

            Assert.Equal(("Y-FR9", "1", "FR9"), (show.DSLFLG, show.voucherBranchDtls.Single().BRNCD, show.voucherAllDtls.Single().FLEETREF));
            Assert.Equal(("FUEL", "S1", 2.0), (show.voucherFuelBranchDtls.Single().BRNCD, show.voucherVenStockDtls.Single().SUPPCD, show.voucherVenStockDtls[0].QTY));
        }

        [Fact]
        public void EstimateIsReadWhenTheMessageIsDone()
        {
            Register("GET_ESTIMATE", c =>
            {
                // Distance is the difference of the two PIN codes: 110400 minus 110000 gives 400.
                // That makes DIESELAMT 400 / 4 * 90 = 9000 and EST_DEF_LTS 400 / 100 = 4.
                var km = (double)c["TOPINCODE"] - (double)c["FMPINCODE"];
                // MSG is set to "DONE", the value this test's name ties to the outputs and cursors
                // being read.
                foreach (var (name, value) in new (string, object)[] { ("MAXKM", km), ("KMPL", 4.0), ("DIESELAMT", km / 4 * 90), ("ROTID", c["FLTNO"]), ("V_FRMCITY1", c["FRMBRN"]), ("V_TOCITY1", c["TOCITY"]), ("MSG", "DONE") })
                    c[name] = value;
                return new IEnumerable[] { new[] { new { BRNCD = In(c, "DIVCD TTYPE ERAVTYP FLTBRN FLAG FMSTATE FMDISTRICT TOSTATE TODISTRICT TOBRN"), BRNNM = "" } }, new[] { new { DEF_SUPP = "S1", EST_DEF_LTS = km / 100, EST_DEF_AMT = 0.0 } } };
            });

            var estimate = repository.getEmptyRunningAuthVoucherEstimateData(new EmptyRunningAuthVoucherReqEstimate
            {
                divisionCode = "1", ttype = "T", ERAVType = "E", fromBranch = "BOM", toBranch = "DEL", fleetNo = 42, fleetBranch = "FB", flag = "F", toCity = "DELHI",
                fmState = "MH", fmDist = "MUM", fmPinCode = 110000, toState = "DL", toDist = "ND", toPinCode = 110400,
            });

            Assert.Null(estimate.Error);
            // ROTID echoes the integer fleetNo 42, read back as 42.0. V_FRMCITY1 echoes FRMBRN,
            // which receives fromBranch, while TOCITY receives toCity.
            Assert.Equal((400.0, 4.0, 9000.0, 42.0, "BOM", "DELHI"), (estimate.MAXKM, estimate.KMPL, estimate.DIESELAMT, estimate.ROTID, estimate.V_FRMCITY1, estimate.V_TOCITY1));
            // TOBRN receives toBranch "DEL", separately from TOCITY, which receives toCity
            // "DELHI".
            Assert.Equal("1|T|E|FB|F|MH|MUM|DL|ND|DEL", estimate.voucherEstimateListrefs.Single().BRNCD);
            Assert.Equal(4.0, estimate.voucherDefInfos2.Single().EST_DEF_LTS);
        }

        [Fact]
        public void MessagesNoRowsAndFailuresReachTheCaller()
        {
            // Each of these procedures only sets ERRMSG and returns no cursors, so the assertions
            // below show how each result shape reports a refusal.
            foreach (var proc in new[] { "GET_BRN", "GET_DEF_INFO", "HAPPYCCARDTL", "SHOW_FLTSEL", "FINAL_SUBMIT", "APP_REJ_SHOW" })
                Register(proc, c => { c["ERRMSG"] = "Refused by " + c.Name; return null; });
            // MSG is not "DONE". MAXKM is set to 9 but is expected to come back as 0 with null
            // lists, so outputs are not read when the message reports a failure.
            Register("GET_ESTIMATE", c => { c["MSG"] = "No route from " + c["FRMBRN"]; c["MAXKM"] = 9.0; return null; });
            // Take(0) returns a cursor with no rows.
            Register("GET_CITY", c => new[] { new[] { new { CITY = "" } }.Take(0) });
            Register("APP_REJ_MAIL", c => new[] { new[] { new { MAILID = "" } }.Take(0) });
            // The exception is expected to reach the caller unchanged, as the Assert.Throws at the
            // end checks.
            Register("GET_REFNO", c => throw new InvalidOperationException("ORA-00001 for " + c["BRNCD"]));

            var table = repository.getEmptyRunningAuthVoucherBranchData(new EmptyRunningAuthVoucherReqBranch());
            // For table lookups, a refusal comes back as a one-column table named Status_Message
            // that holds the message.
            Assert.Equal(("Status_Message", "Refused by cp_erav_pkg.GET_BRN"), (table.Columns.Cast<DataColumn>().Single().ColumnName, table.Rows[0][0]));
            var def = repository.getEmptyRunningAuthVoucherDefInfoData(new EmptyRunningAuthVoucherDefInfo());
            // Model results carry the message in Error and leave their lists and values null.
            Assert.Equal(("Refused by cp_erav_pkg.GET_DEF_INFO", null), (def.Error.Status_Message, def.voucherDefInfos));
            var happay = repository.getEmptyRunningAuthVoucherDriverHappayCardInfo(new EmptyRunningAuthVoucherHappayInfo());
            Assert.Equal(("Refused by cp_erav_pkg.HAPPYCCARDTL", null), (happay.Error.Status_Message, happay.CASHCARDNO));
            // A refused fleet selection leaves its lists null.
            Assert.Null(repository.getEmptyRunningAuthVoucherShowData(new EmptyRunningAuthVoucherReqShowData()).voucherBrnDtls);
            Assert.Equal("Refused by cp_erav_pkg.FINAL_SUBMIT", repository.EmptyRunningAuthVoucherFinalSubmit(new EmptyRunningAuthVoucherReqFinalSubmit()).Status_Message);
            Assert.Equal("Refused by cp_erav_pkg.APP_REJ_SHOW", repository.getEmptyRunningAuthVoucherAppRejShowData(new EmptyRunningAuthVoucherReqAppRejShowData()).Error.Status_Message);
            var estimate = repository.getEmptyRunningAuthVoucherEstimateData(new EmptyRunningAuthVoucherReqEstimate { fromBranch = "BOM" });
            Assert.Equal(("No route from BOM", 0.0, null), (estimate.Error.Status_Message, estimate.MAXKM, estimate.voucherEstimateListrefs));

            // An empty cursor gives a table with zero rows, not an error.
            Assert.Equal(0, repository.getEmptyRunningAuthVoucherCityData(new EmptyRunningAuthVoucherReqCity()).Rows.Count);
            var mail = repository.getEmptyRunningAuthVoucherAppRejMAILData(new EmptyRunningAuthVoucherReqMail());
            // An empty mail cursor gives an empty list and no Error, unlike a refusal, which
            // leaves the list null.
            Assert.Empty(mail.voucherAppRejMAILs);
            Assert.Null(mail.Error);
            Assert.Equal("ORA-00001 for BOM", Assert.Throws<InvalidOperationException>(() => repository.getEmptyRunningAuthVoucherRefNumber(new EmptyRunningAuthVoucherReqRefNumber { branchCode = "BOM" })).Message);
        }
    }
}
