/*
 * Branch dropdown rows of BRNCD and BRNNM, returned in a list together with an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentDrpBranchVM
{
    public class DriverPaymentDrpBranch
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class DriverPaymentDrpBranchList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverPaymentDrpBranch> driverPaymentDrpBranches { get; set; }
    }
}
