/*
 * Checks that the claim-investigation repository passes each request field to the matching
 * CP_CLAIM_INV procedure input, and maps the procedure's cursors and output parameters back onto
 * the result. Each test registers a handler per procedure. A handler reads inputs by name through
 * the call, writes outputs by assigning to it, and returns an array of cursors, each an array of
 * rows. Most handlers echo their inputs into a row or an output, so each assertion shows which
 * request property feeds which parameter. The last test writes only the MSG output and checks that
 * each method it calls reports MSG in its Error.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ClaimInvestigationRepositoryTests : RepositoryTests<IClaimInvestigationRepository>
    {
        // A request whose every text property holds its own name.
        private static T Filled<T>() where T : new()
        {
            var request = new T();
            // Only string properties are filled, and numeric ones keep their defaults, which is
            // why the save test then overrides DivisionCode and sets the numeric Loss. Because
            // each value equals its property name, an echoed input such as "policy_no" reveals
            // which property was sent.
            foreach (var property in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string)))
                property.SetValue(request, property.Name);
            return request;
        }

        /// <summary>
        /// Reads the named inputs in the given order and joins them with commas, so
        /// "V_CNSNO,V_CNSDT" with C1 and 01-12-2026 gives "C1,01-12-2026".
        /// </summary>
        private static string Inputs(OracleCall call, string names) => string.Join(",", names.Split(',').Select(n => call[n]));

        [Fact]
        public void ListsOfAConsignment()
        {
            // The outer array lists cursors and the inner one lists rows, so this handler answers
            // one cursor of one row. The anonymous-type property names are the column names that
            // the assertions read back.
            OracleStandIn.Register("CP_CLAIM_INV.CHASIS_NO", call => new[] { new[] { new { CHASIS_NO = Inputs(call, "V_CNSNO,V_CNSDT") } } });
            OracleStandIn.Register("CP_CLAIM_INV.REC_AMT", call => new[] { new[] { new { RECAMT = Inputs(call, "V_CNSNO,V_BRCD,V_CNSDT,DIVCD") } } });
            OracleStandIn.Register("CP_CLAIM_INV.ROOT_REASON_DTL", call => new[] { new[] { new { ROOT_CAUSE = call["ROOT_CAUSE"], REASON = call["FLAG"] } } });
            // Besides the row, this handler writes the CUST_TYP output from the V_BILBRN input,
            // and the result's CUST_TYP carries it back, so DEL gives T-DEL.
            OracleStandIn.Register("CP_CLAIM_INV.CNSNO", call => { call["CUST_TYP"] = "T-" + call["V_BILBRN"]; return new[] { new[] { new { CNSNO = Inputs(call, "V_BILNO,V_BILDT") } } }; });

            Assert.Equal("C1,01-12-2026", repository.ClaimInvestigationChasisNoList(new ClaimInvestigationChasisNoRequestVM { CnsNo = "C1", CnsDate = "01-12-2026" }).claimInvestigationChasisNo.Single().CHASIS_NO);
            // The echoed order V_CNSNO, V_BRCD, V_CNSDT, DIVCD shows BranchCode feeding V_BRCD and
            // DivisionCode feeding DIVCD.
            Assert.Equal("C1,BOM,01-12-2026,4", repository.ClaimInvestigationRecamtList(new ClaimInvestigationRecamtRequestVM { CnsNo = "C1", BranchCode = "BOM", CnsDate = "01-12-2026", DivisionCode = "4" }).claimInvestigationRecamts.Single().RECAMT);
            var cause = repository.ClaimInvestigationRootCauseList(new ClaimInvestigationRootCauseRequestVM { FLAG = "R", ROOT_CAUSE = "Rain" }).claimInvestigationRootCause.Single();
            Assert.Equal(("Rain", "R"), (cause.ROOT_CAUSE, cause.REASON));
            var bill = repository.ClaimInvestigationCNSNoList(new ClaimInvestigationCnsNORequestVM { V_BILNO = "B7", V_BILDT = "02-12-2026", V_BILBRN = "DEL" });
            Assert.Equal(("B7,02-12-2026", "T-DEL"), (bill.claimInvestigationCNSNo.Single().CNSNO, bill.CUST_TYP));
        }

        [Fact]
        public void ConsignmentDetailsWithTwoCursorsAndOutputs()
        {
            // CNS_DTL answers two cursors, which map in order to claimInvestigationCnsDetails and
            // claimInvestigationCnsDetailsRs. Its four outputs land on REGIS, LOC, LOCDT and
            // VEH_MOD.
            OracleStandIn.Register("CP_CLAIM_INV.CNS_DTL", call =>
            {
                call["PP_REGIS"] = "MH01"; call["PP_LOC"] = "at " + call["V_CNSBRN"]; call["PP_LOCDT"] = call["V_CNSDT"]; call["VEH_MOD"] = "2020";
                return new object[] { new[] { new { CNSNO = call["V_CNSNO"], CNSBRN = call["V_CNSBRN"] } }, new[] { new { ROUTE = $"{call["V_CNSBRN"]}-DEL" } } };
            });

            var result = repository.ClaimInvestigationCnsDetailsList(new ClaimInvestigationCnsDetailsRequestVM { CnsNo = "C1", CnsBranch = "BOM", CnsDate = "01-12-2026" });

            Assert.Equal(("C1", "BOM", "BOM-DEL"), (result.claimInvestigationCnsDetails.Single().CNSNO, result.claimInvestigationCnsDetails[0].CNSBRN, result.claimInvestigationCnsDetailsRs.Single().ROUTE));
            Assert.Equal(("MH01", "at BOM", "01-12-2026", "2020"), (result.REGIS, result.LOC, result.LOCDT, result.VEH_MOD));
        }

        [Fact]
        public void ConsignmentWithThreeCursorsAmountAndSerial()
        {
            OracleStandIn.Register("CP_CLAIM_INV.TXT_CNS", call =>
            {
                // The cast reads DIVCD as a double, so DivisionCode "4" arrives as 4.0 and SRNO
                // becomes 40.0, surfacing as SrNo. The OUT_AMT text becomes Amount.
                call["OUT_AMT"] = "1500"; call["SRNO"] = (double)call["DIVCD"] * 10;
                // The three cursors map in order to claimInvestigationCnsPs,
                // claimInvestigationCnsRs and claimInvestigationCnsS. BRNCD echoes LoginBranch,
                // DrpBranch and Branch, sent as LGNBRN, V_DRP and V_BRN.
                return new object[] { new[] { new { CNSNO = call["V_CNSNO"], BRNCD = Inputs(call, "LGNBRN,V_DRP,V_BRN"), CNSDT = call["V_CNSDT"] } }, new[] { new { RISK = "Owner" } }, new[] { new { SRNO = "1" }, new { SRNO = "2" } } };
            });

            var result = repository.ClaimInvestigationCnsList(new ClaimInvestigationCnsRequestVM { CnsNo = "C1", LoginBranch = "BOM", DrpBranch = "DEL", DivisionCode = "4", CsnDate = "01-12-2026", Branch = "PUN" });

            var cns = result.claimInvestigationCnsPs.Single();
            Assert.Equal(("C1", "BOM,DEL,PUN", "01-12-2026"), (cns.CNSNO, cns.BRNCD, cns.CNSDT));
            Assert.Equal("Owner", result.claimInvestigationCnsRs.Single().RISK);
            Assert.Equal(new[] { "1", "2" }, result.claimInvestigationCnsS.Select(s => s.SRNO));
            Assert.Equal(("1500", 40.0), (result.Amount, result.SrNo));
        }

        [Fact]
        public void EditAndUpdateCifPassTheForm()
        {
            // BTN_EDIT and UPD_CIF both receive these fourteen inputs, and UPD_CIF takes three
            // more after them.
            const string edit = "V_LHCTCSNO,V_CNSNO,V_INS,V_AMTLOSS,V_OTH_INFO,V_ADDR3,V_LOCA2,V_measure,V_INT_EXT,LGNUSR,V_INS_CUST,V_FRT_RCVD,V_LOCAL,V_RCVD_DT";
            string editInputs = null, cifInputs = null;
            // Returning null means no cursors, and BTN_EDIT writes no MSG, so the edit result's
            // Status_Message stays null.
            OracleStandIn.Register("CP_CLAIM_INV.BTN_EDIT", call => { editInputs = Inputs(call, edit); return null; });
            OracleStandIn.Register("CP_CLAIM_INV.UPD_CIF", call => { cifInputs = Inputs(call, edit + ",V_ACTPKGDLY,V_ACTWTDLY,V_POLICY"); call["MSG"] = "CIF updated"; return null; });
            var form = Filled<ClaimInvestigationEditDataRequestVM>();

            Assert.Null(repository.ClaimInvestigationEditData(form).Status_Message);
            Assert.Equal("CIF updated", repository.ClaimInvestigationUpdateCifData(form).Status_Message);
            // Since Filled makes each value its property's name, this is the list of form
            // properties behind the fourteen inputs, in order. The CIF list adds policy_no as the
            // source of V_POLICY.
            const string names = "Lhctcsno,Cnsno,Ins,Amtloss,Oth_info,Addr3,Loca2,measure,Int_ext,Lgnusr,Ins_cust,Frt_rcvd,Local,Rcvd_dt";
            Assert.Equal(names, editInputs);
            Assert.Equal(names + ",ActPkgDly,ActWtDly,policy_no", cifInputs);
        }

        [Fact]
        public void SaveReturnsTheConsignmentWhenSaved()
        {
            OracleStandIn.Register("CP_CLAIM_INV.BTN_SAVE", call =>
            {
                call["MSG"] = "Record saved successfully! " + Inputs(call, "V_LHCTCSNO,V_BKGBRN,V_ISSUE,V_INSURED,V_MRNO,V_REVD,V_RECV_DT,V_PARTYCD,V_INTEXT,V_TYP,V_POLICY,V_CHASIS");
                // With Loss 250, PP_TOTPKGS is 250 / 10 = 25.0. PP_GVALUE echoes DIVCD, which
                // DivisionCode "4" turns into 4.0. PP_CNEE is never written, and Cnee comes back
                // as an empty string.
                call["PP_CNSGR"] = "Cnsgr of " + call["V_CNSNO"]; call["PP_TOTPKGS"] = (double)call["V_LOSS"] / 10; call["PP_GVALUE"] = call["DIVCD"];
                call["PP_DLYBRN"] = call["V_DLY"]; call["PP_CUST"] = call["V_CUST"]; call["P_TOMAIL"] = call["LGNUSR"] + "@x";
                return null;
            });
            var form = Filled<ClaimInvestigationSaveRequestVM>();
            form.DivisionCode = "4";
            form.Loss = 250;

            var saved = repository.claimInvestigationSave(form);

            // Even on success the procedure's MSG ends up in Error.Status_Message. V_CHASIS is fed
            // by the CHASIS property and V_POLICY by policy_no.
            Assert.Equal("Record saved successfully! Lhctcsno,Bkgbrn,Issue,Insured,Mrno,Revd,Recv_dt,Partycd,Intext,Typ,policy_no,CHASIS", saved.Error.Status_Message);
            Assert.Equal(("Cnsgr of Cnsno", "", 25.0, 4.0), (saved.Cnsgr, saved.Cnee, saved.Totpkgs, saved.Gvalue));
            Assert.Equal(("Dly", "Cust", "Lgnusr@x"), (saved.DlyBrn, saved.Cust_Name, saved.Tomail));
        }

        [Fact]
        public void MessagesFillTheError()
        {
            // Each handler writes only MSG, built from call.Name, which is the full procedure
            // name, and returns no cursors.
            foreach (var name in new[] { "CHASIS_NO", "CNS_DTL", "TXT_CNS", "CNSNO", "REC_AMT", "ROOT_REASON_DTL" })
                OracleStandIn.Register("CP_CLAIM_INV." + name, call => { call["MSG"] = "No " + call.Name; return null; });
            // Here PP_CNSGR is written, yet with this message the test expects Cnsgr to stay null,
            // in contrast with the saved case above.
            OracleStandIn.Register("CP_CLAIM_INV.BTN_SAVE", call => { call["MSG"] = "No CP_CLAIM_INV.BTN_SAVE"; call["PP_CNSGR"] = "X"; return null; });

            Assert.Equal("No CP_CLAIM_INV.CHASIS_NO", repository.ClaimInvestigationChasisNoList(new ClaimInvestigationChasisNoRequestVM()).Error.Status_Message);
            var details = repository.ClaimInvestigationCnsDetailsList(new ClaimInvestigationCnsDetailsRequestVM());
            // With MSG set, the cursor list is left null.
            Assert.Equal(("No CP_CLAIM_INV.CNS_DTL", null), (details.Error.Status_Message, details.claimInvestigationCnsDetails));
            Assert.Equal("No CP_CLAIM_INV.TXT_CNS", repository.ClaimInvestigationCnsList(new ClaimInvestigationCnsRequestVM()).Error.Status_Message);
            Assert.Equal("No CP_CLAIM_INV.CNSNO", repository.ClaimInvestigationCNSNoList(new ClaimInvestigationCnsNORequestVM()).Error.Status_Message);
            Assert.Equal("No CP_CLAIM_INV.REC_AMT", repository.ClaimInvestigationRecamtList(new ClaimInvestigationRecamtRequestVM()).Error.Status_Message);
            Assert.Equal("No CP_CLAIM_INV.ROOT_REASON_DTL", repository.ClaimInvestigationRootCauseList(new ClaimInvestigationRootCauseRequestVM()).Error.Status_Message);
            var notSaved = repository.claimInvestigationSave(new ClaimInvestigationSaveRequestVM());
            Assert.Equal(("No CP_CLAIM_INV.BTN_SAVE", null), (notSaved.Error.Status_Message, notSaved.Cnsgr));
        }
    }
}
