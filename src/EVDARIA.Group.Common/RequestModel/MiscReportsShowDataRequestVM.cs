/*
 * Combines a RdoOption selector with DivisionCode, a FromDate and ToDate pair, and RegionCode,
 * AcntrCode, CntrCode and BranchCode, all strings that default to null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MiscReportsShowDataRequestVM
    {
        public string RdoOption { get; set; }
        public string DivisionCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public string CntrCode { get; set; }
        public string BranchCode { get; set; }
    }
}
