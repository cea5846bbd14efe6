/*
 * Checks that the TCS repository binds request fields to CP_TCS_PKG procedures and maps their
 * cursors and output parameters into response models. Each handler copies selected inputs into a
 * returned column through In, so one assert shows both how a field was bound and how a column was
 * mapped. The tests cover single-cursor lists, a five-cursor detail, a check and a save that send
 * a bill's lists as arrays, and the paths for error messages, empty cursors and thrown exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.TCSCLCheckSaveRequestModel;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class TCSCLRepositoryTests : RepositoryTests<ITCSCLRepository>
    {
        // The named inputs of a call as "a|b|c" (an associative array as "x,y").
        private static string In(OracleCall call, string names) =>
            string.Join("|", names.Split(' ').Select(n => call[n] is Array a ? string.Join(",", a.Cast<object>()) : call[n]));

        /// <summary>
        /// Every handler in this class is registered under the CP_TCS_PKG package prefix.
        /// </summary>
        private static void Register(string proc, Func<OracleCall, IEnumerable> handler) => OracleStandIn.Register("CP_TCS_PKG." + proc, handler);

        [Fact]
        public void ListsOfATcsComeFromTheirCursors()
        {
            // TCSNO carries login_brn, TCSNO and TCSDT, so the first assert proves all three were
            // bound in that order.
            Register("cp_get_penalty", c => new[] { new[] { new { TCSNO = In(c, "login_brn TCSNO TCSDT"), ROUTENO = c["ROUTENO"], PENALTY = 250.0 } } });
            Register("cp_get_CNSDTL", c => new[] { new[] { new { CNSNO = In(c, "login_brn TCSNO TCSDT CNSNO FLAG"), CNSDT = c["TCSDT"] } } });
            Register("cp_get_TCSNO", c => new[] { new[] { new { TCSNO = c["login_brn"] + "/1", TCSDT = "01-12-2026" }, new { TCSNO = c["login_brn"] + "/2", TCSDT = "02-12-2026" } } });
            // The cast shows CLNWT is bound as a double: 7.5 × 2 gives the asserted CONTRACTRATE
            // of 15.0.
            Register("cp_get_TCSRATE", c => new[] { new[] { new { CONTRACTRATE = (double)c["CLNWT"] * 2, CONTRACTAMOUNT = 0.0, ROUTE = In(c, "login_brn TCSNO TCSDT FLEETNO ROUTENO VNDRCODE") } } });
            // BASEAMT arrives as an int: 5000 × 0.02 gives the asserted TDSAMT of 100.
            Register("cp_get_tdsrate", c => new[] { new[] { new { TDSRATE = 2.0, TDSAMT = (int)c["BASEAMT"] * 0.02, PAN = In(c, "login_brn DIVCD ven_pan_no") } } });

            var penalty = repository.GetPenalty(new TDSCLPenltyRequestModel { login_brn = "BOM", TCSNO = "T1", TCSDT = "01-12-2026", ROUTENO = "R9" }).tCSCLPenalties.Single();
            Assert.Equal(("BOM|T1|01-12-2026", "R9", 250.0), (penalty.TCSNO, penalty.ROUTENO, penalty.PENALTY));
            var cns = repository.GetCnsData(new TCSCLCnsDataRequestModel { login_brn = "BOM", TCSNO = "T1", TCSDT = "01-12-2026", CNSNO = "C7", FLAG = "A" });
            Assert.Equal(("BOM|T1|01-12-2026|C7|A", "01-12-2026"), (cns.tCSCLCnsDtls.Single().CNSNO, cns.tCSCLCnsDtls[0].CNSDT));
            // Both rows come back in cursor order, each TCSNO built from login_brn "DEL".
            Assert.Equal(new[] { "DEL/1", "DEL/2" }, repository.GetBranchFlag(new GetLoginBrnFlagRequestModel { login_brn = "DEL" }).tCSCLTcsNos.Select(t => t.TCSNO));
            var rate = repository.GetTCSRate(new TCSCLRateRequestModel { login_brn = "BOM", TCSNO = "T1", TCSDT = "D", FLEETNO = "F1", ROUTENO = "R9", VNDRCODE = "V3", CLNWT = 7.5 });
            Assert.Equal(15.0, rate.tCSCLRates.Single().CONTRACTRATE);
            // A successful read leaves Error null rather than an empty error object.
            Assert.Null(rate.Error);
            var tds = repository.GetTdsrate(new TCSCLTdsRateRequestModel { login_brn = "BOM", DIVCD = "1", ven_pan_no = "ABCDE1234F", BASEAMT = 5000 });
            Assert.Equal((2.0, 100.0), (tds.lHPTdsrates.Single().TDSRATE, tds.lHPTdsrates[0].TDSAMT));
        }

        [Fact]
        public void TcsDetailFillsItsFiveLists()
        {
            // Five cursors are returned in order, and each one feeds one element of the tuple that
            // GetTCSDTL returns.
            Register("cp_get_TCSDTL", c =>
            {
                var key = In(c, "login_brn TCSNO");
                return new IEnumerable[]
                {
                    new[] { new { TCSNO = key, TCSDT = "01-12-2026" } }, new[] { new { CLNNO = key + "/C", CLNDT = "D" } },
                    new[] { new { LOAD_LOC = key + "/L", LOAD_HAND = 1.5 } }, new[] { new { DLYCNSNO = key + "/D", DLYCNSAMT = 2.5 } },
                    new[] { new { COLCNSNO = key + "/K", COLCNSAMT = 3.5 } },
                };
            });

            // The tuple order (data, challans, handling, deliveries, collections) follows the
            // order of the procedure's cursors.
            var (data, challans, handling, deliveries, collections) = repository.GetTCSDTL(new TCSDTLRequestModel { login_brn = "BOM", TCSNO = "T1" });

            Assert.Equal("BOM|T1", data.tCSCLDTLDatas.Single().TCSNO);
            Assert.Equal(("BOM|T1/C", "BOM|T1/L", 1.5), (challans.tCSCLDTLClnDatas.Single().CLNNO, handling.tCSCLDTLHandlings.Single().LOAD_LOC, handling.tCSCLDTLHandlings[0].LOAD_HAND));
            Assert.Equal(("BOM|T1/D", 3.5), (deliveries.tCSCLDTLDDLs.Single().DLYCNSNO, collections.tCSCLDCOLs.Single().COLCNSAMT));
        }

        /// <summary>
        /// The second dispatch arrival has no D_CLNDT, so the array parameter built from the list
        /// contains a null.
        /// </summary>
        private static TCSCLCheckSaveRequestModel Bill() => new TCSCLCheckSaveRequestModel
        {
            BRANCH_CODE = "BOM", TCSNO = "T1", TCSDATE = "01-12-2026", ROUTENO = "R9", FLEETNO = "F1", TDS = 12, REMARKS = "ok", VNDRPANNO = "PAN1", TRIP_KMRUN = 640,
            dispatchArrivals = new List<DispatchArrival> { new DispatchArrival { D_CLNBRN = "BOM", D_CLNNO = "C1", D_CLNDT = "D1", D_LOADWT = 9 }, new DispatchArrival { D_CLNBRN = "PNQ", D_CLNNO = "C2", D_LOADWT = 4 } },
            doorDeliveries = new List<DoorDelivery> { new DoorDelivery { D_DLYCNSNO = "N1", D_DLYCNSAMT = 300 } },
            doorDlyLocalCollections = new List<DoorDlyLocalCollection> { new DoorDlyLocalCollection { D_COLCNSNO = "K1", D_COLCNSAMT = 40 } },
            sRSLists = new List<SRSList> { new SRSList { D_SRS_JOB_CD = "J1", D_SRS_BILLAMT = 75 } },
            loadingUnloadings = new List<LoadingUnloading> { new LoadingUnloading { D_LOAD_LOC = "L1", D_LOAD_CRANE = 6 } },
            cranExpenseDetails = new List<CranExpenseDetail> { new CranExpenseDetail { D_CRNCNSNO = "R1", D_CRNCNSAMT = 8 } },
        };

        [Fact]
        public void CheckAndSaveSendTheBillAndItsArrays()
        {
            string checkedIn = null, saved = null;
            // The check handler returns no cursor and records what it received. Its asserted
            // result covers scalars plus three dispatch-arrival arrays.
            Register("cp_CHK_data", c => { checkedIn = In(c, "BRANCH_CODE TCSNO TCSDATE ROUTENO FLEETNO TDS REMARKS D_CLNBRN D_CLNNO D_CLNDT"); return null; });
            Register("cp_save_data", c =>
            {
                // The save handler reads one or two fields from each of the six lists, so a list
                // that is not sent would leave a gap in the string.
                saved = In(c, "BRANCH_CODE TCSNO TRIP_KMRUN VNDRPANNO D_CLNNO D_LOADWT D_DLYCNSNO D_DLYCNSAMT D_COLCNSNO D_COLCNSAMT D_SRS_JOB_CD D_SRS_BILLAMT D_LOAD_LOC D_LOAD_CRANE D_CRNCNSNO D_CRNCNSAMT");
                return null;
            });

            Assert.Null(repository.CkeckData(Bill()).Status_Message);
            Assert.Null(repository.SaveData(Bill()).Status_Message);

            // TDS 12 appears as "12"; the two arrivals give "BOM,PNQ" and "C1,C2"; the missing
            // date gives "D1,".
            Assert.Equal("BOM|T1|01-12-2026|R9|F1|12|ok|BOM,PNQ|C1,C2|D1,", checkedIn);
            // Lists with one element show no comma; D_LOADWT 9 and 4 become "9,4".
            Assert.Equal("BOM|T1|640|PAN1|C1,C2|9,4|N1|300|K1|40|J1|75|L1|6|R1|8", saved);
        }

        [Fact]
        public void ErrorsNoRowsAndFailuresReachTheCaller()
        {
            // Each of these four procedures reports failure through p_error, echoing the request's
            // TCSNO.
            foreach (var proc in new[] { "cp_get_penalty", "cp_get_TCSDTL", "cp_CHK_data", "cp_save_data" })
                Register(proc, c => { c["p_error"] = "Refused " + c["TCSNO"]; return null; });
            // Take(0) gives a cursor with columns but no rows.
            Register("cp_get_TCSNO", c => new[] { new[] { new { TCSNO = "" } }.Take(0) });
            Register("cp_get_TCSRATE", c => new[] { new[] { new { CONTRACTRATE = 0.0 } }.Take(0) });
            Register("cp_get_CNSDTL", c => new[] { new[] { new { CNSNO = "" } }.Take(0) });
            // This handler throws, to show that GetTdsrate does not catch the exception.
            Register("cp_get_tdsrate", c => throw new InvalidOperationException("ORA-01403 for " + c["ven_pan_no"]));

            Assert.Equal("Refused T1", repository.GetPenalty(new TDSCLPenltyRequestModel { TCSNO = "T1" }).Error.Status_Message);
            var detail = repository.GetTCSDTL(new TCSDTLRequestModel { TCSNO = "T2" });
            Assert.Equal("Refused T2", detail.Item1.Error.Status_Message);
            // When the procedure sets an error, the detail list stays null.
            Assert.Null(detail.Item1.tCSCLDTLDatas);
            Assert.Equal("Refused T1", repository.CkeckData(Bill()).Status_Message);
            // A bill with only TCSNO and no lists still reaches the save procedure.
            Assert.Equal("Refused T1", repository.SaveData(new TCSCLCheckSaveRequestModel { TCSNO = "T1" }).Status_Message);

            var flags = repository.GetBranchFlag(new GetLoginBrnFlagRequestModel { login_brn = "BOM" });
            Assert.Equal("No Data Found", flags.Error.Status_Message);
            Assert.Null(flags.tCSCLTcsNos);
            // GetBranchFlag and GetTCSRate both turn an empty cursor into "No Data Found".
            Assert.Equal("No Data Found", repository.GetTCSRate(new TCSCLRateRequestModel()).Error.Status_Message);
            var cns = repository.GetCnsData(new TCSCLCnsDataRequestModel());
            Assert.Null(cns.Error);
            // GetCnsData behaves differently on an empty cursor: both Error and the list stay
            // null.
            Assert.Null(cns.tCSCLCnsDtls);
            // The exception comes out of the repository with its message unchanged.
            Assert.Equal("ORA-01403 for P9", Assert.Throws<InvalidOperationException>(() => repository.GetTdsrate(new TCSCLTdsRateRequestModel { ven_pan_no = "P9" })).Message);
        }
    }
}
