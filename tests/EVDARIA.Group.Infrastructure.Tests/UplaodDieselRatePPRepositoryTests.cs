using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>
    /// The repository under test is the inherited repository member, typed as
    /// IUplaodDieselRatePPRepository.
    /// </summary>
    public class UplaodDieselRatePPRepositoryTests : RepositoryTests<IUplaodDieselRatePPRepository>
    {
        /// <summary>
        /// Every procedure used here lives in this package, and the trailing dot lets Pkg + proc
        /// form a qualified name such as CP_UPLOAD_DIESEL_RATE.BRN_DATA.
        /// </summary>
        private const string Pkg = "CP_UPLOAD_DIESEL_RATE.";

        /// <summary>
        /// Shortens Calls.Register for this package; inputs and columns are comma lists naming the
        /// procedure's input parameters and its result columns.
        /// </summary>
        private static void Register(string proc, string inputs, string columns) => Calls.Register(Pkg + proc, inputs, columns);

        [Fact]
        public void BranchesCentresRatesTypesGridAndSuppliers()
        {
            // Per the assertions below, each registered lookup returns one row whose first column
            // joins the listed inputs with '|' and whose other columns hold their own names.
            Register("BRN_DATA", "DIVCD,LGNBRN,V_ACNTR", "BRNCD,BRNNM");
            Register("ACNTR_DATA", "DIVCD,LGNBRN,V_REGN,V_ACNTR", "ACNTRCD,ACNTRNM");
            Register("BIND_DATA", "", "FUEL,RATE");
            Register("RBL_TYP", "V_BRN", "RBLTYP,RBLNM");
            Register("BIND_GRID", "LGNBRN,V_BRN", "BRNCD,SUPCD,SUPNAME,RATE,FRMEFF");
            Register("SUPP_CD", "V_SUPCD,V_BRN", "SUPPCD,SUPPNM,PANNO");

            // Single() also asserts that each lookup yields exactly one row.
            var brn = repository.UplaodDieselRatePPBrnDtl(new UplaodDieselRatePPBrnDatareq { divCode = 4, loginBrn = "BOM", acCntr = "AC1" }).uplaodDieselRatePPBrns.Single();
            var acntr = repository.UplaodDieselRatePPAcntrDtl(new UplaodDieselRatePPAcntrDatareq { divCode = 4, loginBrn = "BOM", regionCd = "W", acCntr = "AC1" }).uplaodDieselRatePPacntrs.Single();
            var bind = repository.UplaodDieselRatePPBindData(new UplaodDieselRatePPBindDatareq()).uplaodDieselRatePPBinds.Single();
            var type = repository.UplaodDieselRatePPRblTypeData(new UplaodDieselRatePPRblTypereq { brnCode = "DEL" }).uplaodDieselRatePPRblTypes.Single();
            var grid = repository.UplaodDieselRatePPGridBind(new UplaodDieselRatePPGridBindreq { loginBrn = "BOM", brnCode = "DEL" }).uplaodDieselRatePPGridBinds.Single();
            var supp = repository.UplaodDieselRatePPSuppCodeData(new UplaodDieselRatePPSuppCodereq { suppCode = "S9", Branch = "DEL" }).uplaodDieselRatePPSupps.Single();

            // divCode 4 arrives as the text 4, so BRNCD reads 4|BOM|AC1: division, login branch
            // and account centre, in the order the inputs were registered.
            Assert.Equal(("4|BOM|AC1", "BRNNM"), (brn.BRNCD, brn.BRNNM));
            Assert.Equal(("4|BOM|W|AC1", "ACNTRNM"), (acntr.ACNTRCD, acntr.ACNTRNM));
            // FUEL is empty because BIND_DATA was registered with no inputs to echo.
            Assert.Equal(("", "RATE"), (bind.FUEL, bind.RATE));
            Assert.Equal(("DEL", "RBLNM"), (type.RBLTYP, type.RBLNM));
            Assert.Equal(("BOM|DEL", "SUPCD", "SUPNAME", "RATE", "FRMEFF"), (grid.BRNCD, grid.SUPCD, grid.SUPNAME, grid.RATE, grid.FRMEFF));
            Assert.Equal(("S9|DEL", "SUPPNM", "PANNO"), (supp.SUPPCD, supp.SUPPNM, supp.PANNO));
        }

        [Fact]
        public void UploadGivesTheReference()
        {
            // The full ordered list of BTN_UPLOAD inputs; the handler echoes them into P_REFID and
            // the assertion compares that with Values(request), so a parameter that is dropped,
            // renamed or out of place fails the test.
            const string inputs = "LGNBRN,V_SUPCD,V_PANNO,DIVCD,V_BRN,V_SRNO,V_SRVCCD,V_CUSTBRN,V_CCD,V_SPLRCD,V_SNAME,V_FRMLOC_TYP,V_FRMLOC,V_TOLOC_TYP,V_TOLOC,V_OWNRSHIP,V_PRODUCT,V_PRONAME,V_UOM,V_VEHTYP,V_VEHNO,V_FLTNO,V_FRMRNG,V_TORNG,V_RATE,V_MINRT,V_EFFFRM,V_EFFTO,V_APP_FLG,V_APPRVD_BY,V_APPRVD_DT,LGNUSR,V_DLYPOINTS,V_CSTFLG,"
                + "V_UOM1_D,V_UPM1,V_RATE1,V_UOM2_D,V_UPM2,V_RATE2,V_UOM3_D,V_UPM3,V_RATE3,V_UOM4_D,V_UPM4,V_RATE4,V_UOM5_D,V_UPM5,V_RATE5,V_RFLAG,V_RCODE";
            // Returning null gives no result set; the only output is P_REFID, written into the
            // call.
            OracleStandIn.Register(Pkg + "BTN_UPLOAD", call => { call["P_REFID"] = Got(call, inputs); return null; });
            var request = Fill<UplaodDieselRatePPUploadBtnreq>();

            var result = repository.UplaodDieselRatePPUploadBtn(request);

            Assert.Equal(Values(request), result.P_REFID);
            // No MSG is set, so Status_Message must stay null.
            Assert.Null(result.Error.Status_Message);
        }

        [Fact]
        public void ProceedAddAndUpdate()
        {
            // Holds one entry per procedure call in call order, so the final assertion also checks
            // that each button runs its own procedure exactly once.
            var got = new List<string>();
            OracleStandIn.Register(Pkg + "PROCEED_BTN", call => { got.Add(Got(call, "V_EFD")); return null; });
            OracleStandIn.Register(Pkg + "BTN_ADD", call => { got.Add(Got(call, "V_PANNO,DIVCD,V_BRN,V_SRVC,V_SUPCD,V_SUPNAME,V_LOC,V_RATE,V_FRMEFF,V_TOEFF,LGNUSR,LGNBRN,V_FUEL")); return null; });
            OracleStandIn.Register(Pkg + "BTN_UPD", call => { got.Add(Got(call, "V_BRN,LGNUSR,LGNBRN,V_RATE,V_NW_FRMEFF,V_NW_TOEFF,V_SUPCD,V_FRMEFF,V_FUEL")); return null; });
            var add = Fill<UplaodDieselRatePPAddBtnreq>();
            var update = Fill<UplaodDieselRatePPBtnUpdreq>();
            // Two list rows filled from seeds 1 and 2, so they differ and both can be traced in
            // what BTN_UPD receives.
            update.pPBtnUpdreqLists = new List<UplaodDieselRatePPBtnUpdreqList> { Fill<UplaodDieselRatePPBtnUpdreqList>(1), Fill<UplaodDieselRatePPBtnUpdreqList>(2) };

            var results = new[]
            {
                repository.UplaodDieselRatePPProceedBtn(new UplaodDieselRatePPProceedBtnreq { effectToDate = "31-12-2026" }),
                repository.UplaodDieselRatePPAddBtn(add),
                repository.UplaodDieselRatePPBtnUpd(update),
            };

            // For BTN_UPD the expected text is the header values, then '|', then the values of
            // both list rows, so the list rows go in the same single call as the header.
            Assert.Equal(new[] { "31-12-2026", Values(add), Values(update) + "|" + Values(update.pPBtnUpdreqLists.ToArray()) }, got);
            Assert.All(results, r => Assert.Null(r.Status_Message));
        }

        [Fact]
        public void MessagesAndFailures()
        {
            // MSG is built from the LGNBRN input, so a branch of DEL must come back as No branch
            // for DEL.
            OracleStandIn.Register(Pkg + "BRN_DATA", call => { call["MSG"] = "No branch for " + call["LGNBRN"]; return null; });
            OracleStandIn.Register(Pkg + "BTN_UPLOAD", call => { call["P_REFID"] = "R1"; call["MSG"] = "Rate exists"; return null; });
            OracleStandIn.Register(Pkg + "BTN_ADD", call => { call["MSG"] = "Supplier blocked"; return null; });
            // The handler throws, so the repository is expected to let the exception escape rather
            // than turn it into a message.
            OracleStandIn.Register(Pkg + "SUPP_CD", call => throw new InvalidOperationException("ORA-00942"));

            var brn = repository.UplaodDieselRatePPBrnDtl(new UplaodDieselRatePPBrnDatareq { loginBrn = "DEL" });
            var upload = repository.UplaodDieselRatePPUploadBtn(new UplaodDieselRatePPUploadBtnreq());
            var add = repository.UplaodDieselRatePPAddBtn(new UplaodDieselRatePPAddBtnreq());

            Assert.Equal("No branch for DEL", brn.Error.Status_Message);
            // A procedure message leaves the row list null rather than empty.
            Assert.Null(brn.uplaodDieselRatePPBrns);
            // P_REFID is expected null even though the procedure set it to R1: when MSG is set, no
            // reference is returned.
            Assert.Equal(("Rate exists", null), (upload.Error.Status_Message, upload.P_REFID));
            Assert.Equal("Supplier blocked", add.Status_Message);
            Assert.Equal("ORA-00942", Assert.Throws<InvalidOperationException>(() => repository.UplaodDieselRatePPSuppCodeData(new UplaodDieselRatePPSuppCodereq())).Message);
        }
    }
}
