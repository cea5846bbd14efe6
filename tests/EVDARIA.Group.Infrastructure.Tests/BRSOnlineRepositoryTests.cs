/*
 * Checks the bank reconciliation repository: the choices of its screen, the month's book and bank
 * data, the matched and unmatched reports, the matching, unmatching and freezing calls, and how
 * each reports a message or an empty result. Handlers registered with OracleStandIn either echo
 * their inputs into a returned row or copy them into a local, and Inputs flattens those inputs
 * into one comma-separated string. A single assert therefore checks every parameter and its order.
 */
using System;
using System.Collections;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class BRSOnlineRepositoryTests : RepositoryTests<IBRSOnlineRepository>
    {
        /// <summary>
        /// Reads the named inputs in the given order and joins them with commas; an array input is
        /// first joined with +, e.g. new[] { 15.0, 2 } gives 15+2, and a null input joins as an
        /// empty string.
        /// </summary>
        private static string Inputs(OracleCall call, string names) => string.Join(",", names.Split(',').Select(n => call[n] is Array a ? string.Join("+", a.Cast<object>()) : call[n]));

        /// <summary>
        /// Wraps the row as the only row of the only cursor.
        /// </summary>
        private static IEnumerable Cursor(object row) => new[] { new[] { row } };

        /// <summary>
        /// One cursor with no rows; the Select over an empty array keeps an element type with a
        /// REF_NO property.
        /// </summary>
        private static IEnumerable NoRows() => new[] { Array.Empty<object>().Select(_ => new { REF_NO = "" }) };

        /// <summary>
        /// Shared request whose seven fields arrive, in order, as the seven inputs checked in
        /// BooksAndBankOfAMonth, with divCode 1 printed as 1.
        /// </summary>
        private static readonly BRSOnlineShowDataRequestVM Show = new BRSOnlineShowDataRequestVM { acCntr = "AC1", monthYear = "11-2026", bankCd = "SBI", bankAccNumber = "123", divCode = 1, fromDate = "01-11-2026", todate = "30-11-2026" };

        [Fact]
        public void ChoicesOfTheBrsScreen()
        {
            // Two rows checked in order, so the list must keep the cursor's row order.
            OracleStandIn.Register("ONLINE_BRS_PKG.GET_ACYRCD", call => new[] { new[] { new { ACYRCD = "26", ACYEAR = "2026-27" }, new { ACYRCD = "25", ACYEAR = "2025-26" } } });
            // No request field is set to CRPT here, so the expected CRPT,1 needs CRPT to reach
            // BRNTYP without the test setting it, next to divCode 1 in DIVCD.
            OracleStandIn.Register("ONLINE_BRS_PKG.GET_ACCNR", call => Cursor(new { BRNCD = call["ACCNTR"], BRNNM = Inputs(call, "BRNTYP,DIVCD") }));
            OracleStandIn.Register("ONLINE_BRS_PKG.GET_MONTH", call => Cursor(new { MONYR = "11-2026", MONTH = "NOV " + call["ACCNTR"] }));
            OracleStandIn.Register("ONLINE_BRS_PKG.GET_BNKCD", call => Cursor(new { BNKCD = "SBI-" + call["ACCNT"] }));
            OracleStandIn.Register("ONLINE_BRS_PKG.GET_ACNO", call => Cursor(new { BNKACNO = Inputs(call, "ACCNT,BNKCD") }));
            // ToString throws if ACYRCD arrives null, so this handler needs acYearCd sent; 26
            // comes back as TDATE 26, and month 11-2026 gives FDATE 01-11-2026.
            OracleStandIn.Register("ONLINE_BRS_PKG.GET_DATE", call => Cursor(new { FDATE = "01-" + call["MONTH"], TDATE = call["ACYRCD"].ToString() }));

            Assert.Equal(new[] { "26", "25" }, repository.getACYear(new BRSOnlineACYearRequestModel()).bRSOnlineACYears.Select(y => y.ACYRCD));
            var branch = repository.getACBranch(new BRSOnlineACBranchRequestVM { accntr = "AC1", divCode = 1 }).bRSOnlineACBranches.Single();
            Assert.Equal(("AC1", "CRPT,1"), (branch.BRNCD, branch.BRNNM));
            Assert.Equal("NOV AC1", repository.getMonth(new BRSOnlineACYearRequestModel { AcCenter = "AC1" }).bRSOnlineMonths.Single().MONTH);
            Assert.Equal("SBI-AC1", repository.getBankAccCode(new BRSOnlineBankAccCodeRequestVM { accntr = "AC1" }).bRSOnlineBankAccCodes.Single().BNKCD);
            Assert.Equal("AC1,SBI", repository.getBankAccNumber(new BRSOnlineBankAccNumberRequestVM { accntr = "AC1", bankAccCode = "SBI" }).bRSOnlineBankAccNumbers.Single().BNKACNO);
            var date = repository.getDate(new BRSOnlineDateRequestVM { acYearCd = 26, month = "11-2026" }).bRSOnlineDates.Single();
            Assert.Equal(("01-11-2026", "26"), (date.FDATE, date.TDATE));
        }

        [Fact]
        public void BooksAndBankOfAMonth()
        {
            const string inputs = "ACCNTR,MONYR,BNKCD,BNKACNO,DIV,FDATE,TDATE";
            // Four cursors, given in the order of the ref-cursor outputs; the assert maps them in
            // turn to CBSData, BankData, BankBalData and TotalData.
            OracleStandIn.Register("ONLINE_BRS_PKG.SHOW_DATA", call => new object[] { new[] { new { REF_NO = Inputs(call, inputs) } }, new[] { new { NARR = "bank" } }, new[] { new { BANK_BAL = "500" } }, new[] { new { TOT_CR = "9" } } });
            // getCBSShowData calls get_data with the same seven inputs as SHOW_DATA.
            OracleStandIn.Register("get_data", call => Cursor(new { REF_NO = Inputs(call, inputs) }));

            var data = repository.getShowData(Show);
            Assert.Equal(("AC1,11-2026,SBI,123,1,01-11-2026,30-11-2026", "bank", "500", "9"), (data.CBSData.Single().REF_NO, data.BankData.Single().NARR, data.BankBalData.Single().BANK_BAL, data.TotalData.Single().TOT_CR));
            Assert.Equal("AC1,11-2026,SBI,123,1,01-11-2026,30-11-2026", repository.getCBSShowData(Show).bRSOnlineCBSShows.Single().REF_NO);
        }

        [Fact]
        public void MatchedAndUnmatchedReports()
        {
            // REPTYP is the only input that differs between the four report methods: CBSM, CBSU,
            // BNKM and BNKU, as the asserts below expect.
            OracleStandIn.Register("brs_rep.AUTO_BRS_REP", call => Cursor(new { REF_NO = Inputs(call, "REPTYP,ACNTR,BNKCD,ACNO,YRMN") }));
            var request = new BRSOnlineCBSMatchedRequestVM { AcCntr = "AC1", BankAccCode = "SBI", BankAccNumber = "123", YearMonth = "202611" };

            Assert.Equal("CBSM,AC1,SBI,123,202611", repository.getCBSMatched(request).CBSMatchedDatas.Single().REF_NO);
            Assert.Equal("CBSU,AC1,SBI,123,202611", repository.getCBSUnMatched(request).bRSOnlineCBSUnMatchedDatas.Single().REF_NO);
            Assert.Equal("BNKM,AC1,SBI,123,202611", repository.getBankMatched(request).bRSOnlineBankMatchedDatas.Single().REF_NO);
            Assert.Equal("BNKU,AC1,SBI,123,202611", repository.getBankUnMatched(request).bRSOnlineBankUnMatchedDatas.Single().REF_NO);
        }

        [Fact]
        public void MatchingEntriesAsArrays()
        {
            // Handlers that return no cursor store their inputs here for the asserts that follow
            // each call.
            string got = null;
            OracleStandIn.Register("online_brs_pkg.MATCH_GRID", call => Cursor(new { BATCHID = call["BATCHID"], REF_NO = Inputs(call, "ACCNT,AUDUSER,D_REF_NO,D_CHQ_ADV_NO,D_PARTY_COST_CODE,D_CHQ_ADV_DAT,D_VALUE_DATE,D_CR_AMT,D_DR_AMT,D_HDNUNIID,D_IDCBS,D_IDBANK,D_SRNOBAN,D_SRNOCBS,AUD_DATE") }));
            OracleStandIn.Register("online_brs_pkg.UPDATE_GRID", call => { got = Inputs(call, "ACCNT,FDATE,AUSER,BNKACNO,BNKACCD,D_BATCHID,D_REF_NO,D_NARR,D_CHQ_ADV_NO,D_CHQ_ADV_DAT,D_VALUE_DATE,D_CR_AMT,D_DR_AMT,D_SRNOBAN,D_SRNOCBS"); return null; });
            OracleStandIn.Register("brs_consol_pkg", call => { got = Inputs(call, "FDATE,TDATE,ACNTR"); return null; });
            // Builds the two-element array s1, s2, so each array input shows up as, e.g., r1+r2.
            string[] A(string s) => new[] { s + 1, s + 2 };

            // The first argument 1 is not among the checked inputs; B9 comes back as BATCHID, and
            // the rest are expected in the order ACCNT, AUDUSER, the arrays, then AUD_DATE.
            var matched = repository.SelectEntryData("1", "AC1", "U1", A("r"), A("q"), A("p"), A("d"), A("v"), new[] { 15.0, 2 }, new[] { 0.0, 3 }, A("h"), A("c"), A("b"), "B9", A("sb"), A("sc"), "30-11-2026").bRSOnlineSelectEntryGridShows.Single();
            Assert.Equal(("B9", "AC1,U1,r1+r2,q1+q2,p1+p2,d1+d2,v1+v2,15+2,0+3,h1+h2,c1+c2,b1+b2,sb1+sb2,sc1+sc2,30-11-2026"), (matched.BATCHID, matched.REF_NO));
            // The last argument, the array of batch ids, goes to D_BATCHID, which comes sixth in
            // the expected string; Status_Message stays null when the procedure sets no MSG.
            Assert.Null(repository.UnmatchUpdate("1", "AC1", "01-11-2026", "U1", "123", "SBI", A("r"), A("n"), A("q"), A("d"), A("v"), new[] { 15.0, 2 }, new[] { 0.0, 3 }, A("sb"), A("sc"), A("B")).Status_Message);
            Assert.Equal("AC1,01-11-2026,U1,123,SBI,B1+B2,r1+r2,n1+n2,q1+q2,d1+d2,v1+v2,15+2,0+3,sb1+sb2,sc1+sc2", got);
            // MatchEntryData sends only the two dates and the accounting centre, in that order.
            Assert.Null(repository.MatchEntryData(new BRSOnlineMatchEntryRequestVM { fromdt = "01-11-2026", todate = "30-11-2026", acCntr = "AC1" }).Status_Message);
            Assert.Equal("01-11-2026,30-11-2026,AC1", got);
        }

        [Fact]
        public void BatchIdAndFreeze()
        {
            string got = null;
            // bRSOnlineBatchIds holds one row, not a list, so NEXTVAL is read straight off it.
            OracleStandIn.Register("ONLINE_BRS_PKG.BRS_MATCH_BATCHID", call => Cursor(new { NEXTVAL = "41" }));
            OracleStandIn.Register("online_brs_pkg.FRZ_BRS_FINAL", call => { got = Inputs(call, "ACCNTRCD_V,ACNO_V,ACCD_V,MONYR_V,USER_V"); return null; });

            Assert.Equal("41", repository.getBranchId(new BRSOnlineACYearRequestModel()).bRSOnlineBatchIds.NEXTVAL);
            // AccountNumber is an int, so 123 reaches ACNO_V as 123.
            Assert.Null(repository.FreezeBRS(new BRSOnlineFreezeBRSRequestVM { acCntrCode = "AC1", AccountNumber = 123, AccountCode = "SBI", MonthYear = "11-2026", user = "U1" }).Status_Message);
            Assert.Equal("AC1,123,SBI,11-2026,U1", got);
        }

        [Fact]
        public void MessagesAndNoRowsFillTheError()
        {
            // call.Name returns the command text the repository sent, while the registry matches
            // names without regard to case; each expected message therefore also checks which case
            // the repository uses, ONLINE_BRS_PKG or online_brs_pkg.
            foreach (var name in new[] { "ONLINE_BRS_PKG.GET_ACCNR", "ONLINE_BRS_PKG.SHOW_DATA", "online_brs_pkg.MATCH_GRID", "online_brs_pkg.UPDATE_GRID" })
                OracleStandIn.Register(name, call => { call["MSG"] = "No " + call.Name; return null; });
            OracleStandIn.Register("online_brs_pkg.FRZ_BRS_FINAL", call => { call["ERRMSG"] = "Already frozen"; return null; });
            foreach (var name in new[] { "ONLINE_BRS_PKG.GET_ACYRCD", "ONLINE_BRS_PKG.GET_MONTH", "ONLINE_BRS_PKG.GET_BNKCD", "ONLINE_BRS_PKG.GET_ACNO", "ONLINE_BRS_PKG.GET_DATE", "get_data", "brs_rep.AUTO_BRS_REP" })
                OracleStandIn.Register(name, call => NoRows());
            // A row with an empty NEXTVAL; getBranchId is expected to report it as No Data Found,
            // just like an empty cursor.
            OracleStandIn.Register("ONLINE_BRS_PKG.BRS_MATCH_BATCHID", call => Cursor(new { NEXTVAL = "" }));
            var none = new BRSOnlineCBSMatchedRequestVM();

            Assert.Equal("No ONLINE_BRS_PKG.GET_ACCNR", repository.getACBranch(new BRSOnlineACBranchRequestVM()).Error.Status_Message);
            Assert.Equal("No ONLINE_BRS_PKG.SHOW_DATA", repository.getShowData(Show).Error.Status_Message);
            // The arrays may be null here because the handler reads no input; the call is expected
            // to return the MSG text.
            Assert.Equal("No online_brs_pkg.MATCH_GRID", repository.SelectEntryData("1", "AC1", "U1", null, null, null, null, null, null, null, null, null, null, "B", null, null, "").Error.Status_Message);
            Assert.Equal("No online_brs_pkg.UPDATE_GRID", repository.UnmatchUpdate("1", "AC1", "", "U1", "", "", null, null, null, null, null, null, null, null, null, null).Status_Message);
            Assert.Equal("Already frozen", repository.FreezeBRS(new BRSOnlineFreezeBRSRequestVM()).Status_Message);
            // Each of these calls gets a cursor with no rows, or for getBranchId an empty NEXTVAL,
            // and is expected to report No Data Found; getACYear and getBranchId are called with a
            // null request.
            Assert.All(new[]
            {
                repository.getACYear(null).Error, repository.getMonth(new BRSOnlineACYearRequestModel()).Error, repository.getBankAccCode(new BRSOnlineBankAccCodeRequestVM()).Error,
                repository.getBankAccNumber(new BRSOnlineBankAccNumberRequestVM()).Error, repository.getDate(new BRSOnlineDateRequestVM()).Error, repository.getCBSShowData(Show).Error,
                repository.getCBSMatched(none).Error, repository.getCBSUnMatched(none).Error, repository.getBankMatched(none).Error, repository.getBankUnMatched(none).Error, repository.getBranchId(null).Error,
            }, error => Assert.Equal("No Data Found", error.Status_Message));
        }
    }
}
