/*
 * Matches the four strings of CommonCMBranchBrnRequestVM and adds BranchCode; all five stay null
 * until set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CommonCMBranchBrnRequest1VM
    {
        public string DivCode { get; set; }
        public string RegionCode { get; set; }
        public string CntrCode { get; set; }
        public string AcntrCode { get; set; }
        public string BranchCode { get; set; }
    }
}
