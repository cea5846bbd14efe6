using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityRegionDataVM
{
    public class VehicleIdlingAbnormalityRegionData
    {
        public string REGNCD { get; set; }
        public string REGNNM { get; set; }
    }

    public class VehicleIdlingAbnormalityRegionDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<VehicleIdlingAbnormalityRegionData> vehicleIdlingAbnormalityRegionDatas { get; set; }
    }
}
