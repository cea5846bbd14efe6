/*
 * Carries RoleType, RegionCode and AcntrCode as strings and DivisionCode as an int that is 0
 * unless set.
 */
namespace EVDARIA.Group.Common.RequestModel.VoucherReportLineofServiceRequestVM
{
    public class VoucherReportLineofServiceListRequestVM
    {
        public string RoleType { get; set; }
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public int DivisionCode { get; set; }
    }
}
