/*
 * Defines a row of RGNCD and RGNNM strings and a list class that pairs those rows with an
 * ErrorModelcs. The list class's properties start null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityRegionDataVM
{
    public class VehicleIdlingAbnormalityRegionData
    {
        public string RGNCD { get; set; }
        public string RGNNM { get; set; }
    }

    public class VehicleIdlingAbnormalityRegionDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<VehicleIdlingAbnormalityRegionData> vehicleIdlingAbnormalityRegionDatas { get; set; }
    }
}
