/*
 * Pairs an ErrorModelcs with a list of VehicleIdlingAbnormalityBindList rows, each an ABNCD and
 * ABNNM pair. Both properties start null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityBranchDataVM
{
    public class VehicleIdlingAbnormalityBranchBindList
    {
        public ErrorModelcs Error { get; set; }
        public List<VehicleIdlingAbnormalityBindList> vehicleIdlingAbnormalityBindLists { get; set; }
    }
}
