/*
 * Covers the challan repository over the CP_SAVE_CLN, CP_VEH_INOUT and CP_CLNUNL_PKG packages.
 * Each test registers handlers that echo named inputs through Got, calls the repository, and
 * compares the echoed text to prove which request fields reach which parameters. Success paths map
 * cursors to typed lists. Failure paths show how output messages, empty cursors and thrown errors
 * are reported. GetclnToStn reads four cursors from one call and returns them as a tuple, and
 * CheckSaveData and SaveData send the same header and row fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ChallanRepositoryTests : RepositoryTests<IChallanRepository>
    {
        [Fact]
        public void VehicleCheckGivesItsValidation()
        {
            // The vehicle check returns p_validation as Status_Code, so echoing LOGIN_BRN and
            // VEHNO into it shows that LOGINBRN and VEHNO reach those parameters.
            OracleStandIn.Register("CP_SAVE_CLN.cp_vehno_chk", call => { call["p_validation"] = Got(call, "LOGIN_BRN,VEHNO"); return null; });

            var result = repository.VehNoChk(new GetclnToStnRequestModel { LOGINBRN = "BOM", VEHNO = "MH01" });

            // No p_error is set, so the status message stays null.
            Assert.Equal(("BOM|MH01", null), (result.Status_Code, result.Status_Message));
        }

        [Fact]
        public void ConsignmentsForTheChallan()
        {
            // CNSNO echoes login_brn and to_brn, and CNSBRN copies login_brn, which ties both
            // request fields to their parameters.
            OracleStandIn.Register("CP_SAVE_CLN.CP_GETCNSCLN_DTL", call => new[] { new[] { new { CNSNO = Got(call, "login_brn,to_brn"), CNSDT = "01-12-2026", CNSBRN = call["login_brn"] } } });

            var result = repository.GetCNSCLNDtl(new GetCNSCLNDtlRequestModel { login_brn = "BOM", to_brn = "DEL" });

            var cns = result.getCNSCLNDtls.Single();
            Assert.Equal(("BOM|DEL", "01-12-2026", "BOM"), (cns.CNSNO, cns.CNSDT, cns.CNSBRN));
            // On success this method leaves Error null, unlike GetHandFlag, which returns an Error
            // object with a null message.
            Assert.Null(result.Error);
        }

        [Fact]
        public void StationsLhcsChallansAndDates()
        {
            // The four cursors map in order to stations, LHCs, challan numbers and challan dates.
            // The first cursor echoes all five inputs, so "4|BOM|MH01|R|O" covers DIVCODE through
            // TYP.
            OracleStandIn.Register("CP_SAVE_CLN.cp_getcln_tostn", call => new object[]
            {
                new[] { new { BRNCD = Got(call, "DIVCODE,LOGINBRN,VEHNO,MODE_TYP,TYP"), BRNNM = "Delhi" } },
                new[] { new { TCS_LHC_NO = "L1", TCS_LHC_BRN = call["LOGINBRN"], TCS_LHC_DT = "01-12-2026" } },
                new[] { new { CLNNO = "C1" }, new { CLNNO = "C2" } },
                new[] { new { CLNDT = "02-12-2026" } },
            });

            var (stations, lhcs, challans, dates) = repository.GetclnToStn(new GetclnToStnRequestModel { DIVCODE = "4", LOGINBRN = "BOM", VEHNO = "MH01", MODE_TYP = "R", TYP = "O" });

            Assert.Equal(("4|BOM|MH01|R|O", "Delhi"), (stations.getclnToStns.Single().BRNCD, stations.getclnToStns[0].BRNNM));
            Assert.Equal(("L1", "BOM", "01-12-2026"), (lhcs.tCSLHCs.Single().TCS_LHC_NO, lhcs.tCSLHCs[0].TCS_LHC_BRN, lhcs.tCSLHCs[0].TCS_LHC_DT));
            // Both rows of the third cursor are kept, in cursor order.
            Assert.Equal(new[] { "C1", "C2" }, challans.cLNNOs.Select(c => c.CLNNO));
            Assert.Equal("02-12-2026", dates.cLNDateVMs.Single().CLNDT);
        }

        [Fact]
        public void CheckSaveEwayBillAndVehicleInOut()
        {
            // The challan header parameter names followed by the D_ row parameter names; the same
            // list is expected for both CHECKDATA and SAVEDATA.
            const string challan = "CLNNO,CLNBRN,CLNDT,CLNTOBRN,ACT_WT,CHRG_WT,DISP_MODE,TCS_LHC_NO,TCS_LHC_BRN,TCS_LHC_DT,TCS_LHC_TOBRN,VEH_NO,TO_STN,TOT_CNS,CRANE_EXPS,HANDLING_EXP,DLYCITY,USER,"
                + "D_CNSBRN,D_CNSNO,D_CNSDT,D_CNSTOBRN,D_ACTWT,D_BALACTWT,D_CHRGWT,D_BALCHRGWT,D_CNSPKG,D_DESPPKG,D_PARTPKG,D_ITMCD,D_DDFLAG,D_DCFLAG";
            var got = new List<string>();
            OracleStandIn.Register("CP_SAVE_CLN.CHECKDATA", call => { got.Add("check " + Got(call, challan)); return null; });
            OracleStandIn.Register("CP_SAVE_CLN.SAVEDATA", call => { got.Add("save " + Got(call, challan)); return null; });
            OracleStandIn.Register("Cp_save_cln.CP_SAVE_EWBCNS", call => { got.Add(Got(call, "login_brn,CNSNO,EWBNO")); return null; });
            OracleStandIn.Register("CP_VEH_INOUT.SAVE_data", call => { got.Add(Got(call, "FLG,LOGIN_BRN,REFNO,REFBRN,REFTOBRN,REFDT,INOUTFLAG,HAND_AMT,FLEETNO,FROM_LOC,EMPCODE")); return null; });
            var request = Fill<CheckSaveDataRequest>();
            // Two filled rows with different arguments are sent, so the expectation covers the row
            // columns of more than one row.
            request.checkSaveDataLists = new List<CheckSaveDataList> { Fill<CheckSaveDataList>(1), Fill<CheckSaveDataList>(2) };
            var ewayBill = Fill<SaveEWBCNSRequestModel>();
            var inOut = Fill<VEHINOUT_SaveDataRequestModel>();

            // The four calls run in this order, so got holds one entry per call in the order of
            // the expected array.
            var results = new[] { repository.CheckSaveData(request), repository.SaveData(request), repository.SaveEWBCNS(ewayBill), repository.VEHINOUTSaveData(inOut) };

            // The expected text is the header values, then the row values, joined by "|".
            var expected = Values(request) + "|" + Values(request.checkSaveDataLists.ToArray());
            Assert.Equal(new[] { "check " + expected, "save " + expected, Values(ewayBill), Values(inOut) }, got);
            // None of these procedures sets a message, so every result has a null status message.
            Assert.All(results, r => Assert.Null(r.Status_Message));
        }

        [Fact]
        public void VehicleInOutAndHandlingExpense()
        {
            OracleStandIn.Register("CP_VEH_INOUT.get_data", call => new[] { new[] { new { REFNO = Got(call, "LOGIN_BRN,REFNO,REFBRN,FLG"), REFBRN = call["REFBRN"], REFDT = "01-12-2026" } } });
            OracleStandIn.Register("CP_CLNUNL_PKG.CHECK_DATA", call => new[] { new[] { new { LHCNO = Got(call, "UNL_BRCD,ARDT,lhcno,LHCBR,LHCDT,LORRYNO,CLNBRN,IND"), HAND_EXP = "Y" } } });

            var inOut = repository.VEHInOutGetData(new VEHInOutGetDataRequestModel { LOGIN_BRN = "BOM", REFNO = "R1", REFBRN = "DEL", FLG = "I" }).vEHInGetDatas.Single();
            // The expectation at the assertion builds a fresh filled ClnHandExp, which matches
            // only if Fill gives the same values on every call.
            var hand = repository.GetHandFlag(Fill<ClnHandExp>());

            Assert.Equal(("BOM|R1|DEL|I", "DEL", "01-12-2026"), (inOut.REFNO, inOut.REFBRN, inOut.REFDT));
            Assert.Equal((Values(Fill<ClnHandExp>()), "Y"), (hand.GETHANDEXPDTLS.Single().LHCNO, hand.GETHANDEXPDTLS[0].HAND_EXP));
            Assert.Null(hand.Error.Status_Message);
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            // p_validation is set, yet the expected Status_Code is null: once p_error is present,
            // the result carries the message and not the validation.
            OracleStandIn.Register("CP_SAVE_CLN.cp_vehno_chk", call => { call["p_validation"] = "V"; call["p_error"] = "Vehicle " + call["VEHNO"] + " blocked"; return null; });
            // A single empty cursor makes GetCNSCLNDtl report "No Data Found" and leave its list
            // null.
            OracleStandIn.Register("CP_SAVE_CLN.CP_GETCNSCLN_DTL", call => new[] { Array.Empty<object>().Select(_ => new { CNSNO = "" }) });
            // p_error with no cursors: all four parts of the tuple carry the same message, and
            // their lists stay null.
            OracleStandIn.Register("CP_SAVE_CLN.cp_getcln_tostn", call => { call["p_error"] = "No route"; return null; });
            // CHECK_DATA sets a message and also returns a row, and both reach the caller.
            OracleStandIn.Register("CP_CLNUNL_PKG.CHECK_DATA", call => { call["p_error"] = "Unloaded"; return new[] { new[] { new { LHCNO = "L1", HAND_EXP = "N" } } }; });
            // An exception from VEHInOutGetData's procedure propagates to the caller instead of
            // becoming a message.
            OracleStandIn.Register("CP_VEH_INOUT.get_data", call => throw new InvalidOperationException("ORA-01017"));

            var check = repository.VehNoChk(new GetclnToStnRequestModel { VEHNO = "MH01" });
            var cns = repository.GetCNSCLNDtl(new GetCNSCLNDtlRequestModel());
            var (stations, lhcs, challans, dates) = repository.GetclnToStn(new GetclnToStnRequestModel());
            var hand = repository.GetHandFlag(new ClnHandExp());

            Assert.Equal(("Vehicle MH01 blocked", null), (check.Status_Message, check.Status_Code));
            Assert.Equal("No Data Found", cns.Error.Status_Message);
            Assert.Null(cns.getCNSCLNDtls);
            Assert.All(new[] { stations.Error, lhcs.Error, challans.Error, dates.Error }, e => Assert.Equal("No route", e.Status_Message));
            Assert.Null(stations.getclnToStns);
            Assert.Equal(("Unloaded", "N"), (hand.Error.Status_Message, hand.GETHANDEXPDTLS.Single().HAND_EXP));
            Assert.Equal("ORA-01017", Assert.Throws<InvalidOperationException>(() => repository.VEHInOutGetData(new VEHInOutGetDataRequestModel())).Message);

            // Registering again replaces the handler. With an empty first cursor, the remaining
            // cursors are still mapped, as the LHC list shows.
            OracleStandIn.Register("CP_SAVE_CLN.cp_getcln_tostn", call => new object[]
            {
                Array.Empty<object>().Select(_ => new { BRNCD = "" }), new[] { new { TCS_LHC_NO = "L1" } }, new[] { new { CLNNO = "C1" } }, new[] { new { CLNDT = "02-12-2026" } },
            });
            var (_, noStationLhcs, _, _) = repository.GetclnToStn(new GetclnToStnRequestModel());
            Assert.Equal("L1", noStationLhcs.tCSLHCs.Single().TCS_LHC_NO);
        }
    }
}
