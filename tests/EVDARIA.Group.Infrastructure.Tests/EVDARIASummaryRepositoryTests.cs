/*
 * Tests the trip settlement summary repository against procedures of the cp_tcs_summary package,
 * registered under the case of package name each method uses. Lookup handlers echo inputs into
 * rows and set one extra output, which the repository copies into Error.Status_Code. Check and
 * save procedures answer through ERRMSG with their joined inputs, so the status message shows
 * every field and its order. The last test covers error messages, empty cursors with two spellings
 * of no data, and a check that writes no message.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class EVDARIASummaryRepositoryTests : RepositoryTests<IEVDARIASummaryRepository>
    {
        // A check procedure that answers ERRMSG with the inputs it received.
        private static void Echo(string name, params string[] inputs) =>
            OracleStandIn.Register("cp_tcs_summary." + name, c => { c["ERRMSG"] = Inputs(c, inputs); return null; });

        [Fact]
        public void BranchesFleetsPenaltiesTripTypesAndGrid()
        {
            // Fleet branches are registered under the upper case package name, the spelling this
            // call uses.
            OracleStandIn.Register("CP_TCS_SUMMARY.GET_BRN", c => new[] { new[] { new { BRNCD = Inputs(c, "RGNCD", "ACNTR"), BRNNM = "Fleet branch" } } });
            OracleStandIn.Register("cp_tcs_summary.get_fltdtl", c => new[] { new[] { new { FLTNO = Inputs(c, "typ", "brnact", "brncd", "rgncd", "acntr"), FLTBRN = "BOM" } } });
            // INCENTMSG is an extra output that the repository puts into Error.Status_Code,
            // checked below as ok.
            OracleStandIn.Register("cp_tcs_summary.CHECK_ENROUTE_SRS", c => { c["INCENTMSG"] = "ok"; return new[] { new[] { new { PENTYP = Inputs(c, "TYP", "SRSAMT", "REFID"), PENAMT = "100" } } }; });
            // MNFGLG also ends up as the status code, and the trip type echoes REFID with a
            // suffix.
            OracleStandIn.Register("cp_tcs_summary.GETMNF_GETTRPTYP", c => { c["MNFGLG"] = "Y"; return new[] { new[] { new { TRPTYP = c["REFID"] + "/T", TRPNM = "Trip" } } }; });
            // TRIP_TO_DATE comes back as the status code of the grid summary.
            OracleStandIn.Register("cp_tcs_summary.GV_SUMMARY", c => { c["TRIP_TO_DATE"] = "05-12-2026"; return new[] { new[] { new { HEAD = Inputs(c, "TYP", "FLTNO", "USER", "BRNCD", "SUMMDT"), AMOUNT = "10" } } }; });

            Assert.Equal("W|A1", repository.GetFleetBranch(new EVDARIASummaryRequesFleetBranchtVM { RegionCode = "W", ACNTRCode = "A1" }).fleetBranches.Single().BRNCD);
            // BranchActivity is an int and arrives in the joined string as 3.
            var fleet = new EVDARIASummaryRequestFleetNoVM { SettlementType = "T", BranchActivity = 3, BranchCode = "BOM", RegionCode = "W", ACNTRCode = "A1" };
            Assert.Equal("T|3|BOM|W|A1", repository.EVDARIASummaryGetFleetNo(fleet).fleetDetails.Single().FLTNO);
            var penalty = repository.TCIchkEnrouteSRSGetChkPenalty(new EVDARIASummaryRequestChkEnrouteSRSVM { SettlementType = "T", SRSAMT = "500", RefID = "R1" });
            Assert.Equal(("T|500|R1", "ok"), (penalty.evdaRiaSummaryChkEnrouteSRSLISTs.Single().PENTYP, penalty.Error.Status_Code));
            var tripTypes = repository.EVDARIASummaryGetMNFGetTRPTYPdata(new EVDARIASummaryRequestGetMNFGetTRPTYPVM { RefID = "R1" });
            Assert.Equal(("R1/T", "Y"), (tripTypes.evdaRiaSummaryGetMNFGetTRPTYPs.Single().TRPTYP, tripTypes.Error.Status_Code));
            var grid = new EVDARIASummaryRequestGVSummaryDataVM { SettlementType = "T", FleetNo = "F1", LoginUser = "u", BranchCode = "BOM", SummaryDate = "05-12-2026" };
            var summary = repository.EVDARIASummaryGridSummaryList(grid);
            Assert.Equal(("T|F1|u|BOM|05-12-2026", "05-12-2026"), (summary.evdaRiaSummaryGridSummaries.Single().HEAD, summary.Error.Status_Code));
        }

        [Fact]
        public void ChecksSendTheirInputs()
        {
            Echo("CHKDRIVERCHARGED", "FLTBRN", "FLTNO");
            Echo("CHKFASTTAGAMT", "REFID");
            Echo("VEH_INSP_CHK", "TYP", "refId");

            Assert.Equal("BOM|F1", repository.EVDARIASummaryChkDriverCharged(new EVDARIASummaryRequestChkDriverChargedVM { FleetBranch = "BOM", FleetNo = "F1" }).Status_Message);
            Assert.Equal("R1", repository.EVDARIASummaryChkFasttagAmt(new EVDARIASummaryRequestChkFasttagAmtVM { RefID = "R1" }).Status_Message);
            // DocType feeds TYP and RefID feeds refId, which gives PUC|R2.
            Assert.Equal("PUC|R2", repository.EVDARIASummaryChkVehInsp(new EVDARIASummaryRequestChkVehIspVM { DocType = "PUC", RefID = "R2" }).Status_Message);
        }

        [Fact]
        public void SaveSendsEveryAmountAndTheLoginBranch()
        {
            // Thirty-six inputs in the order the expected string lists them: six header values,
            // twenty-four amounts, the summary date, the unit fuel amount and four trailing
            // fields.
            Echo("BTNSUBMIT", "TYP", "VOUTYP", "FLTNO", "REFID", "REFDATE", "TRPTODT", "DSLRATE", "ACTENRT", "FIXLTRS", "ACTKM", "MAXKM", "DRVRCHRG", "Toll", "DSLAMT", "ACTTRNST", "PEN_DAMG", "PEN_DELY",
                "INCN_SAFE_DLY", "INCN_ON_TIME", "ACTSRS", "ACTDET", "PHOTOCPY", "ACTSTD", "ACTAMT", "ACTLOAD", "ACTUNLOAD", "NETPAY", "ENRTGEN", "FOODBASE", "FOODTRNST", "SUMMDT", "REFRFUEL", "USER", "LGNBRN", "TRPRTID", "ACYRCD");
            // The amounts run 1 to 25 in input order, so any field sent to the wrong input would
            // break the sequence in the expected string.
            var save = new EVDARIASummaryRequestSaveDataVMcs
            {
                SettlementType = "T", VouchertType = "V", FleetNo = "F1", RefID = "R1", RefDate = "01-12-2026", TripToDate = "05-12-2026", ActDieselRate = 1, ActEnroute = 2, ActFixLtrs = 3, ActKM = 4,
                ActMaxKM = 5, ActDriverChargeRate = 6, ActTollAmt = 7, ActDieselAmt = 8, ActTransit = 9, ActPeneltyDamage = 10, ActPeneltyDelay = 11, ActIncnSafeDly = 12, ActIncenONTime = 13, ActSRS = 14,
                ActDetention = 15, ActPhotoCopy = 16, ActSTD = 17, ActTotal = 18, ActLoading = 19, ActUNLoading = 20, NetPay = 21, ActEnrouteGeneral = 22, ActFoodingBase = 23, ActFoodingTransit = 24,
                SummaryDate = "06-12-2026", ActUnitFuel = 25, LoginUser = "u", LoginBranch = "BOM", TripRouteId = "TR9", AcYearCode = "26",
            };

            Assert.Equal("T|V|F1|R1|01-12-2026|05-12-2026|1|2|3|4|5|6|7|8|9|10|11|12|13|14|15|16|17|18|19|20|21|22|23|24|06-12-2026|25|u|BOM|TR9|26", repository.EVDARIASummarySaveData(save).Status_Message);
        }

        [Fact]
        public void ErrorsAndNoRows()
        {
            // Each procedure sets ERRMSG and still returns a row; the repository reports the
            // message and drops the rows, as the null branch list shows.
            foreach (var name in new[] { "GET_BRN", "get_fltdtl", "CHECK_ENROUTE_SRS", "GETMNF_GETTRPTYP", "GV_SUMMARY" })
                OracleStandIn.Register("cp_tcs_summary." + name, c => { c["ERRMSG"] = "bad " + name; return new[] { new[] { new { BRNCD = "x" } } }; });

            var branches = repository.GetFleetBranch(new EVDARIASummaryRequesFleetBranchtVM());
            Assert.Equal("bad GET_BRN", branches.Error.Status_Message);
            Assert.Null(branches.fleetBranches);
            Assert.Equal("bad get_fltdtl", repository.EVDARIASummaryGetFleetNo(new EVDARIASummaryRequestFleetNoVM()).Error.Status_Message);
            Assert.Equal("bad CHECK_ENROUTE_SRS", repository.TCIchkEnrouteSRSGetChkPenalty(new EVDARIASummaryRequestChkEnrouteSRSVM()).Error.Status_Message);
            Assert.Equal("bad GETMNF_GETTRPTYP", repository.EVDARIASummaryGetMNFGetTRPTYPdata(new EVDARIASummaryRequestGetMNFGetTRPTYPVM()).Error.Status_Message);
            Assert.Equal("bad GV_SUMMARY", repository.EVDARIASummaryGridSummaryList(new EVDARIASummaryRequestGVSummaryDataVM()).Error.Status_Message);

            // With empty cursors, GetFleetBranch reports No Data Found while
            // EVDARIASummaryGetFleetNo reports it in lower case, so both spellings are pinned.
            OracleStandIn.Register("CP_TCS_SUMMARY.GET_BRN", c => new[] { Array.Empty<object>().Select(_ => new { BRNCD = "" }) });
            OracleStandIn.Register("cp_tcs_summary.get_fltdtl", c => new[] { Array.Empty<object>().Select(_ => new { FLTNO = "" }) });
            // With no ERRMSG written, the fast tag check returns a null message, not an empty one.
            OracleStandIn.Register("cp_tcs_summary.CHKFASTTAGAMT", c => null);
            Assert.Equal("No Data Found", repository.GetFleetBranch(new EVDARIASummaryRequesFleetBranchtVM()).Error.Status_Message);
            Assert.Equal("no data found", repository.EVDARIASummaryGetFleetNo(new EVDARIASummaryRequestFleetNoVM()).Error.Status_Message);
            Assert.Null(repository.EVDARIASummaryChkFasttagAmt(new EVDARIASummaryRequestChkFasttagAmtVM()).Status_Message);
        }
    }
}
