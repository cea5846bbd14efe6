/*
 * Wraps one BranchCode string and has no other fields.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PickUpSheetPrintingGetBranchRequestVM
    {
        public string BranchCode { get; set; }
    }
}
