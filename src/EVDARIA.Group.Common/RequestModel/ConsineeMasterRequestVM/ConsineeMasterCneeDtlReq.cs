/*
 * Pairs a branchCode string with a cneeCode held as a double that defaults to 0.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterCneeDtlReq
    {
        public string branchCode { get; set; }
        public double cneeCode { get; set; }
    }
}
