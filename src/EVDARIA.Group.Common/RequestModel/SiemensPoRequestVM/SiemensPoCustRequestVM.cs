/*
 * Request body with one string, BranchCode, null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel.SiemensPoRequestVM
{
    public class SiemensPoCustRequestVM
    {
        public string BranchCode { get; set; }
    }
}
