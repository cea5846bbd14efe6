/*
 * Tests the outgoing challan repository over CP_OUTGOING_CHALLAN. It covers page-load outputs, the
 * save and OK buttons, branch data with four cursors plus a P_STATE output, the division and
 * second-load lists, own-fleet rows with voucher outputs, and vehicle documents joined into one
 * string. Handlers echo inputs through Got, so each expectation ties request fields to parameter
 * names. The last test shows that the status codes differ by case: "202" comes with an MSG, "200"
 * or "201" with no rows, and exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ChallanV1RepositoryTests : RepositoryTests<IChallanV1Repository>
    {
        /// <summary>
        /// The package prefix joined to each procedure name at registration.
        /// </summary>
        private const string Pkg = "CP_OUTGOING_CHALLAN.";

        [Fact]
        public void PageLoadGivesTheNextChallan()
        {
            // V_CHLNO echoes LGNUSR and LGNBRN, V_FLAG is text, and P_CLNSRNO is a number that
            // comes back as the int 17.
            OracleStandIn.Register(Pkg + "LOAD_DATA", call => { call["V_CHLNO"] = Got(call, "LGNUSR,LGNBRN"); call["V_FLAG"] = "Y"; call["P_CLNSRNO"] = 17; return null; });

            var result = repository.GetChallanLoadData(new ChallanLoad { LGNUSR = "U1", LGNBRN = "BOM" });

            Assert.Equal(("U1|BOM", "Y", 17), (result.V_CHLNO, result.V_FLAG, result.P_CLNSRNO));
            // Success here is reported as "SUCCESS" with "200" rather than a null message.
            Assert.Equal(("SUCCESS", "200"), (result.Error.Status_Message, result.Error.Status_Code));
        }

        [Fact]
        public void SaveAndOk()
        {
            var got = new List<string>();
            // Header parameter names, then the row parameter names from V_PART_PKGS to V_EWAYUPTO.
            OracleStandIn.Register(Pkg + "BTN_SAVE", call => { got.Add(Got(call, "LGNBRN,V_CHLNO,V_CHLDT,DISP_MOD,V_ARVL_TYP,V_LDGRMKS,V_BRN,ACT_WT,V_BRNTO,V_EMPCD,V_REGN,V_CNTR,V_ACNTR,V_TOTCNS,CHG_WT,LGNUSR,V_REGIS,TO_CTY,V_DRVMOB,V_LHCTCSNO,V_LHCTCSDT,V_TCSBRN,V_LHCSTN,V_LHCSTN_NM,"
                + "V_PART_PKGS,V_ACTWT,V_CNSNO,V_CNSDT,V_CNSBRN,V_PKGCNS,V_GDSCD,V_CHGWT,V_CNSTO,V_CNS_POS,V_EWAYNO,V_EWAYFRM,V_EWAYUPTO")); return null; });
            OracleStandIn.Register(Pkg + "BTNOK_DATA", call => { got.Add(Got(call, "V_LHCNO,V_LHCDT,V_VEHNO,V_BRN")); return null; });
            var save = Fill<ChallanOutgoingSave>();
            save.challanOutgoingSaveDatas = new List<ChallanOutgoingSaveData> { Fill<ChallanOutgoingSaveData>(1), Fill<ChallanOutgoingSaveData>(2) };
            var ok = Fill<ChallanOutGoingBTNOK>();

            var results = new[] { repository.SaveOutGoingChallan(save), repository.GetChallanOutGoingBTNOK(ok) };

            // Save sends the header values followed by the values of both rows; the OK call sends
            // its four fields.
            Assert.Equal(new[] { Values(save) + "|" + Values(save.challanOutgoingSaveDatas.ToArray()), Values(ok) }, got);
            Assert.All(results, r => Assert.Equal(("SUCCESS", "200"), (r.Status_Message, r.Status_Code)));
        }

        [Fact]
        public void StatesCitiesConsignmentsAndReferencesOfTheBranch()
        {
            OracleStandIn.Register(Pkg + "BRNMUST_DATA_OK", call =>
            {
                call["P_STATE"] = "MH";
                var key = Got(call, "V_BRNTO,LGNBRN,TPT_TYP,V_BRNACT,LGNUSR,V_FRMDT,V_TODT");
                // The four cursors map in order to the state, city, consignment and reference
                // lists.
                return new object[]
                {
                    new[] { new { STATECD = key, STATENM = "Maharashtra" } },
                    new[] { new { CITYCD = "C1", CITYNM = "Pune" }, new { CITYCD = "C2", CITYNM = "Nagpur" } },
                    new[] { new { CNSNO = "N1", CNSDT = "01-12-2026", CNSBRN = call["LGNBRN"] } },
                    new[] { new { REFNO = "R1", REFBRN = call["V_BRNTO"] } },
                };
            });

            // V_BRNACT is numeric, and its 1 echoes as "1" in the expected key.
            var result = repository.ChallanOutGoingBRNMustData(new ChallanOutGoingBRNMust { V_BRNTO = "DEL", LGNBRN = "BOM", TPT_TYP = "R", V_BRNACT = 1, LGNUSR = "U1", V_FRMDT = "01-12-2026", V_TODT = "02-12-2026" });

            Assert.Equal(("DEL|BOM|R|1|U1|01-12-2026|02-12-2026", "Maharashtra"), (result.challanOutGoingBRNMustSDatas.Single().STATECD, result.challanOutGoingBRNMustSDatas[0].STATENM));
            Assert.Equal(new[] { "Pune", "Nagpur" }, result.challanOutGoingBRNMustRDatas.Select(c => c.CITYNM));
            Assert.Equal(("N1", "01-12-2026", "BOM"), (result.challanOutGoingBRNMustPDatas.Single().CNSNO, result.challanOutGoingBRNMustPDatas[0].CNSDT, result.challanOutGoingBRNMustPDatas[0].CNSBRN));
            Assert.Equal(("R1", "DEL"), (result.challanOutGoingBRNMustRFDatas.Single().REFNO, result.challanOutGoingBRNMustRFDatas[0].REFBRN));
            // The P_STATE output is copied alongside the cursors, and the message stays null on
            // success.
            Assert.Equal("MH", result.P_STATE);
            Assert.Null(result.Error.Status_Message);
        }

        [Fact]
        public void DivisionsAndSecondLoad()
        {
            // The int DIVCD 4 goes in and comes back as the text column "4".
            OracleStandIn.Register(Pkg + "DIV_DATA", call => new[] { new[] { new { DIVCD = Got(call, "DIVCD"), DIVNM = "SCS" } } });
            OracleStandIn.Register(Pkg + "LOAD_DATA2", call => new[] { new[] { new { BRNCD = Got(call, "LGNBRN"), BRNNM = "Mumbai" } } });

            var divisions = repository.GetChallanOutGoingDivData(new ChallanOutGoingDiv { DIVCD = 4 });
            var load2 = repository.GetChallanOutGoingLoad2(new ChallanOutGoingLoad2 { LGNBRN = "BOM" });

            Assert.Equal(("4", "SCS"), (divisions.challanOutGoingDivDatas.Single().DIVCD, divisions.challanOutGoingDivDatas[0].DIVNM));
            Assert.Equal(("BOM", "Mumbai"), (load2.challanOutGoingLoad2Datas.Single().BRNCD, load2.challanOutGoingLoad2Datas[0].BRNNM));
            Assert.Equal(("SUCCESS", "200"), (load2.Error.Status_Message, load2.Error.Status_Code));
        }

        [Fact]
        public void OwnFleetWithVoucherNumbers()
        {
            OracleStandIn.Register(Pkg + "GET_OWNFLEET", call =>
            {
                // P_VOUNO and P_ADVNO are outputs read back as numbers next to the fleet rows.
                call["P_VOUNO"] = 11;
                call["P_ADVNO"] = 12;
                return new[] { new[] { new { FLTNO = Got(call, "V_BRN,V_REGIS,V_LHCTCSNO,V_LHCTCSDT,LGNBRN"), VEHNO = call["V_REGIS"] } } };
            });

            var result = repository.GetChallanOutGoingFleetData(new ChallanOutGoingFleets { V_BRN = "BOM", V_REGIS = "MH01", V_LHCTCSNO = "L1", V_LHCTCSDT = "01-12-2026", LGNBRN = "DEL" });

            Assert.Equal(("BOM|MH01|L1|01-12-2026|DEL", "MH01"), (result.challanOutGoingFleetsDatas.Single().FLTNO, result.challanOutGoingFleetsDatas[0].VEHNO));
            Assert.Equal((11, 12), (result.P_VOUNO, result.P_ADVNO));
        }

        [Fact]
        public void DocumentsOfTheVehicleInOneString()
        {
            OracleStandIn.Register(Pkg + "GET_VEHDOCS", call =>
            {
                call["P_VEH_STATUS"] = "FREE";
                call["P_DOCMODE"] = "R";
                call["P_DOCBRN"] = call["V_BRN"];
                call["P_DOCNO"] = call["V_REGIS"] + "/" + call["DIVCD"];
                call["P_DOCDT"] = "01-12-2026";
                call["P_DOCMSG"] = "ok";
                return null;
            });

            var result = repository.GetChallanOutGoingVehDoc(new ChallanOutGoingVehDoc { V_REGIS = "MH01", V_BRN = "BOM", DIVCD = 4 });

            // VehDocStr joins P_VEH_STATUS, P_DOCMODE, P_DOCBRN, P_DOCNO, P_DOCDT and P_DOCMSG
            // with "|".
            Assert.Equal("FREE|R|BOM|MH01/4|01-12-2026|ok", result.VehDocStr);
            Assert.Equal(("SUCCESS", "200"), (result.Error.Status_Message, result.Error.Status_Code));
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            // The handler sets V_CHLNO, but with MSG present the result's V_CHLNO is expected
            // null, with code "202".
            OracleStandIn.Register(Pkg + "LOAD_DATA", call => { call["V_CHLNO"] = "C1"; call["MSG"] = "Day closed"; return null; });
            // Only three empty cursors are returned; the result is the CNS no-data message with
            // "200", and the state and reference lists stay null.
            OracleStandIn.Register(Pkg + "BRNMUST_DATA_OK", call => Enumerable.Range(0, 3).Select(_ => Array.Empty<object>().Select(o => new { STATECD = "" })).ToList());
            // Empty single cursors give "No Data Found !" for both lists, but divisions report
            // "200" and the second load reports "201".
            OracleStandIn.Register(Pkg + "DIV_DATA", call => new[] { Array.Empty<object>().Select(_ => new { DIVCD = "" }) });
            OracleStandIn.Register(Pkg + "LOAD_DATA2", call => new[] { Array.Empty<object>().Select(_ => new { BRNCD = "" }) });
            // With an MSG, VehDocStr is still built: unset outputs become empty text, giving
            // "|||D1||".
            OracleStandIn.Register(Pkg + "GET_VEHDOCS", call => { call["P_DOCNO"] = "D1"; call["MSG"] = "Vehicle busy"; return null; });
            OracleStandIn.Register(Pkg + "BTN_SAVE", call => { call["MSG"] = "Challan exists"; return null; });
            // An exception from BTNOK_DATA propagates out of GetChallanOutGoingBTNOK.
            OracleStandIn.Register(Pkg + "BTNOK_DATA", call => throw new InvalidOperationException("ORA-01403"));

            var load = repository.GetChallanLoadData(new ChallanLoad());
            var must = repository.ChallanOutGoingBRNMustData(new ChallanOutGoingBRNMust { V_BRNTO = "CAL" });
            var divisions = repository.GetChallanOutGoingDivData(new ChallanOutGoingDiv());
            var load2 = repository.GetChallanOutGoingLoad2(new ChallanOutGoingLoad2());
            var docs = repository.GetChallanOutGoingVehDoc(new ChallanOutGoingVehDoc());
            var save = repository.SaveOutGoingChallan(new ChallanOutgoingSave());

            Assert.Equal(("Day closed", "202", null), (load.Error.Status_Message, load.Error.Status_Code, load.V_CHLNO));
            Assert.Equal(("No Data Found For CNS Data", "200"), (must.Error.Status_Message, must.Error.Status_Code));
            Assert.True(must.challanOutGoingBRNMustSDatas == null && must.challanOutGoingBRNMustRFDatas == null);
            Assert.Equal(("No Data Found !", "200"), (divisions.Error.Status_Message, divisions.Error.Status_Code));
            Assert.Equal(("No Data Found !", "201"), (load2.Error.Status_Message, load2.Error.Status_Code));
            Assert.Equal(("Vehicle busy", "202", "|||D1||"), (docs.Error.Status_Message, docs.Error.Status_Code, docs.VehDocStr));
            Assert.Equal(("Challan exists", "202"), (save.Status_Message, save.Status_Code));
            Assert.Equal("ORA-01403", Assert.Throws<InvalidOperationException>(() => repository.GetChallanOutGoingBTNOK(new ChallanOutGoingBTNOK())).Message);
        }
    }
}
