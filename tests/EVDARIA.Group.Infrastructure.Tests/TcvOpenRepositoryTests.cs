/*
 * Drives six reads and one save, all of which call the single CP_TCV_OPEN procedure with inFlg as
 * the selector. Each handler joins the value of every name in Inputs with '|', so the echoed
 * string shows which request fields each repository method binds. Inputs that a method leaves
 * unbound show as empty positions.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class TcvOpenRepositoryTests : RepositoryTests<ITcvOpenRepository>
    {
        /// <summary>
        /// The order of this array fixes each field's position in the echoed strings that the tests
        /// assert.
        /// </summary>
        private static readonly string[] Inputs = { "ACYEARCD", "login_brn", "brnact", "VEHNO", "IN_FLG", "TCSDT", "ROUTECD", "VIA1", "VIA2", "GRADE", "RATE", "USER", "TO_LOCATION", "MACADD" };

        /// <summary>
        /// Every field is set, so an empty position in an echo means the method did not bind that
        /// input.
        /// </summary>
        private static GetTcvOpenRequestModel Request(string flag) => new GetTcvOpenRequestModel
        {
            acYrCd = 26, loginBrn = "BOM", brnActvt = 1, vehNo = "MH01", inFlg = flag, tcsDate = "01-12-2026", routCode = "R1",
            via1 = "V1", via2 = "V2", grade = "A", rate = 50, user = "u", toLoc = "DEL", macAdd = "m",
        };

        [Fact]
        public void EachFlagReadsItsRowsFromTheOneProcedure()
        {
            // CP_TCV_OPEN answers one row whose every column is the inputs it received, joined by '|' (unbound ones empty).
            OracleStandIn.Register("CP_TCV_OPEN", c =>
            {
                var v = string.Join("|", Inputs.Select(n => c[n]));
                return new[] { new[] { new { VEHNO = v, ROUTECD = v, LOCCD = v, RATE = v } } };
            });

            // GetVehNo leaves VEHNO empty but binds GRADE, RATE, USER, TO_LOCATION and MACADD.
            Assert.Equal("26|BOM|1||VEH|||||A|50|u|DEL|m", repository.GetVehNo(Request("VEH")).getVehnos.Single().VEHNO);
            Assert.Equal("26|BOM|1|MH01|DTL|||||||||", repository.GetVehDtl(Request("DTL")).getVeh_dtl.Single().VEHNO);
            Assert.Equal("26|BOM|1|MH01|RT|||||||||", repository.GetRoute(Request("RT")).getRoutes.Single().ROUTECD);
            Assert.Equal("26|BOM|1|MH01|ORT|||||||||", repository.GetOthRoute(Request("ORT")).getOthRoutes.Single().ROUTECD);
            // Only GetLoc and GetRate bind TCSDT and ROUTECD; the other reads stop after IN_FLG.
            Assert.Equal("26|BOM|1|MH01|LOC|01-12-2026|R1|||||||", repository.GetLoc(Request("LOC")).getLocation.Single().LOCCD);
            // GetRate binds GRADE, USER and TO_LOCATION, but leaves RATE and MACADD empty.
            Assert.Equal("26|BOM|1|MH01|RATE|01-12-2026|R1|||A||u|DEL|", repository.GetRate(Request("RATE")).getRT.Single().RATE);
        }

        [Fact]
        public void SaveSendsEveryInput()
        {
            // Writing the echo into P_ERROR shows that SaveData binds all fourteen inputs and
            // returns P_ERROR as Status_Message.
            OracleStandIn.Register("CP_TCV_OPEN", c => { c["P_ERROR"] = string.Join("|", Inputs.Select(n => c[n])); return null; });

            Assert.Equal("26|BOM|1|MH01|S|01-12-2026|R1|V1|V2|A|50|u|DEL|m", repository.SaveData(Request("S")).Status_Message);

            OracleStandIn.Register("CP_TCV_OPEN", c => { c["P_ERROR"] = "SUCCESS"; return null; });
            // "SUCCESS" is returned as the message exactly as the procedure gave it.
            Assert.Equal("SUCCESS", repository.SaveData(Request("S")).Status_Message);
        }

        [Fact]
        public void ErrorAndNoRows()
        {
            OracleStandIn.Register("CP_TCV_OPEN", c => { c["P_ERROR"] = "Vehicle blocked"; return null; });
            var errors = new[]
            {
                repository.GetVehNo(Request("VEH")).Error, repository.GetVehDtl(Request("DTL")).Error, repository.GetRoute(Request("RT")).Error,
                repository.GetOthRoute(Request("ORT")).Error, repository.GetLoc(Request("LOC")).Error, repository.GetRate(Request("RATE")).Error,
            };
            // A P_ERROR value with no cursor becomes Error for every read method.
            Assert.All(errors, e => Assert.Equal("Vehicle blocked", e.Status_Message));

            // Selecting from an empty array gives an empty cursor that still has a VEHNO column.
            OracleStandIn.Register("CP_TCV_OPEN", c => new[] { Array.Empty<object>().Select(_ => new { VEHNO = "" }) });
            var vehicles = repository.GetVehNo(Request("VEH"));
            Assert.Equal("No Data Found", vehicles.Error.Status_Message);
            Assert.Null(vehicles.getVehnos);
            Assert.Equal("No Data Found", repository.GetRate(Request("RATE")).Error.Status_Message);
            // SaveData with no P_ERROR set returns a null message.
            Assert.Null(repository.SaveData(Request("S")).Status_Message);
        }
    }
}
