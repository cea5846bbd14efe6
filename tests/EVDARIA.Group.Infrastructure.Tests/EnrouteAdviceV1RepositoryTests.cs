/*
 * Tests the enroute-advice repository against handlers registered for each CP_ENROUTE_ADVICE
 * procedure. Each handler echoes chosen input parameters back as a row, so the assertions show
 * which request field reaches which parameter. Reads that return rows report SUCCESS with code
 * 200. An empty cursor reports 'No Data Found !' with 201. A MSG output from the procedure comes
 * back as the message, with 202 for reads.
 */
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.EnrouteAdviceV1RequestVM;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class EnrouteAdviceV1RepositoryTests : RepositoryTests<IEnrouteAdviceV1Repository>
    {
        [Fact]
        public void FleetLoadVehiclesAndAdvices()
        {
            // Each handler returns one cursor holding one row whose field is the named inputs
            // joined by bars. The fleet call with T1, 01-12 and BOM is therefore expected to yield
            // TCSNO 'T1|01-12|BOM'.
            OracleStandIn.Register("CP_ENROUTE_ADVICE.CMBTCS_NO", c => new[] { new[] { new { TCSNO = Inputs(c, "V_TCSNO", "V_TCSDT", "V_TCSBRN") } } });
            OracleStandIn.Register("CP_ENROUTE_ADVICE.LOAD_DATA", c => new[] { new[] { new { FLTNO = Inputs(c, "LGNBRN") } } });
            OracleStandIn.Register("CP_ENROUTE_ADVICE.VEH_DATA", c => new[] { new[] { new { VEHNO = Inputs(c, "LGNBRN", "V_VEHNO") } } });
            OracleStandIn.Register("CP_ENROUTE_ADVICE.GET_ADVICE", c => new[] { new[] { new { TCSNO = Inputs(c, "R_TYP", "V_ACNTR", "LGNBRN") } } });

            var fleet = repository.GetEAFleetData(new EnroutAdviceFleet { V_TCSNO = "T1", V_TCSDT = "01-12", V_TCSBRN = "BOM" });
            // A successful fleet read still fills Error, here with SUCCESS and 200, so callers
            // cannot treat a non-null Error as failure.
            Assert.Equal(("T1|01-12|BOM", "SUCCESS", "200"), (fleet.enroutAdviceFleetDatas.Single().TCSNO, fleet.Error.Status_Message, fleet.Error.Status_Code));
            Assert.Equal("BOM", repository.GetEALoadData(new EnroutAdviceLoad { LGNBRN = "BOM" }).enroutAdviceLoadDatas.Single().FLTNO);
            // The vehicle lookup sends the login branch, then the vehicle number, which gives
            // 'BOM|MH01'.
            Assert.Equal("BOM|MH01", repository.GetEAVehicles(new EnroutAdviceVehciles { LGNBRN = "BOM", V_VEHNO = "MH01" }).enroutAdviceVehcilesDatas.Single().VEHNO);
            Assert.Equal("R|A|BOM", repository.GetEnrouteAdviceData(new EnroutAdviceFetch { R_TYP = "R", V_ACNTR = "A", LGNBRN = "BOM" }).enroutAdviceDatas.Single().TCSNO);
        }

        [Fact]
        public void SaveSendsTheAdvice()
        {
            // BTN_SAVE returns no cursor, so only the inputs it received can be checked; the
            // handler captures them here.
            string received = null;
            // Seventeen inputs are read in the order the expected string lists them. Returning
            // null means the save produces no rows.
            OracleStandIn.Register("CP_ENROUTE_ADVICE.BTN_SAVE", c => { received = Inputs(c, "V_CMBBRN", "V_BRN", "V_ACYR", "V_FLTNO", "R_TYP", "V_TCSNO", "V_TCSDT", "V_TCSBRN", "V_ADVDT", "V_CASH", "V_RMKS", "V_REGN", "V_CNTR", "V_ACCD", "V_CMBTCS", "LGNUSR", "LGNBRN"); return null; });
            var result = repository.SaveEnrouteAdvice(new EnroutAdviceSave { V_CMBBRN = "CB", V_BRN = "BOM", V_ACYR = 2026, V_FLTNO = "F1", R_TYP = "R", V_TCSNO = "T1", V_TCSDT = "01-12", V_TCSBRN = "DEL", V_ADVDT = "02-12", V_CASH = 500, V_RMKS = "ok", V_REGN = "W", V_CNTR = "C", V_ACCD = "AC", V_CMBTCS = "CT", LGNUSR = "U", LGNBRN = "BOM" });
            // The numeric fields V_ACYR 2026 and V_CASH 500 appear as plain digits in the joined
            // string.
            Assert.Equal("CB|BOM|2026|F1|R|T1|01-12|DEL|02-12|500|ok|W|C|AC|CT|U|BOM", received);
            // With no MSG set, the save reports SUCCESS and 200.
            Assert.Equal(("SUCCESS", "200"), (result.Status_Message, result.Status_Code));
        }

        [Fact]
        public void MessageAndNoRows()
        {
            // MSG is set and no cursor is returned, which makes the load read report that message
            // under code 202.
            OracleStandIn.Register("CP_ENROUTE_ADVICE.LOAD_DATA", c => { c["MSG"] = "No load"; return null; });
            // This is one cursor whose rows are all filtered out, so it exercises the no-data path
            // rather than the message path.
            OracleStandIn.Register("CP_ENROUTE_ADVICE.GET_ADVICE", c => new[] { new[] { new { TCSNO = "" } }.Where(_ => false) });
            OracleStandIn.Register("CP_ENROUTE_ADVICE.BTN_SAVE", c => { c["MSG"] = "Advice exists"; return null; });
            var load = repository.GetEALoadData(new EnroutAdviceLoad()).Error;
            var advices = repository.GetEnrouteAdviceData(new EnroutAdviceFetch()).Error;
            Assert.Equal(("No load", "202"), (load.Status_Message, load.Status_Code));
            Assert.Equal(("No Data Found !", "201"), (advices.Status_Message, advices.Status_Code));
            // For a save, the MSG output becomes the status message.
            Assert.Equal("Advice exists", repository.SaveEnrouteAdvice(new EnroutAdviceSave()).Status_Message);
        }
    }
}
