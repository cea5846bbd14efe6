/*
 * Holds LoginBranch, BranchCode, PkpNo, PkpDate, PkpBranch, Puser and MtrNo as seven strings, so
 * PkpNo stays text, while PickupSuppEventData keeps V_PCKNO as an int.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PickUpSheetPrintingPrintMrnRequestVM
    {
        public string LoginBranch { get; set; }
        public string BranchCode { get; set; }
        public string PkpNo { get; set; }
        public string PkpDate { get; set; }
        public string PkpBranch { get; set; }
        public string Puser { get; set; }
        public string MtrNo { get; set; }
    }
}
