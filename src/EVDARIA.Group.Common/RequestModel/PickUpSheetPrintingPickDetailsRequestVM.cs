/*
 * Holds PickupBranch and CustomerCode with FromDate and ToDate, all strings left unchecked here.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PickUpSheetPrintingPickDetailsRequestVM
    {
        public string PickupBranch { get; set; }
        public string CustomerCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
