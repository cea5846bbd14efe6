/*
 * Like CommonCMBranchBrnRequestVM, but spells AcCntrCode where that class has AcntrCode.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CommonCMBranchControllingRequestVM
    {
        public string DivCode { get; set; }
        public string RegionCode { get; set; }
        public string CntrCode { get; set; }
        public string AcCntrCode { get; set; }
    }
}
