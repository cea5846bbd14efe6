/*
 * Returns fleet branch rows and driver rows together in one list wrapper with an ErrorModelcs
 * slot; all three types sit directly in the namespace.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleFltBranchVM
{
    public class DriverChangeOwnVehicleFltBranch
    {
        /// <summary>
        /// The branch code here is named FLTBRN, while its name field is BRNNM.
        /// </summary>
        public string FLTBRN { get; set; }
        public string BRNNM { get; set; }
    }

    public class DriverChangeOwnVehicleFltDriver
    {
        public string DRVCD { get; set; }
        public string DRVNM { get; set; }
    }

    public class DriverChangeOwnVehicleFltBranchList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverChangeOwnVehicleFltBranch> driverChangeOwnVehicleFltBranches { get; set; }
        public List<DriverChangeOwnVehicleFltDriver> driverChangeOwnVehicleFltDrivers { get; set; }
    }
}
