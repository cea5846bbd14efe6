/*
 * Holds a single BranchCode string that stays null until it is assigned.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverPaymentDrpBranchRequestVM
    {
        public string BranchCode { get; set; }
    }
}
