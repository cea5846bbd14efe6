/*
 * Groups four strings, DivCode among them as text, each null until set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CommonCMBranchBrnRequestVM
    {
        public string DivCode { get; set; }
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public string CntrCode { get; set; }
    }
}
