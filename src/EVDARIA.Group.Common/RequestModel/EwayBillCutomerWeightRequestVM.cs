/*
 * Pairs BranchCode with CutomerCode, both strings that default to null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EwayBillCutomerWeightRequestVM
    {
        public string BranchCode { get; set; }
        public string CutomerCode { get; set; }
    }
}
