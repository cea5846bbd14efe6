/*
 * Declares a PKPNO/PKPDT row and its ErrorModelcs list envelope, and PKPDT is a string, so any
 * date handling falls to the caller.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPickDetailsVM
{
    public class PickUpSheetPrintingPickDetails
    {
        public string PKPNO { get; set; }
        public string PKPDT { get; set; }
    }

    public class PickUpSheetPrintingPickDetailsList
    {
        public ErrorModelcs Error { get; set; }
        public List<PickUpSheetPrintingPickDetails> pickUpSheetPrintingPickDetails { get; set; }
    }
}
