/*
 * Defines a row pairing FLTNO with VEHNO and a wrapper that returns those rows in a list beside an
 * ErrorModelcs slot.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleFltNoVM
{
    public class DriverChangeOwnVehicleFltNo
    {
        public string FLTNO { get; set; }
        public string VEHNO { get; set; }
    }

    public class DriverChangeOwnVehicleFltNoList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverChangeOwnVehicleFltNo> driverChangeOwnVehicleFltNos { get; set; }
    }
}
