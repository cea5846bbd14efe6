/*
 * Shapes one result that bundles an error, a single GstinNo string and three separate row lists:
 * BRNCD/BRNNM, PKPNO/PKPDT and MTRNO/CUSTNM. The lists have different row types and no shared key
 * in the envelope, so their lengths need not match and each may be null on its own.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPrintMrnVM
{
    public class PickUpSheetPrintingPrintMrnDtl1
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class PickUpSheetPrintingPrintMrnDtl2
    {
        public string PKPNO { get; set; }
        public string PKPDT { get; set; }
    }

    public class PickUpSheetPrintingPrintMrnDtl3
    {
        public string MTRNO { get; set; }
        public string CUSTNM { get; set; }
    }

    public class PickUpSheetPrintingPrintMrnList
    {
        public ErrorModelcs Error { get; set; }
        public string GstinNo { get; set; }
        public List<PickUpSheetPrintingPrintMrnDtl1> pickUpSheetPrintingPrintMrnDtl1s { get; set; }
        public List<PickUpSheetPrintingPrintMrnDtl2> pickUpSheetPrintingPrintMrnDtl2s { get; set; }
        public List<PickUpSheetPrintingPrintMrnDtl3> pickUpSheetPrintingPrintMrnDtl3s { get; set; }
    }
}
