/*
 * Carries FltNo, RegionCode, BranchCode and DocNo as four strings of one request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VehicleIdlingAbnormalityApprovalData1RequestVM
    {
        public string FltNo { get; set; }
        public string RegionCode { get; set; }
        public string BranchCode { get; set; }
        public string DocNo { get; set; }
    }
}
