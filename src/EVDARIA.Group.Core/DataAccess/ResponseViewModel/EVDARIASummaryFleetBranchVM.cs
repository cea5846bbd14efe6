/*
 * Nests a fleet branch row of BRNCD and BRNNM and a list wrapper that adds an ErrorModelcs slot,
 * both scoped under EVDARIASummaryFleetBranchVM.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EVDARIASummaryFleetBranchVM
    {
        public class FleetBranchCode
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        public class FleetBranchList
        {
            public ErrorModelcs Error { get; set; }
            public List<FleetBranchCode> fleetBranches { get; set; }
        }
    }
}
