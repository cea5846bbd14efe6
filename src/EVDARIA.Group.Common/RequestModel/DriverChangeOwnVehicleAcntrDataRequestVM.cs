/*
 * Pairs RegionCode with AcntrCode, two strings that default to null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverChangeOwnVehicleAcntrDataRequestVM
    {
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
    }
}
