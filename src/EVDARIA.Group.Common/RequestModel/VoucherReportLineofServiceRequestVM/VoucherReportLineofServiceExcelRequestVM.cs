/*
 * Carries the region, AcntrCode, CntrCode and branch codes and the from and to dates as strings,
 * and AcYear as an int that is 0 unless set.
 */
namespace EVDARIA.Group.Common.RequestModel.VoucherReportLineofServiceRequestVM
{
    public class VoucherReportLineofServiceExcelRequestVM
    {
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public string CntrCode { get; set; }
        public string BranchCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int AcYear { get; set; }
    }
}
