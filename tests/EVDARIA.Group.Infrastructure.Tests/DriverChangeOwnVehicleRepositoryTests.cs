/*
 * Tests the own-vehicle driver change repository against handlers of the CP_DRIVER_CHANGE package.
 * The lookup tests check request-to-input mapping and that one procedure with two cursors fills
 * two lists. The save test checks the order of all thirteen inputs and that a second driver of "0"
 * is sent as null. The last test covers a MSG output on save and an empty cursor on a lookup.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class DriverChangeOwnVehicleRepositoryTests : RepositoryTests<IDriverChangeOwnVehicleRepository>
    {
        [Fact]
        public void CentresBranchesAndFleets()
        {
            OracleStandIn.Register("CP_DRIVER_CHANGE.ACNTR_DATA", c => new[] { new[] { new { ACNTRCD = Inputs(c, "V_REGN", "V_ACNTR") } } });
            // FLT_BRN returns two cursors: the first fills the branch list and the second the
            // driver list. The driver name echoes the branch input, which shows both lists come
            // from one call.
            OracleStandIn.Register("CP_DRIVER_CHANGE.FLT_BRN", c => new object[] { new[] { new { FLTBRN = c["V_FLTBRN"] } }, new[] { new { DRVCD = "D1", DRVNM = "Driver of " + c["V_FLTBRN"] } } });
            OracleStandIn.Register("CP_DRIVER_CHANGE.FLT_NO", c => new[] { new[] { new { FLTNO = c["V_FLTNO"], VEHNO = "MH01" } } });
            Assert.Equal("W|A", repository.DriverChangeOwnVehicleAcntrData(new DriverChangeOwnVehicleAcntrDataRequestVM { RegionCode = "W", AcntrCode = "A" }).driverChangeOwnVehicleAcntrDatas.Single().ACNTRCD);
            var branch = repository.DriverChangeOwnVehicleFltBranchList(new DriverChangeOwnVehicleFltBranchRequestVM { FltBranch = "BOM" });
            Assert.Equal(("BOM", "Driver of BOM"), (branch.driverChangeOwnVehicleFltBranches.Single().FLTBRN, branch.driverChangeOwnVehicleFltDrivers.Single().DRVNM));
            Assert.Equal("F9", repository.DriverChangeOwnVehicleFltNoList(new DriverChangeOwnVehicleFltNoRequestVM { FltNo = "F9" }).driverChangeOwnVehicleFltNos.Single().FLTNO);
        }

        [Fact]
        public void SaveSendsTheDriversAndNoSecondDriverAsNull()
        {
            string received = null;
            // A missing V_DRV2 is written as the text null, so the way Drv2 is sent shows at the
            // end of the joined string.
            OracleStandIn.Register("CP_DRIVER_CHANGE.BTN_SUBMIT", c => { received = Inputs(c, "V_DRVCD1", "V_DRVCD2", "V_DOCTYP", "V_DOCNO", "V_DOCDT", "V_REGN", "V_ACNTR", "V_FLTNO", "V_FLTBRN", "V_CLEANER", "V_DRV1", "LGNUSR") + "|" + (c["V_DRV2"] ?? "null"); return null; });
            var request = new DriverChangeOwnVehicleSaveRequestVM { Drvcd1 = 11, Drvcd2 = 12, Doctyp = "T", Docno = "D1", Docdt = "01-12", Region = "W", Acntr = "A", Fltno = 5, FltBrn = "BOM", Cleaner = "CL", Drv1 = 1, LoginUser = "U", Drv2 = "0" };
            repository.DriverChangeOwnVehicleSaveData(request);
            Assert.Equal("11|12|T|D1|01-12|W|A|5|BOM|CL|1|U|null", received);
            // The same request is reused with only Drv2 changed, and any value other than "0" is
            // passed through as it stands.
            request.Drv2 = "2";
            repository.DriverChangeOwnVehicleSaveData(request);
            Assert.EndsWith("|U|2", received);
        }

        [Fact]
        public void MessageAndNoRows()
        {
            OracleStandIn.Register("CP_DRIVER_CHANGE.BTN_SUBMIT", c => { c["MSG"] = "Driver busy"; return null; });
            // Filtering a one-row sequence to nothing gives a typed cursor with no rows; the
            // repository then sets No Data Found and leaves the list null.
            OracleStandIn.Register("CP_DRIVER_CHANGE.FLT_NO", c => new[] { new[] { new { FLTNO = "" } }.Where(_ => false) });
            Assert.Equal("Driver busy", repository.DriverChangeOwnVehicleSaveData(new DriverChangeOwnVehicleSaveRequestVM()).Status_Message);
            var fleets = repository.DriverChangeOwnVehicleFltNoList(new DriverChangeOwnVehicleFltNoRequestVM());
            Assert.Equal("No Data Found", fleets.Error.Status_Message);
            Assert.Null(fleets.driverChangeOwnVehicleFltNos);
        }
    }
}
