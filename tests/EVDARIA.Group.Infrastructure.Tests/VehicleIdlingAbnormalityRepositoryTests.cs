/*
 * Checks that the vehicle idling-abnormality repository calls the CP_VEH_ABNORMALITY procedures,
 * maps their rows and sends saved periods as arrays. Lookup handlers echo chosen inputs through
 * Inputs into a column, so each assertion links a request property to its parameter. The save test
 * flattens two periods into one array per field. The last test covers a procedure message, an
 * empty result set, a save message and an exception thrown by the region lookup.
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
    public class VehicleIdlingAbnormalityRepositoryTests : RepositoryTests<IVehicleIdlingAbnormalityRepository>
    {
        [Fact]
        public void AbnormalityList()
        {
            // Two rows with no input echo; this test checks only the mapping and the row order.
            OracleStandIn.Register("CP_VEH_ABNORMALITY.BIND_ABN_LIST", c => new[] { new[] { new { ABNCD = "I", ABNNM = "Idling" }, new { ABNCD = "S", ABNNM = "Stoppage" } } });

            var result = repository.VehicleIdlingAbnormalityBindList(new VehicleIdlingAbnormalityBranchDataRequestVM());

            Assert.Equal(new[] { "I", "S" }, result.vehicleIdlingAbnormalityBindLists.Select(a => a.ABNCD));
            Assert.Equal("Stoppage", result.vehicleIdlingAbnormalityBindLists[1].ABNNM);
        }

        [Fact]
        public void Branches()
        {
            // Only V_BRN is echoed, so BRNCD must equal the request's BranchCode.
            OracleStandIn.Register("CP_VEH_ABNORMALITY.BRN_DATA", c => new[] { new[] { new { BRNCD = Inputs(c, "V_BRN"), BRNNM = "Mumbai" } } });

            var row = repository.VehicleIdlingAbnormalityBranchDataList(new VehicleIdlingAbnormalityBranchDataRequestVM { BranchCode = "BOM" }).vehicleIdlingAbnormalityBranchDatas.Single();

            Assert.Equal(("BOM", "Mumbai"), (row.BRNCD, row.BRNNM));
        }

        [Fact]
        public void DataOfAFleet()
        {
            OracleStandIn.Register("CP_VEH_ABNORMALITY.GET_DATA", c => new[] { new[] { new { FLTNO = Inputs(c, "V_FLTNO"), FRMDT = "01-12-2026", TODT = "02-12-2026" } } });

            var row = repository.VehicleIdlingAbnormalityDataList(new VehicleIdlingAbnormalityRequestDataVM { FleetNo = "42" }).vehicleIdlingAbnormalityDatas.Single();

            Assert.Equal(("42", "01-12-2026", "02-12-2026"), (row.FLTNO, row.FRMDT, row.TODT));
        }

        [Fact]
        public void Regions()
        {
            // This procedure's own name starts with CP_, inside the CP_VEH_ABNORMALITY package.
            OracleStandIn.Register("CP_VEH_ABNORMALITY.CP_REGN_DATA", c => new[] { new[] { new { RGNCD = Inputs(c, "V_REGN"), RGNNM = "West" } } });

            var row = repository.VehicleIdlingAbnormalityRegionDataList(new VehicleIdlingAbnormalityRegionDataRequestVM { RegionCode = "W" }).vehicleIdlingAbnormalityRegionDatas.Single();

            Assert.Equal(("W", "West"), (row.RGNCD, row.RGNNM));
        }

        [Fact]
        public void SaveSendsThePeriodsAsArrays()
        {
            string saved = null;
            // The six header inputs are listed first, then the nine per-period arrays.
            OracleStandIn.Register("CP_VEH_ABNORMALITY.BTN_SUBMIT", c => { saved = Inputs(c, "V_DDLDOC", "LGNUSR", "LGNBRN", "V_REGN", "V_BRN", "V_FLTNO", "V_FRMDT", "V_FRMHH", "V_FRMMI", "V_TODT", "V_TOHH", "V_TOMI", "V_RSN", "V_RMKS", "V_FRMLOC"); return null; });

            var result = repository.VehicleIdlingAbnormalitySaveData(new VehicleIdlingAbnormalitySaveDataRequestVM
            {
                Document = "D", LoginUser = "U1", LoginBranch = "BOM", Regn = "W", Brn = "PNQ", Fltno = "42",
                vehicleIdlingAbnormalitySaveDatas = new()
                {
                    new() { FromDate = "01-12-2026", FromHr = "08", FromMm = "00", ToDate = "01-12-2026", ToHr = "10", ToMm = "30", Resion = "R1", Remarks = "jam", FromLoc = "Pune" },
                    new() { FromDate = "02-12-2026", FromHr = "09", FromMm = "15", ToDate = "02-12-2026", ToHr = "11", ToMm = "45", Resion = "R2", Remarks = "rest", FromLoc = "Satara" },
                },
            });

            // Two periods give comma-joined arrays in list order, for example from-hours 08,09 and
            // to-minutes 30,45, while each header value appears once.
            Assert.Equal("D|U1|BOM|W|PNQ|42|01-12-2026,02-12-2026|08,09|00,15|01-12-2026,02-12-2026|10,11|30,45|R1,R2|jam,rest|Pune,Satara", saved);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            OracleStandIn.Register("CP_VEH_ABNORMALITY.BRN_DATA", c => { c["MSG"] = "No branch " + c["V_BRN"]; return null; });
            // A result set with no rows, which the repository reports as No Data Found.
            OracleStandIn.Register("CP_VEH_ABNORMALITY.GET_DATA", c => new[] { Array.Empty<object>().Select(_ => new { FLTNO = "" }) });
            OracleStandIn.Register("CP_VEH_ABNORMALITY.BTN_SUBMIT", c => { c["MSG"] = "Overlapping period"; return null; });
            OracleStandIn.Register("CP_VEH_ABNORMALITY.CP_REGN_DATA", c => throw new InvalidOperationException("ORA-00942"));

            var branches = repository.VehicleIdlingAbnormalityBranchDataList(new VehicleIdlingAbnormalityBranchDataRequestVM { BranchCode = "DEL" });
            var data = repository.VehicleIdlingAbnormalityDataList(new VehicleIdlingAbnormalityRequestDataVM());

            Assert.Equal("No branch DEL", branches.Error.Status_Message);
            Assert.Null(branches.vehicleIdlingAbnormalityBranchDatas);
            Assert.Equal("No Data Found", data.Error.Status_Message);
            // With no rows the list stays null, not empty.
            Assert.Null(data.vehicleIdlingAbnormalityDatas);
            Assert.Equal("Overlapping period", repository.VehicleIdlingAbnormalitySaveData(new VehicleIdlingAbnormalitySaveDataRequestVM()).Status_Message);
            // The region lookup's exception is expected to reach the caller.
            Assert.Throws<InvalidOperationException>(() => repository.VehicleIdlingAbnormalityRegionDataList(new VehicleIdlingAbnormalityRegionDataRequestVM()));
        }
    }
}
