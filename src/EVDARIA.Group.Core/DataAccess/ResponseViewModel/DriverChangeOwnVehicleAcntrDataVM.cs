/*
 * Defines an ACNTRCD and ACNTRNM row and a list wrapper that returns those rows with an
 * ErrorModelcs slot; both types sit directly in the namespace rather than nested.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleAcntrDataVM
{
    public class DriverChangeOwnVehicleAcntrData
    {
        public string ACNTRCD { get; set; }
        public string ACNTRNM { get; set; }
    }

    public class DriverChangeOwnVehicleAcntrDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverChangeOwnVehicleAcntrData> driverChangeOwnVehicleAcntrDatas { get; set; }
    }
}
