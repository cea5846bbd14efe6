/*
 * Defines a row of BRNCD and BRNNM strings and a list class that pairs those rows with an
 * ErrorModelcs. Both list properties start null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityBranchDataVM
{
    public class VehicleIdlingAbnormalityBranchData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class VehicleIdlingAbnormalityBranchDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<VehicleIdlingAbnormalityBranchData> vehicleIdlingAbnormalityBranchDatas { get; set; }
    }
}
