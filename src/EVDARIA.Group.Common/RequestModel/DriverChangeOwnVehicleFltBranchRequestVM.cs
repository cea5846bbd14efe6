/*
 * Holds one FltBranch string, which is null until a caller assigns it.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverChangeOwnVehicleFltBranchRequestVM
    {
        public string FltBranch { get; set; }
    }
}
