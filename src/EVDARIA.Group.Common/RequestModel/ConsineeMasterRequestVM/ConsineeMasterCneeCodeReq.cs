/*
 * Holds one branchData string, and an instance left unset carries null.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterCneeCodeReq
    {
        public string branchData { get; set; }
    }
}
