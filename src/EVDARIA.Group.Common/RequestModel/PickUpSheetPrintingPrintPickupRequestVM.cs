/*
 * Identifies one record by BranchCode, PkpNo and PkpDate, all strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PickUpSheetPrintingPrintPickupRequestVM
    {
        public string BranchCode { get; set; }
        public string PkpNo { get; set; }
        public string PkpDate { get; set; }
    }
}
