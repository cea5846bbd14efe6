/*
 * Holds a FromDate and ToDate pair with RegionCode, CntrCode, BranchCode and DivisionCode, all six
 * as strings that default to null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class RevenueReportDataListRequestVM
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string RegionCode { get; set; }
        public string CntrCode { get; set; }
        public string BranchCode { get; set; }
        public string DivisionCode { get; set; }
    }
}
