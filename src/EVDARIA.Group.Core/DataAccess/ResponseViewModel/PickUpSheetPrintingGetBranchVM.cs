/*
 * Declares a BRNCD/BRNNM string row and an envelope holding an ErrorModelcs plus a list of those
 * rows, both null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingGetBranchVM
{
    public class PickUpSheetPrintingGetBranch
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class PickUpSheetPrintingGetBranchList
    {
        public ErrorModelcs Error { get; set; }
        public List<PickUpSheetPrintingGetBranch> pickUpSheetPrintingGetBranches { get; set; }
    }
}
