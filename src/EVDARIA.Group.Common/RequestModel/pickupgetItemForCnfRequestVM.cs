/*
 * Input for IAuthenticateRepository.PickupgetItemForCnf. AcYear and Type are ints, so they read as
 * 0 when omitted, while the string codes read as null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class pickupgetItemForCnfRequestVM
    {
        public int AcYear { get; set; }
        public int Type { get; set; }
        public string Flag { get; set; }
        public string BranchCode { get; set; }
        public string CustomerCode { get; set; }
        public string SupplierCode { get; set; }
        public string RouteCode { get; set; }
        public string AccountCode { get; set; }
    }
}
